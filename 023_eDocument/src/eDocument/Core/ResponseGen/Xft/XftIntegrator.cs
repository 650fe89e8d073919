/*
 * Copies the values of a filled-in eDocument form into an XFT XML document and records what
 * happened. Merge wraps the XML in an XftDocument and asks the form for its PDF fields.
 * MergeDocuments then splits each PDF key on ';', looks up the matching XFT fields, warns about
 * mismatched mandatory flags, and hands each pair to an eDocumentInput. MergeMeta then fills the
 * reference number and submission-date fields from the model. Every outcome goes through
 * AddMessage, which filters by LogLevel into Messages and sets HasErrors/HasWarnings; these
 * persist for the instance's lifetime.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Text;
using System.Xml;
using eDocument.Controls;
using eDocument.DOM;

using Common.Logging;

using eDocument.Core.Model;

namespace eDocument.Core.ResponseGen.Xft
{
	public class XftIntegrator
	{
		private static ILog log = LogManager.GetLogger(typeof(XftIntegrator).FullName);

		private bool checkFormat;
		private int mergedFieldCount;
		private int pdfFieldCount;
		private int xftFieldCount;
		private int ignoredFieldCount;
		private int keyMatchCount;
		private int failedConversionCount;

		private XftDocument xftDocument;
		private eDocument.DOM.priroRo document;
		private PdfField[] pdfFields;
		private XmlNodeList xftFields;

		private ArrayList messages;
		private bool outputMessages;
		private bool hasWarnings;
		private bool hasErrors;
		
		private MessageType logLevel;

		/// <summary>
		/// Tri-state backing value: Yes or No once resolved; any other value makes the getter
		/// consult configuration.
		/// </summary>
		private Boolean choiceItemToXftUseCaption;
		private string choiceItemSelected;
		private string choiceItemNotSelected;
		private bool skipEmptyValues;
		private bool insertEmptyOnFail;
		private bool skipDisabledXftFields;
		private bool skipDisabledEDocumentFields;
		
		private string multipleChoiceControlSeparator;

		public ArrayList Messages 
		{ 
			get 
			{ 
				return messages; 
			} 
		}

		public string MultipleChoiceControlSeparator
		{
			get
			{
				// A null value, including one assigned through the setter, falls back to ", " on
				// the next read.
				if (multipleChoiceControlSeparator == null)
				{
					multipleChoiceControlSeparator = ", ";
				}
				return multipleChoiceControlSeparator;
			}
			set
			{
				multipleChoiceControlSeparator = value;
			}
		}

		public bool SkipDisabledXftFields
		{
			get
			{
				return skipDisabledXftFields;
			}
			set
			{
				skipDisabledXftFields = value;
			}
		}

		public bool SkipDisabledEDocumentFields
		{
			get
			{
				return skipDisabledEDocumentFields;
			}
			set
			{
				skipDisabledEDocumentFields = value;
			}
		}

		public bool InsertEmptyOnFail
		{
			get
			{
				return insertEmptyOnFail; 
			}
			set
			{
				insertEmptyOnFail = value;
			}
		}

		public bool SkipEmptyValues
		{
			get
			{
				return skipEmptyValues; 
			}
			set
			{
				skipEmptyValues = value;
			}
		}

		/// <summary>
		/// Indicates whether enum choices should be checked for correct format
		/// </summary>
		public bool CheckFormat 
		{ 
			get 
			{ 
				return checkFormat; 
			} 
			set 
			{ 
				checkFormat = value; 
			} 
		}

		public bool ChoiceItemToXftUseCaption
		{
			get
			{
				if (choiceItemToXftUseCaption == Boolean.Yes)
				{
					return true;
				}
				else if (choiceItemToXftUseCaption == Boolean.No)
				{
					return false;
				}

				// A missing setting returns true without caching, so the setting is re-read on
				// each call until a value is cached.
				string tmp = ConfigurationManager.AppSettings["ChoiceItemToXft.UseCaption"];
				if (tmp == null)
				{
					return true;
				}
				else
				{
					// Matching is exact and case-sensitive, so "True" or "1" is cached as No, just
					// like "false".
					if (tmp == "true")
					{
						choiceItemToXftUseCaption = Boolean.Yes;
						return true;
					}
					else if (tmp == "false")
					{
						choiceItemToXftUseCaption = Boolean.No;
						return false;
					}
					else
					{
						choiceItemToXftUseCaption = Boolean.No;
						return false;
					}
				}
			}
			set
			{
				if (value)
				{
					choiceItemToXftUseCaption = Boolean.Yes;
				}
				else
				{
					choiceItemToXftUseCaption = Boolean.No;
				}
			}
		}

		public string ChoiceItemSelected
		{
			get
			{
				// Defaults to "1" when unset or when set to null; ChoiceItemNotSelected does the
				// same with "0".
				if (choiceItemSelected == null)
				{
					choiceItemSelected = "1";
				}
				return choiceItemSelected;
			}
			set
			{
				choiceItemSelected = value;
			}
		}

		public string ChoiceItemNotSelected
		{
			get
			{
				if (choiceItemNotSelected == null)
				{
					choiceItemNotSelected = "0";
				}
				return choiceItemNotSelected;
			}
			set
			{
				choiceItemNotSelected = value;
			}
		}

		/// <summary>
		/// Which messages will be written to log?
		/// </summary>
		public MessageType LogLevel
		{
			get
			{
				return logLevel; 
			} 
			set
			{
				logLevel = value;
			}
		}

		/// <summary>
		/// Has warnings been generated during merge?
		/// </summary>
		public bool HasWarnings 
		{
			get
			{
				return hasWarnings; 
			} 
		}

		/// <summary>
		/// Has errors been generated during merge?
		/// </summary>
		public bool HasErrors
		{
			get
			{
				return hasErrors;
			}
		}

		/// <summary>
		/// Should messages be written to the debug log?
		/// </summary>
		public bool OutputMessages 
		{ 
			get 
			{ 
				return outputMessages; 
			} 
			set 
			{ 
				outputMessages = value; 
			} 
		}

		/// <summary>
		/// Constructor that sets default values
		/// </summary>
		public XftIntegrator()
		{
			// Default values
			checkFormat = true;
			// LogLevel is not set here, so it keeps the enum's default value until a caller
			// assigns it.
			skipEmptyValues = true;
			insertEmptyOnFail = false;
			skipDisabledEDocumentFields = false;
			skipDisabledXftFields = false;
			mergedFieldCount = 0;
			pdfFieldCount = 0;
			ignoredFieldCount = 0;

			messages = new ArrayList();
		}

		public System.Xml.XmlDocument Merge(eDocument.DOM.priroRo document, System.Xml.XmlDocument xftDocument, ICoreModel model)
		{
            
            this.xftDocument = new XftDocument(xftDocument);
            this.document = document;
            
            pdfFields = this.document.GetPdfFields(model);
            xftFields = this.xftDocument.Fields;

			// Returns null without recording any message when either side has no fields, so
			// callers must handle a null result.
			if (pdfFields.Length == 0 || xftFields.Count == 0)
			{
				return null;
			}

			pdfFieldCount = pdfFields.Length;
			xftFieldCount = xftFields.Count;

			// Meta fields are filled after all form fields have been merged.
			MergeDocuments(model);
			MergeMeta(model);

			return this.xftDocument.XftXmlDocument;
		}

		private void MergeMeta(ICoreModel model)
		{
			// GetXftFields can return null, so each lookup is guarded before iterating.
			List<XftField> meta_refid = xftDocument.GetXftFields("REFID");
			if (meta_refid != null && meta_refid.Count > 0)
			{
				foreach ( XftField xf in meta_refid )
				{
					xf.InsertValue(model.ReferenceNumber);
				}
			}

			List<XftField> submittedOn = xftDocument.GetXftFields("SubmittedOn");
			if (submittedOn != null && submittedOn.Count > 0)
			{
				foreach (XftField xf in submittedOn)
					xf.InsertValue(model.SubmittedOn.ToString());
			}

			List<XftField> meta_submittedonDate = xftDocument.GetXftFields("SubmittedOnDate");
			if (meta_submittedonDate != null && meta_submittedonDate.Count > 0)
			{
				foreach (XftField xf in meta_submittedonDate)
					xf.InsertValue(model.SubmittedOn.ToShortDateString());
			}
		}

		/// <summary>
		/// Splits the PDF key of a field into its separate keys
		/// </summary>
		private string[] GetPdfKeys(PdfField pdfField)
		{
			// For "A;B" this yields ["A","B"]; parts are not trimmed, and "A;" yields "A" and an
			// empty key, which is then looked up like any other key.
			string[] pdfKeys = pdfField.PdfKey.Split( ';' );

			return pdfKeys;
		}

		private void PerformMandatoryCheck(IInput input, XftField xftField)
		{
			bool eDocumentMandatory = false;
			bool xftMandatory = xftField.Mandatory;
			InputField eDocumentField = null;

			// A choice option has no mandatory flag of its own, so its parent field's Required
			// value is used.
			if (input is FieldOption)
			{
				FieldOption fo = (FieldOption)input;
				eDocumentField = (InputField)fo.ParentField;
			}
			else
			{
				// An input that is neither a FieldOption nor an InputField makes this explicit
				// cast throw InvalidCastException.
				eDocumentField = (InputField)input;
			}

			if (eDocumentField != null)
			{
				eDocumentMandatory = eDocumentField.Required;
			}

			// Only the case where XFT requires a value and the form does not is reported; the
			// reverse mismatch produces no message.
			if (eDocumentField != null && !eDocumentMandatory && xftMandatory)
			{
				AddMessage("WARNING: Non-mandatory eDocument field (caption = \"" + eDocumentField.Caption + "\") is linked with a mandatory XFT field (caption = \"" + xftField.Caption + "\"). PDF key: " + input.PdfKey, MessageType.Warning);
			}
		}

		private void MergeDocuments(ICoreModel model)
		{
            for (int i = 0; i < pdfFields.Length; i++)
            {
                PdfField pdfField = pdfFields[i];
                IInput eDocumentField = pdfField.InputField;
				
				string[] pdfKeys = GetPdfKeys(pdfField);

				for (int j = 0; j < pdfKeys.Length; j++)
				{
					// Get XFT fields with this pdfKey
					List<XftField> xftFieldsWithPdfKey = xftDocument.GetXftFields(pdfKeys[j]);

					// Each unmatched key counts once and is logged as an Error, which sets
					// HasErrors even though other keys of the same field may merge.
					if (xftFieldsWithPdfKey == null || xftFieldsWithPdfKey.Count == 0)
					{
						ignoredFieldCount++;
						AddMessage("Field with PdfKey " + pdfKeys[j] + " not merged. No matching field found in XFT.", MessageType.Error);
					}
					else
					{
						foreach (XftField xftField in xftFieldsWithPdfKey)
						{
							PerformMandatoryCheck(eDocumentField, xftField);

							// The document's message is re-added for every matched XFT field, so
							// the same text can appear several times.
							if (xftDocument.Message != null)
							{
								AddMessage(xftDocument.Message, MessageType.Warning);
							}

							keyMatchCount++;

							// A fresh eDocumentInput is created per XFT field, and this integrator
							// is passed along with the key that matched.
							eDocumentInput input = new eDocumentInput(pdfField);
							bool merged = input.Merge(xftField, checkFormat, this, pdfKeys[j], model);

                            // Example: a field keyed "A;B" where A matches two XFT fields and B
                            // none adds 2 to keyMatchCount, 2 across merged/failed, and 1 to
                            // ignoredFieldCount.
                            if (merged)
							{
								mergedFieldCount++;
							}
							else
							{
								failedConversionCount++;
							}

							if (merged)
							{
								AddMessage(input.MergeMessage, MessageType.Information);
							}
							else
							{
								AddMessage(input.MergeMessage, MessageType.Error);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Logging of messages
		/// Messages are collected according to the log level and written to the debug log
		/// </summary>
		/// <param name="messageText">Message</param>
		/// <param name="type">MessageType</param>
		private void AddMessage(string messageText, MessageType type)
		{
			Message message = new Message();
			message.Text = messageText;
			message.Type = type;
			message.AdditionalInformation = null;

			bool messageLogged = true;

			// The debug log receives every message, whatever LogLevel says.
			if (log.IsDebugEnabled)
				log.Debug("Type = " + type.ToString() + ": " + messageText);

			// All keeps everything, Warning keeps Warning and Error, Error keeps only Error; every
			// other combination, such as Information under Warning, is left out of Messages.
			if (logLevel == MessageType.All)
			{
				messages.Add(message);
			}
			else if (logLevel == MessageType.Warning && (type == MessageType.Warning || type == MessageType.Error))
			{
				messages.Add(message);
			}
			else if (logLevel == MessageType.Error && type == MessageType.Error)
			{
				messages.Add(message);
			}
			else
			{
				messageLogged = false;
			}

			// The flags are set whether or not the filter kept the message.
			if (type == MessageType.Error)
			{
				hasErrors = true;
			}
			else if (type == MessageType.Warning)
			{
				hasWarnings = true;
			}

			if (messageLogged)
            {
                // With OutputMessages on, a kept message is written to the debug log a second
                // time, text only.
                if (outputMessages)
                {
                    log.Debug(message.Text);
                }
			}
		}

		public string GetMessages()
		{
			StringBuilder messageString = new StringBuilder();
			int count = 0;

			foreach (Message message in this.Messages)
			{
				// Entries are numbered from 0 and joined without any separator; AddMessage leaves
				// AdditionalInformation null, which concatenates as empty text.
				messageString.Append(count + ": Type = " + message.Type.ToString() + ". Text = " + message.Text + ". Additional information = " + message.AdditionalInformation);
				count++;
			}

			return messageString.ToString();
		}
	}
}
