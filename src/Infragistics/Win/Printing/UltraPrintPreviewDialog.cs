using System.Windows.Forms;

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
}
