/*
 * Base for placeholder parsers: it holds the shared text and extracts the names between braces,
 * which subclasses look up and write back into the same builder.
 */
using System;
using System.Text;
using Common.Logging;
using eDocument.Viewer.Model;

namespace eDocument.Viewer.Parsers {
	internal abstract class Parser : IParser {
		private StringBuilder text;
		private string[] blocks;

		public Parser(StringBuilder text) {
			if (text == null) {
				throw new ArgumentException("Argument text cannot be null");
			}
			this.text = text;
		}

		public abstract void Parse(ViewerModel viewerModel);
		
		protected string[] GetBlocks() {
			string contextString = text.ToString();
			// Blocks are computed once per instance and cached, so later edits to the text are not
			// rescanned by this parser.
			if (blocks == null) {
				System.Collections.ArrayList blockList = new System.Collections.ArrayList();
				int indexOpeningTag = contextString.IndexOf("{");
				while (indexOpeningTag != -1) {
					int indexEndTag = contextString.IndexOf("}", indexOpeningTag);
					if (indexEndTag != -1) {
						string block = contextString.Substring(indexOpeningTag+1, indexEndTag-indexOpeningTag-1);
						blockList.Add(block);
						// The search resumes one past the opening brace, so in "{a{b}" both "a{b"
						// and "b" are found.
						indexOpeningTag = contextString.IndexOf("{", indexOpeningTag + 1);
					} else {
						// An opening brace with no closing brace ends the scan.
						break;
					}
				}
				blocks = (string[]) blockList.ToArray(typeof(string));
			}
			return blocks;
		}

		protected StringBuilder Text { 
			get { return text; }
		}

		public string ParsedText {
			get {return text.ToString();}
		}
	}
}
