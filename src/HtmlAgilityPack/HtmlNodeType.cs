using System;
using System.Xml.XPath;
namespace IxreTia.HtmlAgilityPack
{
    /// <summary>
    /// Enum defining all possible types of HTML nodes
    /// </summary>
    public enum HtmlNodeType
    {
        /// <summary>
        /// HtmlDocument. The document node. Unique
        /// </summary>
        Document,

        /// <summary>
        /// HtmlElement. Element node
        /// </summary>
        Element,

        /// <summary>
        /// HtmlComment. A comment node
        /// </summary>
        Comment,

        /// <summary>
        /// HtmlTextNode. A text node. Contains all text, cannot have children.
        /// </summary>
        Text,
    }
}
