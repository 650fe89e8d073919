/*
 * Merges the value of one form field's input control into an XFT field, converting between the
 * kind of control and the kind of XFT field. Merge first classifies the control through the lazily
 * cached DataType. It then calls one MergeFrom method per source kind, and each of these branches
 * on the XFT field's data type, checks the value against on/off values, dropdown items, an integer
 * parse or a date pattern, and writes it through InsertValue. Failing branches leave an
 * explanation in the additional field, which Merge folds into MergeMessage together with a success
 * or failure line. Date checks build an anchored regular expression from the XFT date format, and
 * choice items become text through integrator settings that Merge stores before it calls any
 * MergeFrom method.
 */
using eDocument.Controls;
using eDocument.Core.Model;
using eDocument.DOM;
using System;
using System.Collections;
using System.Text;
using System.Text.RegularExpressions;

namespace eDocument.Core.ResponseGen.Xft
{
    /// <summary>
    /// Source kinds an input control can be classified as; DataType maps control types onto these
    /// values and Merge picks its MergeFrom method from them.
    /// </summary>
    enum eDocumentDataType
    {
        String,
        Number,
        Date,
        MultipleChoiceControl,
        SingleChoiceControl,
        ChoiceItem,
        /// <summary>
        /// Marks a control that is not yet classified or that matches none of the tested types;
        /// Merge refuses to merge such a field.
        /// </summary>
        Undefined
    }

    /// <summary>
    /// Wraps one PdfField; the cached type, the integrator and the message fields live on the
    /// instance, and Merge updates them each time it gets past its Undefined check.
    /// </summary>
    internal class eDocumentInput
    {

        #region Members


        /// <summary>
        /// Supplies every value read here through its InputField and Container; set once in the
        /// constructor.
        /// </summary>
        private PdfField pdfField;

        /// <summary>
        /// Cache behind DataType; it starts as Undefined and is filled on the first read.
        /// </summary>
        private eDocumentDataType dataType;

        /// <summary>
        /// Holds the text from the last Merge that got past the Undefined check; Merge returns
        /// early without touching it when either side is Undefined.
        /// </summary>
        private string mergeMessage;
        /// <summary>
        /// Failure detail written only by the failing branches of the MergeFrom methods;
        /// GetMergeMessage appends it whenever it is not null.
        /// </summary>
        private string additional;

        /// <summary>
        /// Set by Merge before any MergeFrom call, because GetChoiceItemText reads its caption and
        /// selected/not-selected settings; null until the first Merge gets past the Undefined
        /// check.
        /// </summary>
        private XftIntegrator integrator;

        #endregion

        #region Properties

        /// <summary>
        /// Null until a Merge call has produced a message.
        /// </summary>
        public string MergeMessage
        {
            get { return mergeMessage; }
        }

        /// <summary>
        /// Gets data type of the merged input field of the PdfField.
        /// </summary>
        public eDocumentDataType DataType
        {
            get
            {
                // Undefined does not act as a settled cache value: when no control type matches,
                // these checks run again on every read.
                if (dataType == eDocumentDataType.Undefined)
                {
                    // Tests run in this order and the first match wins, so a control that would
                    // pass several casts is classified by the earliest one, and TextBox is tried
                    // only after NumberBox and DateBox. DropDownList and RadioButtonList both
                    // count as single choice.
                    if (pdfField.InputField as NumberBox != null)
                        dataType = eDocumentDataType.Number;
                    else if (pdfField.InputField as DateBox != null)
                        dataType = eDocumentDataType.Date;
                    else if (pdfField.InputField as DropDownList != null || pdfField.InputField as RadioButtonList != null)
                        dataType = eDocumentDataType.SingleChoiceControl;
                    else if (pdfField.InputField as CheckBoxList != null)
                        dataType = eDocumentDataType.MultipleChoiceControl;
                    else if (pdfField.InputField as FieldOption != null)
                        dataType = eDocumentDataType.ChoiceItem;
                    else if (pdfField.InputField as TextBox != null)
                        dataType = eDocumentDataType.String;
                    else
                        dataType = eDocumentDataType.Undefined;
                }
                // Returns the cached value on later reads once a type has matched.
                return dataType;
            }
        }

        /// <summary>
        /// Returns a new instance of the class.
        /// </summary>
        /// <param name="pdfField">The field to be represented.</param>
        public eDocumentInput(eDocument.DOM.PdfField pdfField)
        {
            // The classification is left to DataType rather than done here.
            this.pdfField = pdfField;
            this.dataType = eDocumentDataType.Undefined;
        }

        #endregion

        #region MergeToXftField

        /// <summary>
        /// Returns true if the string value of the input field is empty.
        /// </summary>
        /// <returns>True if the string value of the input field is empty, else false.</returns>
        public bool IsInputStringValueEmpty(ICoreModel model)
        {
            // The control itself decides emptiness against the model and the field's container;
            // Merge uses this only for text, number and date sources when SkipEmptyValues is on.
            return pdfField.InputField.IsEmpty(model, pdfField.Container);
        }

