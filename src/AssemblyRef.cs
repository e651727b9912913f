/// <summary>
/// Holds the resource base names, separated by semicolons, that SR loads in order.
/// </summary>
internal class AssemblyRef {
    public const string BaseResourceName = "Infragistics.Win.Printing.strings";
}
