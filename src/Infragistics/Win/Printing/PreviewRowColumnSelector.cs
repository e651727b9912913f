namespace Infragistics.Win.Printing
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using System.ComponentModel;
	using System.Reflection;
	using System.IO;
	using Infragistics.Win;
	using Infragistics.Shared;

	/// <summary>
	/// A picture box like control for displaying the number of pages (row/column).
	/// </summary>
	[ToolboxItem(false)]
	internal partial class PreviewRowColumnSelector : Control
	{
		#region Private Members

		/// <summary>
		/// Layout constants in pixels, shared by SetBoundsCore and OnPaint. Changing one in only
		/// one of them puts the drawn cells out of step with the control size.
		/// </summary>
		const int OuterPadding = 1;
		const int InterImageSpacing = 2;
		const int ImageBorderWidth = 1;
		const int ImagePadding = 3;
		const int PreTextSpacingY = 4;

		/// <summary>
		/// Both counts must stay at least 1, since the Rows and Columns setters reject anything
		/// lower.
		/// </summary>
		int rows = PreviewRowColumnSelector.RowsColumnsDefault;
		int columns = RowsColumnsDefault;

		Bitmap rowColImage;
		Stream rowColImageStream;
		Size textSize;
		/// <summary>
		/// Cell rectangles, indexed [row, column]. DirtyImageRects sets this to null to mark it
		/// stale.
		/// </summary>
		Rectangle[,] imgRects;

		/// <summary>
		/// 0 means nothing is selected, and the caption then shows the cancel text. Selection
		/// reports these as (columns, rows). They start at -1 so that the constructor's
		/// SetSelected(0,0) sets Text to the cancel caption.
		/// </summary>
		int selectedColumns = -1;
		int selectedRows = -1;

		Color imageBorderColor = Color.Empty;

		#endregion Private Members	
		
		private const int RowsColumnsDefault = 3;        
        
		#region Constructor, Destructors
		public PreviewRowColumnSelector()
		{			
			SetStyle(ControlStyles.Selectable, false);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.FixedHeight, true);
			SetStyle(ControlStyles.FixedWidth, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			ResetBackColor();
			ResetForeColor();
			TabStop = false;

			this.SetSelected(0,0);
		}		
		#endregion Constructor, Destructors
		
		#region Properties

		#region Public Properties

		/// <summary>
		/// Gets or sets the number of columns.
		/// </summary>
		[DefaultValue(RowsColumnsDefault)]
		public int Columns 
		{
			get
			{
				return this.columns;
			}
			set
			{
				// Returning early on the same value keeps the current selection instead of
				// clearing it.
				if (this.columns == value)
					return;

				// A count of 0 would give an empty grid and a negative gap in SetBoundsCore:
				// InterImageSpacing * (0 - 1) = -2.
				if (value < 1)
					throw new ArgumentOutOfRangeException();
				
				this.columns = value;
				// Any grid change drops the cached cells, clears the selection and triggers a
				// resize.
				this.DirtyImageRects();
			}
		}

		/// <summary>
		/// Gets or sets the image border color.
		/// </summary>
		[DefaultValue(typeof(Color), "")]
		public Color ImageBorderColor 
		{
			get
			{
				return this.imageBorderColor;
			}
			set
			{
				if (value == this.imageBorderColor)
					return;

				this.imageBorderColor = value;
				// Before the handle exists there is nothing to repaint, and the next paint reads
				// the new color anyway.
				if (this.IsHandleCreated)
					this.Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the number of rows.
		/// </summary>
		[DefaultValue(RowsColumnsDefault)]
		public int Rows 
		{
			get
			{
				return this.rows;
			}
			set
			{
				if (this.rows == value)
					return;

				if (value < 1)
					throw new ArgumentOutOfRangeException();
				
				this.rows = value;
				this.DirtyImageRects();
			}
		}

		/// <summary>
		/// Gets or sets whether to be a tab stop.
		/// </summary>
		[DefaultValue(false)]
		new public bool TabStop
		{
			get
			{
				return base.TabStop;
			}
			set
			{
				base.TabStop = value;
			}
		}

		/// <summary>
		/// Gets the select rows and columns.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Size Selection
		{
			get
			{
				return new Size(this.selectedColumns, this.selectedRows);
			}
		}

		#endregion Public Properties		

		#region Private Properties

		private Color ImageBorderColorResolved
		{
			get
			{
				Color color = this.imageBorderColor;

				// Empty means no color was set, so the Office 2003 menu border color is used.
				if (color.IsEmpty)
					color = Office2003Colors.PopupMenuBorder;

				// make sure known colors are not an issue
				if (color.IsKnownColor)
					color = Color.FromArgb(color.ToArgb());

				return color;
			}			
		}

		private Image RowColImage
		{
			get
			{
				if (this.rowColImage == null)
				{
					// The stream is kept in a field because an Image made by Image.FromStream
					// needs its stream open for as long as the image lives.
					this.rowColImageStream = typeof(PreviewRowColumnSelector).Assembly.GetManifestResourceStream(typeof(PreviewRowColumnSelector), "MultiplePagesImage.bmp");

					if (this.rowColImageStream != null)
					{
						this.rowColImage = (Bitmap)Image.FromStream(this.rowColImageStream);

						// Magenta pixels in the embedded bitmap become transparent.
						if (this.rowColImage != null)
							this.rowColImage.MakeTransparent(Color.Magenta);
					}
				}

				return this.rowColImage;
			}
		}

		private Size RowColImageSize
		{
			get
			{
				// Assumes the embedded bitmap is present, because RowColImage returns null when
				// the resource stream is missing.
				return this.RowColImage.Size;
			}
		}

		private Size TextSize
		{
			get
			{
				// Size.Empty marks the cache as stale. The caption measured is the one for a 10 by
				// 10 selection, not the current one, so the control size stays fixed as the hover
				// selection changes.
				if (this.textSize == Size.Empty)
				{
					// Use the cached graphics method of the DrawUtility class.
					// 
					Graphics graphics = DrawUtility.GetCachedGraphics( this );

					try
					{
						this.textSize = Size.Ceiling(graphics.MeasureString(this.GetDisplayText(10,10), this.Font, PointF.Empty, null));
					}
					finally
					{
						// Use the cached graphics method of the DrawUtility class.
						// 
						DrawUtility.ReleaseCachedGraphics( graphics );
					}
				}

				return this.textSize;
			}
		}

		#endregion // Private Properties

		#endregion Properties

		#region Methods

		private void DirtyImageRects()
		{
			this.imgRects = null;
			SetSelected(0,0);
			
			if (this.Created)
			{
				// The +1 is thrown away, because SetBoundsCore replaces the width with the
				// computed size. Changing Width is only a way to make it recompute.
				Width+=1;
			}

		}

		private void DirtyTextSize()
		{
			// Clears the measured caption so that TextSize measures it again with the current
			// font.
			this.textSize = Size.Empty;
			
			if (this.Created)
			{
				Width+=1;
			}
		}

		/// <summary>
		/// Returns the cell rectangles, [row, column], laid out from OuterPadding with
		/// InterImageSpacing between cells, as SetBoundsCore sizes them. Built when null.
		/// </summary>
		private Rectangle[,] GetImageRectangles()
		{
			if (this.imgRects == null)
			{
				Size cell = this.RowColImageSize;

				cell.Width += 2 * (ImageBorderWidth + ImagePadding);
				cell.Height += 2 * (ImageBorderWidth + ImagePadding);

				this.imgRects = new Rectangle[this.rows, this.columns];

				for (int i = 0; i < this.rows; i++)
				{
					for (int j = 0; j < this.columns; j++)
					{
						this.imgRects[i, j] = new Rectangle(
							OuterPadding + j * (cell.Width + InterImageSpacing),
							OuterPadding + i * (cell.Height + InterImageSpacing),
							cell.Width, cell.Height);
					}
				}
			}

			return this.imgRects;
		}

		private string GetDisplayText(int columns, int rows)
		{
			// The arguments go rows first, so {0} is rows and {1} is columns.
			return SR.GetString("PreviewRowColSelection_SelectedPages", rows, columns);
		}

		private string GetDisplayText()
		{
			if (this.selectedColumns < 1 || this.selectedRows < 1)
			{
				return SR.GetString("PreviewRowColSelection_Cancel");
			}
			else
			{
				return this.GetDisplayText(this.selectedColumns, this.selectedRows);
			}
		}

		/// <summary>
		/// Clears the current selection.
		/// </summary>
		public void ResetSelection()
		{
			this.SetSelected(0,0);
		}

		private void SetSelected(int selectedColumns, int selectedRows)
		{
			// Skips setting Text and repainting when the mouse moves within the same cell.
			if (this.selectedColumns == selectedColumns && this.selectedRows == selectedRows)
				return;
			
			this.selectedColumns = selectedColumns;
			this.selectedRows = selectedRows;
			// Text is kept equal to the caption that OnPaint draws.
			this.Text = this.GetDisplayText();

			if (this.IsHandleCreated)
				this.Invalidate();
		}

		#endregion Methods
		
		#region "Control Overrides"
		
		/// <summary>
		/// Returns the default ImeMode for controls that support ImeMode. This is used when <see cref="Control.ImeMode"/> is set to <c>ImeMode.Inherit</c> and the parent's <see cref="Control.ImeMode"/> also falls back to the default.
		/// </summary>
		protected override ImeMode DefaultImeMode
		{
			get
			{
				return ImeMode.Disable;
			}
		}

		/// <summary>
		/// Raises the <see cref="Control.CreateControl"/> event.
		/// </summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			// SetBoundsCore only calculates a size once the control is Created, so the width is
			// bumped here to apply the computed size for the first time.
			Width+=1;
		}

		/// <summary>
		/// Raises the <see cref="Control.FontChanged"/> event.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnFontChanged(EventArgs e)
		{
			// Cleared before the base raises FontChanged, so the resize triggered here already
			// measures with the new font.
			this.DirtyTextSize();
			base.OnFontChanged(e);
		}

		/// <summary>
		/// Raises the <see cref="Control.MouseLeave"/> event.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseLeave(EventArgs e)
		{
			// Leaving the control clears the selection, and the caption goes back to the cancel
			// text.
			this.SetSelected(0, 0);
			base.OnMouseLeave(e);
		}

		/// <summary>
		/// Raises the <see cref="Control.MouseMove"/> event.
		/// </summary>
		/// <param name="e"></param>
		/// <seealso cref="Control.MouseMove"/>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			Rectangle[,] rects = this.GetImageRectangles();

			if (rects != null && rects.Length > 0)
			{
				int r = 0;
				int c = 0;

				// Counts the rows whose top edge is above the pointer. With row tops at 1, 22 and
				// 43 and e.Y = 30, r becomes 2. A pointer on or above the first top gives 0.
				for (int i = 0; i < this.rows; i++)
				{
					if (e.Y <= rects[i, 0].Y)
						break;

					r++;
				}

				// The same count applied to the left edges of the columns.
				for (int i = 0; i < this.columns; i++)
				{
					if (e.X <= rects[0, i].X)
						break;

					c++;
				}

				this.SetSelected(c, r);
			}

			base.OnMouseMove(e);
		}

		/// <summary>
		/// Raises the <see cref="Control.Paint"/> event.
		/// </summary>
		/// <param name="e">A <see cref="PaintEventArgs"/> that contains the event data.</param>
		/// <seealso cref="Control.Paint"/>
		/// <seealso cref="PaintEventArgs"/>
		protected override void OnPaint(PaintEventArgs e)
		{
			Image rowColImage = this.RowColImage;
			Rectangle displayRect = this.DisplayRectangle;
			// Rebuilding from ARGB drops the known-color identity. A fully transparent back color
			// skips the fill.
			Color backColor = Color.FromArgb(this.BackColor.ToArgb());

			// fill the background
			if (backColor.A > 0)
			{
				Brush backBrush = new SolidBrush(backColor);
				
				try
				{
					e.Graphics.FillRectangle(backBrush, displayRect);
				}
				finally
				{
					if (backBrush != null)					
						backBrush.Dispose();
				}
			}

			// Inset by OuterPadding to match the border SetBoundsCore adds around the grid.
			displayRect.Inflate(-OuterPadding, -OuterPadding);

			Rectangle[,] rects = this.GetImageRectangles();

			if (rects != null && rects.Length > 0)
			{
				Pen pen = new Pen(this.ImageBorderColorResolved);

				try
				{
					for (int i = 0; i < this.rows; i++)
					{
						for (int j = 0; j < this.columns; j++)
						{
							Rectangle imgRect = rects[i, j];
							
							// shade the boxes
							if (i < this.selectedRows && j < this.selectedColumns)
								e.Graphics.FillRectangle(SystemBrushes.Highlight, imgRect);
						

							// draw the box
							imgRect.Width -= 1;
							imgRect.Height -= 1;
							// DrawRectangle covers Width+1 by Height+1 pixels, so the box was
							// shrunk by one to stay inside its cell.
							e.Graphics.DrawRectangle(pen, imgRect);

							// draw the image
							Rectangle imgDraw = rects[i, j];
							// The inset of 3 padding + 1 border = 4 pixels per side matches the
							// space SetBoundsCore reserves around each image.
							imgDraw.Inflate(-(ImagePadding + ImageBorderWidth), -(ImagePadding + ImageBorderWidth));
							e.Graphics.DrawImage(rowColImage,imgDraw);
						}

						// this way we will abstract the images from row/col math
						displayRect.Height -= rects[i, 0].Height;
						// Moves the text area down past each row, so the caption ends up below the
						// grid.
						displayRect.Y += rects[i, 0].Height;
					}
				}
				finally
				{
					if (pen != null)						
						pen.Dispose();
				}

				// take away the spacing between the images.
				displayRect.Height -= InterImageSpacing * (this.rows - 1);
				// Takes away the rows - 1 gaps between rows. For 3 rows that is 2 * 2 = 4 pixels.
				displayRect.Y += InterImageSpacing * (this.rows - 1);
			}

			// paint the text
			StringFormat sf = new StringFormat(StringFormatFlags.FitBlackBox);

			try
			{
				sf.Alignment = StringAlignment.Center;
				sf.LineAlignment = StringAlignment.Center;

				Color	foreColorResolved = Color.FromArgb(this.ForeColor.ToArgb());
				// A fully transparent fore color draws no caption.
				if (foreColorResolved.A > 0)
				{
					Brush fgBrush = new SolidBrush(foreColorResolved);

					try
					{
						e.Graphics.DrawString(this.GetDisplayText(), this.Font, fgBrush, displayRect, sf);
					}
					finally
					{
						if (fgBrush != null)
							fgBrush.Dispose();
					}
				}

			}
			finally
			{
				if (sf != null)				
					sf.Dispose();
			}
			base.OnPaint(e);
		}

		/// <summary>
		/// Resets the <see cref="Control.BackColor"/> to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public override void ResetBackColor()
		{
			BackColor = BackColorDefault;
		}

		/// <summary>
		/// Resets the <see cref="Control.ForeColor"/> to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public override void ResetForeColor()
		{
			ForeColor = ForeColorDefault;
		}

		/// <summary>
		/// Performs the work of setting the specified bounds of this control.
		/// </summary>
		/// <param name="x"><see cref="Control.Left"/> property value.</param>
		/// <param name="y"><see cref="Control.Top"/> property value.</param>
		/// <param name="width"><see cref="Control.Width"/> property value.</param>
		/// <param name="height"><see cref="Control.Height"/> property value.</param>
		/// <param name="specified">A bitwise combination of the <see cref="BoundsSpecified"/> values. </param>
		/// <remarks>This override will allow for specifying if the bounds include the <see cref="Control.ClientRectangle"/> which in our case includes the border.</remarks>
		/// <seealso cref="Control.SetBoundsCore"/>
		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			// Don't do calcs if the control is not
			// created yet
			if (this.Created)
			{
				// The requested size is ignored, and the size comes from the grid and the caption.
				// With a 16x16 image and 3 columns: 16 + 2 + 6 = 24, 24 * 3 = 72, plus 2 * 2
				// spacing = 76. The width is the larger of 76 and the caption width, plus 2.
				if ( (specified & (BoundsSpecified.Height | BoundsSpecified.Width)) != 0)
				{
					Size max = this.RowColImageSize;

					max.Width += 2 * ImageBorderWidth;
					max.Height += 2 * ImageBorderWidth;

					max.Width += 2 * ImagePadding;
					max.Height += 2 * ImagePadding;

					// imgSize * count
					max.Width *= this.columns;

					// InterImageSpacing spacing between the cells
					// = (count - 1) * padding
					max.Width += InterImageSpacing * (this.columns - 1);

					max.Height *= this.rows;
					max.Height += InterImageSpacing * (this.rows - 1);

					width = Math.Max(max.Width, this.TextSize.Width);
					// Height is the grid height, plus the caption, plus 4 pixels of spacing above
					// the caption.
					height = max.Height + this.TextSize.Height + PreTextSpacingY;
					
					width += 2 * OuterPadding;
					height += 2 * OuterPadding;
				}
			}
			
            // Before creation, or when neither dimension is specified, the bounds pass through
            // unchanged.
            base.SetBoundsCore(x, y, width, height, specified);
		}

		/// <summary>
		/// Gets a value indicating if the <see cref="PreviewRowColumnSelector.ForeColor"/> property should be persisted.
		/// </summary>
		/// <returns><b>true</b> if the <see cref="PreviewRowColumnSelector.ForeColor"/> should be persisted; otherwise, <b>false</b>.</returns>
		protected virtual bool ShouldSerializeForeColor()
		{
			// Color.Equals also compares known-color identity, so a color with the same ARGB but
			// not the system color still serializes.
			return !this.ForeColor.Equals( ForeColorDefault );
		}

		/// <summary>
		/// Gets a value indicating if the <see cref="PreviewRowColumnSelector.BackColor"/> property should be persisted.
		/// </summary>
		/// <returns><b>true</b> if the <see cref="PreviewRowColumnSelector.BackColor"/> should be persisted; otherwise, <b>false</b>.</returns>
		protected virtual bool ShouldSerializeBackColor()
		{
			return !this.BackColor.Equals( BackColorDefault );
		}
		
		#endregion // "Control Overrides"
		
		#region Static Fields

		private static readonly Color BackColorDefault = SystemColors.Window;
		private static readonly Color ForeColorDefault = SystemColors.WindowText;

		#endregion // Static Fields
	}
}
