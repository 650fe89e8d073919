/*
 * Turns form layout objects into absolutely positioned HTML fragments, one object at a time. A
 * caller fills the public Page* and Object* fields with the current object's properties, then
 * calls one Generate_ method with a z-index. Many of these values are strings that carry "mm" or
 * "pt" units. The method reads the fields, builds a styled DIV, span, input, textarea, label or
 * img string and returns it. Every generator except Generate_TextTag then calls
 * ClearObjectVariables(false), which wipes the object fields but keeps the page fields, so the
 * object fields must be set again before each call. On failure most generators return a
 * pipe-separated string that starts with "[Error]" instead of markup, while Generate_TextTag
 * throws; ConvertDECToRGB produces the "r,g,b" triples that the generators write inside rgb(...).
 */
using System;
using System.Net;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using vellaVio;


namespace vellaVio
{
    /// <summary>
    /// All generators read and then clear the same instance fields, so one instance handles exactly
    /// one object between setting its fields and calling its Generate_ method; interleaving two
    /// objects on one instance mixes their values.
    /// </summary>
    class GenerateHTMLPDF
    {

        /// <summary>
        /// PageName and PageOccurrence go into the quoted name of every form control;
        /// ClearObjectVariables(true) resets every page field except PageName, so the name survives
        /// both kinds of reset.
        /// </summary>
        public string PageName;
        public string PageWidth;
        public string PageHeight;
        public string PageOccurrence;
        public string PageMapIndex;
        public string PageOrientation;
        public string PagePaperSize;
        /// <summary>
        /// ObjectZIndex is an int that only ClearObjectVariables(true) resets to 0; the generators
        /// write the VZIndex parameter into the CSS z-index, not this field.
        /// </summary>
        public int ObjectZIndex;
        /// <summary>
        /// ObjectName becomes the element id, and together with ObjectOccurrence it forms the
        /// second half of the quoted control name.
        /// </summary>
        public string ObjectName;
        /// <summary>
        /// ObjectTop, ObjectLeft, ObjectHeight and ObjectWidth are written straight into CSS, so
        /// they must already carry units; the text, formatted text and checkbox generators strip
        /// "mm" from height and width for arithmetic, so those fields must be plain millimetre
        /// numbers there.
        /// </summary>
        public string ObjectTop;
        public string ObjectLeft;
        public string ObjectHeight;
        public string ObjectWidth;
        public string ObjectMaxChars;
        /// <summary>
        /// ObjectText is the displayed or edited value; in Generate_CheckButtonTag it is only
        /// compared, and "0" means unchecked.
        /// </summary>
        public string ObjectText;
        public string ObjectOccurrence;
        public string ObjectMapIndex;
        /// <summary>
        /// ObjectMultiLine empty selects a single-line input in Generate_TextEditTag; any other
        /// value selects a textarea.
        /// </summary>
        public string ObjectMultiLine;
        public string ObjectFontSize;
        public string ObjectTypeFace;
        /// <summary>
        /// Colour fields are placed between "rgb(" and ")", so they are expected as "r,g,b" triples
        /// such as those ConvertDECToRGB returns.
        /// </summary>
        public string ObjectFontColor;
        public string ObjectBorderEdgeColor;
        /// <summary>
        /// ObjectBorderEdgeThickness is treated as millimetres: the text generators strip "mm",
        /// default an empty value to "0", compute with it and re-append the unit.
        /// </summary>
        public string ObjectBorderEdgeThickness;
        public string ObjectBorderEdgeStroke;
        public string ObjectFillColor;
        public string ObjectHAlign;
        public string ObjectVAlign;
        public string ObjectCaptionVAlign;
        public string ObjectCaptionHAlign;
        public string ObjectCaptionText;
        /// <summary>
        /// ObjectSize sets the checkbox height only when ObjectSizeWithFont is empty; otherwise the
        /// font size is used.
        /// </summary>
        public string ObjectSize;
        /// <summary>
        /// ObjectPresence "hidden" adds visibility hidden (and display none for inputs); for images
        /// any non-empty value suppresses the element entirely.
        /// </summary>
        public string ObjectPresence;
        public string ObjectSizeWithFont;
        public string ObjectFontWeight;
        public string ObjectFontPosture;
        public string ObjectFontUnderline;
        /// <summary>
        /// A non-empty ObjectAccess makes buttons and checkboxes disabled; for the text-like inputs
        /// either ObjectAccess or ObjectReadOnly being non-empty adds readonly.
        /// </summary>
        public string ObjectAccess;
        public string ObjectReadOnly;
        public string ObjectImageSource;
        public string ObjectMandatory;
        public string ObjectGroupSymbol;
        public string ObjectCurrencySymbol;
        /// <summary>
        /// ObjectDecimalSymbol is not among the fields ClearObjectVariables resets, so a value set
        /// for one object stays for the next.
        /// </summary>
        public string ObjectDecimalSymbol;
        public string ObjectFormat;
        public string ObjectPicture;
        public string ObjectType;
        /// <summary>
        /// ObjectLineHand "right" draws a horizontal line; any other value, including empty, draws
        /// a vertical one.
        /// </summary>
        public string ObjectLineHand;
        /// <summary>
        /// ObjectFillPresence "hidden" leaves out background-color; any other value, including
        /// empty, fills with ObjectFillColor.
        /// </summary>
        public string ObjectFillPresence;
        public string ObjectStippleRate;
        public string ObjectMarginTop;
        public string ObjectMarginLeft;
        /// <summary>
        /// ObjectLineSpace is divided by 100 and added, in millimetres, to the computed base line
        /// height by the two text generators; "0" or empty has special handling in each.
        /// </summary>
        public string ObjectLineSpace;

        /// <summary>
        /// TagName is rebuilt by each control generator as
        /// PageName[PageOccurrence].ObjectName[ObjectOccurrence] wrapped in its own double quotes.
        /// That is why the templates write it right after name= without adding quotes. For example,
        /// page P1 occurrence 0 and object Field occurrence 2 give "P1[0].Field[2]".
        /// </summary>
        private string TagName;

        /// <summary>
        /// Construction sets nothing, so every string field starts as null. Generators that call
        /// Replace on a field (text, formatted text, checkbox) throw on null until
        /// ClearObjectVariables(true) runs or the caller sets the fields. Generators that only
        /// concatenate treat null as empty text.
        /// </summary>
        public GenerateHTMLPDF()
        {
        }

        //Clear all variables.
        public void ClearObjectVariables(bool Identify)
        {
            // With Identify true the page-level fields and ObjectZIndex are reset as well; every
            // generator passes false, so page state persists from one object to the next.
            if (Identify)
            {
                PageWidth = "";
                PageHeight = "";
                PageOccurrence = "";
                PageMapIndex = "";
                PageOrientation = "";
                PagePaperSize = "";
                ObjectZIndex = 0;
            }

            // Object fields are set to empty strings rather than null, so the Replace calls and
            // empty-string comparisons in the generators work on the next object.
            ObjectName = "";
            ObjectTop = "";
            ObjectLeft = "";
            ObjectHeight = "";
            ObjectWidth = "";
            ObjectMaxChars = "";
            ObjectText = "";
            ObjectOccurrence = "";
            ObjectMapIndex = "";
            ObjectMultiLine = "";
            ObjectFontSize = "";
            ObjectTypeFace = "";
            ObjectFontColor = "";
            ObjectBorderEdgeColor = "";
            ObjectBorderEdgeThickness = "";
            ObjectBorderEdgeStroke = "";
            ObjectFillColor = "";
            ObjectHAlign = "";
            ObjectVAlign = "";
            ObjectCaptionVAlign = "";
            ObjectCaptionHAlign = "";
            ObjectCaptionText = "";
            ObjectSize = "";
            ObjectPresence = "";
            ObjectSizeWithFont = "";
            ObjectFontWeight = "";
            ObjectFontPosture = "";
            ObjectFontUnderline = "";
            ObjectAccess = "";
            ObjectReadOnly = "";
            ObjectImageSource = "";
            ObjectMandatory = "";
            ObjectGroupSymbol = "";
            ObjectCurrencySymbol = "";
            ObjectFormat = "";
            ObjectPicture = "";
            ObjectType = "";
            ObjectLineHand = "";
            ObjectFillPresence = "";
            ObjectStippleRate = "";
            ObjectMarginTop = "";
            ObjectMarginLeft = "";
            ObjectLineSpace = "";

            // Each generator that writes TagName rebuilds it before use, so clearing it only drops
            // the previous object's value.
            TagName = "";
        }

        //Generate the Line Image Tag.
        public string Generate_LineTag(int VZIndex)
        {
            // The result variable has the method's name and ends up holding either the DIV markup
            // or the error string.
            string Generate_LineTag;

            try
            {
                // "right" makes a box of the given width and height whose only visible edge is the
                // top border, a horizontal rule. Otherwise the DIV is as wide as the thickness and
                // shows a left border, a vertical rule. For example, thickness "0.5mm" and height
                // "30mm" give a 0.5mm by 30mm bar.
                if (ObjectLineHand == "right")
                    Generate_LineTag = "<DIV style=\"overflow: hidden; position: absolute; top: " + ObjectTop + "; left: " + ObjectLeft + "; width: " + ObjectWidth + "; height: " + ObjectHeight + "; border-top-width: " + ObjectBorderEdgeThickness + "; border-top-style: " + ObjectBorderEdgeStroke + "; border-top-color: rgb(" + ObjectBorderEdgeColor + "); z-index: " + VZIndex + "; \"></DIV>\r\n";
                else
                    Generate_LineTag = "<DIV style=\"overflow: hidden; position: absolute; top: " + ObjectTop + "; left: " + ObjectLeft + "; width: " + ObjectBorderEdgeThickness + "; height: " + ObjectHeight + "; border-left-width: " + ObjectBorderEdgeThickness + "; border-left-style: " + ObjectBorderEdgeStroke + "; border-left-color: rgb(" + ObjectBorderEdgeColor + "); z-index: " + VZIndex + "; \"></DIV>\r\n";

                // Clearing after the markup is built means the next object starts from empty
                // object fields while the page fields remain.
                ClearObjectVariables(false);
            }
            catch(Exception Exc)
            {
                // Errors come back as "[Error]|HResult|Source|Message|Generate_LineTag", which
                // callers can tell apart from markup by the prefix; the fields are cleared just as
                // on success.
                Generate_LineTag = "[Error]|" + Exc.HResult + "|" + Exc.Source + "|" + Exc.Message
					+ "|Generate_LineTag";

                ClearObjectVariables(false);
            }

            return Generate_LineTag;
        }

