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
		private ToolStripDropDownButton multiplePagesButton;
		private PreviewRowColumnSelector rowColumnSelector;

		#endregion // Private Members

		#region Events

		/// <summary>
		/// Occurs before the page setup dialog is displayed; a handler may change the dialog or cancel it.
		/// </summary>
		[LocalizedCategory("LC_Action")]
		[LocalizedDescription("LD_UltraPrintPreviewDialog_E_PageSetupDialogDisplaying")]
		public event PageSetupDialogDisplayingEventHandler PageSetupDialogDisplaying;

		/// <summary>
		/// Occurs before the document is printed; a handler may hide the print status dialog or cancel printing.
		/// </summary>
		[LocalizedCategory("LC_Action")]
		[LocalizedDescription("LD_UltraPrintPreviewDialog_E_Printing")]
		public event PrintingEventHandler Printing;

		#endregion // Events

		#region Constructor

		/// <summary>
		/// Creates the dialog with its toolbar and an empty preview.
		/// </summary>
		public UltraPrintPreviewDialog()
		{
			this.printPreviewControl = new PrintPreviewControl();
			this.printPreviewControl.Dock = DockStyle.Fill;
			ToolStrip toolStrip = new ToolStrip();

			toolStrip.Items.Add(SR.GetString("UltraPrintPreviewDialog_Print"), null, new EventHandler(this.OnPrintButtonClick));
			toolStrip.Items.Add(SR.GetString("UltraPrintPreviewDialog_PageSetup"), null, new EventHandler(this.OnPageSetupButtonClick));

			this.rowColumnSelector = new PreviewRowColumnSelector();
			this.rowColumnSelector.Click += new EventHandler(this.OnRowColumnSelectorClick);
			this.multiplePagesButton = new ToolStripDropDownButton(SR.GetString("UltraPrintPreviewDialog_MultiplePages"));
			this.multiplePagesButton.DropDownItems.Add(new ToolStripControlHost(this.rowColumnSelector));
			toolStrip.Items.Add(this.multiplePagesButton);

			// The preview is added first, so the toolbar docks at the top before it fills the rest.
			this.Controls.Add(this.printPreviewControl);
			this.Controls.Add(toolStrip);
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

		#region Methods

		/// <summary>
		/// Raises the <see cref="PageSetupDialogDisplaying"/> event.
		/// </summary>
		/// <param name="e">The arguments, with the page setup dialog for the <see cref="Document"/>.</param>
		protected virtual void OnPageSetupDialogDisplaying(PageSetupDialogDisplayingEventArgs e)
		{
			if (this.PageSetupDialogDisplaying != null)
				this.PageSetupDialogDisplaying(this, e);
		}

		/// <summary>
		/// Raises the <see cref="Printing"/> event.
		/// </summary>
		/// <param name="e">The arguments, whose DisplayPrintStatus starts true.</param>
		protected virtual void OnPrinting(PrintingEventArgs e)
		{
			if (this.Printing != null)
				this.Printing(this, e);
		}

		#endregion // Methods

		#region Event Handlers

		/// <summary>
		/// Prints the document, unless a handler of <see cref="Printing"/> cancels it, with the print status dialog
		/// when DisplayPrintStatus is true; the document's own print controller is put back afterwards.
		/// </summary>
		private void OnPrintButtonClick(object sender, EventArgs e)
		{
			PrintingEventArgs args = new PrintingEventArgs(true);

			this.OnPrinting(args);

			if (!args.Cancel)
			{
				PrintDocument document = this.Document;
				PrintController printController = document.PrintController;

				try
				{
					if (args.DisplayPrintStatus)
						document.PrintController = new PrintControllerWithStatusDialog(new StandardPrintController());
					else
						document.PrintController = new StandardPrintController();

					document.Print();
				}
				finally
				{
					document.PrintController = printController;
				}
			}
		}

		/// <summary>
		/// Shows the page setup dialog for the document, unless a handler of <see cref="PageSetupDialogDisplaying"/>
		/// cancels it, and computes the preview again after OK.
		/// </summary>
		private void OnPageSetupButtonClick(object sender, EventArgs e)
		{
			PageSetupDialog dialog = new PageSetupDialog();

			try
			{
				dialog.Document = this.Document;
				dialog.EnableMetric = NativeWindowMethods.IsMetric();

				PageSetupDialogDisplayingEventArgs args = new PageSetupDialogDisplayingEventArgs(dialog);

				this.OnPageSetupDialogDisplaying(args);

				if (!args.Cancel && dialog.ShowDialog(this) == DialogResult.OK)
					this.printPreviewControl.InvalidatePreview();
			}
			finally
			{
				dialog.Dispose();
			}
		}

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
