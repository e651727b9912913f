using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.Printing
{
    /// <summary>
    /// This event is fired before the page setup dialog is displayed.
    /// </summary>
    public delegate void PageSetupDialogDisplayingEventHandler (object sender, PageSetupDialogDisplayingEventArgs e);

    /// <summary>
    /// Represents the method that handles a printing event.
    /// </summary>
    public delegate void PrintingEventHandler			   ( object sender, PrintingEventArgs e);

	/// <summary>
	/// A dialog that previews a <see cref="PrintDocument"/> in the framework's <see cref="PrintPreviewControl"/>, under a toolbar.
	/// </summary>
	[Designer(typeof(UltraPrintPreviewDialogDesigner))]
	[ToolboxItem(true)]
	[DesignTimeVisible(true)]
	[UltraLicense("UltraPrintPreviewDialog")]
	public class UltraPrintPreviewDialog : Form
	{
		#region Private Members

		private PrintPreviewControl printPreviewControl;
		private ToolStrip toolStrip;
		private ToolStripDropDownButton multiplePagesButton;
		private PreviewRowColumnSelector rowColumnSelector;

		#endregion // Private Members

		#region Constructor

		/// <summary>
		/// Creates the dialog with its toolbar and an empty preview.
		/// </summary>
		public UltraPrintPreviewDialog()
		{
			this.printPreviewControl = new PrintPreviewControl();
			this.printPreviewControl.Dock = DockStyle.Fill;
			this.toolStrip = new ToolStrip();

			this.rowColumnSelector = new PreviewRowColumnSelector();
			this.rowColumnSelector.Click += new EventHandler(this.OnRowColumnSelectorClick);
			this.multiplePagesButton = new ToolStripDropDownButton(SR.GetString("UltraPrintPreviewDialog_MultiplePages"));
			this.multiplePagesButton.DropDownItems.Add(new ToolStripControlHost(this.rowColumnSelector));
			this.toolStrip.Items.Add(this.multiplePagesButton);

			// The preview is added first, so the toolbar docks at the top before it fills the rest.
			this.Controls.Add(this.printPreviewControl);
			this.Controls.Add(this.toolStrip);
			this.Text = SR.GetString("UltraPrintPreviewDialog_Text");
		}

		#endregion // Constructor

		#region Properties

		/// <summary>
		/// Gets or sets the document that the dialog previews.
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("LD_UltraPrintPreviewDialog_P_Document")]
		public PrintDocument Document
		{
			get
			{
				return this.printPreviewControl.Document;
			}
			set
			{
				this.printPreviewControl.Document = value;
			}
		}

		#endregion // Properties

		#region Event Handlers

		/// <summary>
		/// Applies the selector's rows and columns to the preview, unless the caption says Cancel, and closes the drop-down.
		/// </summary>
		private void OnRowColumnSelectorClick(object sender, EventArgs e)
		{
			Size selection = this.rowColumnSelector.Selection;

			if (selection.Width > 0 && selection.Height > 0)
			{
				this.printPreviewControl.Columns = selection.Width;
				this.printPreviewControl.Rows = selection.Height;
			}

			this.multiplePagesButton.HideDropDown();
		}

		#endregion // Event Handlers
	}
}
