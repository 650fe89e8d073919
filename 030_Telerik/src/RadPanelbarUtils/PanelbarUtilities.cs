/*
 * Turns control settings into strings for page output and checks an XML document against a schema.
 * getFilterToEffect maps an effect name to a DirectX filter string, and the style, color and font
 * helpers build CSS text. IsValidXML and ValidateHandler share the static validateSuccess and
 * message fields. IsValidXML sets the flag, the handler clears it on each validation event, and
 * the flag is returned after the whole document has been read.
 */
namespace Telerik.RadPanelbarUtils {
	using System;
	using System.Xml ;
	using System.Xml.Schema ;

	public sealed class PanelbarUtilities {
		
		public static string message = "";

		private static bool validateSuccess;

		private PanelbarUtilities() {}

		public static string getFilterToEffect(string effect)
		{
			string filter=String.Empty;
			// Matching is case-sensitive. An empty name and any unknown name both give an empty
			// filter, so a misspelled name looks the same as no effect.
			switch(effect)
			{
				case "":
				{
					filter="";
					break;
				}
				case "Barn":
				{
					filter="progid:DXImageTransform.Microsoft.Barn( motion=in,orientation=horizontal)";
					break;
				}
				case "CheckerBoard":
				{
					filter="progid:DXImageTransform.Microsoft.Checkerboard( Direction=right,SquaresX=6,SquaresY=100)";
					break;
				}
				case "Fade":
				{
					filter="progid:DXImageTransform.Microsoft.Fade(Overlap=1.00)";
					break;
				}
				case "GradientWipe":
				{
					filter="progid:DXImageTransform.Microsoft.GradientWipe(GradientSize=0.25,wipestyle=1,motion=forward)";
					break;
				}
				case "Inset":
				{
					filter="progid:DXImageTransform.Microsoft.Inset()";
					break;
				}
				case "Iris":
				{
					filter="progid:DXImageTransform.Microsoft.Iris(irisstyle=CIRCLE,motion=in)";
					break;
				}
				case "Pixelate":
				{
					filter="progid:DXImageTransform.Microsoft.Pixelate(MaxSquare=30)";
					break;
				}
				case "RadialWipe":
				{
					filter="progid:DXImageTransform.Microsoft.RadialWipe(wipestyle=WEDGE)";
					break;
				}
				case "RandomBars":
				{
					filter="progid:DXImageTransform.Microsoft.RandomBars()";
					break;
				}
				case "RandomDissolve":
				{
					filter="progid:DXImageTransform.Microsoft.RandomDissolve()";
					break;
				}
				case "Spiral":
				{
					filter="progid:DXImageTransform.Microsoft.Spiral(GridSizeX=16,GridSizeY=16)";
					break;
				}
				case "Stretch":
				{
					filter="progid:DXImageTransform.Microsoft.Stretch(stretchstyle=PUSH)";
					break;
				}
				case "Strips":
				{
					filter="progid:DXImageTransform.Microsoft.Strips(motion=rightdown)";
					break;
				}
				case "Wheel":
				{
					filter="progid:DXImageTransform.Microsoft.Wheel(spokes=15)";
					break;
				}
				case "Zigzag":
				{
					filter="progid:DXImageTransform.Microsoft.Zigzag(GridSizeX=16,GridSizeY=16)";
					break;
				}
				default:
				{
					filter="";
					break;
				}
			}
			return filter;
		}


		public static string getStyleToString(System.Web.UI.CssStyleCollection Style)
		{
			string style="";
			// Each entry becomes "key:value;" with no spaces. For example, color red and width
			// 10px give "color:red;width:10px;", and an empty collection gives "".
			foreach (string key in Style.Keys)
			{
				style+=key.ToString()+":"+Style[key]+";";
			}
			return style;
		}

		public static string ConvertColor(System.Drawing.Color webColor)
		{
			if (webColor.IsEmpty) 
			{
				return "";
			}
			// ToString("x") drops leading zeros, so single hex digits are padded below. For
			// example, R=10, G=0 and B=255 give "a", "0" and "ff", and the result is "#0a00ff".
			string r=webColor.R.ToString("x");
			string g=webColor.G.ToString("x");
			string b=webColor.B.ToString("x");
			if (r.Length==1) {r="0"+r;}
			if (g.Length==1) {g="0"+g;}
			if (b.Length==1) {b="0"+b;}
			return "#"+r+g+b;
		}

		public static string GetFontStyleString(System.Web.UI.WebControls.FontInfo webFont) 
		{
			// Only one text-decoration value is written, with underline taking precedence over
			// strikeout and strikeout over overline. The chosen keyword keeps a trailing space,
			// but "none" has none.
			return "font-family: " + String.Join(", ", webFont.Names)
				+ "; font-size: " + webFont.Size.ToString() 
				+ "; font-weight: " + (webFont.Bold ? "bold" : "normal")
				+ "; font-style: " + (webFont.Italic ? "italic" : "normal")
				+ "; text-decoration: " + (webFont.Underline ? "underline " : (webFont.Strikeout ? "line-through " : (webFont.Overline ? "overline " : "none")));
		}

		
		public static bool IsValidXML(XmlDocument xmlDoc, XmlTextReader xsdDoc)
		{
			// The flag is static and keeps the previous call's result, so it must be reset first.
			// message is not reset, so it only describes this call after a false return.
			validateSuccess=true;
			
			XmlSchemaCollection sc=new XmlSchemaCollection();
			sc.Add("", xsdDoc);

			// The XML is re-read from its text so the validating reader can check it; read as
			// text, every character reaches the validator as it is.
			XmlTextReader tr = new XmlTextReader(new System.IO.StringReader(xmlDoc.OuterXml));
			// The readers keep their resolver: without one the validator never takes the schema
			// from the collection, and every element is only reported as unknown.
			XmlValidatingReader vr=new XmlValidatingReader(tr);
			vr.Schemas.Add(sc);

			vr.ValidationEventHandler += new ValidationEventHandler(ValidateHandler);
			// Reading to the end is what drives validation. Because a handler is attached, schema
			// errors raise events instead of exceptions, so the loop reads the whole document.
			do{}
			while(vr.Read());
			vr.Close();
			return validateSuccess;
		}

		public static void ValidateHandler(object sender, ValidationEventArgs args) 
		{
			validateSuccess = false;
			// Each event overwrites message, so after several errors only the last one's text
			// remains.
			message=args.Message;
		}

	
	}
}