        /// <summary>
        /// Merges the value of the pdf field's form field to the specified XFT field.
        /// </summary>
        /// <param name="xftField">The XFT field where the value is merged to.</param>
        /// <returns>True if the merge was succesful, else false.</returns>
        public bool Merge(XftField xftField, bool checkFormat, XftIntegrator integrator, string pdfKey, eDocument.Core.Model.ICoreModel model)
        {
            // merged stays false for any XFT type that the chosen MergeFrom method does not
            // handle.
            bool merged = false;
            // skip marks a deliberate skip, so the message can differ from the one for a failure.
            bool skip = false;

            XftDataType xftDataType = xftField.DataType;
            // Reading DataType here performs and caches the classification of the control.
            eDocumentDataType priroRoDataType = this.DataType;

            // Returns false without setting mergeMessage or integrator, so MergeMessage still
            // holds whatever an earlier call left.
            if (xftDataType == XftDataType.Undefined || priroRoDataType == eDocumentDataType.Undefined)
                return merged;

            // Must come before the MergeFrom calls below, because the choice-item paths read
            // integrator settings through GetChoiceItemText.
            this.integrator = integrator;

            // Text, number and date sources honour SkipEmptyValues. The three choice kinds are
            // always merged, so an unselected item still writes its off value or its not-selected
            // text.
            if (priroRoDataType == eDocumentDataType.String)
            {
                if (this.integrator.SkipEmptyValues == true && IsInputStringValueEmpty(model))
                    skip = true;
                else
                    merged = MergeFromString(xftField, checkFormat, model);
            }
            else if (priroRoDataType == eDocumentDataType.Number)
            {
                if (this.integrator.SkipEmptyValues == true && IsInputStringValueEmpty(model))
                    skip = true;
                else
                    merged = MergeFromNumber(xftField, checkFormat, model);
            }
            else if (priroRoDataType == eDocumentDataType.Date)
            {
                if (this.integrator.SkipEmptyValues == true && IsInputStringValueEmpty(model))
                    skip = true;
                else
                    merged = MergeFromDate(xftField, checkFormat, model);
            }
            else if (priroRoDataType == eDocumentDataType.ChoiceItem)
                merged = MergeFromChoiceItem(xftField, checkFormat, model);
            else if (priroRoDataType == eDocumentDataType.SingleChoiceControl)
                merged = MergeFromSingleChoiceControl(xftField, checkFormat, model);
            else if (priroRoDataType == eDocumentDataType.MultipleChoiceControl)
                merged = MergeFromMultipleChoiceControl(xftField, checkFormat, model);

            // A skip returns false just like a failure; only the message tells the two apart.
            if (skip == true)
            {
                mergeMessage = "Skipped merging. eDocument field was empty. PDF key: " + pdfKey;
            }
            else
            {
                // Example: a NumberBox merged into an XFT string field with key k1 yields Merged
                // eDocument Number into XFT String. PDF key: k1, plus an Additional information
                // line when additional is not null.
                mergeMessage = GetMergeMessage(priroRoDataType.ToString(), xftDataType.ToString(), additional, merged, pdfKey);
            }

            return merged;

        }

        /// <summary>
        /// Inserts the specified value into the XFT field.
        /// </summary>
        private void InsertValue(string val, XftField xftField)
        {
            // Every merge path writes through this one method, so any change to how values reach
            // the XFT field belongs here.
            xftField.InsertValue(val);
        }

        /// <summary>
        /// Do the actual merging from TextBox input field to Xft string field.
        /// </summary>
        private bool MergeFromString(XftField xftField, bool checkFormat, ICoreModel model)
        {
            bool merged = false;
            XftDataType xftDataType = xftField.DataType;

            // Cast to the InputField base so GetStringValue can be called; the value is read again
            // from the model at each use instead of being stored.
            InputField textBox = (InputField)pdfField.InputField;

            // Copying text into an XFT string field keeps it unchanged and cannot fail.
            if (xftDataType == XftDataType.String)
            {
                InsertValue(textBox.GetStringValue(model, pdfField.Container), xftField);
                merged = true;
            }

            else if (xftDataType == XftDataType.Check)
            {
                // The comparison ignores case because both sides go through ToUpper, and the
                // neutral value is tried only when the check allows neutral and has one. On a
                // match the original text, not the XFT value, is inserted: yes matches an OnValue
                // of YES and yes is written.
                if ((textBox.GetStringValue(model, pdfField.Container).ToUpper() == ((XftCheck)xftField).OnValue.ToUpper()) ||
                    (textBox.GetStringValue(model, pdfField.Container).ToUpper() == ((XftCheck)xftField).OffValue.ToUpper()) ||
                   (((XftCheck)xftField).AllowNeutral && ((XftCheck)xftField).NeutralValue != null &&
                    (textBox.GetStringValue(model, pdfField.Container).ToUpper() == ((XftCheck)xftField).NeutralValue.ToUpper())))
                {
                    merged = true;
                    InsertValue(textBox.GetStringValue(model, pdfField.Container), xftField);
                }
                else
                {
                    merged = false;
                    // The neutral part of the message appears only when AllowNeutral is set.
                    additional = "Stringvalue (" + textBox.GetStringValue(model, pdfField.Container) + ") didn't match the XFT check's on (" + ((XftCheck)xftField).OnValue +
                        ") or off (" + ((XftCheck)xftField).OffValue + ") " + (((XftCheck)xftField).AllowNeutral ? ("or neutral (" + ((XftCheck)xftField).NeutralValue + ") ") : "") + "value.";
                }

            }

            else if (xftDataType == XftDataType.Radio)
            {
                // Radio fields have no neutral value, so only on and off are tried, again ignoring
                // case.
                if (textBox.GetStringValue(model, pdfField.Container).ToUpper() == ((XftRadio)xftField).OnValue.ToUpper() ||
                    textBox.GetStringValue(model, pdfField.Container).ToUpper() == ((XftRadio)xftField).OffValue.ToUpper())
                {
                    merged = true;
                    InsertValue(textBox.GetStringValue(model, pdfField.Container), xftField);
                }
                else
                {
                    merged = false;
                    additional = "Stringvalue (" + textBox.GetStringValue(model, pdfField.Container) + ") didn't match the XFT radio's on (" + ((XftRadio)xftField).OnValue +
                        ") or off (" + ((XftRadio)xftField).OffValue + ") value.";
                }

            }

            else if (xftDataType == XftDataType.Ddl)
            {
                // With no item list, or with free text entry allowed, any text is accepted as it
                // is.
                if (((XftDdl)xftField).DropDownListItems == null || ((XftDdl)xftField).TextEntry == true)
                {
                    InsertValue(textBox.GetStringValue(model, pdfField.Container), xftField);
                    merged = true;
                }
                else
                {
                    // The lookup uses the upper-cased text, so it finds only items stored in upper
                    // case. On a hit, the item text at the same index is written, not the typed
                    // text.
                    if (((XftDdl)xftField).DropDownListItems.Contains(textBox.GetStringValue(model, pdfField.Container).ToUpper()))
                    {
                        string val = ((XftDdl)xftField).GetItemText(((XftDdl)xftField).DropDownListItems.IndexOf(textBox.GetStringValue(model, pdfField.Container).ToUpper()));
                        InsertValue(val, xftField);
                        merged = true;
                    }
                    else
                    {
                        merged = false;
                        additional = "Stringvalue (" + textBox.GetStringValue(model, pdfField.Container) + ") did not match any of the items in the XFT dropdownlist.";
                    }
                }
            }

            else if (xftDataType == XftDataType.Number)
            {
                Double num;
                // NumberStyles.Integer with the current culture accepts an optional sign and
                // surrounding white space but no decimal point or group separator: -42 parses,
                // while 12.5 and 1,000 do not.
                bool isNum = Double.TryParse(textBox.GetStringValue(model, pdfField.Container), System.Globalization.NumberStyles.Integer, null, out num);
                if (isNum)
                {
                    // Both branches insert the original text rather than the parsed number, so
                    // checkFormat does not change the result here.
                    if (checkFormat)
                    {
                        InsertValue(textBox.GetStringValue(model, pdfField.Container), xftField);
                        merged = true;
                    }
                    else
                    {
                        InsertValue(textBox.GetStringValue(model, pdfField.Container), xftField);
                        merged = true;
                    }
                }
                else
                {
                    additional = "Unable to convert string value (" + textBox.GetStringValue(model, pdfField.Container) + ") into a number";
                    merged = false;
                }

            }

            else if (xftDataType == XftDataType.Date)
            {

                // With checkFormat the whole text must match the pattern built from the XFT
                // field's XftFormat; without it any text is inserted. The cast requires date
                // fields to be XftFormatField.
                if (checkFormat)
                {
                    if (MatchesDateFormat(textBox.GetStringValue(model, pdfField.Container), ((XftFormatField)xftField).XftFormat))
                    {
                        InsertValue(textBox.GetStringValue(model, pdfField.Container), xftField);
                        merged = true;
                    }
                    else
                    {
                        additional = "The string value (" + textBox.GetStringValue(model, pdfField.Container) + ") didn't match the date format (" + ((XftFormatField)xftField).XftFormat + ") set in the XFT field.";
                        merged = false;
                    }
                }
                else
                {
                    InsertValue(textBox.GetStringValue(model, pdfField.Container), xftField);
                    merged = true;
                }
            }
            // For an XFT type not handled above, the method returns false without setting
            // additional.
            return merged;
        }

