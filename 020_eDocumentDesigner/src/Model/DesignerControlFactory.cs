/*
 * Builds designer-side wrapper controls for core eDocument fields, and creates new core fields
 * from a type name typed by the user. GetDesignerControl picks a wrapper by testing the field's
 * runtime type against a fixed chain of type checks, where the first match wins. If nothing
 * matches, it falls back to a CustomFieldAttribute on the field's class. GetCoreField runs the
 * other way: it lowercases a name, matches it against fixed strings and returns a fresh core field
 * captioned with that name. The class keeps no state except its single shared instance, so the two
 * methods can be called in any order.
 */
using System;
using eDocument.Controls;
using eDocument.Core;
using eDocument.Designer.Model;
using eDocument.Designer.Controls;
using eDocument.Controls.Validators;
using eDocument.Designer.Controls.Validators;
using eDocument.Designer.Common;
using System.Windows.Forms;
using eDocument.Designer.Controls.Calculation;
using eDocument.Controls.Calculation;
using eDocument.Controls.Enhetsregisteret;
using eDocument.Controls.FieldRelations;
using Brevity;

namespace eDocument.Designer.Model
{
    /// <summary>
    /// Stateless factory reached only through Instance; every call builds new objects and returns
    /// them to the caller.
    /// </summary>
    public class DesignerControlFactory
    {
        /// <summary>
        /// The constructor is private so that the static field below holds the only instance.
        /// </summary>
        private DesignerControlFactory()
        {
        }

        /// <summary>
        /// Singleton instance
        /// </summary>
        private static DesignerControlFactory instance = new DesignerControlFactory();

