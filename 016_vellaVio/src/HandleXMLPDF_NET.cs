/*
 * Converts a form template held in an MSXML DOM document into one HTML string, page by page. A
 * caller sets XmlObject, calls InitilazeXFTForm to find the root subform and the <area> page
 * nodes, may call LoadColorMatrix, and then calls GetHtml. For each page, GetHtml reads page
 * settings from its extras node and passes the page on to the draw and field configuration
 * methods. The Handle_* methods copy attributes and child values of the current node into the
 * shared generateHTMLPDF object and append the markup it returns to HTMLAppended. GenerateHTMLPage
 * then wraps that markup in a sized DIV and empties the buffer. Most members catch their own
 * exceptions and record them through CheckClassErrors in fields that the read-only error
 * properties expose.
 */
using System;
using System.Runtime.InteropServices;
using Scripting;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MSXML2;
using static Microsoft.VisualBasic.Information;

namespace vellaVio
{
	[ProgId("HandleXMLPDF_NET.HandleXMLPDF")]
	public partial class HandleXMLPDF
	{
		// -------------------------------------------------------------------------------------- 
		// Properties
		// -------------------------------------------------------------------------------------- 
		// Class general error functionality
		FileSystemObject FSObject;

		// Class variables
		FreeThreadedDOMDocument XmlFormDoc;
		/// <summary>
		/// Color matrix document, created and loaded by LoadColorMatrix from ColorDirectory
		/// followed by ColorFile.
		/// </summary>
		FreeThreadedDOMDocument XmlColorDoc;
		FreeThreadedDOMDocument XmlDataDoc;
		/// <summary>
		/// Every &lt;area&gt; element of the form document, one per output page; set by
		/// InitilazeXFTForm and indexed by GetHtml from 0 to VarPageCount - 1.
		/// </summary>
		IXMLDOMNodeList PageNodes;
		/// <summary>
		/// Extras child of the page being processed; GetXFTExtrasConfiguration sets it and
		/// Handle_Extras reads it, so the two must run in that order.
		/// </summary>
		IXMLDOMNode ExtrasNode;
		IXMLDOMNodeList FieldList;
		/// <summary>
		/// The field element being converted. The Handle_Field_* methods read this field rather
		/// than take a parameter, so it must point at the right element before each of them is
		/// called.
		/// </summary>
		IXMLDOMNode FieldNode;
		IXMLDOMNodeList DrawList;
		/// <summary>
		/// The draw element being converted; the Handle_Draw_* methods read it the same way the
		/// field handlers read FieldNode.
		/// </summary>
		IXMLDOMNode DrawNode;
		IXMLDOMNodeList SubformList;
		/// <summary>
		/// Set by InitilazeXFTForm to the template's subform and read by Handle_SubForm.
		/// </summary>
		IXMLDOMNode SubformNode;
		/// <summary>
		/// Scratch node slots shared by all handlers; each handler assigns a slot from its own
		/// element before reading it.
		/// </summary>
		IXMLDOMNode ValueNode;
		IXMLDOMNode UiNode;
		IXMLDOMNode FontNode;
		IXMLDOMNode BorderNode;
		IXMLDOMNode AlignNode;
		IXMLDOMNode CaptionNode;
		IXMLDOMNode MarginNode;
		IXMLDOMNode ItemsNode;
		IXMLDOMNode FormatNode;
		/// <summary>
		/// If an element's ui extras contain a Printable entry, its handler returns without
		/// emitting any markup.
		/// </summary>
		IXMLDOMNode PrintableNode;

		/// <summary>
		/// Readable summary built by CheckClassErrors; it keeps its last value until another report
		/// overwrites it or a caller sets COMPONENTERROR.
		/// </summary>
		string VarCOMPONENTERROR;
		/// <summary>
		/// System error details taken from Err() at the last CheckClassErrors call.
		/// </summary>
		int VarERRORNUMBER;
		string VarERRORSOURCE;
		string VarERRORDESCRIPTION;
		/// <summary>
		/// Internal error details; a value of 1 in VarINTERNALERRNUMBER marks an error the code
		/// found itself, such as a missing XML element, rather than a caught exception.
		/// </summary>
		int VarINTERNALERRNUMBER;
		string VarINTERNALERRSOURCE;
		string VarINTERNALERRDESCRIPTION;
		string VarFormName;
		/// <summary>
		/// Number of &lt;area&gt; page nodes; it sets the bounds of the page loop in GetHtml.
		/// </summary>
		int VarPageCount;
		string VarFormDirectory;
		string VarFormFile;
		/// <summary>
		/// ImageDirectory and ImageFile are joined with no separator into the fallback image path
		/// used by Handle_Field_Image.
		/// </summary>
		string VarImageDirectory;
		string VarImageFile;
		/// <summary>
		/// ColorDirectory and ColorFile are joined with no separator into the path LoadColorMatrix
		/// loads, so the directory must end with its own separator.
		/// </summary>
		string VarColorFile;
		string VarColorDirectory;

		/// <summary>
		/// Working buffer of GenerateHTMLPage; it is rebuilt from empty on every call.
		/// </summary>
		string HTMLPage;
		/// <summary>
		/// Element markup collected for the current page by the handlers; GenerateHTMLPage wraps it
		/// and resets it to empty, so each page starts with no elements.
		/// </summary>
		string HTMLAppended;
		/// <summary>
		/// Last text returned by a generateHTMLPDF Generate_* call: either markup or an error
		/// record that starts with [Error].
		/// </summary>
		string ModuleRetText;
		bool ModuleError;
		/// <summary>
		/// Parsed parts of an [Error] record. CheckModuleErrors fills slots 1 to 4 and leaves slot
		/// 0 unused, so the error code sits in slot 1.
		/// </summary>
		string[] ModuleErrorMessage = new string[5];
		/// <summary>
		/// One generator shared by all pages and elements. Handlers set its Object* and Page*
		/// properties and then call one Generate_* method, so any property a handler does not write
		/// keeps the value from the previous element.
		/// </summary>
		GenerateHTMLPDF generateHTMLPDF = new GenerateHTMLPDF();

		/// <summary>
		/// Readable and writable error summary. Because CheckClassErrors only ever overwrites it,
		/// the setter lets a caller clear it before a run.
		/// </summary>
		public string COMPONENTERROR
		{
			get
			{
				string COMPONENTERRORRet = default(string);
				// ClearProjectError resets the VB Err state, so Err() in the catch reflects only
				// this call.
				ProjectData.ClearProjectError();


				try
				{
					COMPONENTERRORRet = VarCOMPONENTERROR;
				}
				catch (Exception exc)
				{
					// SetProjectError loads the caught exception into Err(), which is how its
					// number, source and description reach CheckClassErrors; ClearProjectError
					// afterwards leaves Err empty.
					ProjectData.SetProjectError(exc);
					// Every member reports its own exceptions through CheckClassErrors, with a
					// label naming the member, so callers see failures only through the error
					// properties.
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "Get COMPONENTERROR()");
					ProjectData.ClearProjectError();
				}

				return COMPONENTERRORRet;
			}