        /// <summary>
        /// Do the actual merging from NumberBox input field to Xft string field.
        /// </summary>
        private bool MergeFromNumber(XftField xftField, bool checkFormat, ICoreModel model)
        {
            bool merged = false;
            XftDataType xftDataType = xftField.DataType;

            // A NumberBox is also read as text; no numeric conversion happens anywhere in this
            // method.
            InputField number = (InputField)pdfField.InputField;

            // Number into number inserts the text without parsing it, and both checkFormat
            // branches insert the same text.
            if (xftDataType == XftDataType.Number)
            {
                if (checkFormat)
                {
                    InsertValue(number.GetStringValue(model, pdfField.Container), xftField);
                    merged = true;
                }
                else
                {
                    InsertValue(number.GetStringValue(model, pdfField.Container), xftField);
                    merged = true;
                }


            }

            else if (xftDataType == XftDataType.String)
            {
                InsertValue(number.GetStringValue(model, pdfField.Container), xftField);
                merged = true;
            }

            else if (xftDataType == XftDataType.Check)
            {
                // Uses the same case-insensitive on/off/neutral match as text sources, so a check
                // whose on value is 1 accepts the number 1.
                if ((number.GetStringValue(model, pdfField.Container).ToUpper() == ((XftCheck)xftField).OnValue.ToUpper()) ||
                    (number.GetStringValue(model, pdfField.Container).ToUpper() == ((XftCheck)xftField).OffValue.ToUpper()) ||
                    (((XftCheck)xftField).AllowNeutral && ((XftCheck)xftField).NeutralValue != null &&
                    (number.GetStringValue(model, pdfField.Container).ToUpper() == ((XftCheck)xftField).NeutralValue.ToUpper())))
                {
                    merged = true;
                    InsertValue(number.GetStringValue(model, pdfField.Container), xftField);
                }
                else
                {
                    merged = false;
                    additional = "Numbervalue (" + number.GetStringValue(model, pdfField.Container) + ") didn't match the XFT check's on (" + ((XftCheck)xftField).OnValue +
                        ") or off (" + ((XftCheck)xftField).OffValue + ") " + (((XftCheck)xftField).AllowNeutral ? ("or neutral (" + ((XftCheck)xftField).NeutralValue + ") ") : "") + "value.";
                }

            }

            else if (xftDataType == XftDataType.Radio)
            {
                // Only on and off are tried for radio fields.
                if (number.GetStringValue(model, pdfField.Container).ToUpper() == ((XftRadio)xftField).OnValue.ToUpper() ||
                            number.GetStringValue(model, pdfField.Container).ToUpper() == ((XftRadio)xftField).OffValue.ToUpper())
                {
                    merged = true;
                    InsertValue(number.GetStringValue(model, pdfField.Container), xftField);
                }
                else
                {
                    merged = false;
                    additional = "Numbervalue (" + number.GetStringValue(model, pdfField.Container) + ") didn't match the XFT radio's on (" + ((XftRadio)xftField).OnValue +
                        ") or off (" + ((XftRadio)xftField).OffValue + ") value.";
                }

            }

            else if (xftDataType == XftDataType.Ddl)
            {
                // The dropdown rules are the same as for text: free entry or no item list accepts
                // anything, and otherwise the upper-cased value must be an item.
                if (((XftDdl)xftField).DropDownListItems == null || ((XftDdl)xftField).TextEntry == true)
                {
                    InsertValue(number.GetStringValue(model, pdfField.Container), xftField);
                    merged = true;
                }
                else
                {
                    if (((XftDdl)xftField).DropDownListItems.Contains(number.GetStringValue(model, pdfField.Container).ToUpper()))
                    {
                        string val = ((XftDdl)xftField).GetItemText(((XftDdl)xftField).DropDownListItems.IndexOf(number.GetStringValue(model, pdfField.Container).ToUpper()));
                        InsertValue(val, xftField);
                        merged = true;
                    }
                    else
                    {
                        merged = false;
                        additional = "Numbervalue (" + number.GetStringValue(model, pdfField.Container) + ") did not match any of the items in the XFT dropdownlist.";
                    }
                }
            }


            else if (xftDataType == XftDataType.Date)
            {
                // A number never merges into an XFT date; the failure is reported with a fixed
                // reason.
                additional = "Type mismatch.";
                merged = false;
            }
            return merged;

        }

