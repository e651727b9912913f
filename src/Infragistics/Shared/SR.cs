namespace Infragistics.Shared
{
	using System;
	using System.Resources;
	using System.Reflection;
	using System.Globalization;

	/// <summary>
	/// Looks up localized strings: the customizer first unless bypassed, then each ResourceManager
	/// in order. A missing key gives an empty string.
	/// </summary>
	internal sealed class SR
	{
		private ResourceManager[] resources = null;

		private SR()
		{
			// Empty entries are skipped. Counting first lets the array be allocated at its exact
			// length.
			string[] rms = AssemblyRef.BaseResourceName.Split(';');
			
			int rmsCount = 0;
			foreach (string s in rms)
			{
				if (s != null && s.Length > 0)
				{
					rmsCount ++;
				}
			}
			
			resources = new ResourceManager[rmsCount];
			Assembly assem = this.GetType().Assembly;
			int rmsCurrent = 0;
			foreach (string s in rms)
			{
				if (s != null && s.Length > 0)
				{
					resources[rmsCurrent ++] = new ResourceManager(s, assem);
				}
			}
		}

		private static SR loader = null;

		/// <summary>
		/// Created lazily, once. The second null check inside the lock stops two threads from both
		/// constructing a loader.
		/// </summary>
		private static SR GetLoader()
		{
			if (loader == null)
			{
				Type type = typeof(SR);
				System.Threading.Monitor.Enter(type);
				try
				{
					if (loader == null)
					{
						loader = new SR();
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(type);
				}	
			}
			return loader;
		}

		#region GetString

		public static string GetString(string name)
		{
			return GetString ( (CultureInfo)null, name);
		}

		public static string GetString(string name, params object[] args)
		{
			return GetString((CultureInfo) null, name ,args);
		}

		public static string GetString(CultureInfo culture, string name)
		{
			return GetString(culture, name, (object[]) null);
		}

		public static string GetString(CultureInfo culture, string name, params object[] args)
		{
			return GetStringHelper(true, culture, name, args);
		}

		private static string GetStringHelper(bool allowCustomizedStrings, CultureInfo culture, string name, params object[] args)
		{

			string resString = null;

			if (allowCustomizedStrings)
			{
				resString = ResourceCustomizerLocator.Customizer.GetCustomizedString(name);
			}

			if (resString == null)
			{
				SR sys = GetLoader();
				if (sys == null)
				{
					return string.Empty;
				}

				resString = sys.GetString(name, culture);

				if (resString == null)
				{
					resString = string.Empty;
				}
			}

			// Formats only when arguments are given and the string is longer than 2 characters,
			// since the shortest placeholder, "{0}", is 3 long. A format error is swallowed and
			// leaves the unformatted string.
			if (args != null && args.Length>0 && resString.Length>2 ) 
			{
				try 
				{
					// A null provider formats with the current culture.
					resString = string.Format(null, resString, args);
				}
				catch (Exception)
				{
				}
			}

			return resString;

		}


		private string GetString(string name, CultureInfo culture) 
		{
			// The first manager that returns a non-null value wins, so the order of names in
			// BaseResourceName sets the priority.
			foreach (ResourceManager rm in resources)
			{
				string s = rm.GetString(name, culture);
				if (s != null)
				{
					return s;
				}
			}
			return null;
		}

		#endregion
		
		#region GetUncustomizedString

		/// ----------------------------------------------------------------------------
		/// <summary>
		/// Gets a string from the resource file without any customizations.
		/// </summary>
		/// <param name="name">Name of the resource string to load.</param>
		/// <returns>The resource string.</returns>
		/// <seealso cref="SR.GetUncustomizedString(CultureInfo, string, object[])"/>
		public static string GetUncustomizedString(string name)
		{
			return GetUncustomizedString((CultureInfo) null, name);
		}

		/// ----------------------------------------------------------------------------
		/// <summary>
		/// Gets a string from the resource file and formats it without any customizations.
		/// </summary>
		/// <param name="name">Name of the resource string to load.</param>
		/// <param name="args">Parameters for the formatting.</param>
		/// <returns>The formatted resource string.</returns>
		/// <seealso cref="SR.GetUncustomizedString(CultureInfo, string, object[])"/>
		public static string GetUncustomizedString(string name, params object[] args)
		{
			return GetUncustomizedString((CultureInfo) null, name, args);
		}

		/// ----------------------------------------------------------------------------
		/// <summary>
		/// Gets a string from the resource file and formats it without any customizations.
		/// </summary>
		/// <param name="culture">Culture for which the resource string is for.</param>
		/// <param name="name">Name of the resource string to load.</param>
		/// <returns>The formatted resource string.</returns>
		/// <seealso cref="SR.GetUncustomizedString(string, object[])"/>
		/// <seealso cref="SR.GetUncustomizedString(CultureInfo, string, object[])"/>
		public static string GetUncustomizedString(CultureInfo culture, string name)
		{
			return GetUncustomizedString(culture, name, (object[]) null);
		}

		/// ----------------------------------------------------------------------------
		/// <summary>
		/// Gets a string from the resource file and formats it without any customizations.
		/// </summary>
		/// <param name="culture">Culture for which the resource string is for.</param>
		/// <param name="name">Name of the resource string to load.</param>
		/// <param name="args">Parameters for the formatting.</param>
		/// <returns>The formatted resource string.</returns>
		/// <seealso cref="SR.GetUncustomizedString(string, object[])"/>
		public static string GetUncustomizedString(CultureInfo culture, string name, params object[] args)
		{
			return GetStringHelper(false, culture, name, args);
		}
		#endregion
		
		#region GetObject

		public static object GetObject(string name)
		{
			return GetObject((CultureInfo) null, name);
		}
		
		public static object GetObject(CultureInfo culture, string name)
		{
			SR sys = GetLoader();
			if (sys == null)
			{
				return null;
			}
			// Objects never go through the customizer. A missing name returns null.
			return sys.GetObject(name, culture);
		}

		private object GetObject(string name, CultureInfo culture) 
		{
			foreach (ResourceManager rm in resources)
			{
				object o = rm.GetObject(name, culture);
				if (o != null)
				{
					return o;
				}
			}
			return null;
		}

		#endregion
	}
}
