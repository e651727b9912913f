// Stand-ins for the maker's shared assembly, which can't be had: only the members that src/ calls.
namespace Infragistics.Win
{
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Colors of the Office 2003 look, taken from the system colors.
	/// </summary>
	public class Office2003Colors
	{
		/// <summary>The border color of popup menus.</summary>
		public static Color PopupMenuBorder
		{
			get
			{
				return SystemColors.ControlDark;
			}
		}
	}

	/// <summary>
	/// Drawing helpers.
	/// </summary>
	public class DrawUtility
	{
		/// <summary>A graphics that measures as the control's screen does; release it with <see cref="ReleaseCachedGraphics"/>.</summary>
		public static Graphics GetCachedGraphics(Control control)
		{
			return control.CreateGraphics();
		}

		/// <summary>Releases a graphics from <see cref="GetCachedGraphics"/>.</summary>
		public static void ReleaseCachedGraphics(Graphics graphics)
		{
			graphics.Dispose();
		}
	}
}
