/*
 * Checks a form document and shows the result in an XSDErrors dialog. Validate stores the
 * document, starts a worker thread running Start, then blocks on the modal dialog. Start first
 * runs the structural checks (pages exist, the document and its pages and fields have names, no
 * duplicate field names on a page), then compiles the document's generated schema, with compile
 * problems collected through MyValidationEventHandler. All messages go into one shared errorList,
 * and the serialized schema text is shown either after the errors or as the successful result.
 */
using System;
using System.IO;
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using System.Windows.Forms;
using System.Threading;
using eDocument.Designer.Util;
using eDocument.Designer.Dialogs;
using eDocument.DOM;
using eDocument.Controls;
using Path = eDocument.DOM.Path;

namespace eDocument.Designer.Util
{
	public class XsdValidator
	{
		/// <summary>
		/// Running count of schema compile events, used to number the messages; it is never reset,
		/// so a second Validate on the same instance continues the numbering.
		/// </summary>
		int i;
		ArrayList errorList;
		priroRo _document;
		XSDErrors form;

		public XsdValidator()
		{
			i = 0;
			errorList = new ArrayList();
		}

		public void Validate(eDocument.DOM.priroRo document)
		{
			_document = document;
			this.form = new XSDErrors();

			Thread thread = new Thread(new ThreadStart(Start));
			thread.Start();

			form.ShowDialog();
		}

		private void Start()
		{
			this.CheckDocument(_document);
			XmlSchema schema = _document.GetXsd();
			XmlSchemaSet schemaSet = new XmlSchemaSet();
		
			// The handler is attached before Compile so that compile errors and warnings arrive
			// through this event and are collected, rather than being thrown.
			schemaSet.ValidationEventHandler += new System.Xml.Schema.ValidationEventHandler(MyValidationEventHandler);
			schemaSet.Add(schema);
			schemaSet.Compile();

			MemoryStream memoryStream = new MemoryStream();
			schema.Write(memoryStream);
			// Rewind after writing so the reader below returns the whole schema from its start.
			memoryStream.Position = 0;

			System.IO.StreamReader reader = new System.IO.StreamReader(memoryStream);
		
			// Any message, whether from the structural checks or from compilation, counts as
			// failure.
			if(this.errorList.Count > 0)
			{
				errorList.Add("\n\n" + reader.ReadToEnd());
				this.form.ErrorList = errorList;
				this.form.Header = "XSD valideringen feilet.";
			}
			else
			{
				form.Header = "XSD validering var vellykket";
				form.XSDDocument += reader.ReadToEnd();
			}
		}

		private void CheckDocument(eDocument.DOM.priroRo document)
		{
			if(document.RootPath.Sections.Count == 0)
				errorList.Add("Skjema har ingen sider. Legg til en side");
			if(document.Name == string.Empty)
				errorList.Add("Skjema må ha ett navn");
			this.CheckDuplicateNames(document.RootPath);
			this.CheckNames(document.RootPath);
		}

		private void CheckNames(Path path)
		{
			foreach(Section section in path.Sections)
			{
				if(section.Name == string.Empty)
					errorList.Add("Alle sider må ha ett navn [ " + section.Parent.Name + " ]");

				foreach(IInput field in section.GetFieldsOfInterface(typeof(IInput), false, true))
				{
					if(string.IsNullOrEmpty(field.Name))
						errorList.Add("Alle felt må ha et navn. [ " + field.Parent.Parent.Name + " , " + field.Parent.Name + " ]");
				}

				if(section.HasSubPaths)
					foreach(Path subpath in section.SubPaths)
						CheckNames(subpath);
			}
		}

		/// <summary>
		/// Within each page, every non-option input field is compared with the whole list. The
		/// first equal name met (itself or an earlier twin) only sets bContinue, and the second
		/// produces the message. For names A, B, A this gives one message for each A and none for
		/// B. Pages inside sub-paths are checked recursively.
		/// </summary>
		private void CheckDuplicateNames(Path path)
		{
			foreach(Section section in path.Sections)
			{
				if(section.Name == string.Empty)
					errorList.Add("Alle sider må ha ett navn [" + section.Parent.Name + "]");

				ArrayList al = section.GetFieldsOfInterface(typeof(IInput), false, true);
				foreach(IInput field1 in al)
				{
					if(field1 is eDocument.Controls.FieldOption)
						continue;

					bool bContinue = false;
					foreach(IInput field2 in al)
					{
						if(field2 is eDocument.Controls.FieldOption)
							continue;

						if(field1.Name == field2.Name && bContinue == true)
						{
							errorList.Add("En side har to, eller flere, elementer med samme navn (" + field1.Name + ").\r\n   [" + section.Parent.Name + " , " + section.Name + "]");
							break;
						}
									
						if(field1.Name == field2.Name && bContinue == false)
							bContinue = true;
					}
				}				
			
				if(section.HasSubPaths)
					foreach(Path subpath in section.SubPaths)
						CheckDuplicateNames(subpath);
			}
		}

		private void MyValidationEventHandler(object sender, System.Xml.Schema.ValidationEventArgs args)
		{
			i++;
			XmlSchemaElement xse = args.Exception.SourceSchemaObject as XmlSchemaElement;
			string feil= "Compile " + args.Severity.ToString() + " " + i.ToString() + ": Feil i element [" + (xse != null ? xse.Name : string.Empty) + "]";

			// The test is greater than zero, so a phrase at the very start of the message is not
			// matched; any message that matches neither phrase is appended as it is.
			if(args.Message.IndexOf("hexadecimal value", StringComparison.Ordinal) > 0)
				feil+="\r\n\tBeskrivelse: Du har brukt ulovlige tegn i navnet til et element.";
				

			else if(args.Message.IndexOf("Value cannot be null", StringComparison.Ordinal) > 0)
				feil+="\r\n\tBeskrivelse: Alle element trenger ett navn.";
				
			else
				feil+=args.Message;



			errorList.Add(feil);
		}
	}
}
