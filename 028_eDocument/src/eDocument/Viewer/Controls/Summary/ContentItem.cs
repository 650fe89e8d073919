using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;
using Common.Logging;
using eDocument.Viewer.Model;
using eDocument.Viewer.Util;
using eDocument.Controls;

namespace eDocument.Viewer.Controls.Summary
{
	/// <summary>
	/// Summary Page Content Item Control.
	/// </summary>
	internal class ContentItem : TableRow, INamingContainer 
	{
		/// <summary>
		/// Current Field Value.  
		/// </summary>
		IInput coreInputField;
		/// <summary>
		/// Field Caption.
		/// </summary>
		string  fieldCaption;
		/// <summary>
		/// Message
		/// </summary>
		string message;
		/// <summary>
		/// Summary Link
		/// </summary>
		[NonSerialized]
		SummaryLink	summaryLink;
		/// <summary>
		/// Is Valid
		/// </summary>
		bool isValid;
		/// <summary>
		/// Display Help Link
		/// </summary>
		bool displayHelpLink;
		/// <summary>
		/// Field HElp Text
		/// </summary>
		string fieldHelpText;
		/// <summary>
		/// Viewer Model
		/// </summary>
		[NonSerialized]
		ViewerModel viewerModel;
		/// <summary>
		/// Parent Summary Page
		/// </summary>
		[NonSerialized]
		SummaryPage parentSummaryPage;

		/// <summary>
		/// Gets or sets Core Input Field 
		/// </summary>
		public IInput CoreInputField
		{
			set
			{
				coreInputField = value;
			}
			get
			{
				return coreInputField;
			}
		}
		/// <summary>
		/// Gets or sets Display Help Link 
		/// </summary>
		public bool DisplayHelpLink
		{
			get
			{
				return displayHelpLink;
			}
			set
			{
				displayHelpLink = value;
			}
		}
		/// <summary>
		/// Gets or sets Field Help Text.
		/// </summary>
		public string FieldHelpText
		{
			get
			{
				return fieldHelpText;
			}
			set
			{
				fieldHelpText = value;
			}
		}
		/// <summary>
		/// Gets or sets Summary Link 
		/// </summary>
		public SummaryLink SummaryLink
		{
			set
			{
				summaryLink = value;
			}
			get
			{
				return summaryLink;
			}
		}
		/// <summary>
		/// Gets or sets Field Caption.
		/// </summary>
		public string FieldCaption
		{
			set
			{
				fieldCaption = value;
			}
			get
			{
				return fieldCaption;
			}
		}
		/// <summary>
		/// Gets or sets Message.
		/// </summary>
		public virtual string Message
		{
			set
			{
				message = value;
			}
			get
			{
				// Reading with no message stored saves the model's without-value text into the
				// field, so HasMessage can turn true after the first read.
				if(!HasMessage)
				{
					Message = ViewerModel.SummaryPageItemWihtoutValueText;
				}
				return message;
			}
		}
		/// <summary>
		/// Gets or sets ViewerModel.
		/// </summary>
		public ViewerModel ViewerModel
		{
			get
			{
				return viewerModel;
			}
			set
			{
				viewerModel = value;
			}
		}
		/// <summary>
		/// Gets HasMessage.
		/// </summary>
		public bool HasMessage
		{
			get
			{
				return ValueUtil.HasValue(message);
			}
		}
		/// <summary>
		/// Gets HasFieldHelpText.
		/// </summary>
		public bool HasFieldHelpText
		{
			get
			{
				return ValueUtil.HasValue(fieldHelpText);
			}
		}
		/// <summary>
		/// Gets or sets IsValid.
		/// </summary>
		public virtual bool IsValid
		{
			get
			{
				return isValid;
			}
			set
			{
				isValid = value;
			}
		}
		/// <summary>
		/// Gets MessageTextAlignment.
		/// </summary>
		public string MessageTextAlignment
		{
			get
			{
				var alignment = "Left";

				// Fields that are not alignable report Left; an alignable field can still return
				// null here.
				if(this.CoreInputField is IInputAlignable)
				{
					alignment = ((IInputAlignable)this.CoreInputField).InputTextAlignment;
				}

				return alignment;
			}
		}
		/// <summary>
		/// Contructor
		/// </summary>
		/// <param name="viewerModel">Viewer Model</param>
		/// <param name="parentSummaryPage">Parent Summary Page</param>
		public ContentItem(ViewerModel viewerModel, SummaryPage parentSummaryPage) 
		{
			this.viewerModel = viewerModel;

			// The caption starts empty rather than null, so the caption cell gets empty text until
			// a caption is set.
			fieldCaption = "";
			this.parentSummaryPage = parentSummaryPage;
		}
		/// <summary>
		/// Refresh from input value
		/// </summary>
		internal  void Refresh()
		{
			CreateChildControls();
		}
		/// <summary>
		/// Create Child Controls.
		/// </summary>
		protected override void CreateChildControls()
		{
			EnsureChildControls();
			// Clearing drops the cells of an earlier build, so each Refresh replaces the row's
			// cells instead of appending a second set.
			Controls.Clear();

			// parentSummaryPage must be set before the row is built; the printer-friendly layout
			// has only caption and value columns.
			if(parentSummaryPage.IsPrinterFriendly)
			{
				CreatePrinterFriendly();
			}
			else
			{
				CreateNonPrinterFriendly();
			}
		}
		/// <summary>
		/// Create Child Controls When Not Printer Friendly.
		/// </summary>
		private  void CreateNonPrinterFriendly()
		{
			var totalSectionWidth = this.ViewerModel.ViewerSection.Width.Value;

			// Each column takes its percent of the section width, e.g. 600 px at 25 percent gives
			// 150 px; the int cast truncates, so 150.9 becomes 150.
			var captionCellWidth = totalSectionWidth * (this.ViewerModel.SummaryPageItemFieldCaptionColumnWidthPercent / 100.0);
			var valueCellWidth = totalSectionWidth * (this.ViewerModel.SummaryPageItemFieldValueColumnWidthPercent / 100.0);
			var helpCellWidth = totalSectionWidth * (this.ViewerModel.SummaryPageItemHelpColumnWidthPercent / 100.0);
			var linkCellWidth = totalSectionWidth * (this.ViewerModel.SummaryPageItemEditColumnWidthPercent / 100.0);

			//First Column.
			//Add Caption - Set Column Width
			TableCell cell = new TableCell();
			cell.Text = fieldCaption;
			cell.ControlStyle.Width = Unit.Pixel((int)captionCellWidth);
			Cells.Add(cell);
		
			//Add Message - Set Column Width
			cell = new TableCell();
					
			// Reading Message fills an empty entry with the without-value text before the field is
			// encoded; overrides that return empty fall through to a non-breaking space.
			if(Message != null && Message.Trim().Length != 0)
			{
				// Encoding runs before the line breaks are inserted, otherwise the br tags would
				// be escaped; only CR LF pairs become breaks.
				cell.Text = HttpUtility.HtmlEncode(message).Replace("\r\n","<br/>");
			}
			else
			{
				cell.Text = "&nbsp;";
			}

			cell.ControlStyle.Width = Unit.Pixel((int)valueCellWidth);
			
			// Field alignment is applied only to valid entries; null means left, and any other
			// unmatched value keeps the cell's default.
			if(this.IsValid)
			{
				if(this.CoreInputField is IInputAlignable)
				{
					var inputField = ((IInputAlignable)this.CoreInputField);

					if(inputField.InputTextAlignment == null)
					{
						cell.HorizontalAlign = HorizontalAlign.Left;
					}
					else
					{
						if(String.Compare(inputField.InputTextAlignment, "LEFT", true)== 0)
						{
							cell.HorizontalAlign = HorizontalAlign.Left;
						}
						else if(String.Compare(inputField.InputTextAlignment, "RIGHT", true)== 0)
						{
							cell.HorizontalAlign = HorizontalAlign.Right;
						}
						else if(String.Compare(inputField.InputTextAlignment, "CENTER", true)== 0)
						{
							cell.HorizontalAlign = HorizontalAlign.Center;
						}
					}
				}
			}

			Cells.Add(cell);

			// The help cell is added whenever help links are on, even without help text, so the
			// edit column stays in line with other rows.
			if(displayHelpLink)
			{
				cell = new TableCell();
		
				if(HasFieldHelpText)
				{
					cell.Controls.Add(GetFieldHelpHyperLink());
				}

				cell.ControlStyle.Width = Unit.Pixel((int)helpCellWidth);
				cell.HorizontalAlign = HorizontalAlign.Right;
				Cells.Add(cell);
			}

			cell = new TableCell();

			// Adding the link moves it out of any cell of an earlier build; the cell is added even
			// without a link to keep the column.
			if(summaryLink != null)
			{
				cell.Controls.Add(summaryLink);
			}

			cell.ControlStyle.Width = Unit.Pixel((int)linkCellWidth);
			cell.HorizontalAlign = HorizontalAlign.Right;
			Cells.Add(cell);
		}

