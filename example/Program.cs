/*
 * Reads the text file named by the first command-line argument and shows it in a print preview
 * dialog, drawing as many lines per page as fit within the margins. It also logs the dialog's page
 * setup and printing events to the console.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.Printing;

// The caller's part: previews the text file named on the command line, its lines laid out over pages.
static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        string[] lines = File.ReadAllLines(args[0]);
        int next = 0;
        var font = new Font(FontFamily.GenericMonospace, 10);
        var document = new PrintDocument { DocumentName = Path.GetFileName(args[0]) };
        // Resetting next at each print run lets a later print start again from the first line
        // after the preview has used every line.
        document.BeginPrint += (s, e) => next = 0;
        document.PrintPage += (s, e) =>
        {
            float y = e.MarginBounds.Top, height = font.GetHeight(e.Graphics);
            // Stops before a line would cross the bottom margin, so a 900-unit margin height with
            // 15-unit lines gives 60 lines per page.
            for (; next < lines.Length && y + height <= e.MarginBounds.Bottom; y += height)
                e.Graphics.DrawString(lines[next++], font, Brushes.Black, e.MarginBounds.Left, y);
            e.HasMorePages = next < lines.Length;
        };
        var dialog = new UltraPrintPreviewDialog { Document = document };
        dialog.PageSetupDialogDisplaying += (s, e) => Console.WriteLine($"PageSetupDialogDisplaying: {e.Dialog.Document.DocumentName}");
        dialog.Printing += (s, e) => Console.WriteLine($"Printing: DisplayPrintStatus {e.DisplayPrintStatus}");
        dialog.ShowDialog();
    }
}
