/*
 * Turns a form definition (PriroRo) and, when there is one, a filled-in model into the bytes of a
 * printable PDF summary. GeneratePdf stores the request's document, model, texts and subscription
 * context in fields, picks a culture, then calls GeneratePages. GeneratePages walks the form's
 * sections through a DocumentReader, and CreatePage turns each visible field into a content item.
 * Items are packed into rows of columns: on the page, inside panel rows, or as cells of data-grid
 * rows. The finished page list goes to PdfDocument along with the footer, signatures and payment
 * text. Without a model, grids and panels get blank default rows so the PDF can serve as an empty
 * form.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using eDocument.Core.Model;
using eDocument.DOM;
using System.Text.RegularExpressions;
using eDocument.Core.Resources;
using eDocument.Controls;
using Newtonsoft.Json.Linq;
using System.Linq;
using System.Collections.Generic;
using eDocument.Controls.FieldRelations;
using Field = eDocument.Controls.Field;
using IField = eDocument.Controls.IField;

namespace eDocument.Core.ResponseGen.FriendlyPdf
{
	/// <summary>
	/// Holds per-call state in fields (model, document, the row being filled), so one instance
	/// serves one GeneratePdf call at a time.
	/// </summary>
	public sealed class FriendlyPdfGenerator
	{
		private static Common.Logging.ILog log = Common.Logging.LogManager.GetLogger(typeof(FriendlyPdfGenerator).FullName);

		/// <summary>
		/// Collects each Page that ended up with at least one row, in reading order; PdfDocument
		/// receives this list as is.
		/// </summary>
		private ArrayList pages;
		private GeneratorSettings generatorSettings;

		/// <summary>
		/// A model counts as submitted only when SubmittedOn has been set to something other than
		/// DateTime.MinValue; no model means not submitted.
		/// </summary>
		private bool IsSubmitted
		{
			get { if(_model == null) return false;
				if(_model.SubmittedOn == DateTime.MinValue ) return false;
				else return true;
			}
		}

		public GeneratorSettings GeneratorSettings
		{
			get { return generatorSettings; }
			set { generatorSettings = value; }
		}

		private ICoreModel _model;
		/// <summary>
		/// The form definition from the request; GeneratePages and CreatePage read its sections and
		/// fields.
		/// </summary>
		private priroRo _document;
		private CultureInfo _currentCulture;
		/// <summary>
		/// The page row currently being filled by addItemToRow(ContentItem, Page). It lives on the
		/// generator, not on the page, so it carries over from one call to the next.
		/// </summary>
		private PageTableRow pageTableRow;
		/// <summary>
		/// Same role as pageTableRow, but for rows inside a panel row.
		/// </summary>
		private PageTableRow panelRowPageTableRow;
		/// <summary>
		/// Used only without a model, to build options for a choice field that is the key field of
		/// its field relation.
		/// </summary>
		private eDocument.Controls.ISubscription _subscriptionContext;
		private Dictionary<string, string> _pdfTexts;
		/// <summary>
		/// True when the definition was read from JSON. This keeps fields in their stored order,
		/// drops the caption-based colspan widening, and lets items share a row only within one
		/// horizontal group.
		/// </summary>
		private bool _isDeserializedFromJson;

		public CultureInfo CurrentCulture
		{
			get { return _currentCulture; }
			set { _currentCulture = value; }
		}

		internal ICoreModel Model
		{
			get { return _model; }
		}

		public FriendlyPdfGenerator()
		{
			generatorSettings = new GeneratorSettings();
			pages = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Fills the per-call fields, builds the pages, then renders them to a MemoryStream and
		/// returns its bytes. Errors are logged and rethrown, and the stream is closed on every
		/// path.
		/// </summary>
		public byte[] GeneratePdf(GeneratePdfRequest generatePdfRequest)
		{
			// Only PriroRo is required. A null Model produces a blank form with default rows.
			if(generatePdfRequest.PriroRo == null) throw new ArgumentNullException("priroRo");
			if(log.IsDebugEnabled)
			{
				log.Debug("GeneratePdf() start");
			}
			// Contact details are built from the consumer, the model and the PDF texts. The logo
			// is attached below.
			Contactinfo cont = new Contactinfo(generatePdfRequest.Consumer, generatePdfRequest.Model, generatePdfRequest.PdfTexts);
			// The consumer's name becomes the footer text when none is set. This changes the PriroRo
			// passed in.
			if (string.IsNullOrWhiteSpace(generatePdfRequest.PriroRo.PdfFooterText) && generatePdfRequest.Consumer != null) generatePdfRequest.PriroRo.PdfFooterText = generatePdfRequest.Consumer.Name;
			// Logo
			System.Uri logoFile = null;
			if (generatePdfRequest.Consumer != null)
			{
				// A missing, relative or malformed ImageUrl leaves logoFile null, so the PDF gets
				// no logo and nothing is thrown.
				System.Uri.TryCreate(generatePdfRequest.Consumer.ImageUrl, UriKind.Absolute, out logoFile);
			}
			cont.Logo = logoFile;

			MemoryStream ms = null;
			// These fields must be set before GeneratePages, because CreatePage, CreateContentItem
			// and generateColSpan all read them.
			_subscriptionContext = generatePdfRequest.SubscriptionContext;
			_document = generatePdfRequest.PriroRo;
			_model = generatePdfRequest.Model;
			_pdfTexts = generatePdfRequest.PdfTexts;
			_isDeserializedFromJson = _document.DeserializedFrom == "json";

			// Culture order: the request's culture, then the model's EffectiveUICulture, then the
			// document's DefaultCulture. An unknown culture name throws from the CultureInfo
			// constructor.
			if(!string.IsNullOrEmpty(generatePdfRequest.Culture))
				_currentCulture = new CultureInfo(generatePdfRequest.Culture);
			else if(generatePdfRequest.Model != null && !string.IsNullOrEmpty(generatePdfRequest.Model.EffectiveUICulture))
				_currentCulture = new CultureInfo(generatePdfRequest.Model.EffectiveUICulture);
			else
				_currentCulture = generatePdfRequest.PriroRo.DefaultCulture;

			// Runs before the try block, so an exception while building pages is not logged by the
			// catch below.
			GeneratePages();

			try
			{
				ms = new MemoryStream();
				PdfDocument document = new PdfDocument(this, pages, _document.Caption, generatePdfRequest.PdfTexts);
				document.ContactInfo = cont;
				document.HelpText = generatePdfRequest.PriroRo.PdfHelpText;
				document.PaymentMeta = AddPaymentMeta();
				// The footer is the template's FormId, then ", ", then the document footer text.
				// For example, FormId "F1" and footer "Footer" give "F1, Footer". When FormId is
				// blank, only the footer is used, with no divider.
				string formId = string.Empty;
				string divider = string.Empty;
				if(generatePdfRequest.Template != null)
				{
					if(! string.IsNullOrWhiteSpace(generatePdfRequest.Template.FormId))
					{
						formId = generatePdfRequest.Template.FormId ;
						if(!string.IsNullOrEmpty(generatePdfRequest.PriroRo.PdfFooterText)) divider = ", ";
					}
				}
				string footerText = formId + divider + generatePdfRequest.PriroRo.PdfFooterText;

				// Signature choice: a non-empty list in the request wins. Otherwise the document's
				// PdfSignatures are used if the form is not submitted, or if it is submitted and
				// SignaturesInSubmittedPDF is set. In every other case signatures stay null.
				System.Collections.Generic.List<Signature> signatures = null;
				// Request contains signatures, use them
				if(generatePdfRequest.Signatures != null && generatePdfRequest.Signatures.Any())
					signatures = generatePdfRequest.Signatures;
				else if(!IsSubmitted || IsSubmitted && generatePdfRequest.PriroRo.SignaturesInSubmittedPDF)
					signatures = generatePdfRequest.PriroRo.PdfSignatures;
				// The submitted flag and flow history are passed on so PdfDocument can lay out a
				// submitted summary differently from a blank form.
				document.Create(ms, signatures, footerText,  this.IsSubmitted, generatePdfRequest.FlowHistory );
				byte[] result = ms.ToArray();
				log.Debug("GeneratePdf() end");
				return result;
			}
			catch(Exception x)
			{
				log.Error("Error in GeneratePdf(): " + x.Message, x);
				throw;
			}
			finally
			{
				// Closing the stream here is fine, because ToArray already copied its contents
				// into result.
				if(ms != null)
				{
					ms.Close();
				}
			}
		}

		/// <summary>
		/// Builds the payment text from the model's "priroro:PaymentInfo" JSON meta value. It
		/// returns an empty string when there is no model or no such value.
		/// </summary>
		private string AddPaymentMeta()
		{
			if (_model == null) return string.Empty;
			string paymentInfo = _model.GetMeta("priroro:PaymentInfo");
			if(string.IsNullOrWhiteSpace(paymentInfo))
                return string.Empty;
			// Reads the "payment" object. Each nested lookup uses ?. so that a missing sub-object
			// gives a null string rather than an exception.
			var paymentJToken = JObject.Parse(paymentInfo)["payment"];
			var amount = paymentJToken["orderDetails"]?["amount"]?.ToString();
			var paymentMethod = paymentJToken["paymentDetails"]?["paymentMethod"]?.ToString();
			var maskedAccount = paymentJToken["paymentDetails"]?["cardDetails"]?["maskedPan"]?.ToString();
			var transId = paymentJToken["paymentId"]?.ToString();
			//Header
			string meta;
            // A non-blank "PaymentMeta" entry in the request's PDF texts overrides the resource
            // text for the current culture. The template holds placeholders such as <Amount>.
            if (_pdfTexts != null && _pdfTexts.ContainsKey("PaymentMeta") && !string.IsNullOrWhiteSpace(_pdfTexts["PaymentMeta"]))
                meta = _pdfTexts["PaymentMeta"];
            else
                meta = Messages.ResourceManager.GetString("PaymentMeta", _currentCulture); 
             //Amount
            if (!string.IsNullOrWhiteSpace(amount))
            {
                // The amount is stored in hundredths. For example, "12345" parses to 12345,
                // becomes 123.45, and is formatted with N2 in the current culture, giving "123.45"
                // or "123,45" depending on the culture.
                var parseAmount = Convert.ToDouble(amount.Trim(), _currentCulture);
                parseAmount = parseAmount / 100;
                meta = meta.Replace("<Amount>",
                    parseAmount.ToString("N2", _currentCulture));
            }
            //PaymentMethod and MaskedPan
            meta = meta.Replace("<CardTypeName>", paymentMethod);
            // string.Replace with a null new value removes the placeholder, so missing payment
            // details leave no tag in the text.
            meta = meta.Replace("<CardNumberMasked>", maskedAccount);
            //TransactionId
            meta = meta.Replace("<TransactionId>", transId);

			return meta;
        }
		
		/// <summary>
		/// Builds the pages in one of two ways, depending on whether a filled-in model exists.
		/// </summary>
		private void GeneratePages()
		{
			if(_model != null)
			{
				DocumentReader documentReader = new DocumentReader(_document, _model, false);
				// With a model, only the section callback is supplied. Each section becomes a page
				// built with the container id the reader passes in, and pages with no rows are
				// dropped.
				documentReader.Read(null, new DOM.ReadSection((section, containerId) =>
				{
					Page page = CreatePage(section, containerId);
					if(page.PageTableRows.Count != 0)
					{
						pages.Add(page);
					}
				}), null, null);
			}
			else
			{
				// Without a model, the reader gets field, section and evaluate callbacks. Pages
				// are then built in FoundSection with no container.
				DocumentReader documentReader = new DocumentReader(_document, null, true);
				documentReader.Read(new DOM.ReadField(FoundField), new DOM.ReadSection(FoundSection), new DOM.ReaderEvaluateField(Evaluate), null);
			}
		}

		// Callback method
		private void FoundField(Field field, IFieldIdentificator container)
		{
			// Only logs the caption. Field content is produced section by section through
			// FoundSection and CreatePage.
			log.Debug(field.Caption);
		}

		// Callback method
		private void FoundSection(Section section, IFieldIdentificator container)
		{
			log.Debug(section.Caption);

			// Hidden sections produce no page at all in the model-free path.
			if(section.IsHidden)
				return;

			Page page = CreatePage(section, null);
			if(page.PageTableRows.Count != 0)
			{
				pages.Add(page);
			}
		}

		// Callback method
		private bool Evaluate(Controls.Field field)
		{
			// Accepts every field the reader asks about. Visibility is decided later in
			// CreatePage.
			return true;
		}

		//sorts fields based on left-to-right and top-to-bottom order
		private int CompareByYThenXPos(eDocument.Controls.Field f1,eDocument.Controls.Field f2)
		{
			// Orders by YPos and breaks ties by XPos. For example, (Y10,X5) comes before
			// (Y10,X20), which comes before (Y20,X0).
			int result = f1.YPos.CompareTo(f2.YPos);
			if (result == 0)
			{
				result = f1.XPos.CompareTo(f2.XPos);
			}
			return result;
		}

		/// <summary>
		/// Makes one Page for a section. The caption is the summary caption if there is one, else
		/// the section caption, with HTML tags stripped in both cases. Each visible field is then
		/// added through CreateContentItem.
		/// </summary>
		private Page CreatePage(Section section, IFieldIdentificator container)
		{
			Page page = new Page();
			page.PageCaption = !string.IsNullOrEmpty(section.SummaryPageCaption) ? RemoveHtmlElements(section.SummaryPageCaption) : RemoveHtmlElements(section.Caption);
			page.ForceNewPDFPage = section.ForceNewPDFPage;
			IEnumerable<Field> fields;
			// JSON definitions keep their stored field order; other definitions are read in sorted
			// order.
			if(_isDeserializedFromJson)
				fields = section.GetFields();
			else
				fields = section.GetFieldsSorted();
			foreach(var field in fields)
			{
				// Only inputs, labels and images are turned into content at page level. Fields of
				// any other type in the section are skipped.
				if(field is IInput || field is eDocument.Controls.Label || field is eDocument.Controls.ImageControl)
				{
					var f = field;
					bool visible;
					// With a model, visibility is evaluated against the entered data in this
					// container. Without one, only the static IsHidden flag counts.
					if(_model != null)
						visible =
							f.EvaluateVisible(_model, container, true,
								true);
					else
						visible = !f.IsHidden;
					// An input flagged HideOnSummaryPage is left out even when it is visible.
					if(field is IInput)
						visible = visible && !((IInput)field).HideOnSummaryPage;

					if(visible)
						CreateContentItem(f, page, container, null, null, null, 0);
				}
			}
			return page;
		}

		/// <summary>
		/// Turns one field into a PDF content item and places it. It goes into dataGridRow when
		/// given, else into panelRow, else onto the page. A null field with a grid row yields a
		/// row-number cell. footerRowParentField and rowNumber are used only for grid rows and
		/// their footers.
		/// </summary>
		private void CreateContentItem(IField field, Page page, IFieldIdentificator containerIdentificator, DataGridRow dataGridRow, PanelRow panelRow, Field footerRowParentField, int rowNumber)
		{
			// Hidden boxes never appear in the PDF.
			if(field is HiddenBox) return;
			// ColumnsLeft must be refreshed here, before any addItemToRow call, because
			// addItemToRow compares it with the item's ColSpan. For example, with pageColSpan 12
			// and 9 columns used, 3 are left.
			if(panelRow != null)
				panelRow.ColumnsLeft = GeneratorSettings.pageColSpan - panelRow.LastUsedColumn;
			else
				page.ColumnsLeft = GeneratorSettings.pageColSpan - page.LastUsedColumn;
			// The horizontal group id only exists on Field, so other IField types give null.
			var hori = ((field as Field)?.HorizontalGroupId);
			// The type tests run in this order and the first match wins. A field that matches
			// several branches, such as a NumberBox (which is a TextBox), takes the earliest one.
			if(field is eDocument.Controls.DataGrid)
			{
				var fieldDataGrid = field as eDocument.Controls.DataGrid;

				var dataGridItem = new eDocument.Core.ResponseGen.FriendlyPdf.DataGrid();
				if(fieldDataGrid.ShowBuiltInCaption)
					dataGridItem.FieldCaption = !string.IsNullOrEmpty(fieldDataGrid.SummaryPageCaption) ? fieldDataGrid.SummaryPageCaption : (!string.IsNullOrEmpty(fieldDataGrid.Caption) ? fieldDataGrid.Caption : "");

				dataGridItem.XPos = fieldDataGrid.XPos;
				dataGridItem.YPos = fieldDataGrid.YPos;
				dataGridItem.HelpText = fieldDataGrid.HelpText;
				dataGridItem.Explanation = fieldDataGrid.Explanation;
				dataGridItem.ColSpan = generateColSpan(field);
				dataGridItem.MaxRows = fieldDataGrid.MaxRows;

				if(panelRow != null)
					addItemToRow(dataGridItem, panelRow);
				else
					addItemToRow(dataGridItem, page);

				// The grid item is placed first, then filled with rows, so its rows fill the item
				// already in the page row.
				CreateDataGrid(dataGridItem, fieldDataGrid, page, containerIdentificator);
			}
			else if(field is eDocument.Controls.Panel)
			{
				var fieldPanel = field as eDocument.Controls.Panel;

				var panelItem = new Core.ResponseGen.FriendlyPdf.Panel();
				if(fieldPanel.ShowBuiltInCaption)
					panelItem.FieldCaption = !string.IsNullOrEmpty(fieldPanel.SummaryPageCaption)
						? fieldPanel.SummaryPageCaption
						: (!string.IsNullOrEmpty(fieldPanel.Caption) ? fieldPanel.Caption : "");
				panelItem.XPos = fieldPanel.XPos;
				panelItem.YPos = fieldPanel.YPos;
				panelItem.HelpText = fieldPanel.HelpText;
				panelItem.Explanation = fieldPanel.Explanation;
				panelItem.ColSpan = generateColSpan(field);
				panelItem.MaxRows = fieldPanel.MaxRows;

				if(panelRow != null)
					addItemToRow(panelItem, panelRow);
				else
					addItemToRow(panelItem, page);

				// As with grids, the panel item is placed before its rows are built into it.
				CreatePanel(panelItem, fieldPanel, page, containerIdentificator);
			}
			else if(field is eDocument.Controls.MultilineBox)
			{
				var multilineBoxItem = new eDocument.Core.ResponseGen.FriendlyPdf.MultilineBox();
				var fieldMultilineBox = field as eDocument.Controls.MultilineBox;
				multilineBoxItem.Rows = fieldMultilineBox.Rows;
				multilineBoxItem.FieldCaption = !string.IsNullOrEmpty(fieldMultilineBox.SummaryPageCaption) ? fieldMultilineBox.SummaryPageCaption : (!string.IsNullOrEmpty(fieldMultilineBox.Caption) ? fieldMultilineBox.Caption : "");
				multilineBoxItem.XPos = fieldMultilineBox.XPos;
				multilineBoxItem.YPos = fieldMultilineBox.YPos;
				multilineBoxItem.HelpText = fieldMultilineBox.HelpText;
				multilineBoxItem.Explanation = fieldMultilineBox.Explanation;
				multilineBoxItem.HorizontalGroupId = hori;
				multilineBoxItem.ColSpan = generateColSpan(field);
				// Without a model the box has no message, giving an empty box to fill in.
				if(_model != null)
				{
					multilineBoxItem.Message = ((IInput)field).GetPresentationStringValue(_model, containerIdentificator);
				}

				// Inside a grid row, items are simply appended as cells; row and column packing
				// applies only on the page or in a panel row.
				if(dataGridRow != null)
					dataGridRow.DataGridRowFields.Add(multilineBoxItem);
				else if(panelRow != null)
					addItemToRow(multilineBoxItem, panelRow);
				else
					addItemToRow(multilineBoxItem, page);
			}
			else if(field is eDocument.Controls.MultipleChoiceControl)
			{
				var multipleChoiceControlItem = new eDocument.Core.ResponseGen.FriendlyPdf.MultipleChoiceControl();
				var fieldMultipleChoiceControl = field as eDocument.Controls.MultipleChoiceControl;
				multipleChoiceControlItem.FieldCaption = !string.IsNullOrEmpty(fieldMultipleChoiceControl.SummaryPageCaption) ? fieldMultipleChoiceControl.SummaryPageCaption : (!string.IsNullOrEmpty(fieldMultipleChoiceControl.Caption) ? fieldMultipleChoiceControl.Caption : "");
				multipleChoiceControlItem.XPos = fieldMultipleChoiceControl.XPos;
				multipleChoiceControlItem.YPos = fieldMultipleChoiceControl.YPos;
				multipleChoiceControlItem.HelpText = fieldMultipleChoiceControl.HelpText;
				multipleChoiceControlItem.Explanation = fieldMultipleChoiceControl.Explanation;
				multipleChoiceControlItem.HorizontalGroupId = hori;
				multipleChoiceControlItem.ColSpan = generateColSpan(field);
				multipleChoiceControlItem.ShowAllFieldOptionsEmpty = fieldMultipleChoiceControl.ShowAllFieldOptionsInEmptyFriendlyPdf;
				multipleChoiceControlItem.ShowAllFieldOptionsSubmitted = fieldMultipleChoiceControl.ShowAllFieldOptionsInSubmittedFriendlyPdf;

				var fieldOptions = new FieldOptionCollection();
				// Without a model, options come from the subscription's key values when this field
				// is the key field of its relation and values exist under the relation's name.
				// Otherwise the field's static Options are used.
				if(_model == null)
				{
					if(fieldMultipleChoiceControl.FieldRelation != null
						&& fieldMultipleChoiceControl.FieldRelation.KeyField != null
						&& fieldMultipleChoiceControl.FieldRelation.KeyField.Field == fieldMultipleChoiceControl
						&& _subscriptionContext != null && _subscriptionContext.Values != null && _subscriptionContext.Values.KeyValues.ContainsKey(fieldMultipleChoiceControl.FieldRelation.Name))
					{
						List<eDocument.Controls.FieldRelations.FieldRelation.KeyValue> keyValuesTemp = _subscriptionContext.Values.KeyValues[fieldMultipleChoiceControl.FieldRelation.Name];
						if(keyValuesTemp != null && keyValuesTemp.Count > 0)
						{
							// Sorts the list held in the subscription context in place, using the
							// field's SortDirection (see Comparison).
							keyValuesTemp.Sort(new Comparison(fieldMultipleChoiceControl.SortDirection));
							var fOC = keyValuesTemp.Select(value => new FieldOption(){Caption = value.FieldCaption}).ToArray();
							// Only each key value's caption is passed on as a candidate option.
							// GetOptions decides the final set.
							var fieldOptionsArray = fieldMultipleChoiceControl.GetOptions(fOC, _model, containerIdentificator);
							if(fieldOptionsArray != null && fieldOptionsArray.Length > 0)
							{
								foreach(var option in fieldOptionsArray)
									fieldOptions.Add(option as Controls.FieldOption);
							}
						}
					}
					else
					{
						fieldOptions = fieldMultipleChoiceControl.Options;
					}
				}
				else
				{
					// With a model, the current options are listed first. Then any selected option
					// whose Name is not already there is appended, so a saved choice still shows.
					var fieldOptionsArray = (fieldMultipleChoiceControl).GetOptions(null, _model, containerIdentificator);
					List<IFieldOption> fieldOptionsTemp = new List<IFieldOption>();
					if(fieldOptionsArray != null)
						fieldOptionsTemp = new List<IFieldOption>(fieldOptionsArray);
					var selectedOptionsArray = fieldMultipleChoiceControl.GetSelectedOptions(_model, containerIdentificator);
					if(selectedOptionsArray != null && selectedOptionsArray.Length > 0)
					{
						foreach(var fieldOption in selectedOptionsArray)
						{
							if(fieldOption != null)
							{
								// Duplicates are detected by Name only.
								if(!fieldOptionsTemp.Exists(f => f.Name == fieldOption.Name))
									fieldOptionsTemp.Add(fieldOption);
							}
						}
					}
					if(fieldOptionsTemp.Count > 0)
					{
						foreach(Controls.FieldOption t in fieldOptionsTemp)
							fieldOptions.Add(t);
					}
				}

				if(fieldOptions != null)
				{
					foreach(Controls.FieldOption fieldOption in fieldOptions)
					{
						bool isSelected = false;
						if(_model != null)
						{
							if(((IChoiceControl)field).IsSelected(fieldOption, _model, containerIdentificator))
							{
								isSelected = true;
							}
						}

						var multipleChoiceControlFieldOption = new MultipleChoiceControlFieldOption();
						// A summary caption, when present, replaces the option caption. HTML tags
						// are stripped before printing.
						string caption = !string.IsNullOrEmpty(fieldOption.SummaryPageCaption) ? fieldOption.SummaryPageCaption : fieldOption.Caption;
						multipleChoiceControlFieldOption.Caption = RemoveHtmlElements(caption);
						multipleChoiceControlFieldOption.Name = fieldOption.Name;
						multipleChoiceControlFieldOption.Selected = isSelected;
						multipleChoiceControlItem.FieldOptions.Add(multipleChoiceControlFieldOption);

						if(caption != null)
						{
							// Long option captions widen the item. For example, a 20-character
							// caption gives 1 + 20/6 = 4 columns, which replaces a smaller
							// ColSpan. The raw caption length is used, tags included.
							int colspan = 1 + (caption.Length / 6);
							if(colspan > multipleChoiceControlItem.ColSpan) multipleChoiceControlItem.ColSpan = colspan;
						}
					}
				}

				if(dataGridRow != null)
					dataGridRow.DataGridRowFields.Add(multipleChoiceControlItem);
				else if(panelRow != null)
					addItemToRow(multipleChoiceControlItem, panelRow);
				else
					addItemToRow(multipleChoiceControlItem, page);
			}
			else if(field is eDocument.Controls.TextBox)
			{
				var textBoxItem = new eDocument.Core.ResponseGen.FriendlyPdf.TextBox();
				var fieldTextBox = field as eDocument.Controls.TextBox;
				textBoxItem.FieldCaption = !string.IsNullOrEmpty(fieldTextBox.SummaryPageCaption) ? fieldTextBox.SummaryPageCaption : (!string.IsNullOrEmpty(fieldTextBox.Caption) ? fieldTextBox.Caption : "");
				textBoxItem.XPos = fieldTextBox.XPos;
				textBoxItem.YPos = fieldTextBox.YPos;
				textBoxItem.HelpText = fieldTextBox.HelpText;
				textBoxItem.Explanation = fieldTextBox.Explanation;
				textBoxItem.HorizontalGroupId = hori;
				var fieldNumberbox = fieldTextBox as NumberBox;
				// NumberBox is a TextBox here; only the IsNumber flag marks the difference.
				if(fieldNumberbox != null) textBoxItem.IsNumber = true;

				// When footertext is part of a datagrid, set colspan same as parent
				if(containerIdentificator == null && footerRowParentField != null)
					textBoxItem.ColSpan = generateColSpan(footerRowParentField);
				else
					textBoxItem.ColSpan = generateColSpan(field);

				if(_model != null)
					textBoxItem.Message = ((IInput)field).GetPresentationStringValue(_model, containerIdentificator);

				if(dataGridRow != null)
					dataGridRow.DataGridRowFields.Add(textBoxItem);
				else if(panelRow != null)
					addItemToRow(textBoxItem, panelRow);
				else
					addItemToRow(textBoxItem, page);
			}
			else if(field is eDocument.Controls.ImageControl)
			{
				var imageControlItem = new eDocument.Core.ResponseGen.FriendlyPdf.ImageControl();
				var fieldImageControl = field as eDocument.Controls.ImageControl;
				// Images are printed only from Base64 data. Without it the method logs and
				// returns, so the image is not placed anywhere.
				if(string.IsNullOrEmpty(fieldImageControl?.Base64))
				{
					if(fieldImageControl.ImageUrl != null)
						log.Debug("Bilde lagret på gammelt format (ImageUrl) vises ikke i PDF.");
					log.Debug("Bilde finnes ikke som base64.");
					return; //Kan ikke være null her.
				}
				imageControlItem.FieldCaption = fieldImageControl.Caption ?? "";
				imageControlItem.ColSpan = generateColSpan(field);

				//Fjerner evt. propertyer etter "base64," hvis det finnes. Sjekker derfor på en generell match for "base64"/"base64,".
				int prefixIndex = fieldImageControl.Base64.IndexOf("base64,");
				int startIndex = prefixIndex < 0 ? 0 : prefixIndex + ("base64,").Length;
				// Invalid Base64 throws a FormatException here, which propagates out of
				// GeneratePdf.
				byte[] data = Convert.FromBase64String(fieldImageControl.Base64.Substring(startIndex));
				var image = iTextSharp.text.Image.GetInstance(data);

				imageControlItem.Image = image;
				imageControlItem.Alt = fieldImageControl.AlternativeText;
				imageControlItem.Copyright = fieldImageControl.Copyright;

				System.Text.StringBuilder tooltipTekst = new System.Text.StringBuilder();
				if(!string.IsNullOrEmpty(fieldImageControl.Description)) tooltipTekst.Append(fieldImageControl.Description);
				if(!string.IsNullOrEmpty(fieldImageControl.Copyright))
				{
					tooltipTekst.AppendLine();
					tooltipTekst.Append("© " + fieldImageControl.Copyright);
				}

				imageControlItem.Message = tooltipTekst.ToString();
				imageControlItem.Href = fieldImageControl.ImageLink;


				if(dataGridRow != null)
					dataGridRow.DataGridRowFields.Add(imageControlItem);
				else if(panelRow != null)
					addItemToRow(imageControlItem, panelRow);
				else
					addItemToRow(imageControlItem, page);
			}
			else if(field is eDocument.Controls.Map)
			{
				var mapItem = new eDocument.Core.ResponseGen.FriendlyPdf.Map();
				var fieldMap = field as eDocument.Controls.Map;
				mapItem.FieldCaption = !string.IsNullOrEmpty(fieldMap.SummaryPageCaption) ? fieldMap.SummaryPageCaption : (!string.IsNullOrEmpty(fieldMap.Caption) ? fieldMap.Caption : "");
				mapItem.XPos = fieldMap.XPos;
				mapItem.YPos = fieldMap.YPos;
				mapItem.HelpText = fieldMap.HelpText;
				mapItem.Explanation = fieldMap.Explanation;
				mapItem.Latitude = fieldMap.Latitude;
				mapItem.Longitude = fieldMap.Longitude;
				mapItem.Zoom = fieldMap.Zoom;
				mapItem.ColSpan = generateColSpan(field);

				string serverPath = "";
				if(containerIdentificator != null)
				{
					// The attachment key is the container id and field id joined by "_", or the
					// field id alone at top level.
					serverPath = containerIdentificator.Id + "_" + field.Id.ToString();
				}
				else
				{
					serverPath = field.Id.ToString();
				}
				if(_model == null)
				{
					// Without a model, the picture is fetched from a fixed web address with the
					// longitude and latitude inserted. GetInstance loads it during PDF generation.
					var imageFromUrl = new Uri("https://v2.convertapi.com/convert/web/to/jpg?secret=YOUR_CONVERTAPI_SECRET&download=inline&conversiondelay=1&cropwidth=1280&cropheight=960&url=https://maps.example/skjema_kart/map-test/map.html?coor=%7B%22pois%22%3A%5B%5B" + mapItem.Longitude + "%2C" + mapItem.Latitude + "%5D%5D%2C%22line%22%3A%5B%5D%7D");
					var imageMap = iTextSharp.text.Image.GetInstance(imageFromUrl);
					mapItem.Image = imageMap;
				}
				else
				{
					// With a model, the stored map picture is read from the attachment under
					// serverPath. A null stream leaves the item without an image.
					using(Stream stream = _model.GetAttachmentAsStream(new FieldIdentificator(serverPath), false))
					{
						if(stream != null)
						{
							var image = iTextSharp.text.Image.GetInstance(stream);
							image.SetAbsolutePosition(50, 50);
							mapItem.Image = image;
						}
					}

					string pointStr = ((IInput)field).GetPresentationStringValue(_model, containerIdentificator);
					if(!string.IsNullOrEmpty(pointStr))
					{
						// Cuts everything from the first "{" up to "positions" and replaces it
						// with {"positions. After backslashes are removed, the value parses as
						// JSON. For example, {"a":1,"positions":[...]} becomes
						// {"positions":[...]}.
						string pattern = "{.*positions";
						string replacement = "{\"positions";
						string newPointStr = Regex.Replace(pointStr, pattern, replacement);
						newPointStr = newPointStr.Replace("\\", string.Empty);
						JObject j = JObject.Parse(newPointStr);
						System.Text.StringBuilder sb = new System.Text.StringBuilder();
						// Each position is an array holding longitude at index 0 and latitude at
						// index 1, and is printed with latitude first.
						if(j["positions"] != null && j["positions"].HasValues)
						{
							sb.Append("Posisjoner:");
							sb.AppendLine();
							foreach(var item in j["positions"])
							{
								sb.Append("Latitude: " + item[1]?.ToString());
								sb.Append("\t\t");
								sb.Append("Longitude: " + item[0]?.ToString());
								sb.AppendLine();
							}
							sb.AppendLine();
						}
						// Each line is an array of points. Its first point is prefixed "Start:"
						// and its last "Stopp:". A one-point line gets both prefixes, and start is
						// reset for the next line.
						if(j["lines"] != null && j["lines"].HasValues)
						{
							sb.Append("Linjer:");
							sb.AppendLine();
							bool start = true;
							foreach(var pos in j["lines"])
							{
								if(pos != null)
								{
									foreach(var item in pos)
									{
										if(item != null)
										{
											if(start)
											{
												sb.Append("Start:");
												start = false;
											}

											// Compares by reference with the last token of the
											// line's array.
											if(item == pos.Last)
											{
												sb.Append("Stopp:");
												start = true;
											}
										
											sb.Append("Latitude: " + item[1]?.ToString());
											sb.Append("\t\t");
											sb.Append("Longitude: " + item[0]?.ToString());
											sb.AppendLine();
										}
									}
								}
								sb.AppendLine();
							}
						}
						mapItem.Message = sb.ToString();
					}
				}
				if(dataGridRow != null)
					dataGridRow.DataGridRowFields.Add(mapItem);
				else if(panelRow != null)
					addItemToRow(mapItem, panelRow);
				else
					addItemToRow(mapItem, page);
			}
			else if(field is eDocument.Controls.DataLabel)
			{
				//en form av textBox
				var textBoxItem = new eDocument.Core.ResponseGen.FriendlyPdf.TextBox();
				// A DataLabel is printed as a text box, without help text or explanation.
				var fieldDataLabel = field as eDocument.Controls.DataLabel;
				textBoxItem.FieldCaption = !string.IsNullOrEmpty(fieldDataLabel.SummaryPageCaption) ? fieldDataLabel.SummaryPageCaption : (!string.IsNullOrEmpty(fieldDataLabel.Caption) ? fieldDataLabel.Caption : "");
				textBoxItem.XPos = fieldDataLabel.XPos;
				textBoxItem.YPos = fieldDataLabel.YPos;
				textBoxItem.HorizontalGroupId = hori;

				// When footertext is part of a datagrid, set colspan same as parent
				if(containerIdentificator == null && footerRowParentField != null)
					textBoxItem.ColSpan = generateColSpan(footerRowParentField);
				else
					textBoxItem.ColSpan = generateColSpan(field);

				if(_model != null)
				{
					textBoxItem.Message = ((IInput)field).GetPresentationStringValue(_model, containerIdentificator);
				}

				if(dataGridRow != null)
					dataGridRow.DataGridRowFields.Add(textBoxItem);
				else if(panelRow != null)
					addItemToRow(textBoxItem, panelRow);
				else
					addItemToRow(textBoxItem, page);
			}
			else if(field is Controls.FileBox)
			{
				//en form av textBox
				var textBoxItem = new eDocument.Core.ResponseGen.FriendlyPdf.TextBox();
				// A file box is printed as a text box whose message is the field's presentation
				// value.
				var fieldFileBox = field as Controls.FileBox;
				textBoxItem.FieldCaption = !string.IsNullOrEmpty(fieldFileBox.SummaryPageCaption) ? fieldFileBox.SummaryPageCaption : (!string.IsNullOrEmpty(fieldFileBox.Caption) ? fieldFileBox.Caption : "");
				textBoxItem.XPos = fieldFileBox.XPos;
				textBoxItem.YPos = fieldFileBox.YPos;
				textBoxItem.HelpText = fieldFileBox.HelpText;
				textBoxItem.Explanation = fieldFileBox.Explanation;
				textBoxItem.HorizontalGroupId = hori;
				textBoxItem.ColSpan = generateColSpan(field);

				if(_model != null)
				{
					textBoxItem.Message = ((IInput)field).GetPresentationStringValue(_model, containerIdentificator);
				}

				if(dataGridRow != null)
					dataGridRow.DataGridRowFields.Add(textBoxItem);
				else if(panelRow != null)
					addItemToRow(textBoxItem, panelRow);
				else
					addItemToRow(textBoxItem, page);
			}
			else if(field is eDocument.Controls.Label)
			{
				var labelItem = new eDocument.Core.ResponseGen.FriendlyPdf.Label();
				var fieldLabel = field as eDocument.Controls.Label;
				// A label's caption is its printed text. It has no separate field caption.
				labelItem.Message = fieldLabel.Caption ?? "";
				labelItem.XPos = fieldLabel.XPos;
				labelItem.YPos = fieldLabel.YPos;
				labelItem.HorizontalGroupId = hori;
				labelItem.ColSpan = generateColSpan(field);

				if(dataGridRow != null)
					dataGridRow.DataGridRowFields.Add(labelItem);
				else if(panelRow != null)
					addItemToRow(labelItem, panelRow);
				else
					addItemToRow(labelItem, page);
			}
			else if(field == null && dataGridRow != null)
			{
				// Grid row-number cell: a one-column text box holding the row number.
				var textBoxItem = new eDocument.Core.ResponseGen.FriendlyPdf.TextBox();
				textBoxItem.FieldCaption = " "; // Need at least 1 char to generate some height?
				textBoxItem.XPos = 0;
				textBoxItem.YPos = 0;
				textBoxItem.ColSpan = 1;

				// A rowNumber of 0 (the footer row) leaves the cell empty.
				if(rowNumber > 0)
					textBoxItem.Message = rowNumber.ToString();

				dataGridRow.DataGridRowFields.Add(textBoxItem);
			}
		}

		/// <summary>
		/// Strips anything between "&lt;" and the nearest "&gt;", across lines. For example,
		/// "&lt;b&gt;Name&lt;/b&gt;" gives "Name". Null or empty input gives "".
		/// </summary>
		private string RemoveHtmlElements(string input)
		{
			string output = string.Empty;
			if(!string.IsNullOrEmpty(input))
			{
				Regex rx = new System.Text.RegularExpressions.Regex("<(.|\\n)*?>", RegexOptions.IgnoreCase | RegexOptions.Multiline);
				output = rx.Replace(input, string.Empty);
			}
			return output;
		}

		/// <summary>
		/// Packs an item into the current page row or starts a new one. It joins the current row
		/// only when it fits in ColumnsLeft and shares the previous item's YPos. JSON definitions
		/// also require the same non-blank horizontal group id.
		/// </summary>
		private void addItemToRow(ContentItem item, Page page)
		{
			// Both ids must be non-blank and equal. A blank id never groups.
			bool SameHorizontalGroup = (!string.IsNullOrWhiteSpace(item.HorizontalGroupId) && !string.IsNullOrWhiteSpace(page.LastHorizontalGroupId) && page.LastHorizontalGroupId == item.HorizontalGroupId);
			if((!_isDeserializedFromJson || SameHorizontalGroup) && item.ColSpan <= page.ColumnsLeft && item.YPos == page.LastYPos)
			{
				//Item fits in row
				pageTableRow.PageTableRowItems.Add(item);
				page.LastUsedColumn += item.ColSpan;
			}
			else
			{
				//Item does not fit in row, create new row
				this.pageTableRow = new PageTableRow();
				pageTableRow.PageTableRowItems.Add(item);
				page.PageTableRows.Add(pageTableRow);
				page.LastUsedColumn = item.ColSpan;
			}

			// Updated on both paths, so the next item is compared with this one.
			page.LastYPos = item.YPos;
			page.LastHorizontalGroupId = item.HorizontalGroupId;
		}

		/// <summary>
		/// Same packing rules as the page overload, applied to a panel row and its own current row
		/// field.
		/// </summary>
		private void addItemToRow(ContentItem item, PanelRow panelRow)
		{
			bool SameHorizontalGroup = (!string.IsNullOrWhiteSpace(item.HorizontalGroupId) && !string.IsNullOrWhiteSpace(panelRow.LastHorizontalGroupId) && panelRow.LastHorizontalGroupId == item.HorizontalGroupId);
			if((!_isDeserializedFromJson || SameHorizontalGroup) && item.ColSpan <= panelRow.ColumnsLeft && item.YPos == panelRow.LastYPos)
			{
				//Item fits in row
				panelRowPageTableRow.PageTableRowItems.Add(item);
				panelRow.LastUsedColumn += item.ColSpan;
			}
			else
			{
				//Item does not fit in row, create new row
				this.panelRowPageTableRow = new PageTableRow();
				panelRowPageTableRow.PageTableRowItems.Add(item);
				panelRow.PageTableRows.Add(panelRowPageTableRow);
				panelRow.LastUsedColumn = item.ColSpan;
			}

			panelRow.LastYPos = item.YPos;
			panelRow.LastHorizontalGroupId = item.HorizontalGroupId;
		}

		/// <summary>
		/// Fills a panel item with one PanelRow per row instance.
		/// </summary>
		private void CreatePanel(Panel item, eDocument.Controls.Panel panel, Page page, IFieldIdentificator container)
		{
			if(_model != null)
			{
				var panelRowInstances = panel.GetPanelRowInstances(_model, container, true);
				if(panelRowInstances == null) return;

				bool panelHasData = false;
				if(panel.ContainsData(_model, container))
					panelHasData = true;
				int rowIndex = 1;
				foreach(PanelRowInstance panelRowInstance in panelRowInstances)
				{
					// Non-empty rows are always printed. An empty row is printed only when the
					// whole panel holds no data and it would be row 1, so an empty panel still
					// shows one blank row.
					if(!panelRowInstance.IsEmpty(_model) || panelRowInstance.IsEmpty(_model) && !panelHasData && rowIndex == 1)
					{
						CreatePanelRowInstanceContentItems(item, panelRowInstance, page, rowIndex, panel);
						rowIndex++;
					}
				}
			}
			else // not _model, we will use default rows - this is ok because Panel-fields will always have at least 1 child-field                    
			{
				// Fix for værmelding ->  MaxRows == 0
				if(panel.MaxRows == 0) panel.MaxRows = 1;

				// Without a model, MaxRows blank rows are created with fresh ids, numbered by i
				// from 0. MaxRows is first raised from 0 to 1 on the panel itself.
				for(int i = 0; i < panel.MaxRows; i++)
				{
					PanelRowInstance panelRowInstance = new PanelRowInstance(Guid.NewGuid().ToString(), panel);
					CreatePanelRowInstanceContentItems(item, panelRowInstance, page, i, panel);
				}
			}
		}

		/// <summary>
		/// Adds the PanelRow to the panel item, then adds every visible child field into it,
		/// evaluated with the row instance id as container.
		/// </summary>
		private void CreatePanelRowInstanceContentItems(Core.ResponseGen.FriendlyPdf.Panel panelItem, eDocument.Controls.PanelRowInstance panelRowInstance, Page page, int rowIndex, eDocument.Controls.Panel panel)
		{
			var panelRow = new PanelRow();
			if(panel.ShowRowNumber)
			{
				panelRow.FieldCaption = rowIndex.ToString();
			}
			panelItem.PanelRows.Add(panelRow);
			// Sorts panel.Fields in place by Y then X, changing the panel definition, before
			// reading the fields through GetFields.
			if(!_isDeserializedFromJson)
				panel.Fields.Sort(CompareByYThenXPos);

			foreach(var fieldItem in panel.GetFields())
			{
				// Evaluate if field is visible
				var fieldInput = fieldItem as IInput;
				// Same visibility rule as CreatePage: evaluated against the model when there is
				// one, else IsHidden, and HideOnSummaryPage always hides.
				bool visible;
				if(_model != null)
					visible = fieldItem.EvaluateVisible(_model,
						new FieldIdentificator(panelRowInstance.RowInstanceID), true, true);
				else
					visible = !fieldItem.IsHidden;
				if(fieldInput != null) visible = visible && !fieldInput.HideOnSummaryPage;

				if(visible)
				{
					CreateContentItem(fieldItem, page, new FieldIdentificator(panelRowInstance.RowInstanceID), null, panelRow, null, rowIndex);
				}
			}
		}

		/// <summary>
		/// Adds rows to a grid item. With a model, one row per shown row instance plus a footer
		/// row. Without one, MaxRows blank rows and no footer. A MaxRows of 0 gives no rows.
		/// </summary>
		private void CreateDataGrid(eDocument.Core.ResponseGen.FriendlyPdf.DataGrid item, eDocument.Controls.DataGrid dataGrid, Page page, IFieldIdentificator container)
		{
			if(_model != null)
			{
				var rowInstances = dataGrid.GetRowInstances(_model, container, true);
				if(rowInstances == null) return;

				int rowIndex = 1;
				foreach(var rowInstance in rowInstances)
				{
					// With HideUnmodifiedRows set, untouched rows are skipped. rowIndex counts
					// only printed rows, so numbering stays consecutive.
					if(!dataGrid.HideUnmodifiedRows || rowInstance.IsModified(_model, null))
					{
						CreateDataGridRowInstanceContentItems(item, rowInstance, page, rowIndex, dataGrid);
						rowIndex++;
					}
				}
				// The footer comes after all data rows, so it prints last.
				CreateFooterRowContentItems(item, page, dataGrid, container);
			}
			else //not _model, we will use default rows - this is ok because datagrids will always have at least 1 child-field
			{
				// Default rows are numbered from 1, matching the model path.
				for(int i = 0; i < dataGrid.MaxRows; i++)
				{
					eDocument.Controls.RowInstance rowInstance = new eDocument.Controls.RowInstance(Guid.NewGuid().ToString(), dataGrid);
					CreateDataGridRowInstanceContentItems(item, rowInstance, page, (i + 1), dataGrid);
				}
			}
		}

		/// <summary>
		/// Builds one grid row. The optional row-number cell goes first, then one cell per visible
		/// input column in RowTemplate order.
		/// </summary>
		private void CreateDataGridRowInstanceContentItems(Core.ResponseGen.FriendlyPdf.DataGrid dataGridItem, eDocument.Controls.RowInstance rowInstance, Page page, int rowIndex, eDocument.Controls.DataGrid dataGrid)
		{
			var dataGridRow = new DataGridRow();
			dataGridItem.DataGridRows.Add(dataGridRow);
			// Adding the number cell before the columns makes it the first cell of the row.
			if(dataGrid.ShowRowNumber)
				CreateContentItem(null, page, new FieldIdentificator(rowInstance.RowInstanceID), dataGridRow, null, null, rowIndex);

			for(int i = 0; i < dataGrid.RowTemplate.ColumnCount; i++)
			{
				RowColumn rowColumn = dataGrid.RowTemplate[i];
				if(rowColumn != null && rowColumn.Field is IInput)
				{
					var fieldDataGrid = rowColumn.Field as IInput;
					// Evaluate if field is visible
					bool visible;
					// Visibility is evaluated against the model only for a submitted form.
					// Otherwise only IsHidden and HideOnSummaryPage count.
					if(IsSubmitted && _model != null)
						visible = rowColumn.Field.EvaluateVisible(_model,
									  new FieldIdentificator(rowInstance.RowInstanceID), true, true) && !fieldDataGrid.HideOnSummaryPage;
					else
						visible = !rowColumn.Field.IsHidden && !fieldDataGrid.HideOnSummaryPage;
					if(visible)
						CreateContentItem(fieldDataGrid, page, new FieldIdentificator(rowInstance.RowInstanceID), dataGridRow, null, null, rowIndex);
				}
			}
		}

		/// <summary>
		/// Builds a footer row only when the grid defines at least one footer column. It matches
		/// each input column of the row template with its footer field.
		/// </summary>
		private void CreateFooterRowContentItems(Core.ResponseGen.FriendlyPdf.DataGrid dataGridItem, Page page, eDocument.Controls.DataGrid dataGrid, IFieldIdentificator container)
		{
			if(dataGrid.FooterRow != null && dataGrid.FooterRow.FooterColumns != null && dataGrid.FooterRow.FooterColumns.Count > 0)
			{
				var dataGridRow = new DataGridRow();
				if(!string.IsNullOrEmpty(dataGrid.FooterRowCaption))
					dataGridRow.FieldCaption = dataGrid.FooterRowCaption;
				dataGridItem.DataGridRows.Add(dataGridRow);
				// An empty number cell keeps the footer columns under the data columns when rows
				// are numbered.
				if(dataGrid.ShowRowNumber)
					CreateContentItem(null, page, null, dataGridRow, null, null, 0);

				foreach(eDocument.Controls.RowColumn rowColumn in dataGrid.RowTemplate.RowColumns)
				{
					if(rowColumn == null || !(rowColumn.Field is IInput))
					{
						continue;
					}
					IInput footerColumn = null;
					eDocument.Controls.TextBox emptyTextBox = new eDocument.Controls.TextBox();
					// Looks for the footer column bound to this same row-column field instance. If
					// none matches, footerColumn ends up as an empty text box, so the footer has a
					// blank cell in that position.
					foreach(eDocument.Controls.FooterColumn fc in dataGrid.FooterRow.FooterColumns)
					{
						var footerColumnTemp = fc;
						if(footerColumnTemp.RowColumn != null
							&& footerColumnTemp.RowColumn.Field != null
							&& footerColumnTemp.RowColumn.Field is IInput
							&& rowColumn.Field == footerColumnTemp.RowColumn.Field)
						{
							footerColumn = footerColumnTemp.Field as IInput;
							break;
						}
						footerColumn = emptyTextBox;
					}
					if(footerColumn == null)
					{
						continue;
					}

					// Both fields' Parent is set to the grid's parent, changing the definition
					// objects, before visibility is evaluated.
					rowColumn.Field.Parent = dataGrid.Parent;
					footerColumn.Parent = dataGrid.Parent;

					bool visible;
					// Footer visibility follows the row column's own visibility, evaluated with no
					// container.
					if(IsSubmitted && _model != null)
						visible = rowColumn.Field.EvaluateVisible(_model, null, true, true) && !footerColumn.HideOnSummaryPage;
					else
						visible = !rowColumn.Field.IsHidden && !footerColumn.HideOnSummaryPage;

					if(visible)
						CreateContentItem(footerColumn, page, container, dataGridRow, null, rowColumn.Field, 0);
				}
			}
		}

		/// <summary>
		/// Returns how many page columns an item takes. The value comes from the field type and
		/// width, is widened to fit the caption for non-JSON definitions, and is capped at
		/// pageColSpan. For a label it is 1 + caption length / 7, so a 20-character caption gives
		/// 3.
		/// </summary>
		private int generateColSpan(IField field)
		{
			var colSpan = 0;
			var labelColSpan = 0;

			if(field is eDocument.Controls.MultilineBox)
				colSpan = GeneratorSettings.pageColSpan;
			else if(field is eDocument.Controls.TextBox)
			{
				var fieldTextBox = field as eDocument.Controls.TextBox;
				// A Width over 12 is treated as pixels, at 50 per column. For example, 300 gives 1
				// + 300/50 = 7. A Width from 0 to 12 is used as a column count, and a null Width
				// gives 1. A null Width fails the "> 12" test, so the ?? -1 fallback is never
				// reached.
				if(fieldTextBox.Width > 12)
					colSpan = 1 + (fieldTextBox.Width ?? -1) / 50;
				else if(fieldTextBox.Width != null)
					colSpan = fieldTextBox.Width.Value;
				else
					colSpan = 1;
			}
			else if(field is FileBox)
				colSpan = 4;
			else if(field is eDocument.Controls.MultipleChoiceControl)
			{
				var fieldMultiChoiceControl = field as eDocument.Controls.MultipleChoiceControl;
				// Same width rule as text boxes, but a choice field with no Width takes 6 columns.
				if(fieldMultiChoiceControl.Width > 12) colSpan = 1 + (fieldMultiChoiceControl.Width ?? -1) / 50;
				else if(fieldMultiChoiceControl.Width != null) colSpan = fieldMultiChoiceControl.Width.Value;
				else colSpan = 6;
			}
			else if(field is Controls.Label)
				colSpan = (((Controls.Label)field).Caption == null ? 1 : (1 + (((Controls.Label)field).Caption.Length / 7)));
			else if(field is Controls.ImageControl)
			{
				var fieldImageControl = field as Controls.ImageControl;
				// A positive Width is used as a column count directly. Otherwise the image spans
				// the full width.
				if(fieldImageControl.Width > 0) colSpan = fieldImageControl.Width;
				else colSpan = GeneratorSettings.pageColSpan;
			}
			else if(field is eDocument.Controls.Map)
				colSpan = GeneratorSettings.pageColSpan;
			else if(field is eDocument.Controls.DataGrid)
				colSpan = GeneratorSettings.pageColSpan;
			else if(field is eDocument.Controls.Panel)
				colSpan = GeneratorSettings.pageColSpan;

			// For non-labels, the caption needs 1 + length/8 columns, using the summary caption
			// when set. For example, 30 characters gives 4. Fields that are not inputs, or have no
			// caption, need 1.
			if(!(field is eDocument.Controls.Label))
			{
				var temp = field as eDocument.Controls.IInput;
				if(temp?.Caption == null)
				{
					labelColSpan = 1;
				}
				else
				{
					var caption = (!string.IsNullOrEmpty(temp.SummaryPageCaption) ? temp.SummaryPageCaption : temp.Caption);
					labelColSpan = 1 + (caption.Length / 8);
				}
			}
			// JSON definitions keep the width-based span even when the caption is longer.
			if(!_isDeserializedFromJson && labelColSpan > colSpan)
				colSpan = labelColSpan;

			// The cap applies last, so no item is ever wider than the page.
			if(colSpan > GeneratorSettings.pageColSpan) colSpan = GeneratorSettings.pageColSpan;

			return colSpan;
		}

		//comparater class for comparing 2 field relation fields according sorting direction
		private class Comparison : IComparer<eDocument.Controls.FieldRelations.FieldRelation.KeyValue>
		{
			readonly SortDirection _sortDirection;
			/// <summary>
			/// Orders relation key values for option lists according to the field's SortDirection.
			/// </summary>
			public Comparison(SortDirection sortDirection)
			{
				_sortDirection = sortDirection;
			}
			/// <summary>
			/// SpecificSequence compares Sequence values, so 3 against 5 gives -2 and 3 comes
			/// first. Ascending and Descending compare captions in the current culture, ignoring
			/// case. Any other direction treats all values as equal.
			/// </summary>
			public int Compare(eDocument.Controls.FieldRelations.FieldRelation.KeyValue x, eDocument.Controls.FieldRelations.FieldRelation.KeyValue y)
			{
				if(_sortDirection == SortDirection.SpecificSequence)
				{
					return x.Sequence - y.Sequence;
				}
				else if(_sortDirection == SortDirection.Ascending){
					return string.Compare(x.FieldCaption, y.FieldCaption, StringComparison.CurrentCultureIgnoreCase);
				}
				else if(_sortDirection == SortDirection.Descending)
				{
					return string.Compare(y.FieldCaption, x.FieldCaption, StringComparison.CurrentCultureIgnoreCase);
				}
				return 0;
			}
		}
	}
}
