/*
 * Writes the Dublin Core metadata of the viewer's current document into the page header as HTML
 * meta tags named DC:title, DC:creator and so on. CreateChildControls reads each field from the
 * iterator's document and its DublinCoreMeta, skips empty ones, and passes the rest to
 * addHTMLMetaTag, which appends the tag to Parent.Page.Header. Subject joins the document's
 * subject items with an extra free-text subject, and the identifier falls back to the template's
 * short name or ID. Any exception is registered with the control before it is rethrown.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Common.Logging;
using eDocument.DOM;
using eDocument.Viewer.Model;
using eDocument.Viewer.Util;

namespace eDocument.Viewer.Controls
{
	[Designer("eDocument.Viewer.Controls.Designers.MetaControlDesign, eDocument.Viewer")]
	public sealed class MetaControl : ViewerWebControl
	{
		private static readonly ILog log = LogManager.GetLogger(typeof(MetaControl));
		public MetaControl()
		{ }
		public MetaControl(ViewerModel viewerModel) : base(viewerModel)
		{ }
		/// <summary>
		/// Skips content of length zero, and adds a newline literal before each meta element so
		/// every tag starts on its own line in the rendered head.
		/// </summary>
		private void addHTMLMetaTag(string name, string content)
		{
			if (content.Length>0)
			{
				HtmlMeta am = new HtmlMeta();
				am.Name = name;
				am.Content = content;
				Parent.Page.Header.Controls.Add(new LiteralControl("\n"));
				Parent.Page.Header.Controls.Add(am);
			}
		}
		protected override void CreateChildControls()		
		{
			try
			{
			// Page.Header is null when the page has no server-side head element, so nothing is
			// written in that case.
			if (ShouldCreateChildControls() && Parent != null && Parent.Page != null && Parent.Page.Header != null)
			{
				if (!String.IsNullOrEmpty(ViewerModel.ViewerContext.Iterator.Document.Caption))
				{
					addHTMLMetaTag("DC:title", ViewerModel.ViewerContext.Iterator.Document.Caption);
				}

				if (!String.IsNullOrEmpty(ViewerModel.ViewerContext.Iterator.Document.Author))
				{
					addHTMLMetaTag("DC:creator", ViewerModel.ViewerContext.Iterator.Document.Author);
				}

				// Captions of the subject items are joined with ", " and the free-text Subject is
				// appended last; for items A and B and Subject C the tag reads "A, B, C".
				StringBuilder subject = new StringBuilder();
				if (ViewerModel.ViewerContext.Iterator.Document.DublinCoreMeta.LosSubject != null && ViewerModel.ViewerContext.Iterator.Document.DublinCoreMeta.LosSubject.LosSubjectItems != null)
				{
					if (ViewerModel.ViewerContext.Iterator.Document.DublinCoreMeta.LosSubject.LosSubjectItems.Count > 0)
					{
						int i = 0;
						foreach(LosSubjectItem meh in ViewerModel.ViewerContext.Iterator.Document.DublinCoreMeta.LosSubject.LosSubjectItems)				
						{
							i++;
							subject.Append(meh.Caption);
							// The separator goes after every caption except the last, since i
							// counts the captions already appended.
							if ( i < ViewerModel.ViewerContext.Iterator.Document.DublinCoreMeta.LosSubject.LosSubjectItems.Count)
								subject.Append(", ");
						}
					}
				}
				if (!String.IsNullOrEmpty(ViewerModel.ViewerContext.Iterator.Document.DublinCoreMeta.Subject))
				{
					// A comma is added only when subject items came first, so a lone Subject has
					// no leading separator.
					if (subject.Length > 0 )
						subject.Append(", ");
					subject.Append	(ViewerModel.ViewerContext.Iterator.Document.DublinCoreMeta.Subject);
				}
				addHTMLMetaTag("DC:subject", subject.ToString());


				if (!String.IsNullOrEmpty(ViewerModel.ViewerContext.Iterator.Document.DublinCoreMeta.Description))
				{
					addHTMLMetaTag("DC:description", ViewerModel.ViewerContext.Iterator.Document.DublinCoreMeta.Description);
				}
							
				if (!String.IsNullOrEmpty(ViewerModel.ViewerContext.Iterator.Document.DublinCoreMeta.Publisher))
				{
					addHTMLMetaTag("DC:publisher", ViewerModel.ViewerContext.Iterator.Document.DublinCoreMeta.Publisher);
				}

				if (!String.IsNullOrEmpty(ViewerModel.ViewerContext.Iterator.Document.DublinCoreMeta.Contributor))
				{
					addHTMLMetaTag("DC:contributor", ViewerModel.ViewerContext.Iterator.Document.DublinCoreMeta.Contributor);
				}

				if ( ViewerModel.ViewerContext.Iterator.Document.DublinCoreMeta.Date.HasValue )
				{
					// ToShortDateString formats with the current thread culture, so the date text
					// in the tag varies with that culture.
					addHTMLMetaTag("DC:date", ViewerModel.ViewerContext.Iterator.Document.DublinCoreMeta.Date.Value.ToShortDateString());
				}

				if ( !String.IsNullOrEmpty(ViewerModel.ViewerContext.Iterator.Document.DublinCoreMeta.Type) )
				{
					addHTMLMetaTag("DC:type", ViewerModel.ViewerContext.Iterator.Document.DublinCoreMeta.Type);
				}

				if ( !String.IsNullOrEmpty(ViewerModel.ViewerContext.Iterator.Document.DublinCoreMeta.Format) )
				{
					addHTMLMetaTag("DC:format", ViewerModel.ViewerContext.Iterator.Document.DublinCoreMeta.Format);
				}

				//The identifier is the first available of the following:
				// * Identifier
				// * ShortName
				// * eDocumentTemplateID
				string identifier = string.Empty;
				if ( !String.IsNullOrEmpty(ViewerModel.ViewerContext.Iterator.Document.DublinCoreMeta.Identifier) )
				{
					identifier = ViewerModel.ViewerContext.Iterator.Document.DublinCoreMeta.Identifier;
		}
				else if ( !String.IsNullOrEmpty(ViewerModel.ViewerContext.Template.ShortName) )
				{
					identifier = ViewerModel.ViewerContext.Template.ShortName;
				}
				else
				{
					identifier = ViewerModel.ViewerContext.Template.eDocumentTemplateID.ToString();
				}
				// Unlike most tags, the identifier is passed on unconditionally, since the
				// fallback chain fills it from the template when the document has none.
				addHTMLMetaTag("DC:identifier", identifier);
				

				if ( !String.IsNullOrEmpty(ViewerModel.ViewerContext.Iterator.Document.DublinCoreMeta.Source) )
				{
					addHTMLMetaTag("DC:source", ViewerModel.ViewerContext.Iterator.Document.DublinCoreMeta.Source);
				}

				if ( !String.IsNullOrEmpty(ViewerModel.ViewerContext.Iterator.Document.DublinCoreMeta.Language) )
				{
					addHTMLMetaTag("DC:language", ViewerModel.ViewerContext.Iterator.Document.DublinCoreMeta.Language);
				}


				if ( !String.IsNullOrEmpty(ViewerModel.ViewerContext.Iterator.Document.DublinCoreMeta.Relation) )
				{
					addHTMLMetaTag("DC:relation", ViewerModel.ViewerContext.Iterator.Document.DublinCoreMeta.Relation);
				}


				if ( !String.IsNullOrEmpty(ViewerModel.ViewerContext.Iterator.Document.DublinCoreMeta.Coverage) )
				{
					addHTMLMetaTag("DC:coverage", ViewerModel.ViewerContext.Iterator.Document.DublinCoreMeta.Coverage);
				}

				if ( !String.IsNullOrEmpty(ViewerModel.ViewerContext.Iterator.Document.DublinCoreMeta.Rights) )
				{
					addHTMLMetaTag("DC:rights", ViewerModel.ViewerContext.Iterator.Document.DublinCoreMeta.Rights);
				}

				
				}
		}
			catch
			{
				// The failure is recorded before the rethrow, and the bare throw keeps the
				// original stack trace.
				RegisterException();
				throw;
			}	
		}
	}
}
