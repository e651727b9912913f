namespace Infragistics.Win.Printing
{
	using System.ComponentModel;
	using System.Windows.Forms; 

	/// <summary>
	/// Event arguments for <see cref="Infragistics.Win.Printing.UltraPrintPreviewDialog.PageSetupDialogDisplaying"/> event.
	/// </summary>
	/// <seealso cref="Infragistics.Win.Printing.UltraPrintPreviewDialog.PageSetupDialogDisplaying"/>
	public class PageSetupDialogDisplayingEventArgs : CancelEventArgs
	{
		#region Private Members

		/// <summary>
		/// Read-only after construction, so a handler can change the dialog's settings through
		/// Dialog but cannot swap in another dialog.
		/// </summary>
		private PageSetupDialog dialog				  = null;

		#endregion // Private Members

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="dialog"><see cref="PageSetupDialog"/> instance</param>
		public PageSetupDialogDisplayingEventArgs(PageSetupDialog dialog)
		{
			// No null check is made here, so Dialog returns whatever the raiser passed.
			this.dialog = dialog;
		}

		#endregion // Constructors

		#region Properties

		/// <summary>
		/// Returns the <see cref="PageSetupDialog"/> instance
		/// </summary>
		public PageSetupDialog Dialog
		{
			get
			{
				return this.dialog;
			}
		}

		#endregion // Properties
	}
}