        /// <summary>
        /// Do the actual merging of values from input DateBox to specified XftField.
        /// </summary>
        private bool MergeFromDate(XftField xftField, bool checkFormat, ICoreModel model)
        {
            bool merged = false;
            XftDataType xftDataType = xftField.DataType;

            // The DateBox value is handled in its string form throughout this method.
            InputField date = (InputField)pdfField.InputField;

            if (xftDataType == XftDataType.Number)
            {

                Double num;
                // A date string with separators, such as 05.03.2020, fails this integer parse;
                // only an all-digit value such as 20200305 gets through.
                bool isNum = Double.TryParse(date.GetStringValue(model, pdfField.Container), System.Globalization.NumberStyles.Integer, null, out num);
                if (isNum)
                {
                    if (checkFormat)
                    {
                        InsertValue(date.GetStringValue(model, pdfField.Container), xftField);
                        merged = true;
                    }
                    else
                    {
                        InsertValue(date.GetStringValue(model, pdfField.Container), xftField);
                        merged = true;
                    }
                }
                else
                {
                    additional = "Unable to convert string value (" + date.GetStringValue(model, pdfField.Container) + ") into a number";
                    merged = false;
                }

            }

            else if (xftDataType == XftDataType.String)
            {
                // Copying into an XFT string field cannot fail.
                InsertValue(date.GetStringValue(model, pdfField.Container), xftField);
                merged = true;
            }

            else if (xftDataType == XftDataType.Check)
            {
                // The date text must equal the check's on, off or allowed neutral value, ignoring
                // case.
                if ((date.GetStringValue(model, pdfField.Container).ToUpper() == ((XftCheck)xftField).OnValue.ToUpper()) ||
                    (date.GetStringValue(model, pdfField.Container).ToUpper() == ((XftCheck)xftField).OffValue.ToUpper()) ||
                    (((XftCheck)xftField).AllowNeutral && ((XftCheck)xftField).NeutralValue != null &&
                    (date.GetStringValue(model, pdfField.Container).ToUpper() == ((XftCheck)xftField).NeutralValue.ToUpper())))
                {
                    merged = true;
                    InsertValue(date.GetStringValue(model, pdfField.Container), xftField);
                }
                else
                {
                    merged = false;
                    additional = "Stringvalue (" + date.GetStringValue(model, pdfField.Container) + ") didn't match the XFT check's on (" + ((XftCheck)xftField).OnValue +
                        ") or off (" + ((XftCheck)xftField).OffValue + ") " + (((XftCheck)xftField).AllowNeutral ? ("or neutral (" + ((XftCheck)xftField).NeutralValue + ") ") : "") + "value.";
                }

            }

            else if (xftDataType == XftDataType.Radio)
            {
                if (date.GetStringValue(model, pdfField.Container).ToUpper() == ((XftRadio)xftField).OnValue.ToUpper() ||
                    date.GetStringValue(model, pdfField.Container).ToUpper() == ((XftRadio)xftField).OffValue.ToUpper())
                {
                    merged = true;
                    InsertValue(date.GetStringValue(model, pdfField.Container), xftField);
                }
                else
                {
                    merged = false;
                    additional = "Stringvalue (" + date.GetStringValue(model, pdfField.Container) + ") didn't match the XFT radio's on (" + ((XftRadio)xftField).OnValue +
                        ") or off (" + ((XftRadio)xftField).OffValue + ") value.";
                }

            }

            else if (xftDataType == XftDataType.Ddl)
            {
                // The dropdown handling is the same as for text and number sources.
                if (((XftDdl)xftField).DropDownListItems == null || ((XftDdl)xftField).TextEntry == true)
                {
                    InsertValue(date.GetStringValue(model, pdfField.Container), xftField);
                    merged = true;
                }
                else
                {
                    if (((XftDdl)xftField).DropDownListItems.Contains(date.GetStringValue(model, pdfField.Container).ToUpper()))
                    {
                        string val = ((XftDdl)xftField).GetItemText(((XftDdl)xftField).DropDownListItems.IndexOf(date.GetStringValue(model, pdfField.Container).ToUpper()));
                        InsertValue(val, xftField);
                        merged = true;
                    }
                    else
                    {
                        merged = false;
                        additional = "Stringvalue (" + date.GetStringValue(model, pdfField.Container) + ") did not match any of the items in the XFT dropdownlist.";
                    }
                }
            }


            else if (xftDataType == XftDataType.Date)
            {
                // Only this branch validates a date against the XFT format. For example, the
                // format DD.MM.YYYY accepts 5.3.2020 and 05.03.2020 but rejects 2020-03-05.
                if (checkFormat)
                {
                    if (MatchesDateFormat(date.GetStringValue(model, pdfField.Container), ((XftFormatField)xftField).XftFormat))
                    {
                        InsertValue(date.GetStringValue(model, pdfField.Container), xftField);
                        merged = true;
                    }
                    else
                    {
                        additional = "The date value (" + date.GetStringValue(model, pdfField.Container) + ") didn't match the date format (" + ((XftFormatField)xftField).XftFormat + ") set in the XFT field.";
                        merged = false;
                    }
                }
                else
                {
                    InsertValue(date.GetStringValue(model, pdfField.Container), xftField);
                    merged = true;
                }
            }
            return merged;
        }

