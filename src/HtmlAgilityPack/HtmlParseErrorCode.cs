using System.Xml.XPath;
namespace IxreTia.HtmlAgilityPack
{
    /// <summary>
    /// list of all possible parsing error codes
    /// </summary>
    public enum HtmlParseErrorCode
    {
        /// <summary>
        /// An end tag was found that is not required
        /// </summary>
        EndTagNotRequired = 3,
        
        /// <summary>
        /// An end tag was found where it is not allowed
        /// </summary>
        EndTagInvalidHere = 4,

        /// <summary>
        /// A tag was not closed
        /// </summary>
        TagNotClosed = 0,

        /// <summary>
        /// A tag was not opened
        /// </summary>
        TagNotOpened = 1,

        /// <summary>
        /// The declared charset does not match the detected one
        /// </summary>
        CharsetMismatch = 2,
    }
}