        //Generate the Rectangle Image Tag.
        public string Generate_RectangleTag(int VZIndex)
        {
            string Generate_RectangleTag;

            try
            {
                // Both variants share position, size and border; only the non-hidden one adds
                // background-color from ObjectFillColor, so an empty fill presence still produces
                // a filled box.
                if (ObjectFillPresence == "hidden")
                    Generate_RectangleTag = "<DIV style=\"overflow: hidden ; position: absolute; top: " + ObjectTop + "; left: " + ObjectLeft + "; width: " + ObjectWidth + "; height: " + ObjectHeight + "; border-width: " + ObjectBorderEdgeThickness + "; border-style: " + ObjectBorderEdgeStroke + "; border-color: rgb(" + ObjectBorderEdgeColor + "); z-index: " + VZIndex + "; \"></DIV>\r\n";
                else
                    Generate_RectangleTag = "<DIV style=\"overflow: hidden ; position: absolute; top: " + ObjectTop + "; left: " + ObjectLeft + "; width: " + ObjectWidth + "; height: " + ObjectHeight + "; border-width: " + ObjectBorderEdgeThickness + "; border-style: " + ObjectBorderEdgeStroke + "; border-color: rgb(" + ObjectBorderEdgeColor + "); background-color: rgb(" + ObjectFillColor + "); z-index: " + VZIndex + "; \"></DIV>\r\n";

                ClearObjectVariables(false);
            }
            catch (Exception Exc)
            {
                // The error string follows the same pipe-separated layout, ending with this
                // method's name.
                Generate_RectangleTag = "[Error]|" + Exc.HResult + "|" + Exc.Source + "|" + Exc.Message
					+ "|Generate_RectangleTag";

                ClearObjectVariables(false);
            }

            return Generate_RectangleTag;
        }

        //Generate the Text Image Tag.
        public string Generate_TextTag(int VZIndex)
        {
            // Unlike the other generators, this one throws on failure instead of returning an
            // "[Error]" string, so callers must catch exceptions around it.
            string Generate_TextTag;

            try
            {
                // Encoding comes before inserting <BR>, so only real line breaks become tags. Text
                // that already contains "<BR>" is encoded to "&lt;BR&gt;" and neither renders as a
                // break nor counts as a line. Swapping the two steps would encode the inserted
                // tags too.
                ObjectText = WebUtility.HtmlEncode(ObjectText).Replace("\n", "<BR>");

                string VOldMarginTop;
                string VNewHeight;
                string VNewMarginLeft;
                string VNewWidth;
                // The line count is the number of pieces after a case-insensitive split on "<BR>",
                // so "a\nb" gives 2; Convert.ToInt16 limits the count to the short range.
                int VNumOfLines = Convert.ToInt16(Strings.Split(ObjectText, "<BR>", -1, CompareMethod.Text).Length);
                string VLineSpacing;

                // Units are stripped so the values can be parsed as numbers; ObjectTop and
                // ObjectLeft keep their units because they are only copied into CSS.
                ObjectFontSize = ObjectFontSize.Replace("pt", "");
                ObjectHeight = ObjectHeight.Replace("mm", "");
                ObjectWidth = ObjectWidth.Replace("mm", "");
                ObjectBorderEdgeThickness = ObjectBorderEdgeThickness.Replace("mm", "");
                ObjectMarginTop = ObjectMarginTop.Replace("mm", "");
                ObjectMarginLeft = ObjectMarginLeft.Replace("mm", "");

                // Empty numeric fields become "0" so the conversions below do not fail, and empty
                // alignments default to top and left.
                if (ObjectBorderEdgeThickness == "") ObjectBorderEdgeThickness = "0";
                if (ObjectMarginTop == "") ObjectMarginTop = "0";
                if (ObjectMarginLeft == "") ObjectMarginLeft = "0";
                if (ObjectVAlign == "") ObjectVAlign = "top";
                if (ObjectHAlign == "") ObjectHAlign = "left";
                if (ObjectLineSpace == "") ObjectLineSpace = "0";
                // Underline is switched on only for a value that is neither empty nor "0";
                // otherwise the raw "" or "0" is what gets written into text-decoration.
                if ((ObjectFontUnderline != "") & (ObjectFontUnderline != "0")) ObjectFontUnderline = "underline";

                // Without a border the margins are used as they are and the inner width is the
                // field width minus the left margin, e.g. 50 and 2 give 48.
                if (ObjectBorderEdgeThickness == "0")
                {
                    VOldMarginTop = ObjectMarginTop;
                    // Text height is 0.285 × font size + 1.45 mm per line, times the line count;
                    // 10pt and 2 lines give (2.85 + 1.45) × 2 = 8.6. Conversions.ToShort needs a
                    // numeric font size, otherwise this throws.
                    VNewHeight = Convert.ToString(((0.285 * Conversions.ToShort(ObjectFontSize) + 1.45) * VNumOfLines));
                    VNewMarginLeft = ObjectMarginLeft;
                    VNewWidth = Convert.ToString(Convert.ToSingle(ObjectWidth) - Convert.ToSingle(VNewMarginLeft));
                }
                else
                {
                    // With a border, both margins move back by the thickness, and the width loses
                    // the left offset plus two borders. For example, width 50, left margin 2 and
                    // border 0.5 give left 1.5 and width 50 − (1.5 + 1) = 47.5.
                    VOldMarginTop = Convert.ToString(Convert.ToSingle(ObjectMarginTop) - Convert.ToSingle(ObjectBorderEdgeThickness));
                    VNewHeight = Convert.ToString(((0.285 * Conversions.ToShort(ObjectFontSize) + 1.45) * VNumOfLines));
                    VNewMarginLeft = Convert.ToString(Convert.ToSingle(ObjectMarginLeft) - Convert.ToSingle(ObjectBorderEdgeThickness));
                    VNewWidth = Convert.ToString(Convert.ToSingle(ObjectWidth) - ((Convert.ToSingle(VNewMarginLeft) + (Convert.ToSingle(ObjectBorderEdgeThickness) * 2))));
                }       

                // Vertical alignment replaces the top offset; "top" or any unrecognised value
                // keeps the margin-derived offset computed above.
                switch (ObjectVAlign)
                {
                    case "middle":
                        // Middle centres the text block, subtracts the border and adds half the
                        // top offset: height 20, text height 8.6, border 0 and top offset 2 give
                        // 10 − 4.3 − 0 + 1 = 6.7.
                        string VMiddle = Convert.ToString((Convert.ToSingle(VOldMarginTop) / 2));
                        VOldMarginTop = Convert.ToString(((Convert.ToSingle(ObjectHeight) / 2) - (Convert.ToSingle(VNewHeight) / 2)) - Convert.ToSingle(ObjectBorderEdgeThickness) +Convert.ToSingle(VMiddle)); 
                    break;
                    case "bottom":
                        // Bottom places the block against the lower edge and ignores the top
                        // margin: 20 − 8.6 − 0 = 11.4, possibly with extra digits from Single
                        // arithmetic.
                        VOldMarginTop = Convert.ToString((Convert.ToDouble( Convert.ToString(Convert.ToSingle(ObjectHeight)-Convert.ToSingle(VNewHeight) )))  - Convert.ToSingle(ObjectBorderEdgeThickness));
                    break;
                    default:
                    break;
                }

                // A zero line space leaves the spacing text empty, so only the unit is appended
                // later. Otherwise it is the base line height plus ObjectLineSpace / 100 − 0.26.
                // For example, 10pt with 50 gives 4.3 + 0.5 − 0.26 = 4.54.
                if (ObjectLineSpace == "0")
                    VLineSpacing = "";
                else
                {
                    VLineSpacing = Convert.ToString((0.285 * Conversions.ToShort(ObjectFontSize) + 1.45) + (( Convert.ToSingle(ObjectLineSpace) / 100 )-0.26));
                }

                // Units are re-attached after all arithmetic. VNewHeight is replaced by the full
                // field height, so the span fills the box, and the computed text height only
                // affected the vertical offset.
                VOldMarginTop = VOldMarginTop + "mm";
                VNewHeight = ObjectHeight + "mm";
                VNewWidth = VNewWidth + "mm";
                VNewMarginLeft = VNewMarginLeft + "mm";
                ObjectFontSize = ObjectFontSize + "pt";
                ObjectHeight = ObjectHeight + "mm";
                ObjectWidth = ObjectWidth + "mm";
                ObjectBorderEdgeThickness = ObjectBorderEdgeThickness + "mm";
                VLineSpacing = VLineSpacing + "mm";
                TagName = "\"" + PageName + "[" + PageOccurrence + "]." + ObjectName + "[" + ObjectOccurrence + "]\"";

                // The outer DIV carries box geometry, border, font and colour; the "hidden" fill
                // variant differs only by leaving out background-color.
                if (ObjectFillPresence == "hidden")
                    Generate_TextTag = "<DIV style=\"overflow: hidden; position: absolute; top: " + ObjectTop + "; left: " + ObjectLeft + "; width: " + ObjectWidth + "; height: " + ObjectHeight + "; border-width: " + ObjectBorderEdgeThickness + "; border-style: " + ObjectBorderEdgeStroke + "; border-color: rgb(" + ObjectBorderEdgeColor + "); font-size: " + ObjectFontSize + "; font-style: " + ObjectFontPosture + "; font-weight: " + ObjectFontWeight + "; font-family: " + ObjectTypeFace + "; text-decoration: " + ObjectFontUnderline + "; color: rgb(" + ObjectFontColor + "); z-index: " + VZIndex + "; \" id=\"" + ObjectName + "\">\r\n";
                else
                    Generate_TextTag = "<DIV style=\"overflow: hidden; position: absolute; top: " + ObjectTop + "; left: " + ObjectLeft + "; width: " + ObjectWidth + "; height: " + ObjectHeight + "; border-width: " + ObjectBorderEdgeThickness + "; border-style: " + ObjectBorderEdgeStroke + "; border-color: rgb(" + ObjectBorderEdgeColor + "); font-size: " + ObjectFontSize + "; font-style: " + ObjectFontPosture + "; font-weight: " + ObjectFontWeight + "; font-family: " + ObjectTypeFace + "; text-decoration: " + ObjectFontUnderline + "; color: rgb(" + ObjectFontColor + "); background-color: rgb(" + ObjectFillColor + ");z-index: " + VZIndex + "; \" id=\"" + ObjectName + "\">\r\n";

                // The inner span is positioned inside the outer DIV with the computed offsets and
                // width and holds the encoded text with its <BR> breaks.
                Generate_TextTag = Generate_TextTag + "<span style=\"overflow: hidden; position: absolute ; top: " + VOldMarginTop + " ; left: " + VNewMarginLeft + " ; height: " + VNewHeight + "; width: " + VNewWidth + "; padding: 0mm; text-align: " + ObjectHAlign + "; line-height: " + VLineSpacing + "; \">" + ObjectText + "</span>\r\n";
                Generate_TextTag = Generate_TextTag + "</DIV>\r\n";

                // Fields are cleared only on success here; the catch block below does not clear
                // them.
                ClearObjectVariables(false);

            }
            catch (Exception Exc)
            {
                // The exception is wrapped with its message and stack trace, and the original is
                // kept as the inner exception. Object fields, some already stripped of units, stay
                // set, so a caller that catches and continues should call ClearObjectVariables
                // before the next object.
                var InnerException = Exc;
                throw new Exception(InnerException.Message + " " + InnerException.StackTrace, InnerException);                
            }


            return Generate_TextTag;
        }