        /// <summary>
        /// Do the actual merging from ChoiceItem input field to Xft string field. 
        /// </summary>
        private bool MergeFromChoiceItem(XftField xftField, bool checkFormat, ICoreModel model)
        {
            bool merged = false;
            XftDataType xftDataType = xftField.DataType;

            // A single option mapped on its own; its text comes from GetChoiceItemText and so
            // depends on the integrator's caption setting.
            FieldOption option = (FieldOption)pdfField.InputField;

            if (xftDataType == XftDataType.Number)
            {
                Double num;
                // In caption mode an unselected item yields an empty string, which fails this
                // parse, and the merge then fails with the unable-to-convert reason.
                bool isNum = Double.TryParse(this.GetChoiceItemText(option, model), System.Globalization.NumberStyles.Integer, null, out num);
                if (isNum)
                {
                    if (checkFormat)
                    {
                        InsertValue(this.GetChoiceItemText(option, model), xftField);
                        merged = true;
                    }
                    else
                    {
                        InsertValue(this.GetChoiceItemText(option, model), xftField);
                        merged = true;
                    }
                }
                else
                {
                    additional = "Unable to convert ChoiceItem's value (" + this.GetChoiceItemText(option, model) + ") into a number";
                    merged = false;
                }

            }

            else if (xftDataType == XftDataType.String)
            {
                InsertValue(this.GetChoiceItemText(option, model), xftField);
                merged = true;
            }

            else if (xftDataType == XftDataType.Check)
            {
                // Check and radio targets use the selection state directly and ignore the item's
                // text: selected gives OnValue, otherwise OffValue, and both outcomes count as
                // merged.
                if (option.IsSelected(model, pdfField.Container))
                {
                    InsertValue(((XftCheck)xftField).OnValue, xftField);
                }
                else
                {
                    InsertValue(((XftCheck)xftField).OffValue, xftField);
                }
                merged = true;
            }

            else if (xftDataType == XftDataType.Radio)
            {
                // Same rule as the check above, using the radio's on and off values.
                if (option.IsSelected(model, pdfField.Container))
                {
                    InsertValue(((XftRadio)xftField).OnValue, xftField);
                }
                else
                {
                    InsertValue(((XftRadio)xftField).OffValue, xftField);
                }
                merged = true;
            }

            else if (xftDataType == XftDataType.Ddl)
            {
                if (((XftDdl)xftField).DropDownListItems == null || ((XftDdl)xftField).TextEntry == true)
                {
                    InsertValue(this.GetChoiceItemText(option, model), xftField);
                    merged = true;
                }
                else
                {
                    // The item text is upper-cased before the lookup, and on a hit the dropdown's
                    // item text at that index is inserted.
                    if (((XftDdl)xftField).DropDownListItems.Contains(this.GetChoiceItemText(option, model).ToUpper()))
                    {
                        string val = ((XftDdl)xftField).GetItemText(((XftDdl)xftField).DropDownListItems.IndexOf(this.GetChoiceItemText(option, model).ToUpper()));
                        InsertValue(val, xftField);
                        merged = true;
                    }
                    else
                    {
                        merged = false;
                        additional = "ChoiceItem's value (" + this.GetChoiceItemText(option, model) + ") did not match any of the items in the XFT dropdownlist.";
                    }
                }
            }


            else if (xftDataType == XftDataType.Date)
            {

                // Date validation applies to the text from GetChoiceItemText, so in marker mode it
                // is the integrator's selected or not-selected string that must match the format.
                if (checkFormat)
                {
                    if (MatchesDateFormat(this.GetChoiceItemText(option, model), ((XftFormatField)xftField).XftFormat))
                    {
                        InsertValue(this.GetChoiceItemText(option, model), xftField);
                        merged = true;
                    }
                    else
                    {
                        additional = "ChoiceItem's value (" + this.GetChoiceItemText(option, model) + ") didn't match the date format (" + ((XftFormatField)xftField).XftFormat + ") set in the XFT field.";
                        merged = false;
                    }
                }
                else
                {
                    InsertValue(this.GetChoiceItemText(option, model), xftField);
                    merged = true;
                }
            }
            return merged;

        }

