namespace Infragistics.Win.Printing
{
	using System;
	using AttributeUsageAttribute = System.AttributeUsageAttribute;
	using AttributeTargets = System.AttributeTargets;

	using Infragistics.Shared;

	/// <summary>
	/// An attribute that identifies the products with which the attributed component is licensed.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	internal sealed class UltraLicenseAttribute : UltraLicenseBaseAttribute
	{
		/// <summary>
		/// Static and shared by every instance of this attribute. Holds a single product entry.
		/// </summary>
		static UltraProductInfoBase[] products = new UltraProductInfoBase []
			{ 
				// NOTE:
				// We should not have the earlier non major number version in this array.
				// Reason being we need to check only for the eactly same version and nothing else
				new UltraProductInfo ( 

					"NetAdvantage 2005 Vol. 2", 
					"Infragistics.NET.Advantage", 
					"8413", 
					new Guid( "{2353EDA0-6995-4113-807F-9EB2D7E31649}" ), 
					true, 
					5,2
					) 
			};

		internal UltraLicenseAttribute( string componentName ) : base( componentName ) {}

		/// <summary>
		/// Returns an array of products with whom this component is licensed along with tha minimum version with which it is licensed.
		/// </summary>
		/// <returns>
		/// Returns an array of products with whom this component is licensed along with tha minimum version with which it is licensed.
		/// </returns>
		public override UltraProductInfoBase [] GetLicensedWithProducts ( )
		{
			// Returns the shared array itself, so changing one of its elements changes it for
			// every instance of this attribute.
			return products;
		}
	}
}