       //Generate the TextEdit Tag.
        public string Generate_TextEditTag(int VZIndex)
        {
            string Generate_TextEditTag;

            try
            {
                // Encoding keeps quotes and angle brackets in the value from ending the value
                // attribute or the textarea content early.
                ObjectText = WebUtility.HtmlEncode(ObjectText);
                if (ObjectVAlign == "") ObjectVAlign = "top";
                if (ObjectHAlign == "") ObjectHAlign = "left";
                // Unlike Generate_TextTag, any non-empty value, including "0", switches underline
                // on.
                if (ObjectFontUnderline != "") ObjectFontUnderline = "underline";

                // The single-line branch emits an input with maxLength from ObjectMaxChars and no
                // border-color, while the textarea branch sets border-color and has no length
                // limit.
                if (ObjectMultiLine=="")
                {
    	            TagName = "\"" + PageName + "[" + PageOccurrence + "]." + ObjectName + "[" + ObjectOccurrence + "]\"";

                    // Four variants: "hidden" presence adds display none and visibility, and a
                    // non-empty ObjectAccess or ObjectReadOnly adds readonly.
                    if (ObjectPresence == "hidden")    
                        if ((ObjectAccess != "") | (ObjectReadOnly != ""))
                            Generate_TextEditTag = "<input type=\"text\" value=\"" + ObjectText + "\" maxLength=\"" + ObjectMaxChars + "\" name=" + TagName + " style=\"overflow: hidden; position: absolute; top: " + ObjectTop + "; left: " + ObjectLeft + "; width: " + ObjectWidth + "; height: " + ObjectHeight + "; border-width: " + ObjectBorderEdgeThickness + "; border-style: " + ObjectBorderEdgeStroke + "; background-color: rgb(" + ObjectFillColor + "); font-size: " + ObjectFontSize + "; font-style: " + ObjectFontPosture + "; font-weight: " + ObjectFontWeight + "; font-family: " + ObjectTypeFace + "; color: rgb(" + ObjectFontColor + "); text-decoration: " + ObjectFontUnderline + "; text-align: " + ObjectHAlign + "; padding-top: 0mm; padding-bottom: 0mm; display: none; visibility: " + ObjectPresence + "; z-index: " + VZIndex + "; \" readonly=\"true\" id=\"" + ObjectName + "\" tabindex=\"" + ObjectMapIndex + "\"> \r\n";
                        else
                            Generate_TextEditTag = "<input type=\"text\" value=\"" + ObjectText + "\" maxLength=\"" + ObjectMaxChars + "\" name=" + TagName + " style=\"overflow: hidden; position: absolute; top: " + ObjectTop + "; left: " + ObjectLeft + "; width: " + ObjectWidth + "; height: " + ObjectHeight + "; border-width: " + ObjectBorderEdgeThickness + "; border-style: " + ObjectBorderEdgeStroke + "; background-color: rgb(" + ObjectFillColor + "); font-size: " + ObjectFontSize + "; font-style: " + ObjectFontPosture + "; font-weight: " + ObjectFontWeight + "; font-family: " + ObjectTypeFace + "; color: rgb(" + ObjectFontColor + "); text-decoration: " + ObjectFontUnderline + "; text-align: " + ObjectHAlign + "; padding-top: 0mm; padding-bottom: 0mm; display: none; visibility: " + ObjectPresence + "; z-index: " + VZIndex + "; \" id=\"" + ObjectName + "\" tabindex=\"" + ObjectMapIndex + "\"> \r\n";
                    else
                        if ((ObjectAccess != "") | (ObjectReadOnly != ""))
                            Generate_TextEditTag = "<input type=\"text\" value=\"" + ObjectText + "\" maxLength=\"" + ObjectMaxChars + "\" name=" + TagName + " style=\"overflow: hidden; position: absolute; top: " + ObjectTop + "; left: " + ObjectLeft + "; width: " + ObjectWidth + "; height: " + ObjectHeight + "; border-width: " + ObjectBorderEdgeThickness + "; border-style: " + ObjectBorderEdgeStroke + "; background-color: rgb(" + ObjectFillColor + "); font-size: " + ObjectFontSize + "; font-style: " + ObjectFontPosture + "; font-weight: " + ObjectFontWeight + "; font-family: " + ObjectTypeFace + "; color: rgb(" + ObjectFontColor + "); text-decoration: " + ObjectFontUnderline + "; text-align: " + ObjectHAlign + "; padding-top: 0mm; padding-bottom: 0mm; z-index: " + VZIndex + "; \" readonly=\"true\" id=\"" + ObjectName + "\" tabindex=\"" + ObjectMapIndex + "\"> \r\n";
                        else
                            Generate_TextEditTag = "<input type=\"text\" value=\"" + ObjectText + "\" maxLength=\"" + ObjectMaxChars + "\" name=" + TagName + " style=\"overflow: hidden; position: absolute; top: " + ObjectTop + "; left: " + ObjectLeft + "; width: " + ObjectWidth + "; height: " + ObjectHeight + "; border-width: " + ObjectBorderEdgeThickness + "; border-style: " + ObjectBorderEdgeStroke + "; background-color: rgb(" + ObjectFillColor + "); font-size: " + ObjectFontSize + "; font-style: " + ObjectFontPosture + "; font-weight: " + ObjectFontWeight + "; font-family: " + ObjectTypeFace + "; color: rgb(" + ObjectFontColor + "); text-decoration: " + ObjectFontUnderline + "; text-align: " + ObjectHAlign + "; padding-top: 0mm; padding-bottom: 0mm; z-index: " + VZIndex + "; \" id=\"" + ObjectName + "\" tabindex=\"" + ObjectMapIndex + "\"> \r\n";

                }
                else
                {
                    TagName = "\"" + PageName + "[" + PageOccurrence + "]." + ObjectName + "[" + ObjectOccurrence + "]\"";
                    // Replacing newlines after encoding writes each line break as a character
                    // reference inside the textarea content.
                    ObjectText = ObjectText.Replace("\n", "&#xA;");
                    if (ObjectPresence == "hidden")
                        if ((ObjectAccess != "") | (ObjectReadOnly != ""))
		                    Generate_TextEditTag = "<textarea name=" + TagName + " style=\"overflow: hidden; position: absolute; top: " + ObjectTop + "; left: " + ObjectLeft + "; width: " + ObjectWidth + "; height: " + ObjectHeight + "; border-width: " + ObjectBorderEdgeThickness + "; border-style: " + ObjectBorderEdgeStroke + "; border-color: rgb(" + ObjectBorderEdgeColor + ");background-color: rgb(" + ObjectFillColor + "); font-size: " + ObjectFontSize + "; font-style: " + ObjectFontPosture + "; font-weight: " + ObjectFontWeight + "; font-family: " + ObjectTypeFace + "; color: rgb(" + ObjectFontColor + "); text-decoration: " + ObjectFontUnderline + "; text-align: " + ObjectHAlign + "; padding-top: 0mm; padding-bottom: 0mm; display: none; visibility: " + ObjectPresence + "; z-index: " + VZIndex + "; \" readonly=\"true\" id=\"" + ObjectName + "\" tabindex=\"" + ObjectMapIndex + "\">" + ObjectText + "</textarea>\r\n";
                        else
		                    Generate_TextEditTag = "<textarea name=" + TagName + " style=\"overflow: hidden; position: absolute; top: " + ObjectTop + "; left: " + ObjectLeft + "; width: " + ObjectWidth + "; height: " + ObjectHeight + "; border-width: " + ObjectBorderEdgeThickness + "; border-style: " + ObjectBorderEdgeStroke + "; border-color: rgb(" + ObjectBorderEdgeColor + ");background-color: rgb(" + ObjectFillColor + "); font-size: " + ObjectFontSize + "; font-style: " + ObjectFontPosture + "; font-weight: " + ObjectFontWeight + "; font-family: " + ObjectTypeFace + "; color: rgb(" + ObjectFontColor + "); text-decoration: " + ObjectFontUnderline + "; text-align: " + ObjectHAlign + "; padding-top: 0mm; padding-bottom: 0mm; display: none; visibility: " + ObjectPresence + "; z-index: " + VZIndex + "; \" id=\"" + ObjectName + "\" tabindex=\"" + ObjectMapIndex + "\">" + ObjectText + "</textarea>\r\n";
                    else
                        if ((ObjectAccess != "") | (ObjectReadOnly != ""))
		                    Generate_TextEditTag = "<textarea name=" + TagName + " style=\"overflow: hidden; position: absolute; top: " + ObjectTop + "; left: " + ObjectLeft + "; width: " + ObjectWidth + "; height: " + ObjectHeight + "; border-width: " + ObjectBorderEdgeThickness + "; border-style: " + ObjectBorderEdgeStroke + "; border-color: rgb(" + ObjectBorderEdgeColor + ");background-color: rgb(" + ObjectFillColor + "); font-size: " + ObjectFontSize + "; font-style: " + ObjectFontPosture + "; font-weight: " + ObjectFontWeight + "; font-family: " + ObjectTypeFace + "; color: rgb(" + ObjectFontColor + "); text-decoration: " + ObjectFontUnderline + "; text-align: " + ObjectHAlign + "; padding-top: 0mm; padding-bottom: 0mm; z-index: " + VZIndex + "; \" readonly=\"true\" id=\"" + ObjectName + "\" tabindex=\"" + ObjectMapIndex + "\">" + ObjectText + "</textarea>\r\n";
                        else
		                    Generate_TextEditTag = "<textarea name=" + TagName + " style=\"overflow: hidden; position: absolute; top: " + ObjectTop + "; left: " + ObjectLeft + "; width: " + ObjectWidth + "; height: " + ObjectHeight + "; border-width: " + ObjectBorderEdgeThickness + "; border-style: " + ObjectBorderEdgeStroke + "; border-color: rgb(" + ObjectBorderEdgeColor + ");background-color: rgb(" + ObjectFillColor + "); font-size: " + ObjectFontSize + "; font-style: " + ObjectFontPosture + "; font-weight: " + ObjectFontWeight + "; font-family: " + ObjectTypeFace + "; color: rgb(" + ObjectFontColor + "); text-decoration: " + ObjectFontUnderline + "; text-align: " + ObjectHAlign + "; padding-top: 0mm; padding-bottom: 0mm; z-index: " + VZIndex + "; \" id=\"" + ObjectName + "\" tabindex=\"" + ObjectMapIndex + "\">" + ObjectText + "</textarea>\r\n";

                }            

                // Clearing happens only after one of the variants has been assigned, so the error
                // path below also clears.
                ClearObjectVariables(false);
            }
            catch (Exception Exc)
            {
                // Failures return the pipe-separated error string with this method's name instead
                // of throwing.
                Generate_TextEditTag = "[Error]|" + Exc.HResult + "|" + Exc.Source + "|" + Exc.Message
					+ "|Generate_TextEditTag";

                ClearObjectVariables(false);
            }

            return Generate_TextEditTag;
        }
        

