using System.Xml.XPath;
namespace IxreTia.HtmlAgilityPack
{
    /// <summary>
    /// Flag indicating if a node is closed or not
    /// </summary>
    public enum HtmlElementFlag
    {
        /// <summary>
        /// Indicates an unprocessed CDATA element. This is used in HtmlElementFlag.ProcessAs flag only.
        /// </summary>
        CData = 1,
        
        /// <summary>
        /// Element has no closing tag.
        /// </summary>
        Empty = 2,
        
        /// <summary>
        /// Element MUST have a closing tag.
        /// </summary>
        Closed = 4,
        
        /// <summary>
        /// Element can overlap. For example, &lt;td&gt; can appear in another &lt;td&gt;.
        /// </summary>
        CanOverlap = 8,
    }
}
