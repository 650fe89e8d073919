/*
 * Replaces each brace placeholder with the HTML-encoded query-string parameter of the same name
 * from the current HTTP request.
 */
using System;
using System.Text;
using System.Web;
using eDocument.Viewer.Model;

namespace eDocument.Viewer.Parsers {
	internal sealed class QueryStringParser : Parser {
		public QueryStringParser(StringBuilder text) : base(text) {}

		public override void Parse(ViewerModel viewerModel) {
			string[] blocks = GetBlocks();
			foreach (string block in blocks) {
				string strData = GetQueryStringParameter(block);
				Text.Replace("{" + block + "}", strData);
			}
		}

		private static string GetQueryStringParameter(string block) {
			// A missing or blank parameter returns the placeholder unchanged, leaving it for later
			// parsers; ?city=A&B turns {city} into A&amp;B.
			string retText = "{" + block + "}";
			string strText = HttpContext.Current.Request.QueryString[block];
			if (strText != null && strText.Trim().Length != 0) {
				retText = HttpUtility.HtmlEncode(strText);
			}
			return retText;
		}
	}
}