        //Generate the CheckButton Tag.
        public string Generate_CheckButtonTag(int VZIndex)
        {
            string Generate_CheckButtonTag;
            // Locals start empty because the alignment switch below assigns nothing for values
            // other than top, middle and bottom.
            string VCheckBoxHeight = string.Empty;
            string VTopCheckBoxMarginTop = string.Empty;
            string VLeftCheckBoxMarginLeft = string.Empty; 
            string VWidthFSW = string.Empty;
            string VHeightFSW;
            string VTopFSWMarginTop = string.Empty;
            string VLeftFSWMarginLeft = string.Empty; 
            string VFSWTopPlusOne = string.Empty;


            try
            {
                // ObjectSize is also stripped of "pt" because it may stand in for the font size in
                // the height formula.
                ObjectFontSize = ObjectFontSize.Replace("pt", "");
                ObjectSize = ObjectSize.Replace("pt", "");
                ObjectHeight = ObjectHeight.Replace("mm", "");
                ObjectWidth = ObjectWidth.Replace("mm","");
                ObjectBorderEdgeThickness = ObjectBorderEdgeThickness.Replace("mm", "");

                // Empty values get defaults so the numeric conversions and the caption alignment
                // always have something to use.
                if (ObjectBorderEdgeThickness == "") ObjectBorderEdgeThickness = "0";
                if (ObjectVAlign == "") ObjectVAlign = "top";
                if (ObjectHAlign == "") ObjectHAlign = "left";
                if (ObjectCaptionHAlign == "") ObjectCaptionHAlign = "left";

                // Every branch computes the checkbox height as 0.281 × size + 1.4 mm; size 10
                // gives 4.21.
                switch (ObjectVAlign)
                {
                    case "top" :
                    // With ObjectSizeWithFont empty the height comes from ObjectSize, otherwise
                    // from the font size; an empty or non-numeric source throws, and the method
                    // returns the error string.
                    if (ObjectSizeWithFont == "")
                        VCheckBoxHeight = Convert.ToString(((0.281 * Convert.ToSingle(ObjectSize) + 1.4)));
                    else
                        VCheckBoxHeight = Convert.ToString(((0.281 * Conversions.ToShort(ObjectFontSize) + 1.4)));

                    VTopCheckBoxMarginTop = Convert.ToString(((0.281 * Conversions.ToShort(ObjectFontSize) + 1.4)));
                    VLeftCheckBoxMarginLeft = VCheckBoxHeight;
                    // The label width is the field width minus 4.22 and two borders: width 40 and
                    // border 0.5 give 34.78.
                    VWidthFSW = Convert.ToString((Convert.ToSingle(ObjectWidth) - (4.22) - (2 * Convert.ToSingle(ObjectBorderEdgeThickness))));
                    VTopFSWMarginTop = "0";
                    VLeftFSWMarginLeft = "0";
                    VHeightFSW = "0";
                    VFSWTopPlusOne = VCheckBoxHeight;
                    break;

                    case "middle" :

                    if (ObjectSizeWithFont == "")
                        VCheckBoxHeight = Convert.ToString(((0.281 * Convert.ToSingle(ObjectSize) + 1.4)));
                    else
                        VCheckBoxHeight = Convert.ToString(((0.281 * Conversions.ToShort(ObjectFontSize) + 1.4)));

                    VTopCheckBoxMarginTop = Convert.ToString(((0.281 * Conversions.ToShort(ObjectFontSize) + 1.4)));
                    VLeftCheckBoxMarginLeft = VCheckBoxHeight;
                    VWidthFSW = Convert.ToString((Convert.ToSingle(ObjectWidth) - (4.22) - (2 * Convert.ToSingle(ObjectBorderEdgeThickness))));
                    // For middle alignment this offset is half the field height minus half the
                    // line height minus the border: height 10 at 10pt gives 5 − 2.105 − 0 = 2.895.
                    VTopFSWMarginTop = Convert.ToString(Convert.ToSingle(ObjectHeight) / 2 - Convert.ToSingle(VTopCheckBoxMarginTop) / 2 - Convert.ToSingle(ObjectBorderEdgeThickness));
                    VLeftFSWMarginLeft = Convert.ToString(Convert.ToSingle(VTopFSWMarginTop) - 0.26);
                    VHeightFSW = "0";
                    VFSWTopPlusOne = VCheckBoxHeight;
                    break;

                    case "bottom":

                    if (ObjectSizeWithFont == "")
                        VCheckBoxHeight = Convert.ToString(((0.281 * Convert.ToSingle(ObjectSize) + 1.4)));
                    else
                        VCheckBoxHeight = Convert.ToString(((0.281 * Conversions.ToShort(ObjectFontSize) + 1.4)));

                    VTopCheckBoxMarginTop = Convert.ToString(((0.281 * Conversions.ToShort(ObjectFontSize) + 1.4)));
                    VLeftCheckBoxMarginLeft = VCheckBoxHeight;
                    VWidthFSW = Convert.ToString((Convert.ToSingle(ObjectWidth) - (4.22) - (2 * Convert.ToSingle(ObjectBorderEdgeThickness))));
                    // For bottom alignment the offset is the field height minus one line height
                    // minus two borders: height 10 at 10pt with border 0.5 gives 10 − 4.21 − 1 =
                    // 4.79.
                    VTopFSWMarginTop = Convert.ToString((Convert.ToSingle(ObjectHeight) - Convert.ToSingle(VTopCheckBoxMarginTop) - (2 * Convert.ToSingle(ObjectBorderEdgeThickness))));
                    VLeftFSWMarginLeft = Convert.ToString(Convert.ToSingle(VTopFSWMarginTop) - 0.53);
                    VHeightFSW = "0";
                    VFSWTopPlusOne = VCheckBoxHeight;
                    break;
                }

                // Any horizontal alignment other than "left" puts the left offset at 0.
                if (ObjectHAlign != "left")
                    VLeftCheckBoxMarginLeft = "0";
                else
                    VLeftCheckBoxMarginLeft = VCheckBoxHeight;

                if (ObjectHAlign != "left")
                    VHeightFSW = Convert.ToString( Convert.ToDouble(VWidthFSW)-0.2);
                else
                    VHeightFSW = "0";

                ObjectFontSize = ObjectFontSize + "pt";
                ObjectHeight = ObjectHeight + "mm";
                ObjectWidth = ObjectWidth + "mm";
                ObjectBorderEdgeThickness = ObjectBorderEdgeThickness + "mm";
                VTopCheckBoxMarginTop = VTopCheckBoxMarginTop + "mm";
                VLeftCheckBoxMarginLeft = VLeftCheckBoxMarginLeft + "mm";
                VWidthFSW = VWidthFSW + "mm";
                VHeightFSW = "-2mm";
                VTopFSWMarginTop = VTopFSWMarginTop + "mm";
                VLeftFSWMarginLeft = "0mm";
                VCheckBoxHeight = VCheckBoxHeight + "mm";
                VFSWTopPlusOne = VFSWTopPlusOne + "mm";
                // The caption is encoded because it is written as label text after the checkbox
                // input.
                ObjectCaptionText = WebUtility.HtmlEncode(ObjectCaptionText);
                TagName = "\"" + PageName + "[" + PageOccurrence + "]." + ObjectName + "[" + ObjectOccurrence + "]\"";

                //Increased one millimetre at top of the checkbox field       
                object variableStar = Convert.ToDecimal(ObjectTop.Replace("mm",""));
                // ObjectTop must be a number with an optional "mm"; "12.5mm" becomes 13.5 and then
                // "13.5mm". Decimal keeps the digits exact, and a non-numeric top throws into the
                // error path.
                variableStar = (Convert.ToDecimal(variableStar) + 1);
                ObjectTop = Convert.ToString(variableStar + "mm");

                // The wrapping DIV always gets the id "fsw". The hidden variant adds only
                // visibility hidden, not display none as the input generators do.
                if (ObjectPresence == "hidden")
                    Generate_CheckButtonTag = "<DIV style=\"overflow: hidden ; position: absolute ; top: " + ObjectTop + " ; left: " + ObjectLeft + " ; width: " + ObjectWidth + " ; height: " + ObjectHeight + " ; border-width: " + ObjectBorderEdgeThickness + "; border-style: " + ObjectBorderEdgeStroke + "; border-color: rgb(" + ObjectBorderEdgeColor + "); font-size: " + ObjectFontSize + " ; font-style: " + ObjectFontPosture + "; font-weight: " + ObjectFontWeight + "; font-family: " + ObjectTypeFace + " ; visibility: " + ObjectPresence + "; z-index: " + VZIndex + "; \" id=\"fsw\">\r\n";
                else
                    Generate_CheckButtonTag = "<DIV style=\"overflow: hidden ; position: absolute ; top: " + ObjectTop + " ; left: " + ObjectLeft + " ; width: " + ObjectWidth + " ; height: " + ObjectHeight + " ; border-width: " + ObjectBorderEdgeThickness + "; border-style: " + ObjectBorderEdgeStroke + "; border-color: rgb(" + ObjectBorderEdgeColor + "); font-size: " + ObjectFontSize + "; font-style: " + ObjectFontPosture + "; font-weight: " + ObjectFontWeight + "; font-family: " + ObjectTypeFace + "; z-index: " + VZIndex + "; \" id=\"fsw\">\r\n";

                // ObjectText "0" renders unchecked, and any other value, including empty, renders
                // CHECKED; a non-empty ObjectAccess adds disabled. Because the 13px box sits
                // inside the label, clicking the caption toggles it. Padding-left 15px with
                // text-indent −15px makes wrapped caption lines hang beside the box.
                if (ObjectText == "0")
                    if (ObjectAccess != "")
                        Generate_CheckButtonTag = Generate_CheckButtonTag + "<label style='display: block; padding-left: 15px; text-indent: -15px; text-align: " + ObjectCaptionHAlign + ";'><input type='checkbox' name=" + TagName + " style='width: 13px; height: 13px; padding: 0; margin:0; vertical-align: bottom; position: relative; top: 0px; *overflow: hidden;' id='" + ObjectName + "' tabindex='" + ObjectMapIndex + "' disabled='true' />" + ObjectCaptionText + "</label>";
                    else
                        Generate_CheckButtonTag = Generate_CheckButtonTag + "<label style='display: block; padding-left: 15px; text-indent: -15px; text-align: " + ObjectCaptionHAlign + ";'><input type='checkbox' name=" + TagName + " style='width: 13px; height: 13px; padding: 0; margin:0; vertical-align: bottom; position: relative; top: 0px; *overflow: hidden;' id='" + ObjectName + "' tabindex='" + ObjectMapIndex + "' />" + ObjectCaptionText + "</label>";
                else
                    if (ObjectAccess != "")
                        Generate_CheckButtonTag = Generate_CheckButtonTag + "<label style='display: block; padding-left: 15px; text-indent: -15px; text-align: " + ObjectCaptionHAlign + ";'><input type='checkbox' name=" + TagName + " style='width: 13px; height: 13px; padding: 0; margin:0; vertical-align: bottom; position: relative; top: 0px; *overflow: hidden;' id='" + ObjectName + "' tabindex='" + ObjectMapIndex + "' disabled='true' CHECKED='true' />" + ObjectCaptionText + "</label>";
                    else
                        Generate_CheckButtonTag = Generate_CheckButtonTag + "<label style='display: block; padding-left: 15px; text-indent: -15px; text-align: " + ObjectCaptionHAlign + ";'><input type='checkbox' name=" + TagName + " style='width: 13px; height: 13px; padding: 0; margin:0; vertical-align: bottom; position: relative; top: 0px; *overflow: hidden;' id='" + ObjectName + "' tabindex='" + ObjectMapIndex + "' CHECKED='true' />" + ObjectCaptionText + "</label>";

                // This closes the wrapping DIV after the label, so the fragment is complete and
                // needs no closing tag from the caller.
                Generate_CheckButtonTag = Generate_CheckButtonTag + "\r\n</DIV>\r\n";

                ClearObjectVariables(false);


            }
            catch (Exception Exc)
            {
                // The error string names this method, and the object fields are cleared as on
                // success.
                Generate_CheckButtonTag = "[Error]|" + Exc.HResult + "|" + Exc.Source + "|" + Exc.Message
					+ "|Generate_CheckButtonTag";

                ClearObjectVariables(false);
            }

            return Generate_CheckButtonTag;
        }

