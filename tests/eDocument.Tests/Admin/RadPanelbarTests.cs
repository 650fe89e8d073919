/*
 * Renders a RadPanelbar inside a minimal page, entirely in memory. Render loads the XML content
 * into the bar, runs the page through IHttpHandler.ProcessRequest against a response that writes
 * to a StringWriter, and returns the HTML and script produced. The tests then check what was
 * rendered for valid content and the error text for content the schema refuses.
 */
using System.IO;
using System.Web;
using System.Web.UI;
using Telerik.WebControls;
using Xunit;

namespace eDocument.Tests.Admin
{
	public class RadPanelbarTests
	{
		// The panelbar looks for its server form by the type name "HtmlForm"; this one needs no
		// browser detection, which a page run outside a web host cannot do.
		private class HtmlForm : Control { }

		private class MenuPage : Page
		{
			/// <summary>
			/// Public so that Render can load content into the bar before the page's request runs.
			/// </summary>
			public RadPanelbar Bar = new RadPanelbar { ID = "Bar" };

			protected override void OnInit(System.EventArgs e)
			{
				base.OnInit(e);
				// The form is built in OnInit so that the bar sits inside it before rendering
				// looks for its server form.
				var form = new HtmlForm { ID = "form1" };
				form.Controls.Add(Bar);
				Controls.Add(form);
			}
		}

		private static string Render(string content)
		{
			var writer = new StringWriter();
			var context = new HttpContext(new HttpRequest("Menu.aspx", "http://localhost/Menu.aspx", ""), new HttpResponse(writer));
			var page = new MenuPage();
			// Content must be loaded before ProcessRequest, because rendering happens inside that
			// call.
			page.Bar.LoadContentFromXmlString(content);
			((IHttpHandler)page).ProcessRequest(context);
			return writer.ToString();
		}

		[Fact]
		public void Renders_headers_and_items_of_a_valid_content_file_and_hides_collapsed_groups()
		{
			string html = Render(
				"<Panelbar><Menu><Group>" +
				"<Item Label='Templates' State='Expanded'><Group><Item Label='List' Href='eDocumentTemplate/List.aspx' /></Group></Item>" +
				"<Item Label='Users' State='Collapsed'><Group><Item Label='Invite' Href='User/Invite.aspx' /></Group></Item>" +
				"</Group></Menu></Panelbar>");

			Assert.Contains(".ItemBar", html);
			Assert.Contains("Templates</div>", html);
			Assert.Contains("href=\"eDocumentTemplate/List.aspx\" class='ItemBar'>List</a>", html);
			// Wrapper indexes count every item in document order: Templates 0, List 1, Users 2,
			// Invite 3. So wrapper 0 is the expanded Templates group, and wrapper 2 is the
			// collapsed Users group.
			Assert.Matches("id='BarWrapper0'[^>]*display:block", html);
			Assert.Matches("id='BarWrapper2'[^>]*display:none", html);
			Assert.Contains("BarArray[3]=new RadPanelbarItem(\"\",\"Invite\",'User/Invite.aspx'", html);
		}

		[Fact]
		public void Reports_a_content_file_the_schema_refuses()
		{
			string html = Render("<Panelbar><Menu><Group><Entry Label='x' /></Group></Menu></Panelbar>");

			Assert.Contains("Content file is not valid!", html);
		}

		[Fact]
		public void Reports_an_unknown_element_with_a_non_ascii_name_as_not_valid()
		{
			// The element name contains a non-ASCII letter, which must still lead to the schema's
			// refusal message.
			string html = Render("<Panelbar><Menu><Group><S\u00f8k Label='x' /></Group></Menu></Panelbar>");

			Assert.Contains("Content file is not valid!", html);
		}
	}
}
