/// <summary>
/// Holds the one shared ResourceCustomizer that SR consults before its resource managers.
/// </summary>
internal class ResourceCustomizerLocator
{
    internal static readonly Infragistics.Shared.ResourceCustomizer Customizer = new Infragistics.Shared.ResourceCustomizer();
}
