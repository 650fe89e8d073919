/*
 * Provides an e-mail input field built on DeepStrictTextBox. It reports "email" as both its JSON
 * validation type and its input type, and supplies its own pattern to the base class through
 * GetValidationExpression. Both constructors default the length limit to 150 and the width to 12.
 * The receipt-recipient flag is kept in the property store and serialized only in designer mode,
 * and GetXSDefinition describes the field to XML Schema as a string.
 */
using eDocument.Core;
using eDocument.Core.JsonSerializer;
using eDocument.DOM;
using System;
using System.Xml;
using System.Xml.Schema;

namespace eDocument.Controls
{
    [Serializable]
    public class eMailBox : DeepStrictTextBox
    {
        private const string RegEx = @"^[a-zA-Z0-9_-]+(\.[a-zA-Z0-9_-]+)*@([a-zA-Z0-9-]+(\.[a-zA-Z0-9-]+)*?\.[a-zA-Z]{2,}|(\d{1,3}\.){3}\d{1,3})(:\d{4})?$";

        public override string JsonValidationType
        {
            get
            {
                return "email";
            }
        }

        public override string InputType
        {
            get
            {
                return "email";
            }
        }

        [JsonSerializable("isReceiptRecipient", JsonSerializeContext.Mode.Designer)]
        public bool IsReceiptRecipient
        {
            get
            {
                object propValue = GetPropertyValue("IsReceiptRecipient");
                // An unset property reads as false.
                if (propValue == null) return false;
                else return Convert.ToBoolean(propValue);
            }
            set
            {
                SetPropertyValue("IsReceiptRecipient", value);
            }
        }

        #region <-- CONSTRUCTORS -->

        public eMailBox() : base()
        {
            MaxLength = 150;
            WidthField = 12;
        }

        public eMailBox(Section parent) : base(parent)
        {
            MaxLength = 150;
            WidthField = 12;
        }

        #endregion

        public override Field Clone()
        {
            // The parameterless constructor leaves the clone without a parent section.
            eMailBox obj = new eMailBox();
            this.CopyTo(obj);

            return obj;
        }

        public override XmlSchemaElement GetXSDefinition()
        {
            XmlSchemaElement element = new XmlSchemaElement();
            element.Name = this.Name;
            XmlQualifiedName type = new XmlQualifiedName("string", "http://www.w3.org/2001/XMLSchema");

            // SchemaType and SchemaTypeName exclude each other, so only one is set: with
            // restrictions, an inline xs:string restriction with maxLength "150"; otherwise, a
            // plain xs:string.
            if (HasRestrictions())
            {
                XmlSchemaSimpleType newType = new XmlSchemaSimpleType();
                element.SchemaType = newType;

                XmlSchemaSimpleTypeRestriction restriction = new XmlSchemaSimpleTypeRestriction();
                newType.Content = restriction;
                restriction.BaseTypeName = type;

                XmlSchemaMaxLengthFacet maxLength = new XmlSchemaMaxLengthFacet
                {
                    Value = MaxLength.ToString(),
                };
                restriction.Facets.Add(maxLength);
            }
            else
            {
                element.SchemaTypeName = type;
            }

            return element;
        }

        protected override string GetValidationExpression()
        {
            return RegEx;
        }
    }
}
