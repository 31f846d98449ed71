namespace Telerik.Windows.Documents.FormatProviders.OpenXml.Model.Elements.Theme
{
#pragma warning disable SA1300 // Element must begin with upper-case letter

    /// <summary>
    /// The casing is deliberate; renaming would change the names ToString returns.
    /// </summary>
    internal enum SystemColorValue
    {
        window,

        windowText
    }
#pragma warning restore SA1300 // Element must begin with upper-case letter
}