		/// <summary>
		/// Create Child Controls When Printer Friendly.
		/// </summary>
		private  void CreatePrinterFriendly()
		{
			//First Column.
			//Add Caption - Set Column Width
			TableCell cell = new TableCell();
			cell.Text = fieldCaption;
			// Percent widths make this layout independent of the section width; there is no help
			// or edit column.
			cell.ControlStyle.Width = Unit.Percentage(20);
			Cells.Add(cell);
		

			//Add Message - Set Column Width
			cell = new TableCell();
					
			if(Message != null && Message.Trim().Length != 0)
			{
				cell.Text = HttpUtility.HtmlEncode(message).Replace("\r\n","<br/>");
			}
			else
			{
				cell.Text = "&nbsp;";
			}

			cell.ControlStyle.Width = Unit.Percentage(80);
			
			// Same alignment rule as the screen layout: only valid entries, and null means left.
			if(this.IsValid)
			{
				if(this.CoreInputField is IInputAlignable)
				{
					var inputField = ((IInputAlignable)this.CoreInputField);

					if(inputField.InputTextAlignment == null)
					{
						cell.HorizontalAlign = HorizontalAlign.Left;
					}
					else
					{
						if(String.Compare(inputField.InputTextAlignment, "LEFT", true)== 0)
						{
							cell.HorizontalAlign = HorizontalAlign.Left;
						}
						else if(String.Compare(inputField.InputTextAlignment, "RIGHT", true)== 0)
						{
							cell.HorizontalAlign = HorizontalAlign.Right;
						}
						else if(String.Compare(inputField.InputTextAlignment, "CENTER", true)== 0)
						{
							cell.HorizontalAlign = HorizontalAlign.Center;
						}
					}
				}
			}

			Cells.Add(cell);
		}

		/// <summary>
		/// Gets Field Help HyperLink.
		/// </summary>
		/// <returns>HyperLink</returns>
		private HyperLink GetFieldHelpHyperLink()
		{
			HyperLink hyperLink=new HyperLink();
			hyperLink.NavigateUrl=JavaScriptRepository.GetFieldHelpFunctionCall(fieldHelpText);
			hyperLink.Text=viewerModel.SummaryPageHelpLinkText;
			return hyperLink;
		}

		/// <summary>
		/// Logger.
		/// </summary>
		private static ILog log = LogManager.GetLogger(typeof(ContentItem).FullName);
	}
}