        //Generate the Button Tag.
        public string Generate_ButtonTag(int VZIndex)
        {
            string Generate_ButtonTag;
            try
            {
                // The caption is encoded because it becomes the button's value attribute.
                ObjectCaptionText = WebUtility.HtmlEncode(ObjectCaptionText);
                TagName = "\"" + PageName + "[" + PageOccurrence + "]." + ObjectName + "[" + ObjectOccurrence + "]\"";
                // Geometry and font fields are inserted as given, with no unit handling, so they
                // must carry units. "hidden" adds display none and visibility, a non-empty
                // ObjectAccess disables the button, and the JFOCCURRENCE attribute repeats
                // ObjectOccurrence.
                if (ObjectPresence == "hidden")
                    if (ObjectAccess != "")
                        Generate_ButtonTag = "<input type=\"button\" name=" + TagName + " style=\"overflow: hidden ; position: absolute ; top:  " + ObjectTop + "; left:  " + ObjectLeft + "; width:  " + ObjectWidth + "; height:  " + ObjectHeight + "; font-size:  " + ObjectFontSize + "; font-family: " + ObjectTypeFace + "; color: rgb(" + ObjectFontColor + "); text-align: " + ObjectCaptionHAlign + "; background-color: rgb(" + ObjectFillColor + "); display: none; visibility: " + ObjectPresence + "; z-index: " + VZIndex + "; \" value=\"" + ObjectCaptionText + "\" disabled=\"true\" id=\"" + ObjectName + "\" JFOCCURRENCE=\"" + ObjectOccurrence + "\" tabindex=\"" + ObjectMapIndex + "\">";
                    else
                        Generate_ButtonTag = "<input type=\"button\" name=" + TagName + " style=\"overflow: hidden ; position: absolute ; top:  " + ObjectTop + "; left:  " + ObjectLeft + "; width:  " + ObjectWidth + "; height:  " + ObjectHeight + "; font-size:  " + ObjectFontSize + "; font-family: " + ObjectTypeFace + "; color: rgb(" + ObjectFontColor + "); text-align: " + ObjectCaptionHAlign + "; background-color: rgb(" + ObjectFillColor + "); display: none; visibility: " + ObjectPresence + "; z-index: " + VZIndex + "; \" value=\"" + ObjectCaptionText + "\" id=\"" + ObjectName + "\" JFOCCURRENCE=\"" + ObjectOccurrence + "\" tabindex=\"" + ObjectMapIndex + "\">";
                else
                    if (ObjectAccess != "")
                        Generate_ButtonTag = "<input type=\"button\" name=" + TagName + " style=\"overflow: hidden ; position: absolute ; top:  " + ObjectTop + "; left:  " + ObjectLeft + "; width:  " + ObjectWidth + "; height:  " + ObjectHeight + "; font-size:  " + ObjectFontSize + "; font-family: " + ObjectTypeFace + "; color: rgb(" + ObjectFontColor + "); text-align: " + ObjectCaptionHAlign + "; background-color: rgb(" + ObjectFillColor + "); z-index: " + VZIndex + "; \" value=\"" + ObjectCaptionText + "\" disabled=\"true\" id=\"" + ObjectName + "\" JFOCCURRENCE=\"" + ObjectOccurrence + "\" tabindex=\"" + ObjectMapIndex + "\">";
                    else
                        Generate_ButtonTag = "<input type=\"button\" name=" + TagName + " style=\"overflow: hidden ; position: absolute ; top: " + ObjectTop + "; left: " + ObjectLeft + "; width: " + ObjectWidth + "; height: " + ObjectHeight + "; font-size:  " + ObjectFontSize + "; font-family: " + ObjectTypeFace + "; color: rgb(" + ObjectFontColor + "); text-align: " + ObjectCaptionHAlign + "; background-color: rgb(" + ObjectFillColor + "); z-index: " + VZIndex + "; \" value=\"" + ObjectCaptionText + "\" id=\"" + ObjectName + "\" JFOCCURRENCE=\"" + ObjectOccurrence + "\" tabindex=\"" + ObjectMapIndex + "\">";

                // A trailing line break separates this fragment from the next one appended by the
                // caller.
                Generate_ButtonTag = Generate_ButtonTag + "\r\n";


                ClearObjectVariables(false);
            }
            catch (Exception Exc)
            {
                // Failures return the same pipe-separated error layout, ending with this method's
                // name.
                Generate_ButtonTag = "[Error]|" + Exc.HResult + "|" + Exc.Source + "|" + Exc.Message
					+ "|Generate_ButtonTag";

                ClearObjectVariables(false);
            }

            return Generate_ButtonTag;
        }

        //Generate the Image Tag.
        public string Generate_ImageTag(int VZIndex)
        {
            string Generate_ImageTag;

            try
            {
                // The image is written only when ObjectPresence is empty; any other value returns
                // an empty string, and the fields are still cleared.
                if (ObjectPresence == "")
                {
                    TagName = "\"" + PageName + "[" + PageOccurrence + "]." + ObjectName + "[" + ObjectOccurrence + "]\"";
                    // ObjectImageSource goes into src as it stands, and alt is always empty.
                    Generate_ImageTag = "<img name=" + TagName + " src=\"" + ObjectImageSource + "\" style=\"overflow: hidden; position: absolute; top: " + ObjectTop + "; left: " + ObjectLeft + "; width: " + ObjectWidth + "; height: " + ObjectHeight + "; border-width: " + ObjectBorderEdgeThickness + "; border-style: " + ObjectBorderEdgeStroke + "; border-color: rgb(" + ObjectBorderEdgeColor + "); z-index: " + VZIndex + "; \" readonly=\"true\" id=\"" + ObjectName + "\" alt=\"\" tabindex=\"" + ObjectMapIndex + "\">\r\n";
                }
                else
                    Generate_ImageTag = "";

                ClearObjectVariables(false);
            }
            catch (Exception Exc)
            {
                // The error string follows the shared layout with this method's name.
                Generate_ImageTag = "[Error]|" + Exc.HResult + "|" + Exc.Source + "|" + Exc.Message
					+ "|Generate_ImageTag";

                ClearObjectVariables(false);
            }

            return Generate_ImageTag;
        }

