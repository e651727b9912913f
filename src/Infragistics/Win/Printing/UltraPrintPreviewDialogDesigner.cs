/*
 * Prepares the print preview dialog for the designer by setting a manual start position before the
 * base designer initializes it.
 */
namespace Infragistics.Win.Printing
{
	/// <summary>
	/// Summary description for UltraPrintPreviewDialogDesigner.
	/// </summary>
	public class UltraPrintPreviewDialogDesigner : Infragistics.Shared.UltraComponentDesigner
	{
		public override void Initialize (System.ComponentModel.IComponent component)
		{
			UltraPrintPreviewDialog dialog = component as UltraPrintPreviewDialog;

			if ( dialog != null )
			{
				// Manual makes the form open at its Location value.
				dialog.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			}

			base.Initialize (component);
		}
	}
}
