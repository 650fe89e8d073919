/*
 * Expands curly-brace placeholders in free text and picks one language's part out of
 * multi-language text. Replace swaps fixed tokens taken from the invoking consumer, the endpoint
 * name, the template and the core model by plain string replacement. ReplaceWithFieldValues then
 * scans the remaining braces one by one and resolves each against form fields, or against input
 * fields by Noark4Type. ActionContext.GetReplacedText calls Replace first and
 * ReplaceWithFieldValues second, so a fixed token that has a value wins over a form field of the
 * same name. SelectCulture, helped by NormalizeCulture and TryGetCultureInfo, parses text wrapped
 * in culture-named elements and returns the part closest to a requested culture.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;
using Common.Logging;
using eDocument.Core.Model;
using eDocument.Controls;
using eDocument.DOM;

namespace eDocument.Core.Actions
{
    public class ActionTextReplacer
    {
        private static ILog Log = LogManager.GetLogger<ActionTextReplacer>();

        /// <summary>
        /// Exact, case-sensitive tokens; the lowercase aliases are written inline next to each use
        /// below.
        /// </summary>
        private const string REPLACE_CONSUMERNAME = "{Consumer.Name}";
        private const string REPLACE_CONSUMERID = "{Consumer.ID}";
        private const string REPLACE_SUBSCRIBERCONSUMERID = "{SubscriberConsumer.ID}";
        private const string REPLACE_ENDPOINTNAME = "{role}";
        public const string REPLACE_FORMID = "{FormID}";
        public const string REPLACE_SHORTNAME = "{ShortName}";
        private const string REPLACE_EDOCUMENTTEMPLATENAME = "{eDocumentTemplate.Name}";
        public const string REPLACE_EDOCUMENTINSTANCEREFERENCENUMBER = "{eDocumentInstance.ReferenceNumber}";
        private const string REPLACE_EDOCUMENTINSTANCEASCIIREFERENCENUMBER = "{eDocumentInstance.AsciiReferenceNumber}";
        private const string REPLACE_EDOCUMENTINSTANCESUBMITTEDON = "{eDocumentInstance.SubmittedOn}";
        private const string REPLACE_EDOCUMENTINSTANCEID = "{eDocumentInstance.ID}";

        /// <summary>
        /// Replaces information in the input text with information in this context based on the
        /// keys in the constants defined above.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="context"></param>
        /// <param name="insertEmptyStringForMissingValues"></param>
        /// <returns></returns>
        public string ReplaceWithFieldValues(string text, IActionContext context, bool insertEmptyStringForMissingValues)
        {
            // The out flag is discarded, so callers of this overload only get the text back.
            bool foundReplacements;
            return ReplaceWithFieldValues(text, context.Document, context.CoreModel, insertEmptyStringForMissingValues, out foundReplacements);
        }

        /// <summary>
        /// Scans left to right for each '{', takes the text up to the next '}' as a key, and
        /// replaces that placeholder with a field value. Keys that match no field are left in place
        /// and the scan moves on. foundReplacements becomes true only when a non-empty field value
        /// is inserted, not when the fallback text or an empty string is.
        /// </summary>
        public string ReplaceWithFieldValues(string text, priroRo document, ICoreModel model, bool insertEmptyStringForMissingValues, out bool foundReplacements)
        {
            foundReplacements = false;

            // If there are no valid values in the string, return it unaltered.
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            var firstIndex = text.IndexOf("{");
            string culture = null;

            while (firstIndex != -1)
            {
                // A '{' with no later '}' ends the scan and leaves the rest of the text unchanged.
                var secondIndex = text.IndexOf("}", firstIndex);
                if (secondIndex != -1)
                {
                    // Example: in 'Hi {Name:value}!' firstIndex is 3 and secondIndex is 14, so
                    // searchtest is 'Name:value'.
                    var searchtest = text.Substring(firstIndex + 1, secondIndex - firstIndex - 1);
                    // Reset for each placeholder so a suffix from an earlier key does not carry
                    // over.
                    culture = null;

                    var keys = searchtest.Split('.');

                    // First check if the form contains a field with the given name.
                    Controls.Field field = null;
                    string[] parts;
                    // One part: the first field with that name anywhere in the document is used,
                    // and the text after ':' becomes the suffix, so 'Name:value' gives field
                    // 'Name' and suffix 'value'.
                    if (keys.Length == 1)
                    {
                        parts = keys[0].Split(':');
                        field = document.GetFirstFieldWithName(parts[0]);
                        if(parts.Length > 1)
                            culture = parts[1];
                    }
                    else if (keys.Length == 2)
                    {
                        // Two parts: the first names the container and the second the field, so
                        // 'Applicant.Name' looks up Name inside Applicant. Keys starting with
                        // FlowObjectMeta skip form lookup, and keys with three or more parts never
                        // match a form field here.
                        if (keys[0] != "FlowObjectMeta")
                        {
                            parts = keys[1].Split(':');
                            field = document.GetFieldWithName(keys[0], parts[0]);
                            if (parts.Length > 1)
                                culture = parts[1];
                        }
                    }

                    // Only fields that implement ICoreModelField can give a value; any other field
                    // counts as not found.
                    var needField = field as ICoreModelField;
                    if (needField == null)
                    {
                        // Still nothing. Look for field with noark4type
                        var typeParts = searchtest.Split(':');
                        var noark4Type = typeParts[0];
                        var finder = new FieldFinder(document, model);
                        var inputFields = finder.Find<InputField>(f => f.Noark4Type == noark4Type);
                        if (inputFields != null)
                        {
                            var inputField = inputFields.FirstOrDefault();
                            if (inputField != null)
                            {
                                needField = inputField;
                            }
                        }
                    }
                    // The setup contains a field with the given key.
                    if (needField != null)
                    {
                        string resultValue = null;
                        var choiceField = needField as IChoiceControl;
                        // The 'value' suffix on a choice control inserts the names of the selected
                        // options joined by commas, e.g. 'A,B'. Any other suffix, or a field that
                        // is not a choice control, uses the presentation string.
                        if (choiceField != null && String.CompareOrdinal(culture, "value") == 0)
                        {
                            var options = choiceField.GetSelectedOptions(model, null);
                            if (options != null && options.Length > 0)
                                resultValue = String.Join(",", options.Select(o => o.Name));
                        }
                        else
                            resultValue = needField.GetPresentationStringValue(model, null);

                        if (!String.IsNullOrEmpty(resultValue))
                        {
                            // Only the occurrence at firstIndex is swapped. Later occurrences of
                            // the same placeholder are reached by the scan.
                            text = text.Substring(0, firstIndex) + resultValue + text.Substring(secondIndex + 1);
                            // Puts firstIndex on the last inserted character so the next search
                            // skips the inserted value: replacing '{Name}' at index 3 with 'Bob'
                            // sets firstIndex to 5 and the search resumes at 6, so braces inside a
                            // value are never expanded.
                            firstIndex += resultValue.Length - 1;
                            foundReplacements = true;
                        }
                        else
                        {
                            // The form field was found, but there is no value in the field. Resulting response may depend on the method.
                            if (insertEmptyStringForMissingValues)
                            {
                                // Removes the whole placeholder including both braces, so 'a{x}b'
                                // becomes 'ab'.
                                text = text.Remove(firstIndex, secondIndex - firstIndex + 1);
                                firstIndex -= 1;
                            }
                            else
                            {
                                // Without the empty-string option, an empty field is shown as the
                                // model's UnspecifiedFieldValue, or as the built-in fallback text
                                // when that is blank.
                                string unspecifiedFieldText = model.UnspecifiedFieldValue;
                                if (String.IsNullOrEmpty(unspecifiedFieldText))
                                {
                                    unspecifiedFieldText = @"[Ikke angitt]";
                                }
                                text = text.Substring(0, firstIndex) + unspecifiedFieldText + text.Substring(secondIndex + 1);
                                firstIndex += unspecifiedFieldText.Length - 1;
                            }
                        }
                    }

                    // Stops once the text is empty, e.g. when it was only one placeholder whose
                    // value was empty.
                    if (String.IsNullOrEmpty(text))
                    {
                        break;
                    }
                    // firstIndex now sits on the last character inserted, or just before a removed
                    // placeholder ("a{x}" becomes "a" with firstIndex 0), so the search below
                    // starts right after the replacement. This guard stops a search that would
                    // start past the end, which makes IndexOf throw.
                    if (text.Length == firstIndex)
                    {
                        break;
                    }
                    firstIndex = text.IndexOf("{", firstIndex + 1);
                }
                else
                {
                    break;
                }
            }
            return text;
        }

        /// <summary>
        /// Each token is swapped with string.Replace, which changes every occurrence at once. A
        /// value is used only when it is non-blank, so a token whose value is missing stays in the
        /// text for ReplaceWithFieldValues to resolve or leave as it is.
        /// </summary>
        public string Replace(string text, IActionContext context)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            if (context == null) return text;

            if (context.InvokerConsumer != null)
            {
                // Customer
                if (!string.IsNullOrWhiteSpace(context.InvokerConsumer.Name))
                {
                    text = text.Replace(REPLACE_CONSUMERNAME, context.InvokerConsumer.Name);
                    text = text.Replace("{consumer}", context.InvokerConsumer.Name);
                    text = text.Replace("{customer}", context.InvokerConsumer.Name);
                }

                // An empty Guid counts as no id, so the id tokens stay in place.
                if (context.InvokerConsumer.Id != Guid.Empty)
                {
                    text = text.Replace(REPLACE_CONSUMERID, context.InvokerConsumer.Id.ToString());
                    text = text.Replace("{consumer.id}", context.InvokerConsumer.Id.ToString());
                    text = text.Replace("{customer.id}", context.InvokerConsumer.Id.ToString());

                    text = text.Replace(REPLACE_SUBSCRIBERCONSUMERID, context.InvokerConsumer.Id.ToString());
                }

                if (!string.IsNullOrWhiteSpace(context.InvokerConsumer.Username))
                {
                    text = text.Replace("{consumer.username}", context.InvokerConsumer.Username);
                    text = text.Replace("{customer.username}", context.InvokerConsumer.Username);
                }

                if (!string.IsNullOrWhiteSpace(context.InvokerConsumer.Telephone))
                {
                    text = text.Replace("{consumer.phone}", context.InvokerConsumer.Telephone);
                    text = text.Replace("{customer.phone}", context.InvokerConsumer.Telephone);
                }

                if (!string.IsNullOrWhiteSpace(context.InvokerConsumer.Zip))
                {
                    text = text.Replace("{consumer.zip}", context.InvokerConsumer.Zip);
                    text = text.Replace("{customer.zip}", context.InvokerConsumer.Zip);
                }

                if (!string.IsNullOrWhiteSpace(context.InvokerConsumer.City))
                {
                    text = text.Replace("{consumer.city}", context.InvokerConsumer.City);
                    text = text.Replace("{customer.city}", context.InvokerConsumer.City);
                }

                // Address (combined)
                var emptyAddress1 = string.IsNullOrWhiteSpace(context.InvokerConsumer.Address1);
                var emptyAddress2 = string.IsNullOrWhiteSpace(context.InvokerConsumer.Address2);
                // The combined address joins Address1 and Address2 with one space even when one is
                // blank, so 'Main St' with no Address2 gives 'Main St ' with a trailing space.
                var hasAddress = emptyAddress1 == false || emptyAddress2 == false;
                if (hasAddress)
                {
                    var address = string.Format(context.InvokerConsumer.Address1 + " " + context.InvokerConsumer.Address2);

                    // The combined token and '{consumer.address1}' differ at the closing brace, so
                    // neither replacement touches the other and their order does not matter.
                    text = text.Replace("{consumer.address}", address);
                    text = text.Replace("{customer.address}", address);
                }

                // Address 1
                if (!string.IsNullOrWhiteSpace(context.InvokerConsumer.Address1))
                {
                    text = text.Replace("{consumer.address1}", context.InvokerConsumer.Address1);
                    text = text.Replace("{customer.address1}", context.InvokerConsumer.Address1);
                }

                // Address 2
                if (!string.IsNullOrWhiteSpace(context.InvokerConsumer.Address2))
                {
                    text = text.Replace("{consumer.address2}", context.InvokerConsumer.Address2);
                    text = text.Replace("{customer.address2}", context.InvokerConsumer.Address2);
                }

                if (!string.IsNullOrWhiteSpace(context.InvokerConsumer.EmailAddress))
                {
                    text = text.Replace("{consumer.email}", context.InvokerConsumer.EmailAddress);
                    text = text.Replace("{customer.email}", context.InvokerConsumer.EmailAddress);
                }

                if (!string.IsNullOrWhiteSpace(context.InvokerConsumer.Url))
                {
                    text = text.Replace("{consumer.url}", context.InvokerConsumer.Url);
                    text = text.Replace("{customer.url}", context.InvokerConsumer.Url);
                }
            }

            // Endpoint name
            text = text.Replace(REPLACE_ENDPOINTNAME, context.EndpointName);

            // Template
            if (context.Template != null)
            {
                // Template tokens are replaced only when a template is set; otherwise they stay in
                // the text for the field pass.
                text = ReplaceTemplate(text, context.Template);
            }

            // CoreModel
            if (context.CoreModel != null)
            {
                text = ReplaceModel(text, context.CoreModel);
            }

            return text;
        }

        /// <summary>
        /// The model must not be null; Replace checks this before calling. Reference number tokens
        /// change only when the number is non-blank, while the submission time and instance id are
        /// always written with their default ToString.
        /// </summary>
        public static string ReplaceModel(string text, ICoreModel model)
        {
            if (!string.IsNullOrWhiteSpace(model.ReferenceNumber))
            {
                text = text.Replace(REPLACE_EDOCUMENTINSTANCEREFERENCENUMBER, model.ReferenceNumber);
                text = text.Replace("{ref}", model.ReferenceNumber);
                text = text.Replace("{refno}", model.ReferenceNumber);
                text = text.Replace("{refid}", model.ReferenceNumber);
                text = text.Replace("{refId}", model.ReferenceNumber);
                text = text.Replace("{refID}", model.ReferenceNumber);

                // Writes each ASCII byte of the reference number as its decimal value with no
                // separator: 'AB1' gives bytes 65, 66, 49 and the text '656649'. Characters
                // outside ASCII are encoded as the byte for '?'.
                if (text.IndexOf(REPLACE_EDOCUMENTINSTANCEASCIIREFERENCENUMBER) != -1)
                {
                    var bytes = Encoding.ASCII.GetBytes(model.ReferenceNumber);
                    var builder = new StringBuilder();
                    foreach (var b in bytes)
                    {
                        builder.Append(b);
                    }
                    text = text.Replace(REPLACE_EDOCUMENTINSTANCEASCIIREFERENCENUMBER, builder.ToString());
                }
            }

            text = text.Replace(REPLACE_EDOCUMENTINSTANCESUBMITTEDON, model.SubmittedOn.ToString());
            text = text.Replace("{submitted}", model.SubmittedOn.ToString());

            text = text.Replace(REPLACE_EDOCUMENTINSTANCEID, model.eDocumentInstanceID.ToString());
            text = text.Replace("{instance.id}", model.eDocumentInstanceID.ToString());

            if (model.ViewerUrl != null)
            {
                Uri uri;
                // Only an absolute URL is split; a relative or malformed ViewerUrl leaves the url
                // tokens in the text.
                if (Uri.TryCreate(model.ViewerUrl, UriKind.Absolute, out uri))
                {
                    text = text.Replace("{url.scheme}", uri.Scheme);

                    text = text.Replace("{url.host}", uri.Host);
                }
            }
            return text;
        }

        public static string ReplaceTemplate(string text, ITemplate template)
        {
            // FormId feeds four tokens, {ShortName} among them; when FormId is blank all four stay
            // in the text.
            if (!string.IsNullOrWhiteSpace(template.FormId))
            {
                text = text.Replace(REPLACE_FORMID, template.FormId);
                text = text.Replace("{formid}", template.FormId);
                text = text.Replace("{formId}", template.FormId);
                text = text.Replace(REPLACE_SHORTNAME, string.IsNullOrEmpty(template.FormId) ? "{ShortName not set}" : template.FormId);
            }

            if (!string.IsNullOrWhiteSpace(template.Name))
            {
                text = text.Replace(REPLACE_EDOCUMENTTEMPLATENAME, template.Name);
                text = text.Replace("{form}", template.Name);
            }
            return text;
        }

        /// <summary>
        /// Returns false instead of throwing when the name is not a known culture.
        /// </summary>
        private static bool TryGetCultureInfo(string cultureCode, out CultureInfo culture)
        {
            try
            {
                culture = CultureInfo.GetCultureInfo(cultureCode);
                return true;
            }
            catch (CultureNotFoundException)
            {
                culture = null;
                return false;
            }
        }

        /// <summary>
        /// Upper-cases the code and maps bare two-letter codes to a specific culture, so 'nb'
        /// becomes 'NB' and then 'NB-NO'. Other codes such as 'de' or 'en-GB' are only upper-cased,
        /// and a null or blank value is returned as given.
        /// </summary>
        public static string NormalizeCulture(string culture)
        {
            if (!string.IsNullOrWhiteSpace(culture))
                culture = culture.ToUpperInvariant();
            if (culture == "EN")
                culture = "EN-US";
            else if (culture == "NO" || culture == "NB")
                culture = "NB-NO";
            else if (culture == "NN")
                culture = "NN-NO";
            else if (culture == "SE")
                culture = "SE-NO";
            return culture;
        }

        /// <summary>
        /// Selects a culture from a string. It expects the string to be text that's intercalated with neutral culture names. eg: eat a fish,et fisk. It will return the substring in reference to the given culture.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="cultureName"></param>
        /// <returns></returns>
        public static string SelectCulture(string text, string cultureName = null)
        {
            if (string.IsNullOrWhiteSpace(text))
                return text;

            if (string.IsNullOrWhiteSpace(cultureName))
                // no culture, no selection
                return text;

            // Normalizing first turns a neutral code like 'no' into a specific culture whose
            // parent chain is walked further down.
            cultureName = NormalizeCulture(cultureName);

            CultureInfo cultureInfo;
            if (!TryGetCultureInfo(cultureName, out cultureInfo))
                // unknown culture, no selection
                return text;

            try
            {
                // Parses the text as the children of a wrapper element, e.g. '<en>eat a
                // fish</en><nb>et fisk</nb>'. Each child element must be named after a culture and
                // gets a lang attribute holding that culture's name in upper case, so the lookup
                // does not depend on how the tag was written.
                var doc = new XmlDocument();
                var root = doc.CreateElement("root");
                // HTML line breaks are made self-closing so the text parses as XML.
                text = text.Replace("<br>", "<br/>");
                text = text.Replace("<BR>", "<BR/>");
                root.InnerXml = text.Trim();
                var validCulture = true;
                foreach (var node in root.ChildNodes)
                {
                    if (node.GetType() == typeof(XmlWhitespace))
                        continue;

                    var xmlNode = node as XmlElement;
                    // Bare text, comments or CDATA at the top level mean the text is not tagged by
                    // culture, so it is returned unchanged.
                    if (xmlNode == null)
                    {
                        // not xml element, html invalid
                        validCulture = false;
                        break;
                    }
                    CultureInfo elementCulture;
                    var validElement = TryGetCultureInfo(xmlNode.Name, out elementCulture);
                    if (!validElement)
                    {
                        // culture not found, invalid format
                        validCulture = false;
                        break;
                    }
                    var xmlAttribute = doc.CreateAttribute("lang");
                    xmlAttribute.Value = elementCulture.Name.ToUpper();
                    xmlNode.Attributes.Append(xmlAttribute);
                }

                if (validCulture)
                {
                    XmlElement textElement = null;

                    // Walks from the requested culture through its parents until a tagged element
                    // matches or the invariant culture is reached. For example, 'no' normalizes to
                    // NB-NO; no element has lang NB-NO, its parent nb matches the <nb> element,
                    // and 'et fisk' is returned.
                    while (textElement == null && cultureInfo != CultureInfo.InvariantCulture)
                    {
                        textElement = root.SelectSingleNode("*[@lang='" + cultureInfo.Name.ToUpper() + "']") as XmlElement;
                        if (textElement != null)
                            break;

                        cultureInfo = cultureInfo.Parent;
                    }

                    // When no culture in the chain matches, the first child is used as the default
                    // text.
                    if (textElement == null)
                        textElement = (XmlElement)root.ChildNodes[0];

                    return textElement.InnerText.Trim();
                }

            }
            catch (Exception e)
            {
                // Any parse or lookup failure is logged and the text is returned as it stands,
                // with its br tags already rewritten.
                Log.Error(e);
                return text;
            }
            // Text that is not tagged by culture also comes back with its br tags made
            // self-closing.
            return text;
        }
    }
}