        //Generate the ChoiceList Tag.
        public string Generate_ChoiceListTag(int VZIndex)
        {
            string Generate_ChoiceListTag;

            try
            {
                // The current value is shown in a plain text input, built like the single-line
                // branch of Generate_TextEditTag.
                ObjectText = WebUtility.HtmlEncode(ObjectText);
                if (ObjectVAlign == "") ObjectVAlign = "top";
                if (ObjectHAlign == "") ObjectHAlign = "left";
                // Any non-empty underline value, including "0", turns underline on.
                if (ObjectFontUnderline != "") ObjectFontUnderline = "underline";

                TagName = "\"" + PageName + "[" + PageOccurrence + "]." + ObjectName + "[" + ObjectOccurrence + "]\"";
                // "hidden" presence adds display none and visibility, and a non-empty ObjectAccess
                // or ObjectReadOnly adds readonly.
                if (ObjectPresence == "hidden")    
                    if ((ObjectAccess != "") | (ObjectReadOnly != ""))
		                Generate_ChoiceListTag = "<input type=\"text\" value=\"" + ObjectText + "\" maxLength=\"" + ObjectMaxChars + "\" name=" + TagName + " style=\"overflow: hidden; position: absolute; top: " + ObjectTop + "; left: " + ObjectLeft + "; width: " + ObjectWidth + "; height: " + ObjectHeight + "; border-width: " + ObjectBorderEdgeThickness + "; border-style: " + ObjectBorderEdgeStroke + "; background-color: rgb(" + ObjectFillColor + "); font-size: " + ObjectFontSize + "; font-style: " + ObjectFontPosture + "; font-weight: " + ObjectFontWeight + "; font-family: " + ObjectTypeFace + "; color: rgb(" + ObjectFontColor + "); text-decoration: " + ObjectFontUnderline + "; text-align: " + ObjectHAlign + "; padding-top: 0mm; padding-bottom: 0mm; display: none; visibility: " + ObjectPresence + "; z-index: " + VZIndex + "; \" readonly=\"true\" id=\"" + ObjectName + "\" tabindex=\"" + ObjectMapIndex + "\"> \r\n";
                    else
		                Generate_ChoiceListTag = "<input type=\"text\" value=\"" + ObjectText + "\" maxLength=\"" + ObjectMaxChars + "\" name=" + TagName + " style=\"overflow: hidden; position: absolute; top: " + ObjectTop + "; left: " + ObjectLeft + "; width: " + ObjectWidth + "; height: " + ObjectHeight + "; border-width: " + ObjectBorderEdgeThickness + "; border-style: " + ObjectBorderEdgeStroke + "; background-color: rgb(" + ObjectFillColor + "); font-size: " + ObjectFontSize + "; font-style: " + ObjectFontPosture + "; font-weight: " + ObjectFontWeight + "; font-family: " + ObjectTypeFace + "; color: rgb(" + ObjectFontColor + "); text-decoration: " + ObjectFontUnderline + "; text-align: " + ObjectHAlign + "; padding-top: 0mm; padding-bottom: 0mm; display: none; visibility: " + ObjectPresence + "; z-index: " + VZIndex + "; \" id=\"" + ObjectName + "\" tabindex=\"" + ObjectMapIndex + "\"> \r\n";
                else                
                    if ((ObjectAccess != "") | (ObjectReadOnly != ""))
		                Generate_ChoiceListTag = "<input type=\"text\" value=\"" + ObjectText + "\" maxLength=\"" + ObjectMaxChars + "\" name=" + TagName + " style=\"overflow: hidden; position: absolute; top: " + ObjectTop + "; left: " + ObjectLeft + "; width: " + ObjectWidth + "; height: " + ObjectHeight + "; border-width: " + ObjectBorderEdgeThickness + "; border-style: " + ObjectBorderEdgeStroke + "; background-color: rgb(" + ObjectFillColor + "); font-size: " + ObjectFontSize + "; font-style: " + ObjectFontPosture + "; font-weight: " + ObjectFontWeight + "; font-family: " + ObjectTypeFace + "; color: rgb(" + ObjectFontColor + "); text-decoration: " + ObjectFontUnderline + "; text-align: " + ObjectHAlign + "; padding-top: 0mm; padding-bottom: 0mm; z-index: " + VZIndex + "; \" readonly=\"true\" id=\"" + ObjectName + "\" tabindex=\"" + ObjectMapIndex + "\"> \r\n";
                    else
		                Generate_ChoiceListTag = "<input type=\"text\" value=\"" + ObjectText + "\" maxLength=\"" + ObjectMaxChars + "\" name=" + TagName + " style=\"overflow: hidden; position: absolute; top: " + ObjectTop + "; left: " + ObjectLeft + "; width: " + ObjectWidth + "; height: " + ObjectHeight + "; border-width: " + ObjectBorderEdgeThickness + "; border-style: " + ObjectBorderEdgeStroke + "; background-color: rgb(" + ObjectFillColor + "); font-size: " + ObjectFontSize + "; font-style: " + ObjectFontPosture + "; font-weight: " + ObjectFontWeight + "; font-family: " + ObjectTypeFace + "; color: rgb(" + ObjectFontColor + "); text-decoration: " + ObjectFontUnderline + "; text-align: " + ObjectHAlign + "; padding-top: 0mm; padding-bottom: 0mm; z-index: " + VZIndex + "; \" id=\"" + ObjectName + "\" tabindex=\"" + ObjectMapIndex + "\"> \r\n";

                ClearObjectVariables(false);
            }
            catch (Exception Exc)
            {
                // Failures return the shared error layout with this method's name.
                Generate_ChoiceListTag = "[Error]|" + Exc.HResult + "|" + Exc.Source + "|" + Exc.Message
					+ "|Generate_ChoiceListTag";

                ClearObjectVariables(false);
            }

            return Generate_ChoiceListTag;
        }

