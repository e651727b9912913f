namespace Infragistics.Shared
{
	using System;
	using System.ComponentModel;


	/// <summary>
	/// Specifies the category in which the property or event appears when sorted by category.
	/// </summary>
    [ AttributeUsage( AttributeTargets.All )  ]
    internal sealed class LocalizedCategoryAttribute : CategoryAttribute
    {
		/// <summary>
		/// Specifies the category in which the property or event appears when sorted by category.
		/// </summary>
		/// <param name="category">The category.</param>
		public LocalizedCategoryAttribute(string category) : base( category )
		{
		}

		/// <summary>
		/// Looks up the localized name of a given category.
		/// </summary>
		/// <param name="value">The identifer for the category to look up.</param>
		/// <returns>The localized name of the category, or null if a localized name does not exist.</returns>
		protected override string GetLocalizedString(string value)
		{
			// The category text is used as the resource key. The uncustomized lookup means
			// Resources.Customizer never changes categories. A missing key gives null, so the
			// category keeps its name.
			string localized = SR.GetUncustomizedString( null, value );

			return localized.Length > 0 ? localized : null;
		}
	}
	

    /// <summary>
	/// Specifies a description for a property or event.
	/// </summary>
    [ AttributeUsage( AttributeTargets.All )  ]
	internal sealed class LocalizedDescriptionAttribute : DescriptionAttribute
    {
		/// <summary>
		/// Set once the lookup is done, so the resource is read at most once per attribute
		/// instance.
		/// </summary>
		private bool loaded = false;

		/// <summary>
		/// Specifies a description for a property or event
		/// </summary>
		/// <param name="description">A description for the property or event.</param>
		public LocalizedDescriptionAttribute(string description) : base( description ) 
		{
		}

		/// <summary>
		/// Retrieves the description of the member.
		/// </summary>
		public override string Description
		{
			get
			{
				if ( ! loaded )
				{
					// Set before the lookup, so if the lookup throws it is not tried again and the
					// key stays as the description.
					loaded = true;
					
					// At this point base.Description still holds the resource key. Afterwards it
					// holds the localized text, and a missing key leaves an empty description.
					DescriptionValue = SR.GetUncustomizedString(null, base.Description);
				}
				
				return base.Description;
			}
		}
    }

	/// <summary>
	/// Used to associate an <see cref="UltraPropertyPage"/> or <see cref="UltraPropertyPageGroup"/> class to a specific <see cref="UltraPropertyPageControlBase"/> derived control type.
	/// </summary>
	/// <remarks>
	/// <p class="body">An instance of this attribute class allows its target type to exist in different <see cref="UltraPropertyPageControlBase"/> derived control types that either live in other different assemblies or provide different default implementation in interacting with the associated <b>property page control</b> instances.</p>
	/// <p class="body">For example, <see cref="UltraPropertyPage"/> class can be decorated with multiple <b>LocalizedUltraPropertyPageAttribute</b> to be able to display the same object's properties in multiple <see cref="UltraPropertyPage2003Control"/>, <see cref="UltraPropertyPage2005Control"/> and <see cref="UltraCategoryPageControl"/> controls. Please note that the same type could be decorated with multiple instances of this attribute that point to the same <see cref="UltraPropertyPageControlBase"/> derived control type.</p>
	/// </remarks>
	[ AttributeUsage( AttributeTargets.Class,
		AllowMultiple = true ) ]
	internal sealed class LocalizedUltraPropertyPageAttribute : UltraPropertyPageAttribute
	{
		/// <summary>
		/// Creates a new instance of UltraPropertyPageAttribute; which is used
		/// to decorate <see cref="UltraPropertyPage"/> and <see cref="UltraPropertyPageGroup"/>
		/// classes by allowing multilple instances based on the value provided to the ControlType parameter
		/// to be created.
		/// </summary>
		/// <param name="tabCaption">A user friendly <see cref="UltraPropertyPageControlBase"/> tab name where the target type will be displayed.</param>
		/// <param name="ultraPropControlType">An <see cref="UltraPropertyPageControlBase"/> type where the target type will displayed.</param>
		/// <remarks>
		/// <p class="body">The tabCaption parameter is used to permit user defined <b>UltraPropertyPage</b> and <b>UltraPropertyPageGroup</b> display names when viewed through the user interface of an <see cref="UltraPropertyPageControlBase"/> derived control type.</p>
		/// </remarks>
		public LocalizedUltraPropertyPageAttribute( string tabCaption, Type ultraPropControlType )
			: base( tabCaption, ultraPropControlType )
		{
		}

		/// <summary>
		/// Creates a new instance of UltraPropertyPageAttribute; which is used
		/// to decorate <see cref="UltraPropertyPage"/> and <see cref="UltraPropertyPageGroup"/>
		/// classes by allowing multilple instances based on the value provided to the ControlType parameter
		/// to be created.
		/// </summary>
		/// <param name="tabCaption">A user friendly <see cref="UltraPropertyPageControlBase"/> tab name where the target type will be displayed.</param>
		/// <param name="ultraPropControlType">A unambiguous <see cref="UltraPropertyPageControlBase"/> derived control type name.</param>
		/// <remarks>
		/// <p class="body">The tabCaption parameter is used to permit user defined <b>UltraPropertyPage</b> and <b>UltraPropertyPageGroup</b> display names when viewed through the user interface of an <see cref="UltraPropertyPageControlBase"/> derived control type.</p>
		/// <p class="body">Care should be taken to ensure that the value supplied to the <b>ultraPropControlType</b> parameter can be resolved to an existing <see cref="UltraPropertyPageControlBase"/> derived type defined in either the assembly that is executing at run time or by an assembly referenced by the executing assembly.</p>
		/// <p class="body">The <b>ultraPropControlType</b> will be verified at run time when programmatically trying to display an <see cref="UltraPropertyPageControlBase"/> derived type. This type is usually provided as the <b>PlaceHolderControlType</b> parameter to the <see cref="UltraPropertyPageControlBase"/> derived control's <b>CreatePlaceholderControl</b> method.</p>
		/// </remarks>
		public LocalizedUltraPropertyPageAttribute( string tabCaption, string ultraPropControlType ) :
			base( tabCaption, ultraPropControlType )
		{
		}

		#region TabCaption

		/// <summary>Returns the read-only user friendly name of the <see cref="UltraPropertyPageControlBase"/> derived control where the attributed type can be displayed.</summary>
		public override string TabCaption
		{
			get
			{
				// Looked up on every read with no caching. The base value is the resource key, and
				// customizations are ignored.
				return SR.GetUncustomizedString( null, base.TabCaption );
			}
		}

		#endregion TabCaption
	}
}
