namespace IxreTia.HtmlAgilityPack
{
    /// <summary>
    /// The HtmlAgilityPack package's node, under this namespace's node types.
    /// </summary>
    public class HtmlNode : global::HtmlAgilityPack.HtmlNode
    {
        public HtmlNode(HtmlNodeType type, HtmlDocument ownerdocument, int index) : base((global::HtmlAgilityPack.HtmlNodeType)type, ownerdocument, index)
        {
        }
    }
}
