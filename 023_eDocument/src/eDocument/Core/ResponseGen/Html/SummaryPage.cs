/*
 * Writes a standalone HTML document around a set of Page sections. RenderBeginTag writes the head
 * with title, the charset from the constructor's encoding and a CSS import, then a header table
 * with the title and a window-closing link, and opens the table the pages go into. RenderContents
 * renders each Page in array order, adding their rows to that table, and RenderEndTag closes
 * table, div, body and html. Title and CssUrl are inserted without encoding.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace eDocument.Core.ResponseGen.Html
{
	internal sealed class SummaryPage : WebControl
	{
	    readonly System.Text.Encoding _encoding;
	    private string _title;
	    private string _cssUrl;
	    private Page[] _pages;

	    /// <summary>
		/// Create an instance and assign instance variables.
		/// </summary>
		/// <param name="encoding">The encoding declared as the charset of the rendered page.</param>
		public SummaryPage(System.Text.Encoding encoding)
		{
			// Rejected here because RenderBeginTag reads the encoding's WebName for the charset
			// declaration.
			if (encoding == null) throw new ArgumentNullException("encoding");
            _encoding = encoding;
		}

        public string Title
		{
			get{return this._title;}
			set{this._title = value;}
		}

		public string CssUrl
		{
			get{return this._cssUrl;}
			set{this._cssUrl = value;}
		}

		public Page[] Pages
		{
			get{return this._pages;}
			set{this._pages = value;}
		}	

		public override void RenderBeginTag(HtmlTextWriter writer)
		{
			writer.WriteLine("<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\" >");
			writer.WriteLine("<HTML>");
			writer.WriteLine("<HEAD>");
			writer.WriteLine(string.Format("<title>{0}</title>",Title));
			writer.WriteLine(string.Format("<META HTTP-EQUIV='Content-Type' CONTENT='text/html; charset={0}'>", _encoding.WebName));
			writer.WriteLine(string.Format("<style>@import url( {0} );</style>",CssUrl));
			writer.WriteLine("</HEAD>");
			writer.WriteLine("<body>");
			
			writer.WriteLine("<table width=\"100%\">");
			writer.WriteLine("<tr>");
			writer.WriteLine("<td>");
			writer.WriteLine(string.Format("<span class='overskrift'>{0}</span>",Title));
			writer.WriteLine("</td>");
			writer.WriteLine("<td align='right'>");
			writer.WriteLine("<a href='javascript:window.close()'>Lukk vindu</a>");
			writer.WriteLine("</td>");
			writer.WriteLine("</tr>");
			writer.WriteLine("</table>");
			writer.WriteLine("<DIV style='WIDTH: 100%; HEIGHT: 100%' class='hovedboks'>");
			writer.WriteLine("<table border='0' style='width:100%;'>");
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			if (Pages != null)
			{
				for(int i=0; i<Pages.Length; i++)
				{
					// Only the array itself is null-checked; a null element would throw here.
					Pages[i].RenderControl(writer);
				}
			}
		}

		public override void RenderEndTag(HtmlTextWriter writer)
		{
			writer.WriteLine("</table>");
			writer.WriteLine("</DIV>");
			writer.WriteLine("</body>");
			writer.WriteLine("</HTML>");
		}
	}
}
