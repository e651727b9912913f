namespace Infragistics.Win.Printing
{
	using Infragistics.Shared;


	/// <summary>
	/// Container for globally shared Resource object(s).
	/// </summary>
	public class Resources
	{
		#region Constructors

		/// <summary>
		/// <see cref="Resources"/> constructor
		/// </summary>
		public Resources()
		{
		}

		#endregion // Constructors

		#region Properties

		/// <summary>
		/// Gets the <see cref="ResourceCustomizer"/> associated with the Infragistics.Win.Printing namespace.
		///</summary>
		public static ResourceCustomizer Customizer
		{
			// Returns the same instance SR checks first, so a string customized here overrides the
			// resource file in SR.GetString.
			get
			{
				// get the controller
				return ResourceCustomizerLocator.Customizer;
			}
		}

		#endregion Properties
	}
}