        //Generate the Formated Text Tag.
        public string Generate_FormatedTextTag(int VZIndex)
        {
            string Generate_FormatedTextTag;

            try
            {
                string VOldMarginTop;
                string VNewHeight;
                string VNewMarginLeft;
                string VNewWidth;
                // UBound of a case-insensitive split on "<p" counts its occurrences:
                // "<p>a</p><p>b</p>" splits into 3 pieces, giving 2. Closing "</p>" tags do not
                // match, but any tag starting with "<p" does. Text without one gives 0 lines and a
                // text height of 0.
                int VNumOfLines = Information.UBound(Strings.Split(ObjectText, "<p", -1, CompareMethod.Text));
                string VLineSpacing;

                // ObjectText is not encoded here, so its markup is inserted as HTML; the units are
                // stripped for arithmetic as in Generate_TextTag.
                ObjectFontSize = ObjectFontSize.Replace("pt", "");
                ObjectHeight = ObjectHeight.Replace("mm", "");
                ObjectWidth = ObjectWidth.Replace("mm", "");
                ObjectBorderEdgeThickness = ObjectBorderEdgeThickness.Replace("mm","");
                ObjectMarginTop = ObjectMarginTop.Replace("mm","");
                ObjectMarginLeft = ObjectMarginLeft.Replace("mm","");

                if (ObjectBorderEdgeThickness == "") ObjectBorderEdgeThickness = "0";
                if (ObjectMarginTop == "") ObjectMarginTop = "0";
                if (ObjectMarginLeft == "") ObjectMarginLeft = "0";
                if (ObjectVAlign == "") ObjectVAlign = "top";
                if (ObjectHAlign == "") ObjectHAlign = "left";
                if (ObjectLineSpace == "") ObjectLineSpace = "0";
                // Underline is on only for a value that is neither empty nor "0", matching
                // Generate_TextTag.
                if ((ObjectFontUnderline != "") & (ObjectFontUnderline != "0")) ObjectFontUnderline = "underline";


                if (ObjectBorderEdgeThickness == "0")
                {
                    VOldMarginTop = ObjectMarginTop;
                    // The per-line height uses 0.281 and 1.4 rather than Generate_TextTag's 0.285
                    // and 1.45: 10pt and 2 paragraphs give (2.81 + 1.4) × 2 = 8.42.
                    VNewHeight = Convert.ToString(((0.281 * Conversions.ToShort(ObjectFontSize) + 1.4) * VNumOfLines));
                    VNewMarginLeft = ObjectMarginLeft;
                    VNewWidth = Convert.ToString(Convert.ToSingle(ObjectWidth) - Convert.ToSingle(VNewMarginLeft));
                }
                else
                {
                   // As in Generate_TextTag, a border shifts both margins back by the thickness
                   // and takes two borders off the width.
                   VOldMarginTop = Convert.ToString(Convert.ToSingle(ObjectMarginTop) - Convert.ToSingle(ObjectBorderEdgeThickness));
                   VNewHeight = Convert.ToString(((0.281 * Conversions.ToShort(ObjectFontSize) + 1.4) * VNumOfLines));
                   VNewMarginLeft = Convert.ToString(Convert.ToSingle(ObjectMarginLeft) - Convert.ToSingle(ObjectBorderEdgeThickness));
                   VNewWidth = Convert.ToString(Convert.ToSingle(ObjectWidth) - ((Convert.ToSingle(VNewMarginLeft) + (Convert.ToSingle(ObjectBorderEdgeThickness) * 2))));
                }

                // Middle and bottom recompute the top offset from the paragraph-based height, with
                // the same formulas as Generate_TextTag.
                switch (ObjectVAlign)
                {
                    case "middle":
                        string VMiddle = Convert.ToString((Convert.ToSingle(VOldMarginTop) / 2));
                        VOldMarginTop = Convert.ToString(((Convert.ToSingle(ObjectHeight) / 2) - (Convert.ToSingle(VNewHeight) / 2)) - Convert.ToSingle(ObjectBorderEdgeThickness) + Convert.ToSingle(VMiddle));
                    break;

                    case "bottom":
                        VOldMarginTop = Convert.ToString((Convert.ToDouble(Convert.ToString(Convert.ToSingle(ObjectHeight) - Convert.ToSingle(VNewHeight)))) - Convert.ToSingle(ObjectBorderEdgeThickness));
                        break;

                    default:
                        break;
                }

                // Unlike Generate_TextTag, a zero line space still yields the base line height,
                // e.g. 4.21 at 10pt; with 50 it becomes 4.21 + 0.5 − 0.26 = 4.45.
                if (ObjectLineSpace == "0")
                    VLineSpacing = Convert.ToString((0.281 * Conversions.ToShort(ObjectFontSize) + 1.4));
                else
                {
                    VLineSpacing = Convert.ToString((0.281 * Conversions.ToShort(ObjectFontSize) + 1.4) + ((Convert.ToSingle(ObjectLineSpace) / 100) - 0.26));
                }

                // Both VNewHeight and VNewWidth are replaced by the full field size, so only the
                // computed top and left offsets from above reach the inner DIV.
                VOldMarginTop = VOldMarginTop + "mm";
                VNewHeight = ObjectHeight + "mm";
                VNewWidth = ObjectWidth + "mm";
                VNewMarginLeft = VNewMarginLeft + "mm";
                ObjectFontSize = ObjectFontSize + "pt";
                ObjectHeight = ObjectHeight + "mm";
                ObjectWidth = ObjectWidth + "mm";
                ObjectBorderEdgeThickness = ObjectBorderEdgeThickness + "mm";
                VLineSpacing = VLineSpacing + "mm";
                TagName = "\"" + PageName + "[" + PageOccurrence + "]." + ObjectName + "[" + ObjectOccurrence + "]\"";

                if (ObjectFillPresence == "hidden")
                    Generate_FormatedTextTag = "<DIV style=\"overflow: hidden; position: absolute; top: " + ObjectTop + "; left: " + ObjectLeft + "; width: " + ObjectWidth + "; height: " + ObjectHeight + "; border-width: " + ObjectBorderEdgeThickness + "; border-style: " + ObjectBorderEdgeStroke + "; border-color: rgb(" + ObjectBorderEdgeColor + "); font-size: " + ObjectFontSize + "; font-style: " + ObjectFontPosture + "; font-weight: " + ObjectFontWeight + "; font-family: " + ObjectTypeFace + "; text-decoration: " + ObjectFontUnderline + "; color: rgb(" + ObjectFontColor + "); z-index: " + VZIndex + "; \" id=\"" + ObjectName + "\">\r\n";
                else
                    Generate_FormatedTextTag = "<DIV style=\"overflow: hidden; position: absolute; top: " + ObjectTop + "; left: " + ObjectLeft + "; width: " + ObjectWidth + "; height: " + ObjectHeight + "; border-width: " + ObjectBorderEdgeThickness + "; border-style: " + ObjectBorderEdgeStroke + "; border-color: rgb(" + ObjectBorderEdgeColor + "); font-size: " + ObjectFontSize + "; font-style: " + ObjectFontPosture + "; font-weight: " + ObjectFontWeight + "; font-family: " + ObjectTypeFace + "; text-decoration: " + ObjectFontUnderline + "; color: rgb(" + ObjectFontColor + "); background-color: rgb(" + ObjectFillColor + ");z-index: " + VZIndex + "; \" id=\"" + ObjectName + "\">\r\n";

                // The inner element is a DIV, which can hold block-level <p> content, and the raw
                // ObjectText goes inside it.
                Generate_FormatedTextTag = Generate_FormatedTextTag + "<DIV style=\"overflow: hidden; position: absolute ; top: " + VOldMarginTop + " ; left: " + VNewMarginLeft + " ; height: " + VNewHeight + "; width: " + VNewWidth + "; padding: 0mm; text-align: " + ObjectHAlign + "; line-height:  " + VLineSpacing + "; \">" + ObjectText + "</DIV>\r\n";
                Generate_FormatedTextTag = Generate_FormatedTextTag + "</DIV>\r\n";

                ClearObjectVariables(false);

            }
            catch (Exception Exc)
            {
                // Failures return the shared error layout with this method's name.
                Generate_FormatedTextTag = "[Error]|" + Exc.HResult + "|" + Exc.Source + "|" + Exc.Message
					+ "|Generate_FormatedTextTag";

                ClearObjectVariables(false);
            }

            return Generate_FormatedTextTag;
        }

        //Convert DEC To RGB.
        public string ConvertDECToRGB(string VColor)
        {
            // The method splits a decimal colour number into three base-256 parts and returns them
            // as "low,middle,high" for use inside rgb(...).
            string ConvertDECToRGB = null;
            try
            {
                // An empty input, and also null since Strings.Len returns 0 for it, returns the
                // fixed triple "212,208,200" without parsing.
                if (Strings.Len(VColor) < 1)
                {
                    ConvertDECToRGB = "212,208,200";
                    return ConvertDECToRGB;
                }

                double VMagenta = 0;
                double VYellow = 0;
                double VCian = 0;
                double VValue = Convert.ToDouble(VColor);

                // The high part is taken only above 65635. The quotient (value − 65535) / 65536 is
                // truncated by cutting its text at the decimal separator, then 1 is added. For
                // 131072: 65537 / 65536 ≈ 1.00002, which becomes 1 + 1 = 2, leaving 0.
                if (VValue > 65635)
                {
                    VMagenta = (VValue - 65535) / 65536;
                    // Both "," and "." are checked because Convert.ToString writes the current
                    // culture's decimal separator. An exact quotient has no separator and is kept
                    // without the +1.
                    if (Strings.InStr(1, Convert.ToString(VMagenta), ",") > 0)
                    {
                        VMagenta = Convert.ToDouble(Strings.Left(Convert.ToString(VMagenta), Strings.InStr(1, Convert.ToString(VMagenta), ",") - 1));
                        VMagenta = VMagenta + 1;
                    }
                    else if (Strings.InStr(1, Convert.ToString(VMagenta), ".") > 0)
                    {
                        VMagenta = Convert.ToDouble(Strings.Left(Convert.ToString(VMagenta), Strings.InStr(1, Convert.ToString(VMagenta), ".") - 1));
                        VMagenta = VMagenta + 1;
                    }
                    VValue = VValue - (VMagenta * 65536);
                }
                // The middle part works the same way in base 256. For 300: 45 / 256 = 0.17578125,
                // which becomes 0 + 1 = 1, leaving 44. For 511: exactly 1, kept as 1, leaving 255.
                if (VValue > 255)
                {
                    VYellow = (VValue - 255) / 256;
                    if (Strings.InStr(1, Convert.ToString(VYellow), ",") > 0)
                    {
                        VYellow = Convert.ToDouble(Strings.Left(Convert.ToString(VYellow), Strings.InStr(1, Convert.ToString(VYellow), ",") - 1));
                        VYellow = VYellow + 1;
                    }
                    else
                        if (Strings.InStr(1, Convert.ToString(VYellow), ".") > 0)
                        {
                            VYellow = Convert.ToDouble(Strings.Left(Convert.ToString(VYellow), Strings.InStr(1, Convert.ToString(VYellow), ".") - 1));
                            VYellow = VYellow + 1;
                        }
                    VValue = VValue - (VYellow * 256);
                }

                // Whatever remains after removing the high and middle parts is the low part.
                VCian = VValue;

                // The parts are joined low first, so "300" yields "44,1,0", which matches the
                // triples the generators wrap in rgb(...).
                ConvertDECToRGB = Convert.ToString(VCian) + ',' + Convert.ToString(VYellow) + "," + Convert.ToString(VMagenta);




            }
            catch (Exception Exc)
            {
                // Besides returning the error string, the catch clears the object fields, so a
                // failed colour conversion during setup wipes values already set for the current
                // object.
                ConvertDECToRGB = ("[Error]|" + Exc.HResult + "|" + Exc.Source + "|" + Exc.Message + "|ConvertDECToRGB");

                ClearObjectVariables(false);
            }
            return ConvertDECToRGB;
        }

