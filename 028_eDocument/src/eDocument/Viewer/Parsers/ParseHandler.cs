/*
 * Fills brace placeholders in text by running two parsers in turn over one shared StringBuilder,
 * then returns its final content.
 */
using System.Text;
using System.Collections;
using eDocument.Viewer.Model;

namespace eDocument.Viewer.Parsers {
    internal sealed class ParseHandler {
		private ParseHandler() {}

		public static string Parse(string text, ViewerModel viewerModel) {
			StringBuilder builderText = new StringBuilder(text);
			ArrayList parsers = new ArrayList();
			// A query-string value wins, because its placeholder is gone before session data is
			// tried.
			parsers.Add(new QueryStringParser(builderText));
			parsers.Add(new SessionDataParser(builderText));
			foreach (IParser parser in parsers) {
				parser.Parse(viewerModel);
			}
			return builderText.ToString();
		}
	}
}