        /// <summary>
        /// Returns the instance that the static field initializer created. The runtime creates it
        /// once, so this getter needs no null check or locking.
        /// </summary>
        public static DesignerControlFactory Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Returns a wrapper for coreField, or null when the type is unsupported. On the null path
        /// a message box has already been shown, so callers should expect a modal dialog and must
        /// handle null. Only wrappers from the type chain get Construct and UpdateControl here;
        /// custom wrappers get a PropertyGridObject instead.
        /// </summary>
        public eDocument.Designer.Controls.IDesignerControl GetDesignerControl(eDocument.Controls.Field coreField)
        {
            // A null value at the end of the chain is the signal that sends control to the
            // custom-attribute fallback below.
            eDocument.Designer.Controls.IDesignerControl designerField = null;
            // Sjekker om coreField er av Designer -spesifikk type
            if (coreField is eDocument.Controls.MultilineBox)
            {
                designerField = new eDocument.Designer.Controls.MultilineTextBox(coreField);
            }
            else if (coreField is eDocument.Controls.Map)
            {
                designerField = new eDocument.Designer.Controls.Map(coreField);
            }

            else if (coreField is eDocument.Controls.Validators.Validator)
                designerField = new eDocument.Designer.Controls.Validator(coreField as eDocument.Controls.Validators.Validator);
            else if (coreField is eDocument.Controls.JsonField)
            {
                // A JsonField has no dedicated wrapper and uses GenericField.
                designerField = new eDocument.Designer.Controls.GenericField(coreField);
            }
            else if (coreField is eDocument.Controls.TelephoneBox)
            {
                designerField = new eDocument.Designer.Controls.TelephoneBox(coreField);
            }
            else if (coreField is eDocument.Controls.DateCalendarBox)
            {
                designerField = new eDocument.Designer.Controls.DateCalendarBox(coreField);
            }
            else if (coreField is eDocument.Controls.DateBox)
            {
                designerField = new eDocument.Designer.Controls.DateBox(coreField);
            }
            else if (coreField is eDocument.Controls.CreditCardBox)
            {
                designerField = new eDocument.Designer.Controls.CreditCardBox(coreField);
            }
            else if (coreField is eDocument.Controls.AccountNumberBox)
            {
                designerField = new eDocument.Designer.Controls.AccountNumberBox(coreField);
            }
            else if (coreField is eDocument.Controls.CurrencyBox)
            {
                designerField = new eDocument.Designer.Controls.CurrencyBox(coreField);
            }
            else if (coreField is eDocument.Controls.NumberBox)
            {
                designerField = new eDocument.Designer.Controls.NumberBox(coreField);
            }
            else if (coreField is eDocument.Controls.eMailBox)
            {
                designerField = new eDocument.Designer.Controls.eMailBox(coreField);
            }
            else if (coreField is eDocument.Controls.Autocomplete)
            {
                designerField = new eDocument.Designer.Controls.Autocomplete(coreField);
            }
            else if (coreField is eDocument.Controls.UrlBox)
            {
                designerField = new eDocument.Designer.Controls.UrlBox(coreField);
            }
            else if (coreField is eDocument.Controls.IpAddressBox)
            {
                designerField = new eDocument.Designer.Controls.IpAddressBox(coreField);
            }
            else if (coreField is eDocument.Controls.IsbnNumberBox)
            {
                designerField = new eDocument.Designer.Controls.IsbnNumberBox(coreField);
            }
            else if (coreField is eDocument.Controls.TimeBox)
            {
                designerField = new eDocument.Designer.Controls.TimeBox(coreField);
            }
            else if (coreField is eDocument.Controls.OrganisationalNumberBox)
            {
                designerField = new eDocument.Designer.Controls.OrganisationalNumberBox(coreField);
            }
            else if (coreField is eDocument.Controls.PostalCodeBoxCityLookup)
            {
                designerField = new eDocument.Designer.Controls.PostalCodeBoxCityLookup(coreField);
            }
            else if (coreField is eDocument.Controls.PostalCodeBox)
            {
                designerField = new eDocument.Designer.Controls.PostalCodeBox(coreField);
            }
            else if (coreField is eDocument.Controls.RegularExpressionBox)
            {
                designerField = new eDocument.Designer.Controls.RegularExpressionBox(coreField);
            }
            else if (coreField is eDocument.Controls.SocialSecurityNumberBox)
            {
                designerField = new eDocument.Designer.Controls.SocialSecurityBox(coreField);
            }
            else if (coreField is eDocument.Controls.TextBox)
            {
                // GetCoreField treats a NumberBox as a TextBox. A TextBox test matches such
                // subtypes, so it sits below the specific box types, and new text-box kinds must
                // be added above it.
                designerField = new eDocument.Designer.Controls.TextBox(coreField);
            }
            else if (coreField is eDocument.Controls.FileBox)
            {
                designerField = new eDocument.Designer.Controls.FileBox(coreField);
            }
            else if (coreField is eDocument.Controls.DataGrid)
            {
                designerField = new eDocument.Designer.Controls.DataGrid(coreField);
            }
            else if (coreField is eDocument.Controls.Panel)
            {
                designerField = new eDocument.Designer.Controls.Panel(coreField);
            }
            else if (coreField is eDocument.Controls.XmlDropDownList)
            {
                designerField = new eDocument.Designer.Controls.XMLDropDownList(coreField);
            }
            else if (coreField is eDocument.Controls.DropDownList)
            {
                designerField = new eDocument.Designer.Controls.DropDownList(coreField);
            }
            else if (coreField is eDocument.Controls.PathNavigatorControl)
            {
                designerField = new eDocument.Designer.Controls.PathNavigator(coreField);
            }
            else if (coreField is eDocument.Controls.RadioButtonList)
            {
                designerField = new eDocument.Designer.Controls.RadioButtonList(coreField);
            }
            else if (coreField is eDocument.Controls.CheckBoxList)
            {
                designerField = new eDocument.Designer.Controls.CheckBoxList(coreField);
            }
            else if (coreField is eDocument.Controls.DataLabel)
            {
                designerField = new eDocument.Designer.Controls.DataLabel(coreField);
            }
            else if (coreField is eDocument.Controls.LinkLabel)
            {
                designerField = new eDocument.Designer.Controls.LinkLabel(coreField);
            }
            else if (coreField is eDocument.Controls.Label)
            {
                designerField = new eDocument.Designer.Controls.Label(coreField);
            }
            else if (coreField is eDocument.Controls.ImageControl)
            {
                designerField = new eDocument.Designer.Controls.Image(coreField);
            }

            else if (coreField is eDocument.Controls.HiddenBox)
            {
                designerField = new eDocument.Designer.Controls.HiddenBox(coreField);
            }
            else if (coreField is eDocument.Controls.Calculation.Calculation)
            {
                // The cast cannot fail here because the "is" test above has just passed.
                eDocument.Controls.Calculation.Calculation c = (eDocument.Controls.Calculation.Calculation)coreField;

                try
                {
                    // Reading CalculationUnits.Count serves only as a probe; the variable is never
                    // used. If the read throws, or the new wrapper's constructor throws, the field
                    // is treated as the old calculation format.
                    int ddd = c.CalculationUnits.Count;
                    designerField = new eDocument.Designer.Controls.Calculation.Calculation(coreField);
                }
                catch
                {
                    // The bare catch treats any exception from the probe or the constructor as an
                    // old-format calculation. The user is told to delete and recreate the
                    // calculation, and the field still gets a working wrapper.
                    MessageBox.Show("Gammel versjon av kalkulasjon. \r\neDocument har nå kommet med ny versjon av kalkulering. For å benytte den nye slett kalkulasjonen og opprett en ny", "Gammel kalkulasjon", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    designerField = new eDocument.Designer.Controls.Calculation.OldCalculation(coreField);
                }
            }
            else if (coreField is eDocument.Controls.Enhetsregisteret.EnhetsregisteretIntegration)
            {
                designerField = new eDocument.Designer.Controls.EnhetsregisteretIntegration(coreField);
            }
            else if (coreField is eDocument.Controls.Validators.CompareValidator)
            {
                // A compare validator gets a different wrapper when it belongs to a DataGrid row
                // template rather than sitting directly on the form.
                eDocument.Controls.Validators.CompareValidator cv = (eDocument.Controls.Validators.CompareValidator)coreField;
                bool isInDataGrid = false;
                // Only the direct children of the validator's Parent are scanned, so a grid nested
                // deeper is not found. The loop does not stop at the first hit, but the result is
                // the same either way.
                foreach (eDocument.Controls.Field f in ((eDocument.Controls.Field)cv).Parent.Fields)
                {
                    if (f is eDocument.Controls.DataGrid)
                    {
                        eDocument.Controls.DataGrid dg = (eDocument.Controls.DataGrid)f;
                        foreach (eDocument.Controls.RowColumn rc in dg.RowTemplate.RowColumns)
                        {
                            // Casting both sides to object forces a reference comparison, so any
                            // overloaded equality on the field types is bypassed. This asks
                            // whether the same instance sits in the grid. A column with a null
                            // Field never matches.
                            if ((object)rc.Field == (object)coreField)
                            {
                                isInDataGrid = true;
                            }
                        }
                    }
                }

                // For example, a validator placed in a grid's row template, with that grid as a
                // sibling, gets CompareValidatorInDataGrid. Any other validator gets the plain
                // CompareValidator.
                if (isInDataGrid)
                {
                    designerField = new eDocument.Designer.Controls.Validators.CompareValidatorInDataGrid(coreField);
                }
                else
                {
                    designerField = new eDocument.Designer.Controls.Validators.CompareValidator(coreField);
                }
            }
            else if (coreField is eDocument.Controls.Validators.RequireValidator)
            {
                designerField = new eDocument.Designer.Controls.Validators.RequireValidator(coreField);
            }
            else if (coreField is eDocument.Controls.Validators.ValidationError)
            {
                designerField = new eDocument.Designer.Controls.Validators.ValidationError(coreField);
            }
            else if (coreField is eDocument.Controls.ValueTransferer)
            {
                designerField = new eDocument.Designer.Controls.ValueTransferer(coreField);
            }
            else if (coreField is eDocument.Controls.FieldRelations.FieldRelation)
            {
                designerField = new eDocument.Designer.Controls.FieldRelations.FieldRelation(coreField);
            }
            // This fallback handles field types that describe themselves through
            // CustomFieldAttribute. Passing false means the attribute must be declared on the
            // runtime class itself; an attribute on a base class is not seen.
            if (designerField == null)
            {
                object[] atts = coreField.GetType().GetCustomAttributes(typeof(eDocument.Controls.CustomFieldAttribute), false);
                if (atts != null && atts.Length > 0)
                {
                    // If the attribute occurs more than once, only the first one returned is used.
                    eDocument.Controls.CustomFieldAttribute att = atts[0] as eDocument.Controls.CustomFieldAttribute;
                    // If PropertyGridType has no public parameterless constructor, CreateInstance
                    // throws and the exception leaves this method. If the type exists but does not
                    // implement IPropertyGridObject, the "as" cast yields null and is handled
                    // below. A field that declares no type is its own property grid object.
                    eDocument.Controls.IPropertyGridObject propertyGridObject = att.PropertyGridType == null
                        ? coreField as eDocument.Controls.IPropertyGridObject
                        : Activator.CreateInstance(att.PropertyGridType) as eDocument.Controls.IPropertyGridObject;
                    // The method returns null here without creating any wrapper, just as it does
                    // for unsupported types.
                    if (propertyGridObject == null)
                    {
                        MessageBox.Show(string.Format("{0} has declared {1} as its propertygridobject, but this type does not implement the eDocument.Control.IPropertyGridObject.", coreField.GetType().FullName, att.PropertyGridType.FullName));
                        return null;
                    }
                    // Links the property grid object back to the field it edits, so the grid works
                    // on this field. The cast throws InvalidCastException if the field does not
                    // implement IeDocumentCoreObject.
                    propertyGridObject.CoreObject = (IeDocumentCoreObject)coreField;
                    // Fields marked INonVisual get the hidden wrapper and all others the visible
                    // one. Both receive the same property grid object on the next line.
                    if (coreField is eDocument.Controls.INonVisual)
                    {
                        designerField = new eDocument.Designer.Controls.CustomHiddenField(coreField);
                    }
                    else
                    {
                        designerField = new eDocument.Designer.Controls.CustomVisibleField(coreField);
                    }
                    // Custom wrappers are returned without calling Construct or UpdateControl in
                    // this method.
                    designerField.PropertyGridObject = propertyGridObject;
                }
                else
                    MessageBox.Show(coreField.GetType().ToString() + " is not supported by the DesignerControlFactory.");
            }
            else
            {
                // Construct runs before UpdateControl on every wrapper created by the type chain.
                // Both run only after the wrapper exists, because each is an instance call on it.
                designerField.Construct();
                designerField.UpdateControl();
            }
            // Null here means either an unsupported type or a custom field whose property grid
            // object could not be obtained.
            return designerField;
        }
        /// <summary>
        /// Creates a new, empty core field from a display name. Matching ignores case but needs the
        /// exact spelling, spaces included. For example, "Heltall" becomes "heltall" and yields a
        /// NumberBox whose MaxLength is set to 8. "Enhetsregisteret" and "Enhetsregisteret oppslag"
        /// both yield the same integration type. Some types that GetDesignerControl handles, such
        /// as Map, Panel and TimeBox, have no name here. A null typeName throws
        /// NullReferenceException at the ToLower call.
        /// </summary>
        public eDocument.Controls.Field GetCoreField(String typeName)
        {
            eDocument.Controls.Field coreField = null;

            // The parameterless ToLower uses the current culture's casing rules. The lowered value
            // is also the one reused for the caption and for the error text.
            typeName = typeName.ToLower();


            // Only one branch of this chain runs. The "heltall" branch is the only one that sets a
            // property beyond the constructor's defaults: it casts through TextBox to set
            // MaxLength.
            if (typeName == "tekstboks") coreField = new eDocument.Controls.TextBox();
            else if (typeName == "organisasjonsnummer") coreField = new eDocument.Controls.OrganisationalNumberBox();
            else if (typeName == "personnummer") coreField = new eDocument.Controls.SocialSecurityNumberBox();
            else if (typeName == "datoboks") coreField = new eDocument.Controls.DateBox();
            else if (typeName == "epostboks") coreField = new eDocument.Controls.eMailBox();
            else if (typeName == "autocomplete") coreField = new eDocument.Controls.Autocomplete();
            else if (typeName == "datokalenderboks") coreField = new eDocument.Controls.DateCalendarBox();
            else if (typeName == "bilde") coreField = new eDocument.Controls.ImageControl();
            else if (typeName == "urlboks") coreField = new eDocument.Controls.UrlBox();
            else if (typeName == "multilinjeboks") coreField = new eDocument.Controls.MultilineBox();
            else if (typeName == "nedtrekksliste") coreField = new eDocument.Controls.DropDownList();
            else if (typeName == "xml nedtrekksliste") coreField = new eDocument.Controls.XmlDropDownList();
            else if (typeName == "heltall") { coreField = new eDocument.Controls.NumberBox(); ((eDocument.Controls.TextBox)(eDocument.Controls.NumberBox)coreField).MaxLength = 8; }
            else if (typeName == "desimaltall") coreField = new eDocument.Controls.CurrencyBox();
            else if (typeName == "regulært uttrykk") coreField = new eDocument.Controls.RegularExpressionBox();
            else if (typeName == "vedlegg") coreField = new eDocument.Controls.FileBox();
            else if (typeName == "dynamisk tabell") coreField = new eDocument.Controls.DataGrid();
            else if (typeName == "postnummer oppslag") coreField = new eDocument.Controls.PostalCodeBoxCityLookup();
            else if (typeName == "postnummer") coreField = new eDocument.Controls.PostalCodeBox();
            else if (typeName == "kredittkortboks") coreField = new eDocument.Controls.CreditCardBox();
            else if (typeName == "telefonboks") coreField = new eDocument.Controls.TelephoneBox();
            else if (typeName == "kontonummerboks") coreField = new eDocument.Controls.AccountNumberBox();
            else if (typeName == "ipadresseboks") coreField = new eDocument.Controls.IpAddressBox();
            else if (typeName == "enkeltvalg") coreField = new eDocument.Controls.RadioButtonList();
            else if (typeName == "flervalg") coreField = new eDocument.Controls.CheckBoxList();
            else if (typeName == "stivelger") coreField = new eDocument.Controls.PathNavigatorControl();
            else if (typeName == "hyperlink") coreField = new eDocument.Controls.LinkLabel();
            else if (typeName == "tekst") coreField = new eDocument.Controls.Label();
            else if (typeName == "datalabel") coreField = new eDocument.Controls.DataLabel();
            else if (typeName == "skjult boks") coreField = new eDocument.Controls.HiddenBox();
            else if (typeName == "kalkulasjon") coreField = new eDocument.Controls.Calculation.Calculation();
            else if (typeName == "enhetsregisteret" || typeName == "enhetsregisteret oppslag") coreField = new eDocument.Controls.Enhetsregisteret.EnhetsregisteretIntegration();
            else if (typeName == "sammenligning") coreField = new eDocument.Controls.Validators.CompareValidator();
            else if (typeName == "obligatorisk gruppe") coreField = new eDocument.Controls.Validators.RequireValidator();
            else if (typeName == "verdioverføring") coreField = new eDocument.Controls.ValueTransferer();
            else if (typeName == "feltrelasjon") coreField = new eDocument.Controls.FieldRelations.FieldRelation();

            // Unknown names throw instead of returning null, unlike GetDesignerControl, so callers
            // must catch CoreObjectNotSupportedException.
            if (coreField == null) throw new eDocument.Designer.Common.CoreObjectNotSupportedException(typeName + " is not supported by the DesignerControlFactory.");

            // The caption is the lowercased name, not the caller's spelling. For example,
            // "Tekstboks" gives a TextBox captioned "tekstboks".
            coreField.Caption = typeName;
            return coreField;

        }
    }
}
