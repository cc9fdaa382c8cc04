/*
 * A text node keeps an optional override string; while it is null, OuterHtml and Text fall back to
 * the base node's OuterHtml, and once Text or InnerHtml sets it, that string is returned instead.
 */
namespace IxreTia.HtmlAgilityPack
{
    public class HtmlTextNode : HtmlNode
    {
        /// <summary>
        /// Null means no override has been set.
        /// </summary>
        private string _text;

        internal HtmlTextNode(HtmlDocument ownerdocument, int index) : base(HtmlNodeType.Text, ownerdocument, index)
        {
        }

        public override string InnerHtml
        {
            get
            {
                // InnerHtml reads through OuterHtml, so both getters return the same string.
                return this.OuterHtml;
            }
            set
            {
                // Assigning null here restores the base fallback.
                this._text = value;
            }
        }

        public override string OuterHtml
        {
            get
            {
                if (this._text == null)
                {
                    return base.OuterHtml;
                }
                return this._text;
            }
        }

        public string Text
        {
            get
            {
                if (this._text == null)
                {
                    return base.OuterHtml;
                }
                return this._text;
            }
            set
            {
                this._text = value;
            }
        }
    }
}
