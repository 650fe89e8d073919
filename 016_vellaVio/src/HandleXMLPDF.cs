using System;
using System.Xml;
using Scripting;
using Microsoft.VisualBasic.CompilerServices;
using MSXML2;
using static Microsoft.VisualBasic.Information;

namespace vellaVio
{
	/// <summary>
	/// The loading half of HandleXMLPDF: the constructors, the XFT and colour-matrix loaders, and
	/// the walk over each page's draws, fields and subforms that GetHtml runs.
	/// </summary>
	public partial class HandleXMLPDF
	{
		public HandleXMLPDF()
		{
		}

		/// <summary>
		/// Takes the XFT template and the colour matrix as documents and prepares the form, so GetHtml
		/// can follow directly. Failures are reported through the error properties.
		/// </summary>
		public HandleXMLPDF(XmlDocument XftDocument, XmlDocument ColorMatrixDocument)
		{
			LoadColorMatrix(ColorMatrixDocument);
			ProjectData.ClearProjectError();
			try
			{
				XmlFormDoc = new FreeThreadedDOMDocumentClass();
				this.XmlFormDoc.async = false;
				if (!this.XmlFormDoc.loadXML(XftDocument.OuterXml))
				{
					VarINTERNALERRNUMBER = 1;
					VarINTERNALERRSOURCE = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
					VarINTERNALERRDESCRIPTION = "Kunne ikke laste XFT dokumentet - XMLParser reason: " + this.XmlFormDoc.parseError.reason;
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "HandleXMLPDF()", VarINTERNALERRNUMBER, VarINTERNALERRSOURCE, VarINTERNALERRDESCRIPTION);
					return;
				}
				this.XmlFormDoc.setProperty("SelectionLanguage", "XPath");
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				CheckClassErrors(Err().Number, Err().Source, Err().Description, "HandleXMLPDF()");
				ProjectData.ClearProjectError();
				return;
			}
			InitilazeXFTForm();
		}

