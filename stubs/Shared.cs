// Stand-ins for the maker's shared assembly, which can't be had: only the members that src/ calls.
// No licence provider or check is here or anywhere in this code.
namespace Infragistics.Shared
{
	using System;
	using System.Collections;
	using System.ComponentModel.Design;

	/// <summary>
	/// A table of customized strings, consulted by SR before the resource files.
	/// </summary>
	public class ResourceCustomizer
	{
		private Hashtable customizedStrings = new Hashtable();

		/// <summary>
		/// Customizes the string of the resource <paramref name="name"/>; null removes the customization.
		/// </summary>
		public void SetCustomizedString(string name, string customizedText)
		{
			if (customizedText == null)
				this.customizedStrings.Remove(name);
			else
				this.customizedStrings[name] = customizedText;
		}

		/// <summary>
		/// Returns the customized string of the resource <paramref name="name"/>, or null when it is not customized.
		/// </summary>
		public string GetCustomizedString(string name)
		{
			return (string)this.customizedStrings[name];
		}
	}

	/// <summary>
	/// Associates a property page with a property page control type.
	/// </summary>
	public abstract class UltraPropertyPageAttribute : Attribute
	{
		private string tabCaption;

		/// <summary>Creates the attribute with its tab caption and control type.</summary>
		protected UltraPropertyPageAttribute(string tabCaption, Type ultraPropControlType)
		{
			this.tabCaption = tabCaption;
		}

		/// <summary>Creates the attribute with its tab caption and control type name.</summary>
		protected UltraPropertyPageAttribute(string tabCaption, string ultraPropControlType)
		{
			this.tabCaption = tabCaption;
		}

		/// <summary>The caption the attribute was made with.</summary>
		public virtual string TabCaption
		{
			get
			{
				return this.tabCaption;
			}
		}
	}

	/// <summary>
	/// Metadata naming the products a component belongs to. Nothing reads it.
	/// </summary>
	public abstract class UltraLicenseBaseAttribute : Attribute
	{
		/// <summary>Creates the attribute for the named component.</summary>
		protected UltraLicenseBaseAttribute(string componentName)
		{
		}

		/// <summary>The products the component belongs to.</summary>
		public abstract UltraProductInfoBase[] GetLicensedWithProducts();
	}

	/// <summary>
	/// A product entry of <see cref="UltraLicenseBaseAttribute"/>.
	/// </summary>
	public abstract class UltraProductInfoBase
	{
	}

	/// <summary>
	/// A product entry: name, key, code, id, and version. Nothing reads it.
	/// </summary>
	public class UltraProductInfo : UltraProductInfoBase
	{
		/// <summary>Creates the product entry.</summary>
		public UltraProductInfo(string name, string key, string code, Guid id, bool isMajor, int major, int minor)
		{
		}
	}

	/// <summary>
	/// Base of the designers of the components.
	/// </summary>
	public class UltraComponentDesigner : ComponentDesigner
	{
	}
}
