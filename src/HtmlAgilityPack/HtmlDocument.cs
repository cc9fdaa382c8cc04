namespace IxreTia.HtmlAgilityPack
{
    /// <summary>
    /// The HtmlAgilityPack package's document parser.
    /// </summary>
    public class HtmlDocument : global::HtmlAgilityPack.HtmlDocument
    {
    }
}
