/*
 * Drives UltraPrintPreviewDialog and PreviewRowColumnSelector through real forms: preview
 * rendering, choosing rows and columns, page setup and print events with cancellation, designer
 * metadata, and customized resource strings. Documents made by Document add to the printed field
 * on each page, and Pump runs the message loop until the expected count is reached. Parallel runs
 * are disabled; the tests show forms and change the static Resources.Customizer.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.Printing;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DialogTests
{
    /// <summary>
    /// Counts PrintPage calls across every document a test makes; xUnit creates a new instance for
    /// each test, so every test starts at zero.
    /// </summary>
    int printed;

    PrintDocument Document(int pages)
    {
        var document = new PrintDocument();
        // page is reset at each BeginPrint, so each preview or print run yields exactly pages
        // pages. With 3 pages, HasMorePages is true after pages 1 and 2 and false after page 3.
        int page = 0;
        document.BeginPrint += (s, e) => page = 0;
        document.PrintPage += (s, e) => { printed++; e.HasMorePages = ++page < pages; };
        return document;
    }

    static void Pump(Func<bool> done)
    {
        // Calls DoEvents every 10 ms until done returns true or 10 seconds pass. On timeout it
        // returns without failing and leaves the failure to the asserts that follow.
        for (var end = DateTime.Now.AddSeconds(10); !done() && DateTime.Now < end; System.Threading.Thread.Sleep(10))
            Application.DoEvents();
    }

    [Fact]
    public void PreviewShowsTheDocumentsPages()
    {
        using var dialog = new UltraPrintPreviewDialog { Document = Document(3) };
        dialog.Show();
        // Showing the dialog renders the preview, which prints the document's three pages.
        Pump(() => printed == 3);
        Assert.Equal(3, printed);
        Assert.Equal("Print Preview", dialog.Text);
    }

    /// <summary>
    /// Single throws unless the dialog has exactly one ToolStrip and exactly one item with this
    /// text.
    /// </summary>
    static ToolStripItem Item(Form dialog, string text) =>
        dialog.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == text);

    [Fact]
    public void MultiplePagesSelectionSetsThePreviewsRowsAndColumns()
    {
        using var dialog = new UltraPrintPreviewDialog { Document = Document(3) };
        dialog.Show();
        var button = (ToolStripDropDownButton)Item(dialog, "Multiple Pages");
        button.ShowDropDown();
        var selector = (PreviewRowColumnSelector)((ToolStripControlHost)button.DropDownItems[0]).Control;
        var preview = dialog.Controls.OfType<PrintPreviewControl>().Single();
        // A click with no hovered cell gives 1 x 1. After row 2, column 3 is hovered, a click sets
        // Rows 2 and Columns 3 and closes the drop-down.
        Raise(selector, "OnClick", EventArgs.Empty);
        Assert.Equal((1, 1), (preview.Rows, preview.Columns));
        HoverRow2Column3(selector);
        Raise(selector, "OnClick", EventArgs.Empty);
        Assert.Equal((2, 3), (preview.Rows, preview.Columns));
        Assert.False(button.DropDown.Visible);
    }

    [Fact]
    public void PageSetupRaisesTheEventAndShowsTheDialogUnlessCanceled()
    {
        var document = Document(3);
        using var dialog = new UltraPrintPreviewDialog { Document = document };
        dialog.Show();
        // Waiting for the first render makes the later count of 6 reflect only the pages printed
        // after page setup.
        Pump(() => printed == 3);
        PageSetupDialog raised = null;
        var cancel = true;
        dialog.PageSetupDialogDisplaying += (s, e) => { raised = e.Dialog; e.Cancel = cancel; };
        var shown = false;
        // answers OK to a page setup dialog that is shown, so a wrong branch fails instead of waiting
        using var guard = new Timer { Interval = 500, Enabled = true };
        // Any open form other than the dialog is taken for the page setup dialog: it is marked
        // shown and closed with OK.
        guard.Tick += (s, e) => { foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != dialog).ToList()) { shown = true; form.DialogResult = DialogResult.OK; } };
        // This first click is canceled, so the event carries a dialog for this document and
        // nothing is shown.
        Item(dialog, "Page Setup").PerformClick();
        Assert.Same(document, raised.Document);
        Assert.False(shown);
        cancel = false;
        // This click is not canceled, so the page setup dialog is shown and answered OK. The test
        // then expects three more pages, for 6 in all.
        Item(dialog, "Page Setup").PerformClick();
        Assert.True(shown);
        Pump(() => printed == 6);
        Assert.Equal(6, printed);
    }

    [Fact]
    public void PrintRaisesPrintingAndPrintsUnlessCanceled()
    {
        var document = Document(3);
        var controller = document.PrintController;
        Type printedThrough = null;
        // Records which print controller is in effect while pages print.
        document.PrintPage += (s, e) => printedThrough = document.PrintController.GetType();
        using var dialog = new UltraPrintPreviewDialog { Document = document };
        bool? cancel = true, displayPrintStatus = null;
        dialog.Printing += (s, e) =>
        {
            // Every Printing event starts with DisplayPrintStatus true.
            Assert.True(e.DisplayPrintStatus);
            e.Cancel = cancel.Value;
            e.DisplayPrintStatus = displayPrintStatus ?? e.DisplayPrintStatus;
        };
        Item(dialog, "Print").PerformClick();
        Assert.Equal(0, printed);
        cancel = false;
        Item(dialog, "Print").PerformClick();
        // With the status display on, pages go through PrintControllerWithStatusDialog. With it
        // off, they go through StandardPrintController, and the document's own controller is back
        // in place afterwards.
        Assert.Equal((3, typeof(PrintControllerWithStatusDialog)), (printed, printedThrough));
        displayPrintStatus = false;
        Item(dialog, "Print").PerformClick();
        Assert.Equal((6, typeof(StandardPrintController)), (printed, printedThrough));
        Assert.Same(controller, document.PrintController);
    }

    [Fact]
    public void DesignerHostGivesTheDesignerAndLocalizedMetadata()
    {
        using var surface = new DesignSurface();
        var host = (IDesignerHost)surface.GetService(typeof(IDesignerHost));
        // The first component created becomes the designer host's root, so the dialog is created
        // under a Form.
        host.CreateComponent(typeof(Form));
        var dialog = (UltraPrintPreviewDialog)host.CreateComponent(typeof(UltraPrintPreviewDialog));
        Assert.IsType<UltraPrintPreviewDialogDesigner>(host.GetDesigner(dialog));
        Assert.Equal(FormStartPosition.Manual, dialog.StartPosition);
        var document = TypeDescriptor.GetProperties(dialog)["Document"];
        Assert.Equal("Data", document.Category);
        Assert.Equal("The document that the dialog previews and prints.", document.Description);
    }

    /// <summary>
    /// Calls protected Control methods such as OnClick through reflection, simulating input without
    /// real mouse events.
    /// </summary>
    static void Raise(Control control, string method, EventArgs e) =>
        typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });

    // cells are 24 x 24 (16 x 16 image, 1 border, 3 padding) from 1, 2 apart: this is row 2, column 3
    static void HoverRow2Column3(Control selector) =>
        Raise(selector, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 63, 37, 0));

    [Fact]
    public void SelectorSelectsTheHoveredCellsAndClearsOnLeave()
    {
        using var form = new Form();
        var selector = new PreviewRowColumnSelector();
        form.Controls.Add(selector);
        form.Show();
        HoverRow2Column3(selector);
        // Selection holds columns as Width and rows as Height, so row 2, column 3 is Size(3, 2).
        Assert.Equal(new Size(3, 2), selector.Selection);
        Assert.Equal("2 x 3 Pages", selector.Text);
        Raise(selector, "OnMouseLeave", EventArgs.Empty);
        Assert.Equal(Size.Empty, selector.Selection);
        Assert.Equal("Cancel", selector.Text);
        // Rows and Columns reject zero.
        Assert.Throws<ArgumentOutOfRangeException>(() => selector.Rows = 0);
        Assert.Throws<ArgumentOutOfRangeException>(() => selector.Columns = 0);
    }

    [Fact]
    public void CustomizedStringsChangeCaptionsButNotDescriptions()
    {
        // The caption format takes rows as {0} and columns as {1}. The Printing description is
        // customized as well, but the later assert expects it unchanged.
        Resources.Customizer.SetCustomizedString("PreviewRowColSelection_SelectedPages", "{0} rows, {1} columns");
        Resources.Customizer.SetCustomizedString("LD_UltraPrintPreviewDialog_E_Printing", "Customized");
        try
        {
            var selector = new PreviewRowColumnSelector();
            HoverRow2Column3(selector);
            Assert.Equal("2 rows, 3 columns", selector.Text);
            Assert.Equal("Occurs before the document is printed.",
                TypeDescriptor.GetEvents(typeof(UltraPrintPreviewDialog))["Printing"].Description);
        }
        finally
        {
            // Passing null removes the customizations, so other tests see the default strings.
            Resources.Customizer.SetCustomizedString("PreviewRowColSelection_SelectedPages", null);
            Resources.Customizer.SetCustomizedString("LD_UltraPrintPreviewDialog_E_Printing", null);
        }
    }
}