        /// <summary>
        /// Do the actual merging from SingleChoiceControl input field to Xft string field.
        /// </summary>
        private bool MergeFromSingleChoiceControl(XftField xftField, bool checkFormat, ICoreModel model)
        {
            bool merged = false;
            XftDataType xftDataType = xftField.DataType;

            // Single choice controls are handled through the MultipleChoiceControl type, so this
            // cast throws InvalidCastException for a control that is not one.
            MultipleChoiceControl multiple = (MultipleChoiceControl)pdfField.InputField;
            IFieldOption[] selectedOptions = multiple.GetSelectedOptions(model, pdfField.Container);
            IFieldOption selected = null;
            // Only the first selected option is used. A null or empty array leaves selected null,
            // which each branch below treats as no selection.
            if (selectedOptions != null && selectedOptions.Length > 0)
            {
                selected = selectedOptions[0];
            }


            if (xftDataType == XftDataType.Number)
            {
                if (selected != null)
                {
                    double num;
                
                    // Number and string targets use the option's Caption directly; the date branch
                    // goes through GetChoiceItemText instead.
                    bool isNum = Double.TryParse(selected.Caption, System.Globalization.NumberStyles.Integer, null, out num);
                    if (isNum)
                    {
                        if (checkFormat)
                        {
                            InsertValue(selected.Caption, xftField);
                            merged = true;
                        }
                        else
                        {
                            InsertValue(selected.Caption, xftField);
                            merged = true;
                        }
                    }
                    else
                    {
                        additional = "Unable to convert ChoiceItem's value (" + selected.Caption + ") into a number";
                        merged = false;
                    }
                }
                else
                {
                    // With nothing selected an empty string is written, and the merge counts as
                    // successful.
                    InsertValue("", xftField);
                    merged = true;
                }

            }

            else if (xftDataType == XftDataType.String)
            {
                if (selected != null)
                {
                    InsertValue(selected.Caption, xftField);
                    merged = true;
                }
                else
                {
                    InsertValue("", xftField);
                    merged = true;
                }
            }

            else if (xftDataType == XftDataType.Check)
            {
                if (selected != null)
                {
                    // The XFT check is on when the selected caption equals the check's own
                    // caption, ignoring case; any other selection, or none, gives OffValue.
                    // Example: with Yes selected and a check caption of YES, OnValue is written.
                    if (selected.Caption.ToUpper() == ((XftCheck)xftField).Caption.ToUpper())
                    {
                        InsertValue(((XftCheck)xftField).OnValue, xftField);
                        merged = true;
                    }
                    else
                    {
                        InsertValue(((XftCheck)xftField).OffValue, xftField);
                        merged = true;
                    }
                }
                else
                {
                    InsertValue(((XftCheck)xftField).OffValue, xftField);
                    merged = true;
                }

            }

            else if (xftDataType == XftDataType.Radio)
            {
                if (selected != null)
                {
                    // Same caption comparison for radio fields, and no selection also gives
                    // OffValue.
                    if (selected.Caption.ToUpper() == ((XftRadio)xftField).Caption.ToUpper())
                    {
                        InsertValue(((XftRadio)xftField).OnValue, xftField);
                        merged = true;
                    }
                    else
                    {
                        InsertValue(((XftRadio)xftField).OffValue, xftField);
                        merged = true;
                    }
                }
                else
                {
                    InsertValue(((XftRadio)xftField).OffValue, xftField);
                    merged = true;
                }

            }

            else if (xftDataType == XftDataType.Ddl)
            {
                if (selected != null)
                {
                    // With a selection, the dropdown rules match those of the other sources,
                    // applied to the selected caption.
                    if (((XftDdl)xftField).DropDownListItems == null || ((XftDdl)xftField).TextEntry == true)
                    {
                        InsertValue(selected.Caption, xftField);
                        merged = true;
                    }
                    else
                    {
                        if (((XftDdl)xftField).DropDownListItems.Contains(selected.Caption.ToUpper()))
                        {
                            string val = ((XftDdl)xftField).GetItemText(((XftDdl)xftField).DropDownListItems.IndexOf(selected.Caption.ToUpper()));
                            InsertValue(val, xftField);
                            merged = true;
                        }
                        else
                        {
                            merged = false;
                            additional = "SingleChoiceControl's selected ChoiceItem's value (" + selected.Caption + ") did not match any of the items in the XFT dropdownlist.";
                        }
                    }
                }
                else
                {
                    // No selection: with text entry the field gets an empty string; without it
                    // nothing is inserted, yet the merge is still reported as successful.
                    if (((XftDdl)xftField).TextEntry)
                    {
                        InsertValue("", xftField);
                        merged = true;
                    }
                    else
                    {
                        merged = true;
                    }
                }
            }


            else if (xftDataType == XftDataType.Date)
            {
                if (selected != null)
                {
                    if (checkFormat)
                    {
                        // The option is passed as FieldOption, so the caption-or-marker rule in
                        // GetChoiceItemText decides which text is validated and inserted.
                        if (MatchesDateFormat(this.GetChoiceItemText(selected as FieldOption, model), ((XftFormatField)xftField).XftFormat))
                        {
                            InsertValue(this.GetChoiceItemText(selected as FieldOption, model), xftField);
                            merged = true;
                        }
                        else
                        {
                            additional = "ChoiceItem's value (" + this.GetChoiceItemText(selected as FieldOption, model) + ") didn't match the date format (" + ((XftFormatField)xftField).XftFormat + ") set in the XFT field.";
                            merged = false;
                        }
                    }
                    else
                    {
                        InsertValue(this.GetChoiceItemText(selected as FieldOption, model), xftField);
                        merged = true;
                    }
                }
                else
                {
                    // With no selection an empty date is written and counted as merged.
                    InsertValue("", xftField);
                    merged = true;
                }

            }
            return merged;

        }