        //Generate the NumericEdit Tag.
        public string Generate_NumericEditTag(int VZIndex)
        {
            string Generate_NumericEditTag;

            try
            {
                // The value is shown in a plain text input, built the same way as in
                // Generate_ChoiceListTag.
                ObjectText = WebUtility.HtmlEncode(ObjectText);
                if (ObjectVAlign == "") ObjectVAlign = "top";
                if (ObjectHAlign == "") ObjectHAlign = "left";
                if (ObjectFontUnderline != "") ObjectFontUnderline = "underline";

                TagName = "\"" + PageName + "[" + PageOccurrence + "]." + ObjectName + "[" + ObjectOccurrence + "]\"";
                // "hidden" presence adds display none and visibility, and a non-empty ObjectAccess
                // or ObjectReadOnly adds readonly.
                if (ObjectPresence == "hidden")    
                    if ((ObjectAccess != "") | (ObjectReadOnly != ""))
                        Generate_NumericEditTag = "<input type=\"text\" value=\"" + ObjectText + "\" maxLength=\"" + ObjectMaxChars + "\" name=" + TagName + " style=\"overflow: hidden; position: absolute; top: " + ObjectTop + "; left: " + ObjectLeft + "; width: " + ObjectWidth + "; height: " + ObjectHeight + "; border-width: " + ObjectBorderEdgeThickness + "; border-style: " + ObjectBorderEdgeStroke + "; background-color: rgb(" + ObjectFillColor + "); font-size: " + ObjectFontSize + "; font-style: " + ObjectFontPosture + "; font-weight: " + ObjectFontWeight + "; font-family: " + ObjectTypeFace + "; color: rgb(" + ObjectFontColor + "); text-decoration: " + ObjectFontUnderline + "; text-align: " + ObjectHAlign + "; padding-top: 0mm; padding-bottom: 0mm; display: none; visibility: " + ObjectPresence + "; z-index: " + VZIndex + "; \" readonly=\"true\" id=\"" + ObjectName + "\" tabindex=\"" + ObjectMapIndex + "\"> \r\n";
                    else
                        Generate_NumericEditTag = "<input type=\"text\" value=\"" + ObjectText + "\" maxLength=\"" + ObjectMaxChars + "\" name=" + TagName + " style=\"overflow: hidden; position: absolute; top: " + ObjectTop + "; left: " + ObjectLeft + "; width: " + ObjectWidth + "; height: " + ObjectHeight + "; border-width: " + ObjectBorderEdgeThickness + "; border-style: " + ObjectBorderEdgeStroke + "; background-color: rgb(" + ObjectFillColor + "); font-size: " + ObjectFontSize + "; font-style: " + ObjectFontPosture + "; font-weight: " + ObjectFontWeight + "; font-family: " + ObjectTypeFace + "; color: rgb(" + ObjectFontColor + "); text-decoration: " + ObjectFontUnderline + "; text-align: " + ObjectHAlign + "; padding-top: 0mm; padding-bottom: 0mm; display: none; visibility: " + ObjectPresence + "; z-index: " + VZIndex + "; \" id=\"" + ObjectName + "\" tabindex=\"" + ObjectMapIndex + "\"> \r\n";
                else
                    if ((ObjectAccess != "") | (ObjectReadOnly != ""))
                        Generate_NumericEditTag = "<input type=\"text\" value=\"" + ObjectText + "\" maxLength=\"" + ObjectMaxChars + "\" name=" + TagName + " style=\"overflow: hidden; position: absolute; top: " + ObjectTop + "; left: " + ObjectLeft + "; width: " + ObjectWidth + "; height: " + ObjectHeight + "; border-width: " + ObjectBorderEdgeThickness + "; border-style: " + ObjectBorderEdgeStroke + "; background-color: rgb(" + ObjectFillColor + "); font-size: " + ObjectFontSize + "; font-style: " + ObjectFontPosture + "; font-weight: " + ObjectFontWeight + "; font-family: " + ObjectTypeFace + "; color: rgb(" + ObjectFontColor + "); text-decoration: " + ObjectFontUnderline + "; text-align: " + ObjectHAlign + "; padding-top: 0mm; padding-bottom: 0mm; z-index: " + VZIndex + "; \" readonly=\"true\" id=\"" + ObjectName + "\" tabindex=\"" + ObjectMapIndex + "\"> \r\n";
                    else
                        Generate_NumericEditTag = "<input type=\"text\" value=\"" + ObjectText + "\" maxLength=\"" + ObjectMaxChars + "\" name=" + TagName + " style=\"overflow: hidden; position: absolute; top: " + ObjectTop + "; left: " + ObjectLeft + "; width: " + ObjectWidth + "; height: " + ObjectHeight + "; border-width: " + ObjectBorderEdgeThickness + "; border-style: " + ObjectBorderEdgeStroke + "; background-color: rgb(" + ObjectFillColor + "); font-size: " + ObjectFontSize + "; font-style: " + ObjectFontPosture + "; font-weight: " + ObjectFontWeight + "; font-family: " + ObjectTypeFace + "; color: rgb(" + ObjectFontColor + "); text-decoration: " + ObjectFontUnderline + "; text-align: " + ObjectHAlign + "; padding-top: 0mm; padding-bottom: 0mm; z-index: " + VZIndex + "; \" id=\"" + ObjectName + "\" tabindex=\"" + ObjectMapIndex + "\"> \r\n";

                ClearObjectVariables(false);
            }
            catch (Exception Exc)
            {
                // Failures return the shared error layout with this method's name.
                Generate_NumericEditTag = "[Error]|" + Exc.HResult + "|" + Exc.Source + "|" + Exc.Message
					+ "|Generate_NumericEditTag";

                ClearObjectVariables(false);
            }

            return Generate_NumericEditTag;
        }

        //Generate the DateTimeEdit Tag.
        public string Generate_DateTimeEdit(int VZIndex)
        {
            string Generate_DateTimeEdit;

            try
            {
                // The date or time text is encoded and shown in a plain text input, just like the
                // numeric and choice-list fields.
                ObjectText = WebUtility.HtmlEncode(ObjectText);
                if (ObjectVAlign == "") ObjectVAlign = "top";
                if (ObjectHAlign == "") ObjectHAlign = "left";
                if (ObjectFontUnderline != "") ObjectFontUnderline = "underline";

                TagName = "\"" + PageName + "[" + PageOccurrence + "]." + ObjectName + "[" + ObjectOccurrence + "]\"";
                // The same four variants apply: hidden or visible, each either readonly or
                // editable.
                if (ObjectPresence == "hidden")    
                    if ((ObjectAccess != "") | (ObjectReadOnly != ""))
		                Generate_DateTimeEdit = "<input type=\"text\" value=\"" + ObjectText + "\" maxLength=\"" + ObjectMaxChars + "\" name=" + TagName + " style=\"overflow: hidden; position: absolute; top: " + ObjectTop + "; left: " + ObjectLeft + "; width: " + ObjectWidth + "; height: " + ObjectHeight + "; border-width: " + ObjectBorderEdgeThickness + "; border-style: " + ObjectBorderEdgeStroke + "; background-color: rgb(" + ObjectFillColor + "); font-size: " + ObjectFontSize + "; font-style: " + ObjectFontPosture + "; font-weight: " + ObjectFontWeight + "; font-family: " + ObjectTypeFace + "; color: rgb(" + ObjectFontColor + "); text-decoration: " + ObjectFontUnderline + "; text-align: " + ObjectHAlign + "; padding-top: 0mm; padding-bottom: 0mm; display: none; visibility: " + ObjectPresence + "; z-index: " + VZIndex + "; \" readonly=\"true\" id=\"" + ObjectName + "\" tabindex=\"" + ObjectMapIndex + "\"> \r\n";
                    else
		                Generate_DateTimeEdit = "<input type=\"text\" value=\"" + ObjectText + "\" maxLength=\"" + ObjectMaxChars + "\" name=" + TagName + " style=\"overflow: hidden; position: absolute; top: " + ObjectTop + "; left: " + ObjectLeft + "; width: " + ObjectWidth + "; height: " + ObjectHeight + "; border-width: " + ObjectBorderEdgeThickness + "; border-style: " + ObjectBorderEdgeStroke + "; background-color: rgb(" + ObjectFillColor + "); font-size: " + ObjectFontSize + "; font-style: " + ObjectFontPosture + "; font-weight: " + ObjectFontWeight + "; font-family: " + ObjectTypeFace + "; color: rgb(" + ObjectFontColor + "); text-decoration: " + ObjectFontUnderline + "; text-align: " + ObjectHAlign + "; padding-top: 0mm; padding-bottom: 0mm; display: none; visibility: " + ObjectPresence + "; z-index: " + VZIndex + "; \" id=\"" + ObjectName + "\" tabindex=\"" + ObjectMapIndex + "\"> \r\n";
                else                
                    if ((ObjectAccess != "") | (ObjectReadOnly != ""))
		                Generate_DateTimeEdit = "<input type=\"text\" value=\"" + ObjectText + "\" maxLength=\"" + ObjectMaxChars + "\" name=" + TagName + " style=\"overflow: hidden; position: absolute; top: " + ObjectTop + "; left: " + ObjectLeft + "; width: " + ObjectWidth + "; height: " + ObjectHeight + "; border-width: " + ObjectBorderEdgeThickness + "; border-style: " + ObjectBorderEdgeStroke + "; background-color: rgb(" + ObjectFillColor + "); font-size: " + ObjectFontSize + "; font-style: " + ObjectFontPosture + "; font-weight: " + ObjectFontWeight + "; font-family: " + ObjectTypeFace + "; color: rgb(" + ObjectFontColor + "); text-decoration: " + ObjectFontUnderline + "; text-align: " + ObjectHAlign + "; padding-top: 0mm; padding-bottom: 0mm; z-index: " + VZIndex + "; \" readonly=\"true\" id=\"" + ObjectName + "\" tabindex=\"" + ObjectMapIndex + "\"> \r\n";
                    else
		                Generate_DateTimeEdit = "<input type=\"text\" value=\"" + ObjectText + "\" maxLength=\"" + ObjectMaxChars + "\" name=" + TagName + " style=\"overflow: hidden; position: absolute; top: " + ObjectTop + "; left: " + ObjectLeft + "; width: " + ObjectWidth + "; height: " + ObjectHeight + "; border-width: " + ObjectBorderEdgeThickness + "; border-style: " + ObjectBorderEdgeStroke + "; background-color: rgb(" + ObjectFillColor + "); font-size: " + ObjectFontSize + "; font-style: " + ObjectFontPosture + "; font-weight: " + ObjectFontWeight + "; font-family: " + ObjectTypeFace + "; color: rgb(" + ObjectFontColor + "); text-decoration: " + ObjectFontUnderline + "; text-align: " + ObjectHAlign + "; padding-top: 0mm; padding-bottom: 0mm; z-index: " + VZIndex + "; \" id=\"" + ObjectName + "\" tabindex=\"" + ObjectMapIndex + "\"> \r\n";

                ClearObjectVariables(false);
            }
            catch (Exception Exc)
            {
                // Failures return the shared error layout with this method's name.
                Generate_DateTimeEdit = "[Error]|" + Exc.HResult + "|" + Exc.Source + "|" + Exc.Message
					+ "|Generate_DateTimeEdit";

                ClearObjectVariables(false);
            }

            return Generate_DateTimeEdit;
        }

        //Generate the Subform Tag.
        public string Generate_SubformTag(int VZIndex)
        {
            string Generate_SubformTag;

            try
            {
                // Only an opening DIV with position, size, z-index and id is returned, with no
                // closing tag, so whatever the caller appends afterwards is placed inside it until
                // the caller closes it.
                Generate_SubformTag = "<DIV style=\"overflow: none ; position: absolute; top: " + ObjectTop + "; left: " + ObjectLeft + "; width: " + ObjectWidth + "; height: " + ObjectHeight + "; z-index: " + VZIndex + "; \"id=\"" + ObjectName + "\" > \r\n";

                ClearObjectVariables(false);
            }
            catch (Exception Exc)
            {
                // Failures return the shared error layout with this method's name, and the fields
                // are cleared as on success.
                Generate_SubformTag = "[Error]|" + Exc.HResult + "|" + Exc.Source + "|" + Exc.Message
					+ "|Generate_SubformTag";

                ClearObjectVariables(false);
            }

            return Generate_SubformTag;
        }

    }

}
