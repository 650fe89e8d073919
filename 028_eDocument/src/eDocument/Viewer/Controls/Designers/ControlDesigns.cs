/*
 * Supplies the markup that a visual designer shows for the viewer's web controls at design time.
 * Each designer class overrides GetDesignTimeHtml and returns HTML in one of two ways. Some write
 * a fixed sample string or render a throwaway control. Others take the designed component from
 * Component, clear its child controls, add placeholder children and render the component itself,
 * which leaves that component holding the placeholders. The classes share no state, and each call
 * builds its own StringWriter that collects everything the HtmlTextWriter emits.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;

namespace eDocument.Viewer.Controls.Designers
{
	/// <summary>
	/// Shows a sample document map: an ordered list whose first page is the active item rendered as
	/// a plain span, two further pages as links, and a final summary entry carrying its own class.
	/// </summary>
	public class NavigationDesign : System.Web.UI.Design.ControlDesigner
	{
		public override string GetDesignTimeHtml()
		{
			StringWriter writer = new StringWriter();
			HtmlTextWriter htmlWriter = new HtmlTextWriter(writer);

			htmlWriter.Write("<nav id='document-map'>\r\n" +
								"\t<ol>\r\n" +
									"\t\t<li class='active'>\r\n" +
										"\t\t\t<span class='a'><span>Page 1</span></span>\r\n" +
									"\t\t</li>\r\n" +
									"\t\t<li>\r\n" +
										"\t\t\t<a href='#'><span>Page 2</span></a>\r\n" +
									"\t\t</li>\r\n" +
									"\t\t<li>\r\n" +
										"\t\t\t<a href='#'><span>Page 3</span></a>\r\n" +
									"\t\t</li>\r\n" +
									"\t\t<li class='summary'>\r\n" +
										"\t\t\t<a href='#'><span>Summary</span></a>\r\n" +
									"\t\t</li>\r\n" +
								"\t</ol>\r\n" +
							"</nav>");

			// The HtmlTextWriter wraps this StringWriter, so its text holds everything written
			// above.
			return writer.ToString();
		}
	}

	/// <summary>
	/// Shows a sample link list of three placeholder anchors, so the control has visible size in
	/// the designer.
	/// </summary>
	public class LinkListDesign : System.Web.UI.Design.ControlDesigner
	{
		public override string GetDesignTimeHtml()
		{
			StringWriter writer = new StringWriter();
			HtmlTextWriter htmlWriter = new HtmlTextWriter(writer);
			htmlWriter.Write("<ul>\r\n" +
								"\t<li><a href='#'>Link 1</a></li>\r\n" +
								"\t<li><a href='#'>Link 2</a></li>\r\n" +
								"    <li><a href='#'>Link 3</a></li>\r\n" +
							"</ul>");
			return writer.ToString();
		}
	}

	/// <summary>
	/// Shows only the literal text "Page title" in place of the real title.
	/// </summary>
	public class PageTitleDesign : System.Web.UI.Design.ControlDesigner
	{
		public override string GetDesignTimeHtml()
		{
			StringWriter writer = new StringWriter();
			HtmlTextWriter htmlWriter = new HtmlTextWriter(writer);
			htmlWriter.Write("Page title");
			return writer.ToString();
		}
	}

	/// <summary>
	/// Renders a standalone drop-down holding a single item, the display name of the designer
	/// thread's current UI culture, in place of the real culture list.
	/// </summary>
	public sealed class CultureListDesign : System.Web.UI.Design.ControlDesigner
	{
		public override string GetDesignTimeHtml()
		{
			StringWriter writer = new StringWriter();
			HtmlTextWriter htmlWriter = new HtmlTextWriter(writer);

			DropDownList cultures = new DropDownList();

			cultures.Items.Add(System.Threading.Thread.CurrentThread.CurrentUICulture.DisplayName);

			cultures.RenderControl(htmlWriter);
			return writer.ToString();
		}
	}

	/// <summary>
	/// Marked obsolete with the error flag set, so any code that still references this designer
	/// fails to compile.
	/// </summary>
	[Obsolete("Use ViewerModel.CurrentStepNumber to get the index of the current step.", true)]
	public class CurrentStepDesign : System.Web.UI.Design.ControlDesigner
	{
		public override string GetDesignTimeHtml()
		{
			StringWriter writer = new StringWriter();
			HtmlTextWriter htmlWriter = new HtmlTextWriter(writer);
			// The cast assumes this designer is attached to a CurrentStep control; any other
			// component type throws InvalidCastException here.
			CurrentStep currentStep = (CurrentStep)this.Component;

			Label number = new Label();
			number.Text = "1";

			// Clearing first keeps repeated design-time renders from piling up placeholder labels
			// in the component's Controls.
			currentStep.Controls.Clear();
			currentStep.Controls.Add(number);

			currentStep.RenderControl(htmlWriter);
			return writer.ToString();
		}
	}

	/// <summary>
	/// Marked obsolete without the error flag, so references to it still compile with a warning.
	/// </summary>
	[Obsolete("Replaced by Navigation and NavigationDesign")]
	public class DocumentMapDesign : System.Web.UI.Design.ControlDesigner
	{
		public override string GetDesignTimeHtml()
		{
			StringWriter writer = new StringWriter();
			HtmlTextWriter htmlWriter = new HtmlTextWriter(writer);
			DocumentMap docMap = (DocumentMap)this.Component;

			Label documentMap = new Label();
			documentMap.Text = "Document map";
			docMap.Controls.Clear();
			// The style strategy picks the sample rows. PrecedingPostceding gives two preceding,
			// one current and one postceding link. VisitedNotVisited gives one visited, two
			// unvisited and one current link. Any other value leaves the map with no children.
			// Each link takes the matching style from the component, and a line break separates
			// the links but does not follow the last one.
			if (docMap.StyleStrategy == StyleStrategy.PrecedingPostceding)
			{
				LinkButton button = new LinkButton();
				button.Text = "Preceding page";
				button.ApplyStyle(docMap.PrecedingPageStyle);
				docMap.Controls.Add(button);
				docMap.Controls.Add(new LiteralControl("<br/>"));

				button = new LinkButton();
				button.Text = "Preceding page";
				button.ApplyStyle(docMap.PrecedingPageStyle);
				docMap.Controls.Add(button);
				docMap.Controls.Add(new LiteralControl("<br/>"));

				button = new LinkButton();
				button.Text = "Current page";
				button.ApplyStyle(docMap.CurrentPageStyle);
				docMap.Controls.Add(button);
				docMap.Controls.Add(new LiteralControl("<br/>"));

				button = new LinkButton();
				button.Text = "Postceding page";
				button.ApplyStyle(docMap.PostcedingPageStyle);
				docMap.Controls.Add(button);
			}
			else if (docMap.StyleStrategy == StyleStrategy.VisitedNotVisited)
			{
				LinkButton button = new LinkButton();
				button.Text = "Visited page";
				button.ApplyStyle(docMap.VisitedPageStyle);
				docMap.Controls.Add(button);
				docMap.Controls.Add(new LiteralControl("<br/>"));

				button = new LinkButton();
				button.Text = "Unvisited page";
				button.ApplyStyle(docMap.UnvisistedPageStyle);
				docMap.Controls.Add(button);
				docMap.Controls.Add(new LiteralControl("<br/>"));

				button = new LinkButton();
				button.Text = "Unvisited page";
				button.ApplyStyle(docMap.UnvisistedPageStyle);
				docMap.Controls.Add(button);
				docMap.Controls.Add(new LiteralControl("<br/>"));

				button = new LinkButton();
				button.Text = "Current page";
				button.ApplyStyle(docMap.CurrentPageStyle);
				docMap.Controls.Add(button);
			}



			docMap.RenderControl(htmlWriter);
			return writer.ToString();
		}
	}

	/// <summary>
	/// Puts a new Literal into the component's lblDocumentShortName member and makes it the only
	/// child, so rendering shows placeholder text instead of a real short name.
	/// </summary>
	public class DocumentShortNameDesign : System.Web.UI.Design.ControlDesigner
	{
		public override string GetDesignTimeHtml()
		{
			StringWriter writer = new StringWriter();
			HtmlTextWriter htmlWriter = new HtmlTextWriter(writer);
			DocumentShortName shortName = (DocumentShortName)this.Component;
			shortName.lblDocumentShortName = new Literal();
			shortName.lblDocumentShortName.Text = "Document ShortName";
			shortName.Controls.Clear();
			shortName.Controls.Add(shortName.lblDocumentShortName);


			shortName.RenderControl(htmlWriter);
			return writer.ToString();
		}
	}

	/// <summary>
	/// Same pattern as the short-name designer, but it replaces lblDocumentTitle with a Label
	/// holding placeholder text.
	/// </summary>
	public class DocumentTitleDesign : System.Web.UI.Design.ControlDesigner
	{
		public override string GetDesignTimeHtml()
		{
			StringWriter writer = new StringWriter();
			HtmlTextWriter htmlWriter = new HtmlTextWriter(writer);
			DocumentTitle title = (DocumentTitle)this.Component;
			title.lblDocumentTitle = new Label();
			title.lblDocumentTitle.Text = "Document title";
			title.Controls.Clear();
			title.Controls.Add(title.lblDocumentTitle);


			title.RenderControl(htmlWriter);
			return writer.ToString();
		}
	}

	/// <summary>
	/// Replaces the explanation's children with a single placeholder label before rendering.
	/// </summary>
	public class ExplanationDesign : System.Web.UI.Design.ControlDesigner
	{
		public override string GetDesignTimeHtml()
		{
			StringWriter writer = new StringWriter();
			HtmlTextWriter htmlWriter = new HtmlTextWriter(writer);
			Explanation explanation = (Explanation)this.Component;

			Label text = new Label();
			text.Text = "Explanation";

			explanation.Controls.Clear();
			explanation.Controls.Add(text);

			explanation.RenderControl(htmlWriter);
			return writer.ToString();
		}
	}

	/// <summary>
	/// Replaces the field help's children with a single placeholder label before rendering.
	/// </summary>
	public class FieldHelpDesign : System.Web.UI.Design.ControlDesigner
	{
		public override string GetDesignTimeHtml()
		{
			StringWriter writer = new StringWriter();
			HtmlTextWriter htmlWriter = new HtmlTextWriter(writer);
			FieldHelp help = (FieldHelp)this.Component;

			Label text = new Label();
			text.Text = "Field help";

			help.Controls.Clear();
			help.Controls.Add(text);

			help.RenderControl(htmlWriter);
			return writer.ToString();
		}
	}
}
