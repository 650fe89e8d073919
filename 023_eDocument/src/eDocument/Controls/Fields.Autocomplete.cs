/*
 * Implements a text field whose value can come from an autocomplete list, storing both the visible
 * text and the chosen item's id. SetStringValue splits an incoming "text|id" string, writes the id
 * into the field's meta under "autocompleteId" and hands the text to the base TextBox. GetXMLData
 * reads both back and exports them as the element text plus the selectedOption and
 * selectedOptionCaption attributes. Validate runs the base checks first and then, unless custom
 * text is allowed, asks the configured AutocompleteSource whether the current text is acceptable.
 */
using eDocument.Core;
using eDocument.Core.JsonSerializer;
using eDocument.Core.Model;
using eDocument.Core.Resources;
using eDocument.Core.Util;
using System;
using System.Collections.Concurrent;
using System.Text;
using System.Xml;

namespace eDocument.Controls
{
    /// <summary>
    /// Tekstboks med autocomplete
    /// Når brukeren har valgt et element fra autocomplete, settes både verdien og autocomplete-kildens ID (i meta)
    /// </summary>
    [Serializable]
    public class Autocomplete : TextBox
    {
        /// <summary>
        /// Minimum antall tegn som må skrives inn før søk kjøres
        /// </summary>
        [JsonSerializable("minSearchLength", JsonSerializeContext.Mode.Designer)]
        public int MinSearchLength { get; set; }

        /// <summary>
        /// Maks antall linjer som kan vises i autocomplete-listen
        /// </summary>
        [JsonSerializable("maxResultRows", JsonSerializeContext.Mode.Designer)]
        public int MaxResultRows { get; set; }

        /// <summary>
        /// True if custom (non-listed) text is allowed as input
        /// </summary>
        [JsonSerializable("allowCustomText", JsonSerializeContext.Mode.Designer)]
        public bool AllowCustomText { get; set; }

        /// <summary>
        /// When selecting from list and not choosing an item
        /// </summary>
        [JsonSerializable("messageSelectFromList", JsonSerializeContext.Mode.Designer)]
        public string MessageSelectFromList { get; set; }

        /// <summary>
        /// Source consulted by Validate when AllowCustomText is false and the field has a value.
        /// </summary>
        [JsonSerializable("autocompleteSource", JsonSerializeContext.Mode.Designer)]
        public AutocompleteSource AutocompleteSource { get; set; }

        internal override string JsonUiType
        {
            get
            {
                return "autocomplete";
            }
        }

        public Autocomplete()
        {
            // Defaults: a search starts after three typed characters and the list shows at most
            // ten rows.
            this.MinSearchLength = 3;
            this.MaxResultRows = 10;

            this.MessageSelectFromList = "Du må velge fra listen";
        }

        /// <summary>
        /// Accepts "text|id". For example, "Oslo|0301" stores "Oslo" as the value and "0301" as the
        /// autocompleteId meta. For "a|b|c" the id is "b" and "c" is dropped.
        /// </summary>
        public override void SetStringValue(string value, ICoreModel model, IFieldIdentificator containerIdentificator, bool setEmpty = false)
        {
            string val = string.Empty;
            string autocompleteId = String.Empty;

            // A null or empty input leaves both parts empty, which clears the value and the id.
            if (!string.IsNullOrEmpty(value))
            {
                string[] splitted = value.Split('|');
                val = splitted[0];
                if (splitted.Length > 1)
                    autocompleteId = splitted[1];
            }
            // The meta is written on every call, so a value without "|" clears any id left over
            // from an earlier selection.
            this.SetMeta("autocompleteId", autocompleteId, model, containerIdentificator);

            base.SetStringValue(val, model, containerIdentificator, setEmpty);
        }

        public override XmlElement GetXMLData(GetXMLDataRequest request)
        {
            XmlElement xmlElement;
            // With IncludeParentName set, the element is named Parent.Name + "." + Name; otherwise
            // it is just Name.
            if (request.IncludeParentName)
                xmlElement = request.XmlDocument.CreateElement(this.Parent.Name + "." + this.Name);
            else
                xmlElement = request.XmlDocument.CreateElement(this.Name);

            // Both attributes are appended even when they stay empty, so the exported element
            // always carries them.
            XmlAttribute selectedOption = request.XmlDocument.CreateAttribute("selectedOption");
            xmlElement.Attributes.Append(selectedOption);

            XmlAttribute selectedOptionCaption = request.XmlDocument.CreateAttribute("selectedOptionCaption");
            xmlElement.Attributes.Append(selectedOptionCaption);

            string text = string.Empty;
            // A null value is treated as empty text, and empty text leaves the element without
            // inner text.
            if (this.GetStringValue(request.Model, request.ContainerIdentificator) != null)
                text = this.GetStringValue(request.Model, request.ContainerIdentificator);

            if (text != string.Empty)
                xmlElement.InnerText = text;

            var autoCompleteId = this.GetMeta("autocompleteId", request.Model, request.ContainerIdentificator);
            // A missing id becomes an empty attribute rather than a null.
            selectedOption.Value = NamingUtil.Instance.GetAttributteValue(autoCompleteId ?? "");
            // The caption is the stored display text itself.
            selectedOptionCaption.Value = NamingUtil.Instance.GetAttributteValue(text);

            // The noark4type attribute is added only when Noark4Type is set.
            if (!string.IsNullOrEmpty(this.Noark4Type))
            {
                XmlAttribute type = request.XmlDocument.CreateAttribute("noark4type");
                type.Value = Noark4Type;
                xmlElement.Attributes.Append(type);
            }

            return xmlElement;
        }

        public override ValidateResult Validate(IValidateRequest request)
        {
            ValidateResult result = base.Validate(request);
            // Base validation errors take precedence, and the source is not consulted.
            if (!result.IsValid)
                return result;

            // Free text is accepted, so no list membership check runs.
            if (this.AllowCustomText)
                return result;

            string value = this.GetStringValue(request.Model, request.ContainerIdentificator);

            // An empty field skips the source check and keeps the base result.
            if (!this.IsEmpty(request.Model, request.ContainerIdentificator))
                result = this.AutocompleteSource.Validate(request, value);

            // Supplies a culture-specific default message with the Caption inserted when the
            // source gives no message. A missing resource formats an empty string.
            if (!result.IsValid && string.IsNullOrEmpty(result.ErrorMessage))
            {
                result.ErrorMessage = string.Format(ValidationMessages.ResourceManager.GetString("AutoComplete_IncorrectInputFormat", request.Culture) ?? string.Empty, this.Caption);
            }

            return result;
        }
    }
}
