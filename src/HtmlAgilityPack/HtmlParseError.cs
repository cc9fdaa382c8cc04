/*
 * Holds one parse problem as a fixed record: the constructor is internal, so only code in the same
 * assembly can create one, and every value set there is exposed afterwards through a read-only
 * property with no way to change it.
 */
namespace IxreTia.HtmlAgilityPack
{
    public class HtmlParseError
    {
        private HtmlParseErrorCode _code;
        private int _line;
        private int _linePosition;
        private string _reason;
        private string _sourceText;
        private int _streamPosition;

        /// <summary>
        /// Parameters come in a different order from the field declarations: stream position
        /// precedes source text, and reason is last, so callers must pass arguments in this order.
        /// </summary>
        internal HtmlParseError(HtmlParseErrorCode code, int line, int linePosition, int streamPosition, string sourceText, string reason)
        {
            this._code = code;
            this._line = line;
            this._linePosition = linePosition;
            this._streamPosition = streamPosition;
            this._sourceText = sourceText;
            this._reason = reason;
        }

        public HtmlParseErrorCode Code
        {
            get
            {
                return this._code;
            }
        }

        public int Line
        {
            get
            {
                return this._line;
            }
        }

        public int LinePosition
        {
            get
            {
                return this._linePosition;
            }
        }

        public string Reason
        {
            get
            {
                return this._reason;
            }
        }

        public string SourceText
        {
            get
            {
                return this._sourceText;
            }
        }

        public int StreamPosition
        {
            get
            {
                return this._streamPosition;
            }
        }
    }
}
