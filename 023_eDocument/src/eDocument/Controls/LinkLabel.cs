/*
 * Label with a URL that is serialized under "url" in designer and viewer modes; Clone and CopyTo
 * carry the URL along with the Label state.
 */
using eDocument.Core.JsonSerializer;
using eDocument.Core.Model;
using eDocument.Core.Resources;
using eDocument.DOM;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;

namespace eDocument.Controls
{
    [Serializable]
    public class LinkLabel : Label
    {
        private const string JsonProperty_Url = "url";

        [JsonSerializable(JsonProperty_Url, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public string Url
        {
            get { return url; }
            set { url = value; }
        }

        internal override string JsonUiType => "linkLabel";

        private string url;

        public LinkLabel() : base()
        {
        }

        /// <summary>
        /// Passes the parent section on to Label's constructor.
        /// </summary>
        public LinkLabel(ISection parent) : base(parent)
        {

        }

        /// <summary>
        /// Subclasses override Clone so that the copy has their own type.
        /// </summary>
        public override Field Clone()
        {
            LinkLabel newLabel = new LinkLabel();
            this.CopyTo(newLabel);
            return newLabel;
        }

        public override void CopyTo(Field to)
        {
            base.CopyTo(to);
            // Throws InvalidCastException for a target that is not a LinkLabel, after base.CopyTo
            // has already run.
            LinkLabel linkLabel = (LinkLabel)to;
            linkLabel.url = this.url;
        }
    }
}