			set
			{
				ProjectData.ClearProjectError();
				try
				{
					VarCOMPONENTERROR = value;
				}
				catch (Exception exc)
				{
					ProjectData.SetProjectError(exc);
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "Let COMPONENTERROR()");
					ProjectData.ClearProjectError();
				}

			}
		}
		/// <summary>
		/// Error number from Err() at the last CheckClassErrors call; it is zero when that report
		/// was internal only.
		/// </summary>
		public int ERRORNUMBER
		{
			get
			{
				int COMPONENTERRORRet = default(int);
				ProjectData.ClearProjectError();


				try
				{
					COMPONENTERRORRet = VarERRORNUMBER;
				}
				catch (Exception exc)
				{
					ProjectData.SetProjectError(exc);
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "Get ERRORNUMBER()");
					ProjectData.ClearProjectError();
				}

				return COMPONENTERRORRet;
			}
		}
		/// <summary>
		/// Source from Err() at the last CheckClassErrors call.
		/// </summary>
		public string ERRORSOURCE
		{
			get
			{
				string COMPONENTERRORRet = default(string);
				ProjectData.ClearProjectError();


				try
				{
					COMPONENTERRORRet = VarERRORSOURCE;
				}
				catch (Exception exc)
				{
					ProjectData.SetProjectError(exc);
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "Get ERRORSOURCE()");
					ProjectData.ClearProjectError();
				}

				return COMPONENTERRORRet;
			}
		}
		/// <summary>
		/// Description from Err() at the last CheckClassErrors call.
		/// </summary>
		public string ERRORDESCRIPTION
		{
			get
			{
				string COMPONENTERRORRet = default(string);
				ProjectData.ClearProjectError();


				try
				{
					COMPONENTERRORRet = VarERRORDESCRIPTION;
				}
				catch (Exception exc)
				{
					ProjectData.SetProjectError(exc);
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "Get ERRORDESCRIPTION()");
					ProjectData.ClearProjectError();
				}

				return COMPONENTERRORRet;
			}
		}
		/// <summary>
		/// Equals 1 after an internal error report and 0 after any report that passed no internal
		/// details.
		/// </summary>
		public int INTERNALERRNUMBER
		{
			get
			{
				int COMPONENTERRORRet = default(int);
				ProjectData.ClearProjectError();


				try
				{
					COMPONENTERRORRet = VarINTERNALERRNUMBER;
				}
				catch (Exception exc)
				{
					ProjectData.SetProjectError(exc);
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "Get INTERNALERRNUMBER()");
					ProjectData.ClearProjectError();
				}

				return COMPONENTERRORRet;
			}
		}
		/// <summary>
		/// Source of the last internal error; the not-found paths set it to the executing
		/// assembly's name.
		/// </summary>
		public string INTERNALERRSOURCE
		{
			get
			{
				string COMPONENTERRORRet = default(string);
				ProjectData.ClearProjectError();


				try
				{
					COMPONENTERRORRet = VarINTERNALERRSOURCE;
				}
				catch (Exception exc)
				{
					ProjectData.SetProjectError(exc);
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "Get INTERNALERRSOURCE()");
					ProjectData.ClearProjectError();
				}

				return COMPONENTERRORRet;
			}
		}
		/// <summary>
		/// Text of the last internal error, as set by the method that found it.
		/// </summary>
		public string INTERNALERRDESCRIPTION
		{
			get
			{
				string COMPONENTERRORRet = default(string);
				ProjectData.ClearProjectError();


				try
				{
					COMPONENTERRORRet = VarINTERNALERRDESCRIPTION;
				}
				catch (Exception exc)
				{
					ProjectData.SetProjectError(exc);
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "Get INTERNALERRDESCRIPTION()");
					ProjectData.ClearProjectError();
				}

				return COMPONENTERRORRet;
			}
		}
		/// <summary>
		/// Page count converted to a string, e.g. 3 pages give "3"; the value is "0" until
		/// InitilazeXFTForm has counted pages.
		/// </summary>
		public string PageCount
		{
			get
			{
				string PageCountRet = default(string);
				ProjectData.ClearProjectError();


				try
				{
					PageCountRet = Conversions.ToString(VarPageCount);
				}
				catch (Exception exc)
				{
					ProjectData.SetProjectError(exc);
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "Get PageCount()");
					ProjectData.ClearProjectError();
				}

				return PageCountRet;
			}
		}
		/// <summary>
		/// Name attribute of the template's subform, set by InitilazeXFTForm; it is null before
		/// that call.
		/// </summary>
		public string FormName
		{
			get
			{
				string PageCountRet = default(string);
				ProjectData.ClearProjectError();


				try
				{
					PageCountRet = VarFormName;
				}
				catch (Exception exc)
				{
					ProjectData.SetProjectError(exc);
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "Get FormName()");
					ProjectData.ClearProjectError();
				}

				return PageCountRet;
			}
		}
		/// <summary>
		/// Write-only configuration setter that stores the form directory.
		/// </summary>
		public string FormDirectory
		{
			set
			{
				ProjectData.ClearProjectError();
				try
				{
					VarFormDirectory = value;
				}
				catch (Exception exc)
				{
					ProjectData.SetProjectError(exc);
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "Let FormDirectory()");
					ProjectData.ClearProjectError();
				}

			}
		}	
		public string FormFile
		{
			set
			{
				ProjectData.ClearProjectError();
				try
				{
					VarFormFile = value;
				}
				catch (Exception exc)
				{
					ProjectData.SetProjectError(exc);
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "Let FormFile()");
					ProjectData.ClearProjectError();
				}

			}
		}
		/// <summary>
		/// Write-only; Handle_Field_Image reads the stored value as the prefix of the fallback
		/// image path.
		/// </summary>
		public string ImageDirectory
		{
			set
			{
				ProjectData.ClearProjectError();
				try
				{
					VarImageDirectory = value;
				}
				catch (Exception exc)
				{
					ProjectData.SetProjectError(exc);
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "Let ImageDirectory()");
					ProjectData.ClearProjectError();
				}

			}
		}
		/// <summary>
		/// Write-only; appended directly after ImageDirectory to build the fallback image path.
		/// </summary>
		public string ImageFile
		{
			set
			{
				ProjectData.ClearProjectError();
				try
				{
					VarImageFile = value;
				}
				catch (Exception exc)
				{
					ProjectData.SetProjectError(exc);
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "Let ImageFile()");
					ProjectData.ClearProjectError();
				}

			}
		}
		/// <summary>
		/// Write-only; LoadColorMatrix combines it with ColorFile, so set both before calling that
		/// method.
		/// </summary>
		public string ColorDirectory
		{
			set
			{
				ProjectData.ClearProjectError();
				try
				{
					VarColorDirectory = value;
				}
				catch (Exception exc)
				{
					ProjectData.SetProjectError(exc);
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "Let ColorDirectory()");
					ProjectData.ClearProjectError();
				}

			}
		}
		public string ColorFile
		{
			set
			{
				ProjectData.ClearProjectError();
				try
				{
					VarColorFile = value;
				}
				catch (Exception exc)
				{
					ProjectData.SetProjectError(exc);
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "Let ColorFile()");
					ProjectData.ClearProjectError();
				}

			}
		}

		// -------------------------------------------------------------------------------------- 
		// Parse XML Document Handling
		// -------------------------------------------------------------------------------------- 
		public FreeThreadedDOMDocument XmlObject
		{
			// Takes a document the caller has already loaded instead of loading one. Set it before
			// InitilazeXFTForm and GetHtml, because both read XmlFormDoc.
			set
			{				  
				ProjectData.ClearProjectError();
				try
				{
					XmlFormDoc = value;
					// Turns off asynchronous mode on the supplied document, so any later load on
					// it finishes before returning.
					this.XmlFormDoc.async = false;
				}
				catch (Exception exc)
				{
					ProjectData.SetProjectError(exc);
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "Let WaitSeconds()");
					ProjectData.ClearProjectError();
				}

			}
		}
		/// <summary>
		/// Prepares page iteration: it records the form name from template/subform and collects
		/// every &lt;area&gt; as a page, so GetHtml can loop over them. XmlObject must be set
		/// first.
		/// </summary>
		public void InitilazeXFTForm()
		{
			ProjectData.ClearProjectError();
      try
      {
        // The path is relative to the root element, so only a subform under a template child of
        // the root is found; SubformNode is kept for Handle_SubForm.
        SubformNode = this.XmlFormDoc.documentElement.selectSingleNode("template/subform");
        if (SubformNode == null)
        {
          // A missing subform is an internal error with number 1. Control falls through to the
          // CheckClassErrors call below, which builds the internal summary.
          VarINTERNALERRNUMBER = 1;
          VarINTERNALERRSOURCE = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
          VarINTERNALERRDESCRIPTION = "Finner ingen <subform> XML-Tag i XFT filen ";
        }
        else
        {
          // If the subform has no name attribute, getNamedItem returns null and .text throws; the
          // catch then reports the internal fields as they stood.
          VarFormName = SubformNode.attributes.getNamedItem("name").text;
          // The // path collects <area> elements at any depth in document order. Their count
          // becomes the page count, e.g. three areas give pages 0, 1 and 2.
          PageNodes = this.XmlFormDoc.documentElement.selectNodes("//area");
          if (PageNodes == null)
          {
            VarINTERNALERRNUMBER = 1;
            VarINTERNALERRSOURCE = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
            VarINTERNALERRDESCRIPTION = "Finner ingen <area> XML-Tag i XFT filen ";
          }
					else
					{
						VarPageCount = PageNodes.length;
						// The success path returns before CheckClassErrors, so error fields from
						// an earlier report stay as they were.
						return;
					}
				}
				// Reached only on a not-found path; Err() is empty here, so the report carries
				// only the internal details.
				CheckClassErrors(Err().Number, Err().Source, Err().Description, "InitilazeXFTForm()", VarINTERNALERRNUMBER, VarINTERNALERRSOURCE, VarINTERNALERRDESCRIPTION);
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "InitilazeXFTForm()", VarINTERNALERRNUMBER, VarINTERNALERRSOURCE, VarINTERNALERRDESCRIPTION);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Sets the generator's page name from the page node. When the page has an extras child, it
		/// loads the page settings through Handle_Extras. Without one, it records an internal error
		/// and Handle_Extras is not run.
		/// </summary>
		private void GetXFTExtrasConfiguration(ref IXMLDOMNode PageNode)
		{
			ProjectData.ClearProjectError();
			try
			{
				// A page without a name attribute gives an empty page name, because
				// GetAttributeValue returns "" for it.
				generateHTMLPDF.PageName = GetAttributeValue(ref PageNode, "name");
				// ExtrasNode is a field so that Handle_Extras can read it without a parameter.
				ExtrasNode = PageNode.selectSingleNode("extras");
				if (ExtrasNode == null)
				{
					VarINTERNALERRNUMBER = 1;
					VarINTERNALERRSOURCE = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
					VarINTERNALERRDESCRIPTION = "Kan ikke instansere <Extras> XML-Node elementet. ";
				}
				else
				{
					Handle_Extras();
					return;
				}
				CheckClassErrors(Err().Number, Err().Source, Err().Description, "GetXFTExtrasConfiguration()", VarINTERNALERRNUMBER, VarINTERNALERRSOURCE, VarINTERNALERRDESCRIPTION);
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "GetXFTExtrasConfiguration()", VarINTERNALERRNUMBER, VarINTERNALERRSOURCE, VarINTERNALERRDESCRIPTION);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Resets the generator and then copies page width, height, occurrence, map index,
		/// orientation and paper size from the named integer and text children of ExtrasNode.
		/// </summary>
		private void Handle_Extras()
		{
			ProjectData.ClearProjectError();
			try
			{
				// Runs once per page before any page value is written, so the reset cannot erase
				// values read for this page.
				generateHTMLPDF.ClearObjectVariables(true);

				// Each lookup reads .text directly, so a missing entry, such as no integer named
				// PageWidth, throws on the null node. The catch reports it, and the entries after
				// it are not read for this page.
				generateHTMLPDF.PageWidth = ExtrasNode.selectSingleNode("integer[@name = 'PageWidth']").text;
				generateHTMLPDF.PageHeight = ExtrasNode.selectSingleNode("integer[@name = 'PageHeight']").text;
				generateHTMLPDF.PageOccurrence = ExtrasNode.selectSingleNode("integer[@name = 'Occurrence']").text;
				generateHTMLPDF.PageMapIndex = ExtrasNode.selectSingleNode("text[@name = 'MapIndex']").text;
				generateHTMLPDF.PageOrientation = ExtrasNode.selectSingleNode("integer[@name = 'PageOrientation']").text;
				generateHTMLPDF.PagePaperSize = ExtrasNode.selectSingleNode("integer[@name = 'PaperSize']").text;
				// Paper size falls back to "9" when empty. Len below 1 and equality with "" both
				// catch the empty case.
				if (Strings.Len(generateHTMLPDF.PagePaperSize) < 1 | Operators.CompareString(generateHTMLPDF.PagePaperSize, "", false) == 0)
					generateHTMLPDF.PagePaperSize = "9";
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "Handle_Extras()");
				ProjectData.ClearProjectError();
			}
		}
		/// <summary>
		/// Converts the current FieldNode, a text edit field, into markup. It reads ui extras,
		/// geometry and access attributes, the value, font, border and alignment into the
		/// generator, then appends the output of Generate_TextEditTag to HTMLAppended. VZIndex is
		/// passed through unchanged to the generator.
		/// </summary>
		private void Handle_Field_TextEdit(int VZIndex)
		{
			ProjectData.ClearProjectError();
			IXMLDOMNode ChildNode;
			try
			{
				// The ui settings are optional; when ui is absent, occurrence, map index,
				// multiLine and read-only keep the values the generator already had.
				UiNode = FieldNode.selectSingleNode("ui");
				if (UiNode != null)
				{
					// A Printable entry with any value skips the field entirely: the method
					// returns before it writes anything to the generator or to HTMLAppended.
					PrintableNode = UiNode.selectSingleNode("textEdit/extras/integer[@name = 'Printable']");
					if (PrintableNode != null)
						return;
					ChildNode = UiNode.selectSingleNode("textEdit/extras/integer[@name = 'Occurrence']");
					// A missing Occurrence or MapIndex entry reaches the generator as "", because
					// GetNodeValue returns "" for a null node.
					generateHTMLPDF.ObjectOccurrence = GetNodeValue(ref ChildNode);
					ChildNode = UiNode.selectSingleNode("textEdit/extras/text[@name = 'MapIndex']");
					generateHTMLPDF.ObjectMapIndex = GetNodeValue(ref ChildNode);
					ChildNode = UiNode.selectSingleNode("textEdit");
					generateHTMLPDF.ObjectMultiLine = GetAttributeValue(ref ChildNode, "multiLine");
					ChildNode = UiNode.selectSingleNode("textEdit/extras/integer[@name = 'ReadOnly']");
					generateHTMLPDF.ObjectReadOnly = GetNodeValue(ref ChildNode);
				}

				generateHTMLPDF.ObjectType = "TextEdit";
				// GetAttributeValue returns "" for a missing attribute, so an absent x, y, w or h
				// reaches the generator as an empty string, not as zero.
				generateHTMLPDF.ObjectName = GetAttributeValue(ref FieldNode, "name");
				generateHTMLPDF.ObjectPresence = GetAttributeValue(ref FieldNode, "presence");
				generateHTMLPDF.ObjectTop = GetAttributeValue(ref FieldNode, "y");
				generateHTMLPDF.ObjectLeft = GetAttributeValue(ref FieldNode, "x");
				generateHTMLPDF.ObjectWidth = GetAttributeValue(ref FieldNode, "w");
				generateHTMLPDF.ObjectHeight = GetAttributeValue(ref FieldNode, "h");
				generateHTMLPDF.ObjectAccess = GetAttributeValue(ref FieldNode, "access");

				ValueNode = FieldNode.selectSingleNode("value");
				if (ValueNode != null)
				{
					ChildNode = ValueNode.selectSingleNode("text");
					// maxChars comes from the value/text child. ObjectText below takes the text of
					// the whole value node, which joins the text of all its descendants.
					generateHTMLPDF.ObjectMaxChars = GetAttributeValue(ref ChildNode, "maxChars");
					generateHTMLPDF.ObjectText = GetNodeValue(ref ValueNode);
				}
				FontNode = FieldNode.selectSingleNode("font");
				if (FontNode != null)
				{
					generateHTMLPDF.ObjectFontSize = GetAttributeValue(ref FontNode, "size");
					generateHTMLPDF.ObjectTypeFace = GetAttributeValue(ref FontNode, "typeface");
					ChildNode = FontNode.selectSingleNode("fill/color");
					generateHTMLPDF.ObjectFontColor = GetAttributeValue(ref ChildNode, "value");
					generateHTMLPDF.ObjectFontWeight = GetAttributeValue(ref FontNode, "weight");
					generateHTMLPDF.ObjectFontPosture = GetAttributeValue(ref FontNode, "posture");
					generateHTMLPDF.ObjectFontUnderline = GetAttributeValue(ref FontNode, "underline");
				}
				BorderNode = FieldNode.selectSingleNode("border");
				if (BorderNode != null)
				{
					ChildNode = BorderNode.selectSingleNode("edge");
					generateHTMLPDF.ObjectBorderEdgeThickness = GetAttributeValue(ref ChildNode, "thickness");
					ChildNode = BorderNode.selectSingleNode("edge");
					generateHTMLPDF.ObjectBorderEdgeStroke = GetAttributeValue(ref ChildNode, "stroke");
					ChildNode = BorderNode.selectSingleNode("edge/color");
					generateHTMLPDF.ObjectBorderEdgeColor = GetAttributeValue(ref ChildNode, "value");
					// A border node also sets a fixed white fill written as comma-separated RGB
					// components; without a border the fill color is left as it was.
					generateHTMLPDF.ObjectFillColor = "255,255,255";
				}
				AlignNode = FieldNode.selectSingleNode("align");
				if (AlignNode != null)
				{
					generateHTMLPDF.ObjectVAlign = GetAttributeValue(ref AlignNode, "vAlign");
					generateHTMLPDF.ObjectHAlign = GetAttributeValue(ref AlignNode, "hAlign");
				}
				// The generator reports failure inside its return value: text that starts with
				// [Error] is parsed by CheckModuleErrors and is not appended.
				ModuleRetText = generateHTMLPDF.Generate_TextEditTag(VZIndex);
				ModuleError = CheckModuleErrors(ModuleRetText);
				if (ModuleError)
				{ }
				else
				{
					// Only successful markup is appended, so elements appear in the page in the
					// order their handlers are called.
					this.HTMLAppended = this.HTMLAppended + ModuleRetText;
					return;
				}
				// Reached only when ModuleError is true, so the code, source, description and
				// method name from the module's record are reported.
				if (ModuleError)
					CheckClassErrors(Conversions.ToInteger(this.ModuleErrorMessage[1]), this.ModuleErrorMessage[2], this.ModuleErrorMessage[3], this.ModuleErrorMessage[4]);
				else
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "Handle_Field_TextEdit()");
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				// ModuleError is a field, so here it holds whatever the most recent
				// CheckModuleErrors call set.
				if (ModuleError)
					CheckClassErrors(Conversions.ToInteger(this.ModuleErrorMessage[1]), this.ModuleErrorMessage[2], this.ModuleErrorMessage[3], this.ModuleErrorMessage[4]);
				else
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "Handle_Field_TextEdit()");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Follows the text edit flow for a check button. It adds size and sizewithfont from ui and
		/// a caption with its own alignment, and it sets no presence, underline or fill color.
		/// </summary>
		private void Handle_Field_CheckButton(int VZIndex)
		{
			ProjectData.ClearProjectError();
			IXMLDOMNode ChildNode;
			try
			{
				UiNode = FieldNode.selectSingleNode("ui");
				if (UiNode != null)
				{
					PrintableNode = UiNode.selectSingleNode("checkButton/extras/integer[@name = 'Printable']");
					if (PrintableNode != null)
						return;
					ChildNode = UiNode.selectSingleNode("checkButton/extras/integer[@name = 'Occurrence']");
					generateHTMLPDF.ObjectOccurrence = GetNodeValue(ref ChildNode);
					ChildNode = UiNode.selectSingleNode("checkButton/extras/text[@name = 'MapIndex']");
					generateHTMLPDF.ObjectMapIndex = GetNodeValue(ref ChildNode);
					ChildNode = UiNode.selectSingleNode("checkButton");
					// size is an attribute of the checkButton element itself, while sizewithfont
					// is a named integer in its extras.
					generateHTMLPDF.ObjectSize = GetAttributeValue(ref ChildNode, "size");
					ChildNode = UiNode.selectSingleNode("checkButton/extras/integer[@name = 'sizewithfont']");
					generateHTMLPDF.ObjectSizeWithFont = GetNodeValue(ref ChildNode);
				}

				generateHTMLPDF.ObjectType = "CheckButton";
				generateHTMLPDF.ObjectName = GetAttributeValue(ref FieldNode, "name");
				generateHTMLPDF.ObjectTop = GetAttributeValue(ref FieldNode, "y");
				generateHTMLPDF.ObjectLeft = GetAttributeValue(ref FieldNode, "x");
				generateHTMLPDF.ObjectWidth = GetAttributeValue(ref FieldNode, "w");
				generateHTMLPDF.ObjectHeight = GetAttributeValue(ref FieldNode, "h");
				generateHTMLPDF.ObjectAccess = GetAttributeValue(ref FieldNode, "access");

				ValueNode = FieldNode.selectSingleNode("value");
				if (ValueNode != null)
					generateHTMLPDF.ObjectText = GetNodeValue(ref ValueNode);
				FontNode = FieldNode.selectSingleNode("font");
				if (FontNode != null)
				{
					generateHTMLPDF.ObjectFontSize = GetAttributeValue(ref FontNode, "size");
					generateHTMLPDF.ObjectTypeFace = GetAttributeValue(ref FontNode, "typeface");
					ChildNode = FontNode.selectSingleNode("fill/color");
					generateHTMLPDF.ObjectFontColor = GetAttributeValue(ref ChildNode, "value");
					generateHTMLPDF.ObjectFontWeight = GetAttributeValue(ref FontNode, "weight");
					generateHTMLPDF.ObjectFontPosture = GetAttributeValue(ref FontNode, "posture");
				}
				CaptionNode = FieldNode.selectSingleNode("caption");
				if (CaptionNode != null)
				{
					// Caption text comes from caption/value/text, and its vAlign and hAlign come
					// from caption/align; they are stored apart from the field's own alignment
					// below.
					ChildNode = CaptionNode.selectSingleNode("value/text");
					generateHTMLPDF.ObjectCaptionText = GetNodeValue(ref ChildNode);
					ChildNode = CaptionNode.selectSingleNode("align");
					generateHTMLPDF.ObjectCaptionVAlign = GetAttributeValue(ref ChildNode, "vAlign");
					ChildNode = CaptionNode.selectSingleNode("align");
					generateHTMLPDF.ObjectCaptionHAlign = GetAttributeValue(ref ChildNode, "hAlign");
				}
				AlignNode = FieldNode.selectSingleNode("align");
				if (AlignNode != null)
				{
					generateHTMLPDF.ObjectVAlign = GetAttributeValue(ref AlignNode, "vAlign");
					generateHTMLPDF.ObjectHAlign = GetAttributeValue(ref AlignNode, "hAlign");
				}
				BorderNode = FieldNode.selectSingleNode("border");
				if (BorderNode != null)
				{
					ChildNode = BorderNode.selectSingleNode("edge");
					generateHTMLPDF.ObjectBorderEdgeThickness = GetAttributeValue(ref ChildNode, "thickness");
					ChildNode = BorderNode.selectSingleNode("edge");
					generateHTMLPDF.ObjectBorderEdgeStroke = GetAttributeValue(ref ChildNode, "stroke");
					ChildNode = BorderNode.selectSingleNode("edge/color");
					generateHTMLPDF.ObjectBorderEdgeColor = GetAttributeValue(ref ChildNode, "value");
				}
				ModuleRetText = generateHTMLPDF.Generate_CheckButtonTag(VZIndex);
				ModuleError = CheckModuleErrors(ModuleRetText);
				if (ModuleError)
				{ }
				else
				{
					this.HTMLAppended = this.HTMLAppended + ModuleRetText;
					return;
				}
				if (ModuleError)
					CheckClassErrors(Conversions.ToInteger(this.ModuleErrorMessage[1]), this.ModuleErrorMessage[2], this.ModuleErrorMessage[3], this.ModuleErrorMessage[4]);
				else
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "Handle_Field_CheckButton()");
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				if (ModuleError)
					CheckClassErrors(Conversions.ToInteger(this.ModuleErrorMessage[1]), this.ModuleErrorMessage[2], this.ModuleErrorMessage[3], this.ModuleErrorMessage[4]);
				else
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "Handle_Field_CheckButton()");
				ProjectData.ClearProjectError();
			}
		}
		/// <summary>
		/// Image field handler: it reads geometry, presence, border and the href of
		/// value/image/link, and no font or alignment.
		/// </summary>
		private void Handle_Field_Image(int VZIndex)
		{
			ProjectData.ClearProjectError();
			IXMLDOMNode ChildNode;
			try
			{
				UiNode = FieldNode.selectSingleNode("ui");
				if (UiNode != null)
				{
					PrintableNode = UiNode.selectSingleNode("defaultUi/extras/integer[@name = 'Printable']");
					if (PrintableNode != null)
						return;
					ChildNode = UiNode.selectSingleNode("defaultUi/extras/integer[@name = 'Occurrence']");
					generateHTMLPDF.ObjectOccurrence = GetNodeValue(ref ChildNode);
					ChildNode = UiNode.selectSingleNode("defaultUi/extras/text[@name = 'MapIndex']");
					generateHTMLPDF.ObjectMapIndex = GetNodeValue(ref ChildNode);
				}

				generateHTMLPDF.ObjectType = "Image";
				generateHTMLPDF.ObjectName = GetAttributeValue(ref FieldNode, "name");
				generateHTMLPDF.ObjectTop = GetAttributeValue(ref FieldNode, "y");
				generateHTMLPDF.ObjectLeft = GetAttributeValue(ref FieldNode, "x");
				generateHTMLPDF.ObjectWidth = GetAttributeValue(ref FieldNode, "w");
				generateHTMLPDF.ObjectHeight = GetAttributeValue(ref FieldNode, "h");
				generateHTMLPDF.ObjectPresence = GetAttributeValue(ref FieldNode, "presence");
				BorderNode = FieldNode.selectSingleNode("border");
				if (BorderNode != null)
				{
					ChildNode = BorderNode.selectSingleNode("edge");
					generateHTMLPDF.ObjectBorderEdgeThickness = GetAttributeValue(ref ChildNode, "thickness");
					ChildNode = BorderNode.selectSingleNode("edge");
					generateHTMLPDF.ObjectBorderEdgeStroke = GetAttributeValue(ref ChildNode, "stroke");
					ChildNode = BorderNode.selectSingleNode("edge/color");
					generateHTMLPDF.ObjectBorderEdgeColor = GetAttributeValue(ref ChildNode, "value");
				}
				ValueNode = FieldNode.selectSingleNode("value");
				if (ValueNode != null)
				{
					ChildNode = ValueNode.selectSingleNode("image/link");
					generateHTMLPDF.ObjectImageSource = GetAttributeValue(ref ChildNode, "href");
				}
				// With no link or an empty href, the source becomes ImageDirectory + ImageFile
				// joined as they are, e.g. "img/" and "logo.png" give "img/logo.png". When there
				// is no value node, ObjectImageSource is not set here, so the test sees whatever
				// the generator already held.
				if (Operators.CompareString(generateHTMLPDF.ObjectImageSource, "", false) == 0 | Strings.Len(generateHTMLPDF.ObjectImageSource) == 0)
					generateHTMLPDF.ObjectImageSource = VarImageDirectory + VarImageFile;

				ModuleRetText = generateHTMLPDF.Generate_ImageTag(VZIndex);
				ModuleError = CheckModuleErrors(ModuleRetText);
				if (ModuleError)
				{ }
				else
				{
					HTMLAppended = HTMLAppended + ModuleRetText;
					return;
				}
				if (ModuleError)
					CheckClassErrors(Conversions.ToInteger(this.ModuleErrorMessage[1]), this.ModuleErrorMessage[2], this.ModuleErrorMessage[3], this.ModuleErrorMessage[4]);
				else
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "Handle_Field_Image()");
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				if (ModuleError)
					CheckClassErrors(Conversions.ToInteger(this.ModuleErrorMessage[1]), this.ModuleErrorMessage[2], this.ModuleErrorMessage[3], this.ModuleErrorMessage[4]);
				else
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "Handle_Field_Image()");
				ProjectData.ClearProjectError();
			}
		}
		/// <summary>
		/// Choice list handler: it follows the text edit flow without multiLine, read-only, access,
		/// maxChars or alignment, and the full text of the value node becomes ObjectText.
		/// </summary>
		private void Handle_Field_ChoiceList(int VZIndex)
		{
			ProjectData.ClearProjectError();
			IXMLDOMNode ChildNode;
			try
			{
				UiNode = FieldNode.selectSingleNode("ui");
				if (UiNode != null)
				{
					PrintableNode = UiNode.selectSingleNode("choiceList/extras/integer[@name = 'Printable']");
					if (PrintableNode != null)
						return;
					ChildNode = UiNode.selectSingleNode("choiceList/extras/integer[@name = 'Occurrence']");
					generateHTMLPDF.ObjectOccurrence = GetNodeValue(ref ChildNode);
					ChildNode = UiNode.selectSingleNode("choiceList/extras/text[@name = 'MapIndex']");
					generateHTMLPDF.ObjectMapIndex = GetNodeValue(ref ChildNode);
				}

				generateHTMLPDF.ObjectType = "ChoiceList";
				generateHTMLPDF.ObjectName = GetAttributeValue(ref FieldNode, "name");
				generateHTMLPDF.ObjectTop = GetAttributeValue(ref FieldNode, "y");
				generateHTMLPDF.ObjectLeft = GetAttributeValue(ref FieldNode, "x");
				generateHTMLPDF.ObjectWidth = GetAttributeValue(ref FieldNode, "w");
				generateHTMLPDF.ObjectHeight = GetAttributeValue(ref FieldNode, "h");
				generateHTMLPDF.ObjectPresence = GetAttributeValue(ref FieldNode, "presence");
				FontNode = FieldNode.selectSingleNode("font");
				if (FontNode != null)
				{
					generateHTMLPDF.ObjectFontSize = GetAttributeValue(ref FontNode, "size");
					generateHTMLPDF.ObjectTypeFace = GetAttributeValue(ref FontNode, "typeface");
					ChildNode = FontNode.selectSingleNode("fill/color");
					generateHTMLPDF.ObjectFontColor = GetAttributeValue(ref ChildNode, "value");
					generateHTMLPDF.ObjectFontWeight = GetAttributeValue(ref FontNode, "weight");
					generateHTMLPDF.ObjectFontPosture = GetAttributeValue(ref FontNode, "posture");
					generateHTMLPDF.ObjectFontUnderline = GetAttributeValue(ref FontNode, "underline");
				}
				BorderNode = FieldNode.selectSingleNode("border");
				if (BorderNode != null)
				{
					ChildNode = BorderNode.selectSingleNode("edge");
					generateHTMLPDF.ObjectBorderEdgeThickness = GetAttributeValue(ref ChildNode, "thickness");
					ChildNode = BorderNode.selectSingleNode("edge");
					generateHTMLPDF.ObjectBorderEdgeStroke = GetAttributeValue(ref ChildNode, "stroke");
					ChildNode = BorderNode.selectSingleNode("edge/color");
					generateHTMLPDF.ObjectBorderEdgeColor = GetAttributeValue(ref ChildNode, "value");
					generateHTMLPDF.ObjectFillColor = "255,255,255";
				}
				ValueNode = FieldNode.selectSingleNode("value");
				if (ValueNode != null)
					generateHTMLPDF.ObjectText = GetNodeValue(ref ValueNode);

				ModuleRetText = generateHTMLPDF.Generate_ChoiceListTag(VZIndex);
				ModuleError = CheckModuleErrors(ModuleRetText);
				if (ModuleError)
				{ }
				else
				{
					this.HTMLAppended = this.HTMLAppended + ModuleRetText;
					return;
				}
				if (ModuleError)
					CheckClassErrors(Conversions.ToInteger(this.ModuleErrorMessage[1]), this.ModuleErrorMessage[2], this.ModuleErrorMessage[3], this.ModuleErrorMessage[4]);
				else
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "Handle_Field_ChoiceList()");
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				if (ModuleError)
					CheckClassErrors(Conversions.ToInteger(this.ModuleErrorMessage[1]), this.ModuleErrorMessage[2], this.ModuleErrorMessage[3], this.ModuleErrorMessage[4]);
				else
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "Handle_Field_ChoiceList()");
				ProjectData.ClearProjectError();
			}
		}
		/// <summary>
		/// Line handler that reads from DrawNode: geometry, the line's hand attribute, and the edge
		/// thickness, stroke and color. It sets no ObjectType and has no Printable check.
		/// </summary>
		private void Handle_Draw_Line(int VZIndex)
		{
			ProjectData.ClearProjectError();
			IXMLDOMNode ChildNode;
			try
			{
				generateHTMLPDF.ObjectName = GetAttributeValue(ref DrawNode, "name");
				generateHTMLPDF.ObjectTop = GetAttributeValue(ref DrawNode, "y");
				generateHTMLPDF.ObjectLeft = GetAttributeValue(ref DrawNode, "x");
				generateHTMLPDF.ObjectWidth = GetAttributeValue(ref DrawNode, "w");
				generateHTMLPDF.ObjectHeight = GetAttributeValue(ref DrawNode, "h");
				ValueNode = DrawNode.selectSingleNode("value");
				if (ValueNode != null)
				{
					// hand is on value/line while the edge settings are on value/line/edge, which
					// is why that edge node is looked up more than once.
					ChildNode = ValueNode.selectSingleNode("line");
					generateHTMLPDF.ObjectLineHand = GetAttributeValue(ref ChildNode, "hand");
					ChildNode = ValueNode.selectSingleNode("line/edge");
					generateHTMLPDF.ObjectBorderEdgeThickness = GetAttributeValue(ref ChildNode, "thickness");
					ChildNode = ValueNode.selectSingleNode("line/edge");
					generateHTMLPDF.ObjectBorderEdgeStroke = GetAttributeValue(ref ChildNode, "stroke");
					ChildNode = ValueNode.selectSingleNode("line/edge/color");
					generateHTMLPDF.ObjectBorderEdgeColor = GetAttributeValue(ref ChildNode, "value");
				}

				ModuleRetText = generateHTMLPDF.Generate_LineTag(VZIndex);
				ModuleError = CheckModuleErrors(ModuleRetText);
				if (ModuleError)
				{ }
				else
				{
					HTMLAppended = HTMLAppended + ModuleRetText;
					return;
				}
				if (ModuleError)
					CheckClassErrors(Conversions.ToInteger(this.ModuleErrorMessage[1]), this.ModuleErrorMessage[2], this.ModuleErrorMessage[3], this.ModuleErrorMessage[4]);
				else
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "Handle_Draw_Line()");
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				if (ModuleError)
					CheckClassErrors(Conversions.ToInteger(this.ModuleErrorMessage[1]), this.ModuleErrorMessage[2], this.ModuleErrorMessage[3], this.ModuleErrorMessage[4]);
				else
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "Handle_Draw_Line()");
				ProjectData.ClearProjectError();
			}
		}
		/// <summary>
		/// Rectangle handler: geometry from DrawNode, and edge and fill settings from
		/// value/rectangle.
		/// </summary>
		private void Handle_Draw_Rectangle(int VZIndex)
		{
			ProjectData.ClearProjectError();
			IXMLDOMNode ChildNode;
			try
			{
				generateHTMLPDF.ObjectName = GetAttributeValue(ref DrawNode, "name");
				generateHTMLPDF.ObjectTop = GetAttributeValue(ref DrawNode, "y");
				generateHTMLPDF.ObjectLeft = GetAttributeValue(ref DrawNode, "x");
				generateHTMLPDF.ObjectWidth = GetAttributeValue(ref DrawNode, "w");
				generateHTMLPDF.ObjectHeight = GetAttributeValue(ref DrawNode, "h");
				ValueNode = DrawNode.selectSingleNode("value");
				if (ValueNode != null)
				{
					ChildNode = ValueNode.selectSingleNode("rectangle/edge");
					generateHTMLPDF.ObjectBorderEdgeThickness = GetAttributeValue(ref ChildNode, "thickness");
					ChildNode = ValueNode.selectSingleNode("rectangle/edge");
					generateHTMLPDF.ObjectBorderEdgeStroke = GetAttributeValue(ref ChildNode, "stroke");
					ChildNode = ValueNode.selectSingleNode("rectangle/edge/color");
					generateHTMLPDF.ObjectBorderEdgeColor = GetAttributeValue(ref ChildNode, "value");
					ChildNode = ValueNode.selectSingleNode("rectangle/fill");
					// Fill presence is passed on as text; whether a fill is drawn is left to the
					// generator.
					generateHTMLPDF.ObjectFillPresence = GetAttributeValue(ref ChildNode, "presence");
					ChildNode = ValueNode.selectSingleNode("rectangle/fill/stipple");
					generateHTMLPDF.ObjectStippleRate = GetAttributeValue(ref ChildNode, "rate");
					// With no stipple rate, the plain fill color comes from rectangle/fill/color.
					// With a rate, the stipple's own color and the rate string are both handed to
					// GetFillColor, and its result becomes the fill color.
					if (Strings.Len(generateHTMLPDF.ObjectStippleRate) == 0)
					{
						ChildNode = ValueNode.selectSingleNode("rectangle/fill/color");
						generateHTMLPDF.ObjectFillColor = GetAttributeValue(ref ChildNode, "value");
					}
					else
					{
						ChildNode = ValueNode.selectSingleNode("rectangle/fill/stipple/color");
						generateHTMLPDF.ObjectFillColor = GetAttributeValue(ref ChildNode, "value");
						generateHTMLPDF.ObjectFillColor = GetFillColor(generateHTMLPDF.ObjectFillColor, generateHTMLPDF.ObjectStippleRate);
					}
				}

				ModuleRetText = generateHTMLPDF.Generate_RectangleTag(VZIndex);
				ModuleError = CheckModuleErrors(ModuleRetText);
				if (ModuleError)
				{ }
				else
				{
					HTMLAppended = HTMLAppended + ModuleRetText;
					return;
				}
				if (ModuleError)
					CheckClassErrors(Conversions.ToInteger(this.ModuleErrorMessage[1]), this.ModuleErrorMessage[2], this.ModuleErrorMessage[3], this.ModuleErrorMessage[4]);
				else
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "Handle_Draw_Rectangle()");
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				if (ModuleError)
					CheckClassErrors(Conversions.ToInteger(this.ModuleErrorMessage[1]), this.ModuleErrorMessage[2], this.ModuleErrorMessage[3], this.ModuleErrorMessage[4]);
				else
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "Handle_Draw_Rectangle()");
				ProjectData.ClearProjectError();
			}
		}
		/// <summary>
		/// Static text handler: it reads the value text, the ui extras for occurrence, map index
		/// and line spacing, the font, a border with fill, the alignment, and the top and left
		/// margins.
		/// </summary>
		private void Handle_Draw_Text(int VZIndex)
		{
			ProjectData.ClearProjectError();
			IXMLDOMNode ChildNode;
			try
			{
				generateHTMLPDF.ObjectName = GetAttributeValue(ref DrawNode, "name");
				generateHTMLPDF.ObjectTop = GetAttributeValue(ref DrawNode, "y");
				generateHTMLPDF.ObjectLeft = GetAttributeValue(ref DrawNode, "x");
				generateHTMLPDF.ObjectWidth = GetAttributeValue(ref DrawNode, "w");
				generateHTMLPDF.ObjectHeight = GetAttributeValue(ref DrawNode, "h");
				// Draw text has no Printable check, so every text draw that reaches this handler
				// is emitted unless the generator returns an error.
				ValueNode = DrawNode.selectSingleNode("value");
				if (ValueNode != null)
					generateHTMLPDF.ObjectText = GetNodeValue(ref ValueNode);
				UiNode = DrawNode.selectSingleNode("ui");
				if (UiNode != null)
				{
					ChildNode = UiNode.selectSingleNode("textEdit/extras/integer[@name = 'Occurrence']");
					generateHTMLPDF.ObjectOccurrence = GetNodeValue(ref ChildNode);
					ChildNode = UiNode.selectSingleNode("textEdit/extras/text[@name = 'MapIndex']");
					generateHTMLPDF.ObjectMapIndex = GetNodeValue(ref ChildNode);
					ChildNode = UiNode.selectSingleNode("textEdit/extras/integer[@name = 'LineSpace']");
					generateHTMLPDF.ObjectLineSpace = GetNodeValue(ref ChildNode);
				}
				FontNode = DrawNode.selectSingleNode("font");
				if (FontNode != null)
				{
					generateHTMLPDF.ObjectFontSize = GetAttributeValue(ref FontNode, "size");
					generateHTMLPDF.ObjectTypeFace = GetAttributeValue(ref FontNode, "typeface");
					ChildNode = FontNode.selectSingleNode("fill/color");
					generateHTMLPDF.ObjectFontColor = GetAttributeValue(ref ChildNode, "value");
					generateHTMLPDF.ObjectFontWeight = GetAttributeValue(ref FontNode, "weight");
					generateHTMLPDF.ObjectFontPosture = GetAttributeValue(ref FontNode, "posture");
					generateHTMLPDF.ObjectFontUnderline = GetAttributeValue(ref FontNode, "underline");
				}
				BorderNode = DrawNode.selectSingleNode("border");
				if (BorderNode != null)
				{
					ChildNode = BorderNode.selectSingleNode("edge");
					generateHTMLPDF.ObjectBorderEdgeThickness = GetAttributeValue(ref ChildNode, "thickness");
					ChildNode = BorderNode.selectSingleNode("edge");
					generateHTMLPDF.ObjectBorderEdgeStroke = GetAttributeValue(ref ChildNode, "stroke");
					ChildNode = BorderNode.selectSingleNode("edge/color");
					generateHTMLPDF.ObjectBorderEdgeColor = GetAttributeValue(ref ChildNode, "value");
					// For text draws the fill sits under border, not under value as it does for
					// rectangles; the stipple rule is the same.
					ChildNode = BorderNode.selectSingleNode("fill");
					generateHTMLPDF.ObjectFillPresence = GetAttributeValue(ref ChildNode, "presence");
					ChildNode = BorderNode.selectSingleNode("fill/stipple");
					generateHTMLPDF.ObjectStippleRate = GetAttributeValue(ref ChildNode, "rate");
					if (Strings.Len(generateHTMLPDF.ObjectStippleRate) == 0)
					{
						ChildNode = BorderNode.selectSingleNode("fill/color");
						generateHTMLPDF.ObjectFillColor = GetAttributeValue(ref ChildNode, "value");
					}
					else
					{
						ChildNode = BorderNode.selectSingleNode("fill/stipple/color");
						generateHTMLPDF.ObjectFillColor = GetAttributeValue(ref ChildNode, "value");
						generateHTMLPDF.ObjectFillColor = GetFillColor(generateHTMLPDF.ObjectFillColor, generateHTMLPDF.ObjectStippleRate);
					}
				}
				AlignNode = DrawNode.selectSingleNode("align");
				if (AlignNode != null)
				{
					generateHTMLPDF.ObjectVAlign = GetAttributeValue(ref AlignNode, "vAlign");
					generateHTMLPDF.ObjectHAlign = GetAttributeValue(ref AlignNode, "hAlign");
				}
				MarginNode = DrawNode.selectSingleNode("margin");
				if (MarginNode != null)
				{
					// Only topInset and leftInset are read; the other insets are not passed to the
					// generator.
					generateHTMLPDF.ObjectMarginTop = GetAttributeValue(ref MarginNode, "topInset");
					generateHTMLPDF.ObjectMarginLeft = GetAttributeValue(ref MarginNode, "leftInset");
				}
				ModuleRetText = generateHTMLPDF.Generate_TextTag(VZIndex);
				ModuleError = CheckModuleErrors(ModuleRetText);
				if (ModuleError)
				{ }
				else
				{
					this.HTMLAppended = this.HTMLAppended + ModuleRetText;
					return;
				}
				if (ModuleError)
					CheckClassErrors(Conversions.ToInteger(this.ModuleErrorMessage[1]), this.ModuleErrorMessage[2], this.ModuleErrorMessage[3], this.ModuleErrorMessage[4]);
				else
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "Handle_Draw_Text()");
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				if (ModuleError)
					CheckClassErrors(Conversions.ToInteger(this.ModuleErrorMessage[1]), this.ModuleErrorMessage[2], this.ModuleErrorMessage[3], this.ModuleErrorMessage[4]);
				else
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "Handle_Draw_Text()");
				ProjectData.ClearProjectError();
			}
		}
		/// <summary>
		/// Builds the whole HTML document: a fixed head that declares ISO-8859-1, a body with no
		/// margin, and one block per page from GenerateHTMLPage. InitilazeXFTForm must run first;
		/// with a page count of 0 the loop does not run and only the empty shell is returned.
		/// </summary>
		public string GetHtml()
		{
			int I;
			string HTML = "";

			HTML = "<HTML>\r\n";
			// The charset declared here must match how the caller encodes the returned string.
			HTML = HTML + "<head><meta http-equiv='content-type' content='text/html; charset=ISO-8859-1' /></head>";
			HTML = HTML + "<BODY STYLE=\"margin: 0px\">\r\n";
			// Pages are indexed 0 to VarPageCount - 1 in PageNodes, in document order.
			int loopTo = VarPageCount - 1;
			for (I = 0; I <= loopTo; I++)
			{
				// The page node is fetched again before each call because each callee takes it by
				// ref and may replace the variable.
				IXMLDOMNode PageNode = PageNodes.get_item(I);
				// Order matters: extras come first so that page size and orientation are set; the
				// draw and field configuration calls then run before the page is wrapped.
				GetXFTExtrasConfiguration(ref PageNode);
				PageNode = PageNodes.get_item(I);
				GetXFTDrawConfiguration(ref PageNode);
				PageNode = PageNodes.get_item(I);
				GetXFTFieldConfiguration(ref PageNode);
				// Every page except the last gets a page break; e.g. with 3 pages, pages 0 and 1
				// end with the break element and page 2 does not.
				if (I < VarPageCount - 1)
				{
					// Orientation is the value Handle_Extras read for this page.
					HTML = HTML + GenerateHTMLPage(true, generateHTMLPDF.PageOrientation);
				}
				else
				{
          HTML = HTML + GenerateHTMLPage(false, generateHTMLPDF.PageOrientation);
        }
      }
      // Closing tags are added once, after all pages.
      HTML = HTML + "</BODY>\r\n";
      HTML = HTML + "</HTML>\r\n";
			return HTML;
		}
		/// <summary>
		/// Reads a node's text and tolerates null: a null node gives "", otherwise the node's text,
		/// which includes the text of all descendants. If the read throws, the error is recorded
		/// and null is returned.
		/// </summary>
		private string GetNodeValue(ref IXMLDOMNode TempNode)
		{
			ProjectData.ClearProjectError();
			string functionReturnValue = default(string);
			try
			{
				if (TempNode == null)
					functionReturnValue = "";
				else
					functionReturnValue = TempNode.text;
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "GetNodeValue()");
				ProjectData.ClearProjectError();
			}
			return functionReturnValue;
		}
		/// <summary>
		/// Reads an attribute and tolerates null: a null node or a missing attribute gives "",
		/// otherwise the attribute's text. Handlers rely on this so that optional nodes that are
		/// absent do not throw.
		/// </summary>
		private string GetAttributeValue(ref IXMLDOMNode TempNode, string TempAttributeName)
		{
			ProjectData.ClearProjectError();
			string functionReturnValue = default(string);
			try
			{
				if (TempNode == null)
					functionReturnValue = "";
				else if (TempNode.attributes.getNamedItem(TempAttributeName) == null)
					functionReturnValue = "";
				else
					functionReturnValue = TempNode.attributes.getNamedItem(TempAttributeName).text;
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "GetAttributeValue()");
				ProjectData.ClearProjectError();
			}
			return functionReturnValue;
		}
		/// <summary>
		/// Wraps the current page's collected markup in a relatively positioned DIV sized in
		/// millimetres from the generator's page size, optionally adds a page break, and clears
		/// HTMLAppended for the next page. VPageOrientation chooses how width and height are
		/// trimmed and placed.
		/// </summary>
		private string GenerateHTMLPage(bool VPageBreak, string VPageOrientation)
		{
			ProjectData.ClearProjectError();
			string functionReturnValue = default(string);
			try
			{
				HTMLPage = "";
        // An empty orientation opens no DIV and leaves the page sizes as they are.
        if (Operators.CompareString(VPageOrientation, "", false) == 0)
        {
        }
        else if (Operators.CompareString(VPageOrientation, "2", false) == 0)
        {
          // For orientation "2", width is cut to its first three characters and height to three
          // characters minus one; e.g. PageWidth "297" and PageHeight "210" give a DIV 297mm wide
          // and 209mm high. The trimmed values are written back to the generator.
          generateHTMLPDF.PageWidth = Strings.Left(generateHTMLPDF.PageWidth, 3);
          generateHTMLPDF.PageHeight = Conversions.ToString((short)(Conversions.ToShort(Strings.Left(generateHTMLPDF.PageHeight, 3)) - 1));
          HTMLPage = HTMLPage + "<DIV style=\"position: relative ; width:  " + generateHTMLPDF.PageWidth + "mm ; height:  " + generateHTMLPDF.PageHeight + "mm ; \">\r\n";
        }
        else
        {
          // Any other orientation subtracts one from the width instead and then swaps the two
          // values in the DIV; e.g. PageWidth "210" and PageHeight "297" give a width of 209, so
          // the DIV is 297mm wide and 209mm high.
          generateHTMLPDF.PageWidth = Conversions.ToString((short)(Conversions.ToShort(Strings.Left(generateHTMLPDF.PageWidth, 3)) - 1));
          generateHTMLPDF.PageHeight = Strings.Left(generateHTMLPDF.PageHeight, 3);
          HTMLPage = HTMLPage + "<DIV style=\"position: relative ; width:  " + generateHTMLPDF.PageHeight + "mm ; height:  " + generateHTMLPDF.PageWidth + "mm ; \">\r\n";
        }
        // The page's element markup goes inside the DIV, which its positioned children are placed
        // against.
        HTMLPage = HTMLPage + HTMLAppended;
        HTMLPage = HTMLPage + "</DIV>\r\n";
        if (VPageBreak)
          HTMLPage = HTMLPage + "<p STYLE=\"page-break-after: always\"></p>\r\n";
        // Clearing here keeps one page's elements out of the next. If ToShort throws on a
        // non-numeric prefix, this line is skipped and the method returns null.
        HTMLAppended = "";
        functionReturnValue = HTMLPage;
      }
      catch (Exception exc)
      {
        ProjectData.SetProjectError(exc);
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "GenerateHTMLPage()");
				ProjectData.ClearProjectError();
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Creates a fresh free-threaded DOM, loads ColorDirectory + ColorFile synchronously and
		/// switches its queries to XPath. A failed load is recorded as an internal error that
		/// carries the parser's reason.
		/// </summary>
		public void LoadColorMatrix()
		{
			ProjectData.ClearProjectError();
			try
			{
				XmlColorDoc = new FreeThreadedDOMDocumentClass();
				// async is turned off so that load returns only after parsing is done, which makes
				// its boolean result meaningful.
				this.XmlColorDoc.async = false;
				bool XMLLoaded = default(bool);
				XMLLoaded = this.XmlColorDoc.load(VarColorDirectory + VarColorFile);
				if (!XMLLoaded)
				{
					VarINTERNALERRNUMBER = 1;
					VarINTERNALERRSOURCE = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
					// The parser's reason is added to the message, so the report says why the file
					// was rejected and not only that it was.
					VarINTERNALERRDESCRIPTION = "Kunne ikke laste opp XML filen for farge-matrisen [" + VarColorFile + "]- XMLParser reason: " + this.XmlColorDoc.parseError.reason;
				}
				else
				{
					// Sets the selection language to XPath for later queries on the color
					// document, then returns without any error report.
					this.XmlColorDoc.setProperty("SelectionLanguage", "XPath");
					return;
				}
				// After a failed load, the message is replaced with a creation message only if the
				// document object is null; both paths end in the same CheckClassErrors call.
				if (XmlColorDoc == null)
				{
					VarINTERNALERRNUMBER = 1;
					VarINTERNALERRSOURCE = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
					VarINTERNALERRDESCRIPTION = "Kunne ikke opprette objekt-instans [XmlColorDoc] av typen MSXML2.FreeThreadedDOMDocument.";
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "LoadColorMatrix()", VarINTERNALERRNUMBER, VarINTERNALERRSOURCE, VarINTERNALERRDESCRIPTION);
				}
				CheckClassErrors(Err().Number, Err().Source, Err().Description, "LoadColorMatrix()", VarINTERNALERRNUMBER, VarINTERNALERRSOURCE, VarINTERNALERRDESCRIPTION);
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				// In the catch, a null XmlColorDoc is reported as a failure to create the COM
				// object; otherwise the internal fields are passed on as they stand.
				if (XmlColorDoc == null)
				{
					VarINTERNALERRNUMBER = 1;
					VarINTERNALERRSOURCE = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
					VarINTERNALERRDESCRIPTION = "Kunne ikke opprette objekt-instans [XmlColorDoc] av typen MSXML2.FreeThreadedDOMDocument.";
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "LoadColorMatrix()", VarINTERNALERRNUMBER, VarINTERNALERRSOURCE, VarINTERNALERRDESCRIPTION);
				}
				CheckClassErrors(Err().Number, Err().Source, Err().Description, "LoadColorMatrix()", VarINTERNALERRNUMBER, VarINTERNALERRSOURCE, VarINTERNALERRDESCRIPTION);
				ProjectData.ClearProjectError();
			}
		}
		/// <summary>
		/// Rich text handler: it works like the static text handler, but ObjectText is built from
		/// the serialized XML of every p element under value/xhtml/body, at any depth.
		/// </summary>
		private void Handle_Draw_FormatedText(int VZIndex)
		{
			ProjectData.ClearProjectError();
			IXMLDOMNode ChildNode;
			try
			{
				short I;
				generateHTMLPDF.ObjectName = GetAttributeValue(ref DrawNode, "name");
				generateHTMLPDF.ObjectTop = GetAttributeValue(ref DrawNode, "y");
				generateHTMLPDF.ObjectLeft = GetAttributeValue(ref DrawNode, "x");
				generateHTMLPDF.ObjectWidth = GetAttributeValue(ref DrawNode, "w");
				generateHTMLPDF.ObjectHeight = GetAttributeValue(ref DrawNode, "h");
				ValueNode = DrawNode.selectSingleNode("value");
				if (ValueNode != null)
				{
          // Each p item's xml, tags included, is appended to ObjectText as it already stands, e.g.
          // two paragraphs give "<p>A</p><p>B</p>" after any earlier text. The loop counter is a
          // short.
          short loopTo = (short)(ValueNode.selectNodes("xhtml/body//p").length - 1);
          for (I = 0; I <= loopTo; I++)
            generateHTMLPDF.ObjectText = generateHTMLPDF.ObjectText + ValueNode.selectNodes("xhtml/body//p").get_item(I).xml;
        }
        UiNode = DrawNode.selectSingleNode("ui");
        if (UiNode != null)
				{
					ChildNode = UiNode.selectSingleNode("textEdit/extras/integer[@name = 'Occurrence']");
					generateHTMLPDF.ObjectOccurrence = GetNodeValue(ref ChildNode);
					ChildNode = UiNode.selectSingleNode("textEdit/extras/text[@name = 'MapIndex']");
					generateHTMLPDF.ObjectMapIndex = GetNodeValue(ref ChildNode);
					ChildNode = UiNode.selectSingleNode("textEdit/extras/integer[@name = 'LineSpace']");
					generateHTMLPDF.ObjectLineSpace = GetNodeValue(ref ChildNode);
				}
				FontNode = DrawNode.selectSingleNode("font");
				if (FontNode != null)
				{
					generateHTMLPDF.ObjectFontSize = GetAttributeValue(ref FontNode, "size");
					generateHTMLPDF.ObjectTypeFace = GetAttributeValue(ref FontNode, "typeface");
					ChildNode = FontNode.selectSingleNode("fill/color");
					generateHTMLPDF.ObjectFontColor = GetAttributeValue(ref ChildNode, "value");
					generateHTMLPDF.ObjectFontWeight = GetAttributeValue(ref FontNode, "weight");
					generateHTMLPDF.ObjectFontPosture = GetAttributeValue(ref FontNode, "posture");
					generateHTMLPDF.ObjectFontUnderline = GetAttributeValue(ref FontNode, "underline");
				}
				BorderNode = DrawNode.selectSingleNode("border");
				if (BorderNode != null)
				{
					ChildNode = BorderNode.selectSingleNode("edge");
					generateHTMLPDF.ObjectBorderEdgeThickness = GetAttributeValue(ref ChildNode, "thickness");
					ChildNode = BorderNode.selectSingleNode("edge");
					generateHTMLPDF.ObjectBorderEdgeStroke = GetAttributeValue(ref ChildNode, "stroke");
					ChildNode = BorderNode.selectSingleNode("edge/color");
					generateHTMLPDF.ObjectBorderEdgeColor = GetAttributeValue(ref ChildNode, "value");
					ChildNode = BorderNode.selectSingleNode("fill");
					generateHTMLPDF.ObjectFillPresence = GetAttributeValue(ref ChildNode, "presence");
					ChildNode = BorderNode.selectSingleNode("fill/stipple");
					generateHTMLPDF.ObjectStippleRate = GetAttributeValue(ref ChildNode, "rate");
					if (Strings.Len(generateHTMLPDF.ObjectStippleRate) == 0)
					{
						ChildNode = BorderNode.selectSingleNode("fill/color");
						generateHTMLPDF.ObjectFillColor = GetAttributeValue(ref ChildNode, "value");
					}
					else
					{
						ChildNode = BorderNode.selectSingleNode("fill/stipple/color");
						generateHTMLPDF.ObjectFillColor = GetAttributeValue(ref ChildNode, "value");
						generateHTMLPDF.ObjectFillColor = GetFillColor(generateHTMLPDF.ObjectFillColor, generateHTMLPDF.ObjectStippleRate);
					}
				}
				AlignNode = DrawNode.selectSingleNode("align");
				if (AlignNode != null)
				{
					generateHTMLPDF.ObjectVAlign = GetAttributeValue(ref AlignNode, "vAlign");
					generateHTMLPDF.ObjectHAlign = GetAttributeValue(ref AlignNode, "hAlign");
				}
				MarginNode = DrawNode.selectSingleNode("margin");
				if (MarginNode != null)
				{
					generateHTMLPDF.ObjectMarginTop = GetAttributeValue(ref MarginNode, "topInset");
					generateHTMLPDF.ObjectMarginLeft = GetAttributeValue(ref MarginNode, "leftInset");
				}
        ModuleRetText = generateHTMLPDF.Generate_FormatedTextTag(VZIndex);
        ModuleError = CheckModuleErrors(ModuleRetText);
				if (ModuleError)
				{ }
				else
				{
					this.HTMLAppended = this.HTMLAppended + ModuleRetText;
					return;
				}
				if (ModuleError)
					CheckClassErrors(Conversions.ToInteger(this.ModuleErrorMessage[1]), this.ModuleErrorMessage[2], this.ModuleErrorMessage[3], this.ModuleErrorMessage[4]);
				else
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "Handle_Draw_FormatedText()");
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				if (ModuleError)
					CheckClassErrors(Conversions.ToInteger(this.ModuleErrorMessage[1]), this.ModuleErrorMessage[2], this.ModuleErrorMessage[3], this.ModuleErrorMessage[4]);
				else
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "Handle_Draw_FormatedText()");
				ProjectData.ClearProjectError();
			}
		}
		/// <summary>
		/// Numeric field handler: beyond the text edit values, it reads max chars, the decimal,
		/// digit group and currency symbols and a format code from numericEdit extras, then fills
		/// empty symbols with defaults.
		/// </summary>
		private void Handle_Field_NumericEdit(int VZIndex)
		{
			ProjectData.ClearProjectError();
			IXMLDOMNode ChildNode;
			try
			{
				UiNode = FieldNode.selectSingleNode("ui");
				if (UiNode != null)
				{
					PrintableNode = UiNode.selectSingleNode("numericEdit/extras/integer[@name = 'Printable']");
					if (PrintableNode != null)
						return;
					// MaxChars comes from a named extras integer here, not from a value/text
					// attribute as in text edits.
					ChildNode = UiNode.selectSingleNode("numericEdit/extras/integer[@name = 'MaxChars']");
					generateHTMLPDF.ObjectMaxChars = GetNodeValue(ref ChildNode);
					ChildNode = UiNode.selectSingleNode("numericEdit/extras/integer[@name = 'Occurrence']");
					generateHTMLPDF.ObjectOccurrence = GetNodeValue(ref ChildNode);
					ChildNode = UiNode.selectSingleNode("numericEdit/extras/text[@name = 'MapIndex']");
					generateHTMLPDF.ObjectMapIndex = GetNodeValue(ref ChildNode);
					ChildNode = UiNode.selectSingleNode("numericEdit/extras/integer[@name = 'ReadOnly']");
					generateHTMLPDF.ObjectReadOnly = GetNodeValue(ref ChildNode);
					ChildNode = UiNode.selectSingleNode("numericEdit/extras/text[@name = 'DecimalSymbol']");
					generateHTMLPDF.ObjectDecimalSymbol = GetNodeValue(ref ChildNode);
					ChildNode = UiNode.selectSingleNode("numericEdit/extras/text[@name = 'DigitGroupSymbol']");
					generateHTMLPDF.ObjectGroupSymbol = GetNodeValue(ref ChildNode);
					ChildNode = UiNode.selectSingleNode("numericEdit/extras/text[@name = 'CurrencySymbol']");
					generateHTMLPDF.ObjectCurrencySymbol = GetNodeValue(ref ChildNode);
					ChildNode = UiNode.selectSingleNode("numericEdit/extras/integer[@name = 'Format']");
					generateHTMLPDF.ObjectFormat = GetNodeValue(ref ChildNode);
				}

				generateHTMLPDF.ObjectType = "NumericEdit";
				generateHTMLPDF.ObjectName = GetAttributeValue(ref FieldNode, "name");
				generateHTMLPDF.ObjectPresence = GetAttributeValue(ref FieldNode, "presence");
				generateHTMLPDF.ObjectTop = GetAttributeValue(ref FieldNode, "y");
				generateHTMLPDF.ObjectLeft = GetAttributeValue(ref FieldNode, "x");
				generateHTMLPDF.ObjectWidth = GetAttributeValue(ref FieldNode, "w");
				generateHTMLPDF.ObjectHeight = GetAttributeValue(ref FieldNode, "h");
				generateHTMLPDF.ObjectAccess = GetAttributeValue(ref FieldNode, "access");
				ValueNode = FieldNode.selectSingleNode("value");
				if (ValueNode != null)
					generateHTMLPDF.ObjectText = GetNodeValue(ref ValueNode);
				FontNode = FieldNode.selectSingleNode("font");
				if (FontNode != null)
				{
					generateHTMLPDF.ObjectFontSize = GetAttributeValue(ref FontNode, "size");
					generateHTMLPDF.ObjectTypeFace = GetAttributeValue(ref FontNode, "typeface");
					ChildNode = FontNode.selectSingleNode("fill/color");
					generateHTMLPDF.ObjectFontColor = GetAttributeValue(ref ChildNode, "value");
					generateHTMLPDF.ObjectFontWeight = GetAttributeValue(ref FontNode, "weight");
					generateHTMLPDF.ObjectFontPosture = GetAttributeValue(ref FontNode, "posture");
					generateHTMLPDF.ObjectFontUnderline = GetAttributeValue(ref FontNode, "underline");
				}
				BorderNode = FieldNode.selectSingleNode("border");
				if (BorderNode != null)
				{
					ChildNode = BorderNode.selectSingleNode("edge");
					generateHTMLPDF.ObjectBorderEdgeThickness = GetAttributeValue(ref ChildNode, "thickness");
					ChildNode = BorderNode.selectSingleNode("edge");
					generateHTMLPDF.ObjectBorderEdgeStroke = GetAttributeValue(ref ChildNode, "stroke");
					ChildNode = BorderNode.selectSingleNode("edge/color");
					generateHTMLPDF.ObjectBorderEdgeColor = GetAttributeValue(ref ChildNode, "value");
					generateHTMLPDF.ObjectFillColor = "255,255,255";
				}
				AlignNode = FieldNode.selectSingleNode("align");
				if (AlignNode != null)
				{
					generateHTMLPDF.ObjectVAlign = GetAttributeValue(ref AlignNode, "vAlign");
					generateHTMLPDF.ObjectHAlign = GetAttributeValue(ref AlignNode, "hAlign");
				}

				// Empty symbols default to ".", "$" and ",". This runs after the ui block, so it
				// also applies when the field has no ui node and the generator's symbols are
				// empty.
				if (Operators.CompareString(generateHTMLPDF.ObjectDecimalSymbol, "", false) == 0)
					generateHTMLPDF.ObjectDecimalSymbol = ".";
				if (Operators.CompareString(generateHTMLPDF.ObjectCurrencySymbol, "", false) == 0)
					generateHTMLPDF.ObjectCurrencySymbol = "$";
				if (Operators.CompareString(generateHTMLPDF.ObjectGroupSymbol, "", false) == 0)
					generateHTMLPDF.ObjectGroupSymbol = ",";

				ModuleRetText = generateHTMLPDF.Generate_NumericEditTag(VZIndex);
				ModuleError = CheckModuleErrors(ModuleRetText);
				if (ModuleError)
				{ }
				else
				{
					this.HTMLAppended = this.HTMLAppended + ModuleRetText;
					return;
				}
				if (ModuleError)
					CheckClassErrors(Conversions.ToInteger(this.ModuleErrorMessage[1]), this.ModuleErrorMessage[2], this.ModuleErrorMessage[3], this.ModuleErrorMessage[4]);
				else
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "Handle_Field_NumericEdit()");
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				if (ModuleError)
					CheckClassErrors(Conversions.ToInteger(this.ModuleErrorMessage[1]), this.ModuleErrorMessage[2], this.ModuleErrorMessage[3], this.ModuleErrorMessage[4]);
				else
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "Handle_Field_NumericEdit()");
				ProjectData.ClearProjectError();
			}
		}
		/// <summary>
		/// Date and time field handler: it follows the text edit flow without multiLine or
		/// maxChars. ObjectText comes from value/date and falls back to the format picture when
		/// that text is empty.
		/// </summary>
		private void Handle_Field_DateTimeEdit(int VZIndex)
		{
			ProjectData.ClearProjectError();
			IXMLDOMNode ChildNode;
			try
			{
				UiNode = FieldNode.selectSingleNode("ui");
				if (UiNode != null)
				{
					PrintableNode = UiNode.selectSingleNode("dateTimeEdit/extras/integer[@name = 'Printable']");
					if (PrintableNode != null)
						return;
					ChildNode = UiNode.selectSingleNode("dateTimeEdit/extras/integer[@name = 'Occurrence']");
					generateHTMLPDF.ObjectOccurrence = GetNodeValue(ref ChildNode);
					ChildNode = UiNode.selectSingleNode("dateTimeEdit/extras/text[@name = 'MapIndex']");
					generateHTMLPDF.ObjectMapIndex = GetNodeValue(ref ChildNode);
					ChildNode = UiNode.selectSingleNode("dateTimeEdit/extras/integer[@name = 'ReadOnly']");
					generateHTMLPDF.ObjectReadOnly = GetNodeValue(ref ChildNode);
				}

				generateHTMLPDF.ObjectType = "DateTimeEdit";
				generateHTMLPDF.ObjectName = GetAttributeValue(ref FieldNode, "name");
				generateHTMLPDF.ObjectPresence = GetAttributeValue(ref FieldNode, "presence");
				generateHTMLPDF.ObjectTop = GetAttributeValue(ref FieldNode, "y");
				generateHTMLPDF.ObjectLeft = GetAttributeValue(ref FieldNode, "x");
				generateHTMLPDF.ObjectWidth = GetAttributeValue(ref FieldNode, "w");
				generateHTMLPDF.ObjectHeight = GetAttributeValue(ref FieldNode, "h");
				generateHTMLPDF.ObjectAccess = GetAttributeValue(ref FieldNode, "access");
				ValueNode = FieldNode.selectSingleNode("value");
				if (ValueNode != null)
				{
					// The date node is held as object and read through late binding, which looks
					// up its text property at run time.
					object TempNode = ValueNode.selectSingleNode("date");
					if (TempNode != null)
					{
						generateHTMLPDF.ObjectText = Conversions.ToString(NewLateBinding.LateGet(TempNode, null, "text", new object[] { }, null, null, null));
						// An empty date shows the field's format/picture text instead, so a blank
						// date displays its pattern; with no format node, ObjectText stays "".
						if (Operators.CompareString(generateHTMLPDF.ObjectText, "", false) == 0)
						{
							FormatNode = FieldNode.selectSingleNode("format");
							if (FormatNode != null)
							{
								ChildNode = FormatNode.selectSingleNode("picture");
								generateHTMLPDF.ObjectText = GetNodeValue(ref ChildNode);
							}
						}
					}
				}
				FontNode = FieldNode.selectSingleNode("font");
				if (FontNode != null)
				{
					generateHTMLPDF.ObjectFontSize = GetAttributeValue(ref FontNode, "size");
					generateHTMLPDF.ObjectTypeFace = GetAttributeValue(ref FontNode, "typeface");
					ChildNode = FontNode.selectSingleNode("fill/color");
					generateHTMLPDF.ObjectFontColor = GetAttributeValue(ref ChildNode, "value");
					generateHTMLPDF.ObjectFontWeight = GetAttributeValue(ref FontNode, "weight");
					generateHTMLPDF.ObjectFontPosture = GetAttributeValue(ref FontNode, "posture");
					generateHTMLPDF.ObjectFontUnderline = GetAttributeValue(ref FontNode, "underline");
				}
				BorderNode = FieldNode.selectSingleNode("border");
				if (BorderNode != null)
				{
					ChildNode = BorderNode.selectSingleNode("edge");
					generateHTMLPDF.ObjectBorderEdgeThickness = GetAttributeValue(ref ChildNode, "thickness");
					ChildNode = BorderNode.selectSingleNode("edge");
					generateHTMLPDF.ObjectBorderEdgeStroke = GetAttributeValue(ref ChildNode, "stroke");
					ChildNode = BorderNode.selectSingleNode("edge/color");
					generateHTMLPDF.ObjectBorderEdgeColor = GetAttributeValue(ref ChildNode, "value");
					generateHTMLPDF.ObjectFillColor = "255,255,255";
				}
				AlignNode = FieldNode.selectSingleNode("align");
				if (AlignNode != null)
				{
					generateHTMLPDF.ObjectVAlign = GetAttributeValue(ref AlignNode, "vAlign");
					generateHTMLPDF.ObjectHAlign = GetAttributeValue(ref AlignNode, "hAlign");
				}

				ModuleRetText = generateHTMLPDF.Generate_DateTimeEdit(VZIndex);
				ModuleError = CheckModuleErrors(ModuleRetText);
				if (ModuleError)
				{ }
				else
				{
					this.HTMLAppended = this.HTMLAppended + ModuleRetText;
					return;
				}
				if (ModuleError)
					CheckClassErrors(Conversions.ToInteger(this.ModuleErrorMessage[1]), this.ModuleErrorMessage[2], this.ModuleErrorMessage[3], this.ModuleErrorMessage[4]);
				else
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "Handle_Field_DateTimeEdit()");
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				if (ModuleError)
					CheckClassErrors(Conversions.ToInteger(this.ModuleErrorMessage[1]), this.ModuleErrorMessage[2], this.ModuleErrorMessage[3], this.ModuleErrorMessage[4]);
				else
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "Handle_Field_DateTimeEdit()");
				ProjectData.ClearProjectError();
			}
		}
		/// <summary>
		/// Recognizes the generator's error format: text that starts with [Error] is split on '|'
		/// and parts 1 to 4 are stored; any other text counts as success. E.g. "[Error]|12|Gen|Bad
		/// size|Draw" stores "12", "Gen", "Bad size" and "Draw" and returns true.
		/// </summary>
		private bool CheckModuleErrors(string VModuleRetText)
		{
			ProjectData.ClearProjectError();
			bool CheckModuleErrorsRet = default(bool);
			try
			{
				if (Operators.CompareString(Strings.Left(VModuleRetText, 7), "[Error]", false) == 0)
				{
					// A record with fewer than five parts throws in the split indexing; the catch
					// reports it and the method returns false.
					this.ModuleErrorMessage[1] = Strings.Split(VModuleRetText, "|", -1, CompareMethod.Text)[1];
					this.ModuleErrorMessage[2] = Strings.Split(VModuleRetText, "|", -1, CompareMethod.Text)[2];
					this.ModuleErrorMessage[3] = Strings.Split(VModuleRetText, "|", -1, CompareMethod.Text)[3];
					this.ModuleErrorMessage[4] = Strings.Split(VModuleRetText, "|", -1, CompareMethod.Text)[4];
					CheckModuleErrorsRet = true;
				}
				else
					CheckModuleErrorsRet = false;
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "CheckModuleErrors()");
				ProjectData.ClearProjectError();
			}
			return CheckModuleErrorsRet;
		}
		/// <summary>
		/// Emits a subform block from the name and geometry of SubformNode, which InitilazeXFTForm
		/// set to the template's subform.
		/// </summary>
		private void Handle_SubForm(int VZIndex)
		{
			ProjectData.ClearProjectError();
			try
			{
				generateHTMLPDF.ObjectType = "Subform";
				generateHTMLPDF.ObjectName = GetAttributeValue(ref SubformNode, "name");
				generateHTMLPDF.ObjectTop = GetAttributeValue(ref SubformNode, "y");
				generateHTMLPDF.ObjectLeft = GetAttributeValue(ref SubformNode, "x");
				generateHTMLPDF.ObjectWidth = GetAttributeValue(ref SubformNode, "w");
				generateHTMLPDF.ObjectHeight = GetAttributeValue(ref SubformNode, "h");
				ModuleRetText = generateHTMLPDF.Generate_SubformTag(VZIndex);
				ModuleError = CheckModuleErrors(ModuleRetText);
				if (ModuleError)
				{ }
				else
				{
					HTMLAppended = HTMLAppended + ModuleRetText;
					return;
				}
				if (ModuleError)
					CheckClassErrors(Conversions.ToInteger(this.ModuleErrorMessage[1]), this.ModuleErrorMessage[2], this.ModuleErrorMessage[3], this.ModuleErrorMessage[4]);
				else
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "Handle_SubForm()");
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				if (ModuleError)
					CheckClassErrors(Conversions.ToInteger(this.ModuleErrorMessage[1]), this.ModuleErrorMessage[2], this.ModuleErrorMessage[3], this.ModuleErrorMessage[4]);
				else
					CheckClassErrors(Err().Number, Err().Source, Err().Description, "Handle_SubForm()");
				ProjectData.ClearProjectError();
			}
		}
		/// <summary>
		/// Central error sink: it stores the system and internal error details and builds the
		/// COMPONENTERROR summary from the assembly name and the method label. Callers that omit
		/// the internal arguments reset the internal fields to 0 and "".
		/// </summary>
		private void CheckClassErrors(int VErrorNumber, string VErrorSource, string VErrorDescription, string VMethodName, int VInternalErrNumber = 0, string VInternalErrSource = "", string VInternalErrDescription = "")
		{
			VarERRORNUMBER = VErrorNumber;
			VarERRORSOURCE = VErrorSource;
			VarERRORDESCRIPTION = VErrorDescription;
			VarINTERNALERRNUMBER = VInternalErrNumber;
			VarINTERNALERRSOURCE = VInternalErrSource;
			VarINTERNALERRDESCRIPTION = VInternalErrDescription;
			// A system error sets a system-handling summary; an internal number of 1 then
			// overwrites it, so with both present the internal summary wins. With neither present,
			// the previous summary is kept.
			if (VarERRORNUMBER != 0)
				VarCOMPONENTERROR = "Det oppsto feil i Komponenten " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Name + " - Klassemetoden [" + VMethodName + "] : System-feilhåndtering";
			if (VarINTERNALERRNUMBER == 1)
				VarCOMPONENTERROR = "Det oppsto feil i Komponenten " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Name + " - Klassemetoden [" + VMethodName + "] : Intern-feilhåndtering";

			// Err() is cleared so the next method starts without a stale error.
			Err().Clear();
		}
	}
}
