/*
 * Checks a form document for structural problems and compiles its generated XSD, gathering each
 * problem as a line of text for an error dialog. Validate stores the document, starts a worker
 * thread that runs Start, and then blocks on the modal dialog. Start runs the recursive name
 * checks over the section tree, compiles the schema with a handler that appends compile messages,
 * and gives the dialog either the error list with the schema text or the schema text alone. The
 * error list and the event counter belong to the instance, so a second Validate call adds to the
 * earlier results.
 */
using System;
using System.IO;
using System.Threading;
using System.Collections;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Xml.Schema;
using eDocument.Designer.Dialogs;
using eDocument.Core;
using eDocument.Controls;
using eDocument.DOM;
using Path = eDocument.DOM.Path;

namespace eDocument.Designer.Util
{
	public class XSDValidator
	{
		private string message;
		/// <summary>
		/// Numbers the compile events across every validation run by this instance.
		/// </summary>
		private int i;
		private ArrayList errorList;
		private priroRo document;

		private XSDErrors form;

		public XSDValidator()
		{
			message = string.Empty;
			i = 0;
			errorList = new ArrayList();
		}

		public void Validate(priroRo document)
		{
			this.document = document;

			form = new XSDErrors();

			Thread thread = new Thread(Start);

			thread.Start();

			// ShowDialog blocks the calling thread while the worker thread sets the dialog's
			// header and content.
			form.ShowDialog();
		}

		private void Start()
		{
			CheckDocument(document);

			XmlSchema schema = document.GetXsd();
			XmlSchemaSet set = new XmlSchemaSet();
			set.ValidationEventHandler += MyValidationEventHandler;

			set.Add(schema);
			set.Compile();

			MemoryStream stream = new MemoryStream();
			schema.Write(stream);
			stream.Position = 0;

			StreamReader reader = new StreamReader(stream);
			// Messages from CheckDocument count here too, so the run is reported as failed even
			// when the schema itself compiled.
			if (errorList.Count > 0)
			{
				// The serialized schema becomes the last entry, after all the error lines.
				errorList.Add("\n\n" + reader.ReadToEnd());
				form.ErrorList = errorList;
				form.Header = "XSD valideringen feilet.";
			}
			else
			{
				form.Header = "XSD validering var vellykket";
				form.XSDDocument += reader.ReadToEnd();
			}
		}

		private void CheckDocument(priroRo document)
		{
			if (document.RootPath.Sections.Count == 0) errorList.Add("Skjema har ingen sider. Legg til en side");

			if (document.Name == string.Empty) errorList.Add("Skjema må ha ett navn");

			CheckDuplicateNames(document.RootPath);
			CheckNames(document.RootPath);
		}

		/// <summary>
		/// Walks every section of the path and then recurses into each sub-path, so nested sections
		/// at any depth are checked.
		/// </summary>
		private void CheckNames(Path path)
		{
			foreach (Section section in path.Sections)
			{
				if (section.Name == string.Empty) errorList.Add("Alle sider må ha ett navn [ " + section.Parent.Name + " , " + section.SectionLocation.SectionIndex + " ]");

				foreach (IInput input in section.GetFieldsOfInterface(typeof(IInput), false, true))
				{
					if (string.IsNullOrEmpty(input.Name)) errorList.Add("Alle felt må ha et navn. [ " + input.Parent.Parent.Name + " , " + input.Parent.Name + " ]");
				}

				//nested paths
				if (section.HasSubPaths)
				{
					foreach (Path innerPath in section.SubPaths)
						CheckNames(innerPath);
				}
			}
		}

		private void CheckDuplicateNames(Path path)
		{
			foreach (Section section in path.Sections)
			{
				if (section.Name == string.Empty) errorList.Add("Alle sider må ha ett navn [" + section.Parent.Name + " , " + section.SectionLocation.SectionIndex + "]");

				ArrayList inputs = section.GetFieldsOfInterface(typeof(IInput), false, true);

				foreach (IInput input in inputs)
				{
					// FieldOption entries are skipped on both sides of the comparison, so they
					// never trigger a duplicate report.
					if (input is FieldOption) continue;

					// The first name match is usually the input itself, and a second match means
					// another field has the same name. For names A, B, A, each A matches at index
					// 0 and index 2, so the pair gives two messages.
					bool firstHit = false;
					foreach (IInput nextInput in inputs)
					{
						if (nextInput is FieldOption) continue;

						if (input.Name == nextInput.Name && firstHit)
						{
							errorList.Add("En side har to, eller flere, elementer med samme navn (" + input.Name + ").\r\n   [" + section.Parent.Name + " , " + section.Name + "]");
							break;
						}

						if (input.Name == nextInput.Name && !firstHit)
							firstHit = true;
					}
				}

				//nested paths
				if (section.HasSubPaths)
				{
					foreach (Path innerPath in section.SubPaths)
						CheckDuplicateNames(innerPath);
				}
			}
		}

		private void MyValidationEventHandler(object sender, ValidationEventArgs args)
		{
			// The counter goes up before the message is built, so the numbering starts at 1.
			i++;
			// Compile events may come from an element, another schema object or none at all.
			XmlSchemaElement element =
				args.Exception == null ? null : args.Exception.SourceSchemaObject as XmlSchemaElement;

			// Known message fragments get a description in Norwegian, and any other message is
			// appended as it is.
			string str = "Compile " + args.Severity.ToString() + " " + i + ": Feil i element [" + (element != null ? element.Name : string.Empty) + "]";

			//formelt felt navn
			if (args.Message.IndexOf("hexadecimal value") > 0) str += "\r\n\tBeskrivelse: Du har brukt ulovlige tegn i navnet til et element.";
			else if (args.Message.IndexOf("Value cannot be null") > 0) str += "\r\n\tBeskrivelse: Alle element trenger ett navn.";
			else str += args.Message;

			errorList.Add(str);
		}
	}
}