        /// <summary>
        /// Do the actual merging from MultipleChoiceControl input field to Xft string field.
        /// </summary>
        private bool MergeFromMultipleChoiceControl(XftField xftField, bool checkFormat, ICoreModel model)
        {
            bool merged = false;
            XftDataType xftDataType = xftField.DataType;

            // The same cast as in the single-choice path, with the same exception for other
            // control types.
            MultipleChoiceControl multiple = (MultipleChoiceControl)pdfField.InputField;

            IFieldOption[] selectedOptions = multiple.GetSelectedOptions(model, pdfField.Container);
            // Copies the selection into a collection of FieldOption. Each element is cast, which
            // throws InvalidCastException for an option of another type, and a null array leaves
            // the collection empty.
            FieldOptionCollection selectedChoices = new FieldOptionCollection();
            if (selectedOptions != null)
            {
                for (int i = 0; i < selectedOptions.Length; i++)
                {
                    selectedChoices.Add((FieldOption)selectedOptions[i]);
                }
            }

            // Several selections cannot become one number or date, so these targets fail with Type
            // mismatch.
            if (xftDataType == XftDataType.Number)
            {
                merged = false;
                additional = "Type mismatch.";
            }

            else if (xftDataType == XftDataType.String)
            {
                string concatenated = String.Empty;
                // A CheckBoxList builds its presentation string from the model alone, without the
                // container; other controls use GetStringValue.
                CheckBoxList chlMulti = multiple as CheckBoxList;
                if (chlMulti != null)
                {
                    concatenated = chlMulti.GetPresentationStringValue(model);
                }
                else
                {
                    concatenated = multiple.GetStringValue(model, pdfField.Container);
                }


                InsertValue(concatenated, xftField);
                merged = true;
            }

            else if (xftDataType == XftDataType.Check)
            {
                // The check is on when any selected caption equals the check's caption, ignoring
                // case. The loop does not stop at the first hit, so repeated captions insert
                // OnValue more than once, and the branch always reports success.
                bool found = false;
                foreach (FieldOption option in selectedChoices)
                {
                    if (option.Caption.ToUpper() == ((XftCheck)xftField).Caption.ToUpper())
                    {
                        InsertValue(((XftCheck)xftField).OnValue, xftField);
                        found = true;
                    }
                }
                if (!found)
                {
                    InsertValue(((XftCheck)xftField).OffValue, xftField);
                }
                merged = true;
            }

            else if (xftDataType == XftDataType.Radio)
            {
                // Same any-match rule for radio fields, with OffValue when no caption matches.
                bool found2 = false;
                for (int index = 0; index < selectedChoices.Count; index++)
                {
                    if (selectedChoices[index].Caption.ToUpper() == ((XftRadio)xftField).Caption.ToUpper())
                    {
                        InsertValue(((XftRadio)xftField).OnValue, xftField);
                        found2 = true;
                    }
                }
                if (!found2)
                {
                    InsertValue(((XftRadio)xftField).OffValue, xftField);
                    merged = true;
                }
                merged = true;
            }

            else if (xftDataType == XftDataType.Ddl)
            {
                if (selectedChoices.Count > 0)
                {
                    // Only single-selection dropdowns are handled: the combined string of all
                    // selections is looked up as one item, so several selections match only if
                    // that combined string is itself an item. Multiple-selection dropdowns fail.
                    if (((XftDdl)xftField).AllowMultipleSelection == false)
                    {
                        string concatenated = String.Empty;
                        CheckBoxList chlMulti = multiple as CheckBoxList;
                        if (chlMulti != null)
                        {
                            concatenated = chlMulti.GetPresentationStringValue(model);
                        }
                        else
                        {
                            concatenated = multiple.GetStringValue(model, pdfField.Container);
                        }



                        // Free entry, or a missing item list, accepts the combined string as it
                        // is.
                        if (((XftDdl)xftField).DropDownListItems == null || ((XftDdl)xftField).TextEntry == true)
                        {
                            InsertValue(concatenated, xftField);
                            merged = true;
                        }
                        else
                        {
                            if (((XftDdl)xftField).DropDownListItems.Contains(concatenated.ToUpper()))
                            {
                                //insert item text, not value
                                concatenated = ((XftDdl)xftField).GetItemText(((XftDdl)xftField).DropDownListItems.IndexOf(concatenated.ToUpper()));
                                InsertValue(concatenated, xftField);
                                merged = true;
                            }
                            else
                            {
                                merged = false;
                                additional = "MultipleChoiceControl's selected ChoiceItems' value (" + concatenated + ") did not match any of the items in the XFT dropdownlist.";
                            }
                        }
                    }
                    else
                    {
                        merged = false;
                        additional = "ListBox is not supported";
                    }
                }
                else
                {
                    // With no selection, the result is the same as in the single-choice path: an
                    // empty value if text entry is allowed, otherwise no write but still a
                    // success.
                    if (((XftDdl)xftField).TextEntry)
                    {
                        InsertValue("", xftField);
                        merged = true;
                    }
                    else
                    {
                        merged = true;
                    }
                }
            }

            else if (xftDataType == XftDataType.Date)
            {
                // Type mismatch, for the same reason as the number target.
                merged = false;
                additional = "Type mismatch.";
            }
            return merged;

        }

        #endregion

        #region Utils

        /// <summary>
        /// Convenience overload that passes no additional detail.
        /// </summary>
        private string GetMergeMessage(string from, string to, bool merged, string pdfkey)
        {
            return GetMergeMessage(from, to, null, merged, pdfkey);
        }

        /// <summary>
        /// Chooses the success or failure sentence from merged, then appends additional on its own
        /// tab-indented line whenever it is not null, even after a success.
        /// </summary>
        private string GetMergeMessage(string from, string to, string additional, bool merged, string pdfkey)
        {
            string message = null;
            if (merged)
            {
                message = GetSuccessMergeMessage(from, to, additional, pdfkey);
            }
            else
            {
                message = GetFailMergeMessage(from, to, additional, pdfkey);
            }

            if (additional != null)
            {
                message = message + "\n\tAdditional information: " + additional;
            }
            return message;
        }
        /// <summary>
        /// The additional parameter is not used here; GetMergeMessage appends it separately.
        /// </summary>
        private string GetSuccessMergeMessage(string from, string to, string additional, string pdfkey)
        {
            return "Merged eDocument " + from + " into XFT " + to + ". PDF key: " + pdfkey;
        }

        /// <summary>
        /// additional is likewise ignored here and appended by the caller.
        /// </summary>
        private string GetFailMergeMessage(string from, string to, string additional, string pdfkey)
        {
            return "Failed to merge eDocument " + from + " into XFT " + to + ". PDF key: " + pdfkey;
        }

        /// <summary>
        /// Tests whether the specified strings match the specified format accoring to regex.
        /// </summary>
        /// <param name="val">Value to be tested.</param>
        /// <param name="format">The XFT date format to be tested.</param>
        /// <returns>True if val matches format. Else false.</returns>
        private bool MatchesDateFormat(string val, string format)
        {

            // The pattern is rebuilt on each call and is anchored, so the whole value must match,
            // not just a part of it.
            string regExp = GenerateDateRegEx(format);
            bool b = Regex.IsMatch(val, regExp);

            return b;
        }

