namespace Infragistics.Win.Printing
{
	using System.ComponentModel;

	/// <summary>
	/// Event arguments for the <see cref="Infragistics.Win.Printing.UltraPrintPreviewDialog.Printing"/> event.
	/// </summary>
	/// <seealso cref="Infragistics.Win.Printing.UltraPrintPreviewDialog.Printing"/>
	public class PrintingEventArgs : CancelEventArgs
	{
		#region Private Members

		/// <summary>
		/// Starts from the constructor argument, and a handler may overwrite it. It travels in the
		/// same object as the inherited Cancel flag.
		/// </summary>
		private bool displayPrintStatus;

		#endregion // Private Members

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="displayPrintStatus">The value indicating whether to display the status dialog while printing document</param>
		public PrintingEventArgs(bool displayPrintStatus)
		{
			this.displayPrintStatus = displayPrintStatus;
		}

		#endregion // Constructors

		#region Properties

		/// <summary>
		/// Gets or sets whether to display the status dialog while printing document.
		/// </summary>
		public bool DisplayPrintStatus
		{
			get
			{
				return this.displayPrintStatus;
			}

			// Settable, unlike Dialog on the page setup arguments, so a handler can switch the
			// status dialog on or off for this print.
			set
			{
				this.displayPrintStatus = value;
			}
		}

		#endregion // Properties
	}
}
