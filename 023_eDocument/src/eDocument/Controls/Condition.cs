/*
 * Decides whether one configured field, read from a model within a given container, meets an
 * operator and a stored value, and returns true or false. Evaluate first returns true when no
 * field or operator is set. It then requires the field's parent and the field itself to be visible
 * and resolves the container the field actually lives in. Last, it branches on the field's kind:
 * number box, text box, multiple choice, data grid, file box or compare validator. ToString builds
 * a short readable summary from the same three settings.
 */
using eDocument.Controls.Validators;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace eDocument.Controls
{
    [Serializable]
    public class Condition : Core.INameable, Core.IeDocumentCoreObject, Core.ICaptionable,IConditionInput
    {
        #region vars
        /// <summary>
        /// Only read and written through the Name property; Evaluate and ToString never use this
        /// field.
        /// </summary>
        private string name;        
        /// <summary>
        /// The field whose current value is tested; while it is null, IsConfigured is false and
        /// Evaluate returns true without reading the model.
        /// </summary>
        private Field conditionField;        
        /// <summary>
        /// Starts as Undefined from the constructor, and Evaluate treats Undefined the same as
        /// having no field, returning true.
        /// </summary>
        private LogicalOperator logicalOperator;        
        /// <summary>
        /// The expected type depends on the field kind: a value convertible to double for
        /// NumberBox, to int for DataGrid, an IFieldOption for a multiple choice control, and
        /// anything whose ToString gives a string or pattern for TextBox.
        /// </summary>
        private object conditionValue;   
        #endregion

        #region properties      
       
        public object ConditionValue
        {
            get
            {
                return conditionValue;
            }
            set
            {

                // Only strings are trimmed, so "  18 " is stored as "18". Evaluate trims the
                // field's value too, so whitespace around either side never changes a comparison;
                // null and other types are stored as given.
                if(value !=null)
                {
                    if(value is string)
                    {
                        value = value.ToString().Trim();
                    }
                }

                conditionValue = value;
            }
        }
        /// <summary>
        /// Checks only the field, unlike HasNecessaryData, so a condition with a field but an
        /// Undefined operator counts as configured here yet still evaluates to true.
        /// </summary>
        public bool IsConfigured()
        {
            return ConditionField != null;
        }
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }


        public Field ConditionField { get => conditionField; set => conditionField = value; }
        public LogicalOperator LogicalOperator { get => logicalOperator; set => logicalOperator = value; }
        /// <summary>
        /// Caption always reads as the empty string, and the setter drops whatever is assigned.
        /// </summary>
        public string Caption { get => "";set { } }
        #endregion

        #region constructor
        public Condition()
        {

            conditionField = null;
            logicalOperator = LogicalOperator.Undefined;

            conditionValue = null;
        }



        #endregion


        #region methods
      
     
        /// <summary>
        /// Returns true when the condition holds or cannot be checked, and false when the field or
        /// its parent is hidden or the value fails the operator. Unknown operator and field
        /// combinations mostly throw, though some fall through to the final return true.
        /// </summary>
        public bool Evaluate(Core.Model.ICoreModel model, Core.Model.IFieldIdentificator containerIdentificator)
        {
            if (!HasNecessaryData())
                return true;

            // The parent's visibility is checked first with the same flag pair used for the field
            // below. A hidden parent makes the condition false whatever the field holds.
            if(this.ConditionField.Parent != null)
            {
                bool parentCheckOK = this.ConditionField.Parent.EvaluateVisible(model, containerIdentificator,false, true);
                if (!parentCheckOK)
                    return false;
            }

            // A field without a parent ends evaluation here with true, so none of the type
            // branches below ever run for it.
            if(this.ConditionField.Parent == null)
            {
                return true;
            }

            // Maps the caller's container to the one or more containers holding the field. Two or
            // more means the field sits in a repeating container, where one value cannot be
            // chosen, so it throws. Otherwise the first one, or null, becomes the container used
            // for every read below.
            List<Core.Model.IFieldIdentificator> realContainers = ConditionField.GetRealContainer(model, containerIdentificator);
            if (realContainers?.Count >= 2)
                throw new Exception("Cannot set field '" + ConditionField.Caption + "' inside repeating container  as condition input.The parent must be a static container (i.e.only 1 row.).");

            containerIdentificator = realContainers?.FirstOrDefault();

            //do not take "conditions" into account because that triggers a recursive call to evaluate
            bool isVisible = this.ConditionField.EvaluateVisible(model, containerIdentificator,false,true);
            if(!isVisible)
            {               
                return false;
            }

            // The field's value as a string, trimmed when not empty; the number and text branches
            // work on this copy.
            string value = conditionField.GetStringValue(model, containerIdentificator);         

            if (!string.IsNullOrEmpty(value))
                value = value.Trim();
           
            // The empty tests run before parsing, so IsEmpty on a blank number box is true and not
            // a parse failure.
            if (this.conditionField is NumberBox)
            {                
                if (this.logicalOperator == LogicalOperator.IsEmpty)
                {                   
                    if (string.IsNullOrEmpty(value))
                        return true;
                    return false;
                }
                if (this.logicalOperator == LogicalOperator.IsNotEmpty)
                {                   
                    if (!string.IsNullOrEmpty(value))
                        return true;
                    return false;
                }

                if (string.IsNullOrEmpty(value))
                    return false;//because nothing can be compared on an empty string

                double v;
                // Parses with the field's own number styles and the current culture. For example,
                // "1,5" under a culture with a decimal comma yields 1.5, while text that does not
                // parse makes every comparison operator return false.
                bool isOK = Double.TryParse(value,((NumberBox)conditionField).GetNumberStyles(), System.Globalization.CultureInfo.CurrentCulture,out v);

                if (!isOK) //i.e. something is entered by the user, but it is not a number
                    return false;

                if (this.logicalOperator == LogicalOperator.Equals)
                {
                    double c = Convert.ToDouble(this.ConditionValue);
                    if (v == c)
                        return true;
                    return false;
                }
                if (this.logicalOperator == LogicalOperator.DoesNotEqual)
                {
                    double c = Convert.ToDouble(this.ConditionValue);
                    if (!(v == c))
                        return true;
                    return false;
                }
                if (this.logicalOperator == LogicalOperator.EqualsOrIsAbove)
                {
                    double c = Convert.ToDouble(this.ConditionValue);
                    if (v >= c)
                        return true;
                    return false;
                }
                if (this.logicalOperator == LogicalOperator.EqualsOrIsBelow)
                {
                    double c = Convert.ToDouble(this.ConditionValue);
                    if(v<=c)
                        return true;
                    return false;
                }
                if (this.logicalOperator == LogicalOperator.IsAbove)
                {
                    double c = Convert.ToDouble(this.ConditionValue);
                    if (v > c)
                        return true;
                    return false;
                }
                if (this.logicalOperator == LogicalOperator.IsBelow)
                {
                    double c = Convert.ToDouble(this.ConditionValue);
                    if (v < c)
                        return true;
                    return false;
                }

                // Regex operators on a number box match the trimmed text as entered, not the
                // parsed number, so "5.0" does not match a pattern for "5".
                if (this.logicalOperator == LogicalOperator.MatchesReqex)
                    return System.Text.RegularExpressions.Regex.IsMatch(value,this.ConditionValue.ToString());
                if (this.logicalOperator == LogicalOperator.DoesNotMatchRegex)
                    return ! System.Text.RegularExpressions.Regex.IsMatch(value, this.ConditionValue.ToString());
                else
                    throw new Exception("Unknown logical operator for numberbox");
            }
            else if (this.conditionField is TextBox)
            {
                // Both sides are lowercased, so Equals treats "ABC" and "abc" as equal. A null
                // field value and a null ConditionValue also compare equal here.
                string v = value?.ToLower();
                string c = this.ConditionValue?.ToString().ToLower();

                if (this.logicalOperator == LogicalOperator.Equals)
                {
                    if (v == c)
                        return true;
                    return false;
                }
                if (this.logicalOperator == LogicalOperator.DoesNotEqual)
                {
                    if (v  != c)
                        return true;
                    return false;
                }
                // Emptiness is judged on the trimmed field value and ignores ConditionValue.
                if (this.logicalOperator == LogicalOperator.IsEmpty)
                {                    
                    if (string.IsNullOrEmpty(value))
                        return true;
                    return false;
                }               
                if (this.logicalOperator == LogicalOperator.IsNotEmpty)
                {                   
                    if (!string.IsNullOrEmpty(value))
                        return true;
                    return false;
                }

                // When the condition value is null it is searched as the empty string. IndexOf of
                // an empty string returns 0, so any non-null field value, even "", counts as
                // containing it.
                if (this.logicalOperator == LogicalOperator.Contains)
                {
                    if(value != null)
                    {
                        int index_of_condition_in_value = v.IndexOf(c ?? string.Empty);                       
                        if (index_of_condition_in_value != -1)
                            return true;
                        return false;
                    }
                    return false;
                }


                if (this.logicalOperator == LogicalOperator.DoesNotContain)
                {               
                    // The negated operators here return true on an empty field value, while
                    // StartsWith, EndsWith and MatchesReqex return false. For example, "" with
                    // DoesNotStartWith "a" is true, and with StartsWith "a" it is false.
                    if (string.IsNullOrEmpty(value))
                        return true;                    
                    return ! v.Contains(c);
                }

                if (this.logicalOperator == LogicalOperator.StartsWith)
                {                   
                    if (string.IsNullOrEmpty(value))
                        return false;
                    // Both sides were lowercased above, so the prefix test is case-insensitive in
                    // effect. The same holds for EndsWith and the negated forms.
                    return v.StartsWith(c);
                }

                if (this.logicalOperator == LogicalOperator.DoesNotStartWith)
                {                    
                    if (string.IsNullOrEmpty(value))
                        return true;
                    return  !v.StartsWith(c);
                }

                if (this.logicalOperator == LogicalOperator.EndsWith)
                {                    
                    if (string.IsNullOrEmpty(value))
                        return false;
                    return v.EndsWith(c);
                }
                if (this.logicalOperator == LogicalOperator.DoesNotEndWith)
                {                    
                    if (string.IsNullOrEmpty(value))
                        return true;               
                    return !v.EndsWith(c);
                }
                if (this.logicalOperator == LogicalOperator.MatchesReqex)
                {                   
                    if (string.IsNullOrEmpty(value))
                        return false;
                    // Unlike the other text operators, the pattern runs against the original-case
                    // value, so case in the pattern matters unless the pattern itself says
                    // otherwise.
                    return System.Text.RegularExpressions.Regex.IsMatch(value, this.ConditionValue.ToString());
                }
                if (this.logicalOperator == LogicalOperator.DoesNotMatchRegex)
                {                   
                    if (string.IsNullOrEmpty(value))
                        return true;
                    return !System.Text.RegularExpressions.Regex.IsMatch(value, this.ConditionValue.ToString());
                }

                else
                    throw new Exception("Unknown logical operator for textbox");

            } else if (conditionField is MultipleChoiceControl)
            {               
                // The empty tests ask the control directly and do not use the trimmed string value
                // read above.
                MultipleChoiceControl mcControl = this.conditionField as MultipleChoiceControl;
                if (this.logicalOperator == LogicalOperator.IsEmpty)
                    return mcControl.IsEmpty(model,containerIdentificator);
                if (this.logicalOperator == LogicalOperator.IsNotEmpty)
                    return !mcControl.IsEmpty(model, containerIdentificator);

                // Equals and DoesNotEqual compare against a selected option, not text. If
                // ConditionValue is not an IFieldOption, control leaves this branch and the method
                // returns true at the end.
                IFieldOption fieldOption = ConditionValue as IFieldOption;

                if (fieldOption != null)
                {
                    if (this.logicalOperator == LogicalOperator.Equals)
                        return mcControl.IsSelected(fieldOption,model,containerIdentificator);
                    if (this.logicalOperator == LogicalOperator.DoesNotEqual)
                        return !mcControl.IsSelected(fieldOption, model, containerIdentificator);
                    // Any other operator given with an option leaves the condition satisfied.
                    return true;
                }

            }
            else if (this.conditionField is DataGrid)
            {
                // Every operator here compares the count of rows holding data with ConditionValue,
                // and each branch asks the grid for that count once.
                DataGrid dataGrid = (DataGrid)this.conditionField;
                if (this.logicalOperator == LogicalOperator.Equals)
                {
                    int number = dataGrid.GetNumberOfRowsWithData(model, containerIdentificator);
                    // Convert.ToInt32 turns a stored string such as "3" into 3 before the count is
                    // compared.
                    int c = Convert.ToInt32(this.ConditionValue);

                    if (number == c)
                        return true;
                    return false;
                }
                if (this.logicalOperator == LogicalOperator.DoesNotEqual)
                {
                    int number = dataGrid.GetNumberOfRowsWithData(model,containerIdentificator);
                    int c = Convert.ToInt32(this.ConditionValue);
                    if (!(number == c))
                        return true;
                    return false;
                }
                if (this.logicalOperator == LogicalOperator.IsEmpty)
                {
                    int number = dataGrid.GetNumberOfRowsWithData(model, containerIdentificator);
                    if (number == 0)
                        return true;
                    return false;
                }
                if (this.logicalOperator == LogicalOperator.IsNotEmpty)
                {
                    int number = dataGrid.GetNumberOfRowsWithData(model, containerIdentificator);
                    if (number != 0)
                        return true;
                    return false;
                }
                if (this.logicalOperator == LogicalOperator.EqualsOrIsAbove)
                {
                    int number = dataGrid.GetNumberOfRowsWithData(model, containerIdentificator);
                    int c = Convert.ToInt32(this.ConditionValue);
                    // Written as "not below", which is the same as number >= c; for example, 3
                    // rows against 3 is true, and 2 against 3 is false.
                    if (!(number < c))
                        return true;
                    return false;
                }
                if (this.logicalOperator == LogicalOperator.EqualsOrIsBelow)
                {
                    int number = dataGrid.GetNumberOfRowsWithData(model, containerIdentificator);
                    int c = Convert.ToInt32(this.ConditionValue);
                    if (!(number > c))
                        return true;
                    return false;
                }
                if (this.logicalOperator == LogicalOperator.IsAbove)
                {
                    int number = dataGrid.GetNumberOfRowsWithData(model, containerIdentificator);
                    int c = Convert.ToInt32(this.ConditionValue);
                    if (number > c)
                        return true;
                    return false;
                }
                if (this.logicalOperator == LogicalOperator.IsBelow)
                {
                    int number = dataGrid.GetNumberOfRowsWithData(model, containerIdentificator);
                    int c = Convert.ToInt32(this.ConditionValue);
                    if (number < c)
                        return true;
                    return false;
                }             

                throw new Exception("Unknown logical operator for DataGrid");

            } else if(ConditionField is FileBox)
            {
                 // A file box supports only the two emptiness operators, and any other operator
                 // throws.
                 FileBox fb = (FileBox)this.conditionField;

                if (this.logicalOperator == LogicalOperator.IsEmpty)
                {
                    if(fb.IsEmpty(model,containerIdentificator))
                        return true;
                    return false;
                }               

                if (this.logicalOperator == LogicalOperator.IsNotEmpty)
                {
                    if (!fb.IsEmpty(model, containerIdentificator))
                        return true;
                    return false;
                }

                else
                    throw new Exception("Unknown logical operator for numberbox");
            } else if(ConditionField is CompareValidator)
            {
                CompareValidator cv = (CompareValidator)this.conditionField;

                // Runs the validator's comparison in strict mode against the field's parent
                // document and the resolved container, and the outcome decides the condition.
                ValidateRequest request = new ValidateRequest(DOM.ValidationMode.Strict, model, ConditionField?.ParentEDocument, containerIdentificator,null);
                ValidateResult result = cv.Compare(request);

                // False means the condition holds when the comparison fails. A passing comparison
                // returns false here; otherwise control falls through to the final return true,
                // and True mirrors this.
                if (this.logicalOperator == LogicalOperator.False)
                {
                    if (result.IsValid)
                        return false;

                } else if (this.logicalOperator == LogicalOperator.True)
                {
                    if (!result.IsValid)
                        return false;

                } else
                    throw new Exception("Unknown logical operator for CompareValidator");

            } else
                 throw new Exception("unknown condition field");

            // Reached by the CompareValidator paths that did not return false and by the multiple
            // choice case where ConditionValue is not an IFieldOption.
            return true;
        }


        /// <summary>
        /// Both a field and a defined operator are needed; without either, Evaluate treats the
        /// condition as met.
        /// </summary>
        private bool HasNecessaryData()
        {
            if (this.conditionField == null)
                return false;
            if (this.logicalOperator == LogicalOperator.Undefined)
                return false;

            return true;
        }

        /// <summary>
        /// Same result as Evaluate with the same arguments.
        /// </summary>
        public bool True(Core.Model.ICoreModel model,Core.Model.IFieldIdentificator containerIdentificator)
        {
            return Evaluate(model,containerIdentificator);
        }


        #endregion
  

        #region overrides
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            // Uses the field's Name when it has one, otherwise its Caption, and "[no field set]"
            // when no field is set.
            string name = this.ConditionField?.Caption ?? "[no field set]";
            if (this.ConditionField is Core.INameable)
                name = ((Core.INameable)this.ConditionField).Name;
            str.Append(name);

            str.Append(" " + this.LogicalOperator.ToString() + " ");

            // Append with an object writes its ToString text and writes nothing for null, so a
            // condition might read "Age IsAbove 18", or "Age IsEmpty " with no value.
            str.Append(ConditionValue);

            return str.ToString();
        }
        #endregion

    }

    
}
