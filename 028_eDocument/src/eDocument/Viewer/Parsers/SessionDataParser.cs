/*
 * Replaces the {Consumer.Name} placeholder with the HTML-encoded consumer name from the viewer
 * model; every other placeholder passes through untouched.
 */
using System;
using System.Text;
using System.Web;
using eDocument.Viewer.Model;

namespace eDocument.Viewer.Parsers {
	internal sealed class SessionDataParser : Parser {
		public SessionDataParser(StringBuilder text) : base(text) {}
		
		public override void Parse(ViewerModel viewerModel) {
			// Blocks are scanned only here, so placeholders the query string already filled are no
			// longer seen.
			string[] blocks = GetBlocks();
			foreach (string block in blocks) {
				string strData = GetSessionData(block, viewerModel);
				Text.Replace("{" + block + "}", strData);
			}
		}

		private static string GetSessionData(string block, ViewerModel viewerModel) {
			// A null or empty name keeps the placeholder text in the output.
			string retText = "{" + block + "}";
			if (block == "Consumer.Name") {
				if (viewerModel.ViewerContext.ConsumerContext.Consumer != null && 
					viewerModel.ViewerContext.ConsumerContext.Consumer.Name != null  && 
					viewerModel.ViewerContext.ConsumerContext.Consumer.Name.Length != 0)  {
					retText = HttpUtility.HtmlEncode(viewerModel.ViewerContext.ConsumerContext.Consumer.Name);
				}
			}
			return retText;
		}
	}
}
