using System.Xml.XPath;
namespace IxreTia.HtmlAgilityPack
{
    /// <summary>
    /// Fragment type
    /// </summary>
    public enum MixedCodeDocumentFragmentType
    {
        /// <summary>
        /// Code fragment
        /// </summary>
        Code,
      
        /// <summary>
        /// Text fragment
        /// </summary>
        Text
    }
}
