/*
 * A two-cell table row, caption then value, for the HTML summary, built either as child controls
 * or written directly by Render. The Message getter falls back to the no-value message passed to
 * the constructor when the stored message is null or empty, and alignment comes from the input
 * field when it implements IInputAlignable. Page sets IsAlternating before rendering each row, and
 * Render then shades those rows grey. The message is HTML-encoded with CRLF turned into line
 * breaks, while FieldCaption is written as given.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Common.Logging;

using eDocument.Controls;

namespace eDocument.Core.ResponseGen.Html
{
	internal class ContentItem : TableRow, INamingContainer
	{
	    private IInput coreInputField;
	    private string fieldCaption;
	    private string message;
	    private string _noItemValueMessage;
	    private bool _isAlternating;
	    private static readonly ILog log = LogManager.GetLogger(typeof(ContentItem).FullName);

		public bool IsAlternating
		{
			get { return _isAlternating; }
			set { _isAlternating = value; }
		}

		public IInput CoreInputField
		{
			get { return coreInputField; }
			set { coreInputField = value; }
		}

		public string FieldCaption
		{
			get { return fieldCaption; }
			set { fieldCaption = value; }
		}

		public virtual string Message
		{
			get
			{
				// The getter writes back: once the fallback is used the field holds the no-value
				// message, so the later EncodeMessage(message) call in CreateChildControls sees it
				// too.
				if (message == null || (message != null && message.Length == 0))
				{
					message = _noItemValueMessage;
				}
				return message;
			}
			set { message = value; }
		}

		public string MessageTextAlignment
		{
			get
			{
				// Returned when the input is not alignable; an alignable input's value is passed
				// through as is, even null.
				string result = "Left";

				if (CoreInputField is IInputAlignable)
				{
					result = ((IInputAlignable)CoreInputField).InputTextAlignment;
				}
				return result;
			}
		}

		public ContentItem(string noItemValueMessage)
		{
			FieldCaption = "";
			_noItemValueMessage = noItemValueMessage;
		}

		protected override void CreateChildControls()
		{
			EnsureChildControls();
			Controls.Clear();
			TableCell tableCell = new TableCell();
			tableCell.Text = fieldCaption;
			tableCell.ControlStyle.Width = Unit.Percentage(20);
			Cells.Add(tableCell);
			tableCell = new TableCell();
			// Whitespace-only text, including a whitespace-only fallback, gets a non-breaking
			// space so the cell is not empty.
			if (Message != null && Message.Trim().Length != 0)
			{
				tableCell.Text = EncodeMessage(message);
			

			}
			else
			{
				tableCell.Text = "&nbsp;";
			}
			tableCell.ControlStyle.Width = Unit.Percentage(80);

			if(CoreInputField is IInputAlignable)
			{
				IInputAlignable alignableElement = (IInputAlignable) CoreInputField;
				if(alignableElement.InputTextAlignment == null)
				{
					tableCell.HorizontalAlign = HorizontalAlign.Left;
				}
				else
				{
                    // Case-insensitive match; any value other than left, right or center leaves
                    // HorizontalAlign at its default.
                    if (string.Compare(alignableElement.InputTextAlignment, "LEFT", true) == 0) 
                    {
                        tableCell.HorizontalAlign = HorizontalAlign.Left;
                    } 
                    else if (string.Compare(alignableElement.InputTextAlignment, "RIGHT", true) == 0) 
                    {
						tableCell.HorizontalAlign = HorizontalAlign.Right;
					} 
                    else if (string.Compare(alignableElement.InputTextAlignment, "CENTER", true) == 0) 
                    {
						tableCell.HorizontalAlign = HorizontalAlign.Center;
					}
				}
			}

			Cells.Add(tableCell);
		}

		private static string EncodeMessage(string text)
		{
			if (text == null)
			{
				return null;
			}
			// Encoding runs first, so the added <br/> tags survive while markup in the text is
			// escaped, e.g. "a<b\r\nc" becomes "a&lt;b<br/>c"; a lone \n is left as is.
			return HttpUtility.HtmlEncode(text).Replace("\r\n", "<br/>");
		}

		private string GetAlignment()
		{
			// Unlike MessageTextAlignment, this also falls back to "left" for a null or empty
			// alignment, so the align attribute is never blank.
			string result = "left";
			if (this.CoreInputField as IInputAlignable != null)
			{
				IInputAlignable alignable = this.CoreInputField as IInputAlignable;
				if (alignable.InputTextAlignment != null && alignable.InputTextAlignment.Length != 0)
				{
					result = alignable.InputTextAlignment;
				}
			}
			return result;
		}

		protected override void Render(HtmlTextWriter writer)
		{
			if (!IsAlternating)
			{
				writer.WriteLine("<tr>");
			}
			else
			{
				writer.WriteLine("<tr style='background-color:LightGrey;'>");
			}
			// Writes the markup itself instead of rendering the cells from CreateChildControls;
			// the caption is not encoded, the message is.
			writer.WriteLine(string.Format("<td style='width:20%;'>{0}</td><td align='{1}' style='width:80%;'>{2}</td>", FieldCaption, this.GetAlignment(), EncodeMessage(Message)));
			writer.WriteLine("</tr>");
		}
	}
}