		/// <summary>
		/// Loads FormDirectory + "rf_" + FormFile + ".xft", the name the server saves the template
		/// under. The directory value has to end with its own separator.
		/// </summary>
		public void LoadXFTFile(bool VAsync)
		{
			ProjectData.ClearProjectError();
			try
			{
				string XFTPath = VarFormDirectory + "rf_" + VarFormFile + ".xft";
				FSObject = new FileSystemObject();
				if (!FSObject.FileExists(XFTPath))
				{
					VarINTERNALERRNUMBER = 1;
					VarINTERNALERRSOURCE = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
					VarINTERNALERRDESCRIPTION = "Finner ikke XFT filen [" + XFTPath + "]";
				}
				else
				{
					XmlFormDoc = new FreeThreadedDOMDocumentClass();
					this.XmlFormDoc.async = VAsync;
					if (!this.XmlFormDoc.load(XFTPath))
					{
						VarINTERNALERRNUMBER = 1;
						VarINTERNALERRSOURCE = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
						VarINTERNALERRDESCRIPTION = "Kunne ikke laste opp XFT filen [" + XFTPath + "]- XMLParser reason: " + this.XmlFormDoc.parseError.reason;
					}
					else
					{
						this.XmlFormDoc.setProperty("SelectionLanguage", "XPath");
						return;
					}
				}
				CheckClassErrors(Err().Number, Err().Source, Err().Description, "LoadXFTFile()", VarINTERNALERRNUMBER, VarINTERNALERRSOURCE, VarINTERNALERRDESCRIPTION);
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				CheckClassErrors(Err().Number, Err().Source, Err().Description, "LoadXFTFile()", VarINTERNALERRNUMBER, VarINTERNALERRSOURCE, VarINTERNALERRDESCRIPTION);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Loads the colour table from a document rather than from ColorDirectory + ColorFile.
		/// </summary>
		public void LoadColorMatrix(XmlDocument ColorMatrixDocument)
		{
			ProjectData.ClearProjectError();
			try
			{
				XmlColorDoc = new FreeThreadedDOMDocumentClass();
				this.XmlColorDoc.async = false;
				if (!this.XmlColorDoc.loadXML(ColorMatrixDocument.OuterXml))
				{
					VarINTERNALERRNUMBER = 1;
					VarINTERNALERRSOURCE = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
					VarINTERNALERRDESCRIPTION = "Kunne ikke laste XML dokumentet for farge-matrisen - XMLParser reason: " + this.XmlColorDoc.parseError.reason;
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "LoadColorMatrix()", VarINTERNALERRNUMBER, VarINTERNALERRSOURCE, VarINTERNALERRDESCRIPTION);
					return;
				}
				this.XmlColorDoc.setProperty("SelectionLanguage", "XPath");
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				CheckClassErrors(Err().Number, Err().Source, Err().Description, "LoadColorMatrix()");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// The shade of a stipple fill: the factor for the stipple rate under the matrix colour whose
		/// rgb is the given colour. A colour or rate the matrix does not hold keeps the colour itself.
		/// </summary>
		private string GetFillColor(string VColor, string VStippleRate)
		{
			ProjectData.ClearProjectError();
			string functionReturnValue = VColor;
			try
			{
				IXMLDOMNode FactorNode = XmlColorDoc.documentElement.selectSingleNode("color[@rgb = '" + VColor + "']/factor[@stipplerate = '" + VStippleRate + "']");
				if (FactorNode != null)
					functionReturnValue = FactorNode.text;
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				CheckClassErrors(Err().Number, Err().Source, Err().Description, "GetFillColor()");
				ProjectData.ClearProjectError();
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Appends the page's &lt;draw&gt; objects (lines, rectangles, rich and plain text).
		/// </summary>
		private void GetXFTDrawConfiguration(ref IXMLDOMNode PageNode)
		{
			ProjectData.ClearProjectError();
			try
			{
				DrawList = PageNode.selectNodes("draw");
				Handle_Draws(DrawList);
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				CheckClassErrors(Err().Number, Err().Source, Err().Description, "GetXFTDrawConfiguration()");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Appends the page's &lt;field&gt; objects, then each &lt;subform&gt; as a positioned block
		/// holding its own draws, fields and subforms.
		/// </summary>
		private void GetXFTFieldConfiguration(ref IXMLDOMNode PageNode)
		{
			ProjectData.ClearProjectError();
			try
			{
				FieldList = PageNode.selectNodes("field");
				Handle_Fields(FieldList);
				SubformList = PageNode.selectNodes("subform");
				Handle_Subforms(SubformList);
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				CheckClassErrors(Err().Number, Err().Source, Err().Description, "GetXFTFieldConfiguration()");
				ProjectData.ClearProjectError();
			}
		}

		private void Handle_Draws(IXMLDOMNodeList Draws)
		{
			for (int I = 0; I <= Draws.length - 1; I++)
			{
				DrawNode = Draws.get_item(I);
				int VZIndex = ++generateHTMLPDF.ObjectZIndex;
				if (DrawNode.selectSingleNode("value/line") != null)
					Handle_Draw_Line(VZIndex);
				else if (DrawNode.selectSingleNode("value/rectangle") != null)
					Handle_Draw_Rectangle(VZIndex);
				else if (DrawNode.selectSingleNode("value/xhtml") != null)
					Handle_Draw_FormatedText(VZIndex);
				else
					Handle_Draw_Text(VZIndex);
			}
		}

		/// <summary>
		/// Chooses the handler by the field's ui; an image field is known by its value/image. Other
		/// kinds (buttons, signatures) are not printed.
		/// </summary>
		private void Handle_Fields(IXMLDOMNodeList Fields)
		{
			for (int I = 0; I <= Fields.length - 1; I++)
			{
				FieldNode = Fields.get_item(I);
				int VZIndex = ++generateHTMLPDF.ObjectZIndex;
				if (FieldNode.selectSingleNode("ui/textEdit") != null)
					Handle_Field_TextEdit(VZIndex);
				else if (FieldNode.selectSingleNode("ui/checkButton") != null)
					Handle_Field_CheckButton(VZIndex);
				else if (FieldNode.selectSingleNode("ui/choiceList") != null)
					Handle_Field_ChoiceList(VZIndex);
				else if (FieldNode.selectSingleNode("ui/numericEdit") != null)
					Handle_Field_NumericEdit(VZIndex);
				else if (FieldNode.selectSingleNode("ui/dateTimeEdit") != null)
					Handle_Field_DateTimeEdit(VZIndex);
				else if (FieldNode.selectSingleNode("value/image") != null)
					Handle_Field_Image(VZIndex);
			}
		}

		private void Handle_Subforms(IXMLDOMNodeList Subforms)
		{
			for (int I = 0; I <= Subforms.length - 1; I++)
			{
				IXMLDOMNode Subform = Subforms.get_item(I);
				SubformNode = Subform;
				Handle_SubForm(++generateHTMLPDF.ObjectZIndex);
				Handle_Draws(Subform.selectNodes("draw"));
				Handle_Fields(Subform.selectNodes("field"));
				Handle_Subforms(Subform.selectNodes("subform"));
				// Generate_SubformTag opens the block; it is closed after its content.
				HTMLAppended = HTMLAppended + "</DIV>\r\n";
			}
		}
	}
}
