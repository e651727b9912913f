/*
 * Reports whether the user's locale measures in metric units by asking Windows through
 * GetLocaleInfo, and falls back to RegionInfo.CurrentRegion if that path throws.
 */
namespace Infragistics.Win.Printing
{
	using System;
	using System.Runtime.InteropServices;
	using System.Security;
	using System.Security.Permissions;
	using Infragistics.Win;
	using System.Globalization;
	using System.Drawing.Printing;
	using System.Windows.Forms;

	/// <summary>
	/// Helpers for PInvoke win32
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[ComVisible(false)]
	internal class NativeWindowMethods
	{
		#region RegionInfo

		private const int LOCALE_USER_DEFAULT = 0x0400;
		private const int LOCALE_IMEASURE     = 0x000D;

		[DllImport("kernel32", CharSet=System.Runtime.InteropServices.CharSet.Auto)]
		private static extern int GetLocaleInfo(int Locale, int LCType, string lpLCData, int cchData);

		#endregion // RegionInfo

		#region Constructor

		private NativeWindowMethods()
		{
		}

		#endregion // Constructor

		#region PInvoke

		#region RegionInfo
		static internal bool IsMetric()
		{
			try
			{
				// Asserts unmanaged-code permission so that callers up the stack need not hold it
				// for the native call.
				new SecurityPermission( SecurityPermissionFlag.UnmanagedCode ).Assert();

				string lpLCData = new string( ' ', 2 );
				GetLocaleInfoApi( LOCALE_USER_DEFAULT, LOCALE_IMEASURE, lpLCData, lpLCData.Length );

				// For LOCALE_IMEASURE, Windows reports "0" for metric and "1" for U.S. units, so
				// only "0" yields true.
				return string.Compare(lpLCData, "0",false) == 0;
			}
			catch( Exception )
			{
				// Any exception from the assert or the native call falls back to the managed
				// region setting.
				return System.Globalization.RegionInfo.CurrentRegion.IsMetric;
			}
		}

		#endregion // RegionInfo

		#region Methods
		private static int GetLocaleInfoApi( int Locale, int LCType, string lpLCData, int cchData )
		{
			return GetLocaleInfo( Locale, LCType, lpLCData, cchData );
		}
		#endregion // Methods
		#endregion // PInvoke
	}
}