        /// <summary>
        /// Returns a regular expression corresponding the specified XFT date format.
        /// </summary>
        /// <param name="format">The XFT date format.</param>
        /// <returns>A regular expression corresponding the specified XFT date format.</returns>
        private string GenerateDateRegEx(string format)
        {
            // Works in two passes. The first splits the format into tokens: DD, MM, runs of Y and
            // single other characters. The second maps each token to a regex fragment.
            StringBuilder builder = new StringBuilder();
            StringBuilder regExpBuilder = new StringBuilder("");
            bool prevCharYears = false;
            // Calling GetEnumerator on a null format throws NullReferenceException, so a format is
            // required.
            CharEnumerator enu = format.GetEnumerator();
            // Tokens are stored by index i, and list.Add(null) before each write grows the list so
            // that list[i] exists. Every Y also adds a slot, so the list ends with unused null
            // slots, which the second pass skips.
            ArrayList list = new ArrayList(5);

            int i = 0;
            while (enu.MoveNext())
            {
                // A D always stands for a two-character DD token: the extra MoveNext consumes the
                // following character, whatever it is.
                if (enu.Current == 'D')
                {
                    // After a year run, i still points at the year token, so it is advanced before
                    // a new token is written.
                    if (prevCharYears)
                        i++;
                    list.Add(null);
                    list[i++] = "DD";
                    enu.MoveNext();
                    prevCharYears = false;
                }

                else if (enu.Current == 'M')
                {
                    if (prevCharYears)
                        i++;
                    list.Add(null);
                    list[i++] = "MM";
                    enu.MoveNext();
                    prevCharYears = false;
                }

                else if (enu.Current == 'Y')
                {
                    // Consecutive Ys build up in the same slot. The first appends to null and
                    // gives Y, so YYYY grows as Y, YY, YYY, YYYY, and i is advanced only when a
                    // non-Y token follows.
                    list.Add(null);
                    list[i] = list[i] + "Y";
                    prevCharYears = true;
                }

                else
                {
                    // Any other character becomes a one-character separator token.
                    if (prevCharYears)
                        i++;
                    list.Add(null);
                    list[i++] = new string(enu.Current, 1);
                    prevCharYears = false;
                }
            }
            // True only for a format that yields a single token, such as DD alone, which then gets
            // the lenient day or month pattern.
            bool firstElementSeparatorOnly = list.Count == 1;
            for (int j = 0; j < list.Count; j++)
            {
                string currentElem = (string)list[j];
                if (currentElem != null)
                {
                    // The day accepts a single digit only when it is bordered by separators or by
                    // the ends of the list; next to another field it needs two digits, so a packed
                    // value such as 05032020 splits at fixed widths. For DD.MM.YYYY the tokens are
                    // DD . MM . YYYY followed by nulls, and DD at index 0 has a dot after it, so
                    // it gets the lenient form.
                    if (currentElem == "DD")
                    {
                        if (firstElementSeparatorOnly)
                            regExpBuilder.Append(@"(0[1-9]|[12][0-9]|3[01]|[1-9])");
                        else if (j == 0 && IsSeparator(list[j + 1]))
                            regExpBuilder.Append(@"(0[1-9]|[12][0-9]|3[01]|[1-9])");
                        else if (j > 0 && j < list.Count - 1 && IsSeparator(list[j - 1]) && IsSeparator(list[j + 1]))
                            regExpBuilder.Append(@"(0[1-9]|[12][0-9]|3[01]|[1-9])");
                        else if (j == list.Count - 1 && IsSeparator(list[j - 1]))
                            regExpBuilder.Append(@"(0[1-9]|[12][0-9]|3[01]|[1-9])");
                        else
                            regExpBuilder.Append(@"(0[1-9]|[12][0-9]|3[01])");
                    }

                    else if (currentElem == "MM")
                    {
                        // The same rule applies to the month: MM between the two dots of
                        // DD.MM.YYYY accepts 3 or 03, while in DDMMYYYY it requires 03.
                        if (firstElementSeparatorOnly)
                            regExpBuilder.Append(@"(((0[1-9]|1[012]))|([1-9]))");
                        else if (j == 0 && IsSeparator(list[j + 1]))
                            regExpBuilder.Append(@"(((0[1-9]|1[012]))|([1-9]))");
                        else if (j > 0 && j < list.Count - 1 && IsSeparator(list[j - 1]) && IsSeparator(list[j + 1]))
                            regExpBuilder.Append(@"(((0[1-9]|1[012]))|([1-9]))");
                        else if (j == list.Count - 1 && IsSeparator(list[j - 1]))
                            regExpBuilder.Append(@"(((0[1-9]|1[012]))|([1-9]))");
                        else
                            regExpBuilder.Append(@"((0[1-9]|1[012]))");
                    }

                    else if (currentElem == "YY")
                        regExpBuilder.Append(@"(\d\d)");
                    else if (currentElem == "YYYY")
                        regExpBuilder.Append(@"(\d\d\d\d)");
                    else
                    {
                        // Reached by separators and by year runs other than YY or YYYY, such as
                        // YYY, which are copied as literal text. A dot and a backslash are
                        // escaped, a space becomes \s and so matches any single white-space
                        // character, and other characters such as / or - are appended unescaped.
                        if (currentElem == ".")
                            regExpBuilder.Append(@"\.");
                        else if (currentElem == @"\")
                            regExpBuilder.Append(@"\\");
                        else if (currentElem == " ")
                            regExpBuilder.Append(@"\s");
                        else
                            regExpBuilder.Append(currentElem);
                    }

                }
            }

            // Example result for DD.MM.YYYY:
            // ^(0[1-9]|[12][0-9]|3[01]|[1-9])\.(((0[1-9]|1[012]))|([1-9]))\.(\d\d\d\d)$, which
            // matches 5.3.2020.
            builder.Append("^" + regExpBuilder.ToString() + "$");
            return builder.ToString();
        }

        /// <summary>
        /// Tests, whether the specified string is actually a double value.
        /// </summary>
        private bool IsDouble(string val)
        {
            double num;
            // Float style with the current culture allows a decimal point, an exponent and a sign,
            // so 1.5e3 parses where the culture uses the dot as decimal separator; this accepts
            // more than the Integer style used in the merge paths.
            return Double.TryParse(val, System.Globalization.NumberStyles.Float, null, out num);
        }

        private string GetChoiceItemText(FieldOption option, ICoreModel model)
        {
            string val = "";
            // In caption mode a selected item yields its caption and an unselected one an empty
            // string. Otherwise the integrator's ChoiceItemSelected or ChoiceItemNotSelected text
            // is returned, so an unselected item can still produce non-empty text. Needs
            // integrator to have been set by Merge.
            if (this.integrator.ChoiceItemToXftUseCaption)
            {
                if (option.IsSelected(model, pdfField.Container))
                {
                    val = option.Caption;
                }
            }
            else
            {
                if (option.IsSelected(model, pdfField.Container))
                {
                    val = this.integrator.ChoiceItemSelected;
                }
                else
                {
                    val = this.integrator.ChoiceItemNotSelected;
                }
            }

            return val;
        }

        private bool IsSeparator(object o)
        {
            // Null counts as a separator, so the ends of the list and the padding null slots act
            // as boundaries in the day and month rules; any token starting with D, M or Y counts
            // as a field.
            if (o == null)
                return true;
            string s = (string)o;
            if (s.StartsWith("D") || s.StartsWith("M") || s.StartsWith("Y"))
                return false;
            else
                return true;
        }

        #endregion
    }

}
