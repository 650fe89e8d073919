/*
 * Holds a list of Condition inputs together with the output fields and sections they control.
 * Evaluate combines the inputs with "all" (AND) or "any" (OR) semantics. JsonSerialize and
 * JsonDeserialize round-trip the same shape: a "type" key, a "show" array of output ids and an
 * "if" array of input conditions. Deserialization reports problems through the context rather than
 * throwing, and still adds each parsed condition. TempPage is not serialized by the runtime
 * serializer; its sections only add extra ids to the JSON "show" array.
 */
using Newtonsoft.Json.Linq;
using eDocument.Controls.Validators;
using eDocument.Core;
using static eDocument.Core.Fluent.Conditionally;
using eDocument.Core.Model;
using eDocument.DOM;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace eDocument.Controls
{
  [Serializable]
  [System.Diagnostics.DebuggerDisplay("{ToString()}")]
  public class ConditionCollection : ArrayList, INameable, INonVisual, IeDocumentCoreObject, ICaptionable, IInputOutput, eDocument.DOM.ICondition
  {
    #region Fields

    private string name;
    /// <summary>
    /// When true, every condition must hold; when false, one true condition is enough.
    /// </summary>
    private bool all;
    private FieldCollection fieldCollection;
    [NonSerialized]
    private ICollection<Section> _tempPage = null;
    private IList<Section> _sectionCollection;
    #endregion

    #region Properties
    /// <summary>
    /// Caption is always empty, and assigned values are discarded.
    /// </summary>
    public string Caption
    {
      get
      {
        return "";
      }

      set
      {

      }
    }

    private FieldCollection FieldCollection
    {
      get
      {
        return fieldCollection;
      }
      set
      {
        fieldCollection = value;
      }
    }

    private IList<Section> SectionCollection
    {
      get
      {
        // Created lazily so that callers and the JSON code can treat SectionCollection as never
        // null.
        if (_sectionCollection == null)
          _sectionCollection = new List<Section>();
        return _sectionCollection;
      }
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

    public bool All
    {
      get { return all; }
      set { all = value; }
    }

    #endregion

    #region Constructors
    /// <summary>
    /// Constructor.
    /// </summary>
    public ConditionCollection()
    {
      // A new collection starts in "any" mode with no outputs and ConditionType Show.
      all = false;
      fieldCollection = new FieldCollection();
      ConditionType = ConditionType.Show;
    }
    #endregion

    #region Methods
    public int AddConditionInput(IConditionInput conditionInput)
    {
      return this.Add(conditionInput);
    }

    /// <summary>
    /// Inside this class, calls to Add and Remove resolve to these private members, which forward
    /// to ArrayList.
    /// </summary>
    private new int Add(object o)
    {
      return base.Add(o);
    }

    private new void Remove(object o)
    {
      base.Remove(o);
    }

    /// <summary>
    /// Evaluates the condition
    /// </summary>
    public bool Evaluate(ICoreModel model, IFieldIdentificator containerIdentificator)
    {
      // An empty collection counts as satisfied. Both loops cast each element to Condition, so
      // every stored item must be a Condition. Example: results [false, true] give false in
      // all-mode, where the loop stops at the first false, and true in any-mode, where it stops at
      // the first true.
      if (this.Count == 0) //no conditions
      {
        return true;
      }
      else if (all)
      {
        foreach (Condition condition in this)
        {
          if (!condition.True(model, containerIdentificator)) //not all conditions were true
          {
            return false;
          }

        }
        return true; //all conditions were true

      }
      else
      {
        foreach (Condition condition in this)
        {
          if (condition.True(model, containerIdentificator)) //at least one condition is true
          {
            return true;
          }
        }
        return false;
      }
    }

    public void RemoveConditionOutput(IConditionable conditionOutput)
    {
      if (conditionOutput == null)
        throw new ArgumentNullException(nameof(conditionOutput));

      // Outputs are routed by runtime type to the field or section list. Any other IConditionable
      // throws ArgumentException.
      if (conditionOutput is Field field)
        this.FieldCollection.Remove(field);
      else if (conditionOutput is Section section)
        SectionCollection.Remove(section);
      else
        throw new ArgumentException("Unsupported conditionOutput-type " + conditionOutput.GetType().Name, nameof(conditionOutput));
    }

    public void RemoveConditionInput(IConditionInput conditionInput)
    {
      this.Remove(conditionInput);
    }

    internal bool True(ICoreModel model)
    {
      // True and False evaluate without a container identificator, passing null.
      return Evaluate(model, null);
    }

    internal bool False(ICoreModel model)
    {
      return !Evaluate(model, null);
    }

    public int GetInputHash(ICoreModel model, IFieldIdentificator container)
    {
      return ExecutableUtils.GetInputHash(this, model, container);
    }


    public void AddConditionOutput(IConditionable conditionOutput)
    {
      if (conditionOutput == null)
        throw new ArgumentNullException(nameof(conditionOutput));

      if (conditionOutput is Field field)
        this.FieldCollection.Add(field);
      else if (conditionOutput is Section section)
        SectionCollection.Add(section);
      else
        throw new ArgumentException("Unsupported conditionOutput-type " + conditionOutput.GetType().Name, nameof(conditionOutput));
    }
    public ICollection<Field> Input
    {
      get
      {
        var collection = new List<Field>();
        if (Count == 0) return collection;
        // Elements that are not Condition, or that have no ConditionField, are skipped. The result
        // is a new list on each call.
        collection.AddRange(this.OfType<Condition>().Where(condition => condition.ConditionField != null).Select(condition => condition.ConditionField));
        return collection;
      }
    }

    public ICollection<Field> Output
    {
      get
      {
        // Only output fields are returned; sections are not included.
        var collection = new List<Field>();
        if (FieldCollection == null || FieldCollection.Count == 0) return collection;
        collection.AddRange(FieldCollection);
        return collection;
      }
    }
    internal ICollection<Section> TempPage
    {
      get
      {
        return _tempPage;
      }

      set
      {
        _tempPage = value;
      }
    }



    /// <summary>
    /// Returns the JSON-representation of this condition
    /// </summary>
    public JObject JsonSerialize(JsonSerializeContext context, string parentSectionId, string outputType)
    {
      var json = new JObject();
      // outputType stays "elements" unless some output field has FieldType ValidationError, in
      // which case it becomes "error". It is written only in Designer mode.
      var currentOutputType = "elements";
      switch (context.SerializationMode)
      {
        case JsonSerializeContext.Mode.Designer:
          {
            priroRo.JsonAddIfNotNullOrEmpty("caption", () => Name, json);
            break;
          }
      }
      // Outside Designer mode, "type" is written only when there are two or more conditions. With
      // a single condition the key is omitted, and JsonDeserialize then reads the mode as "any",
      // which evaluates a single condition the same way as "all".
      if (context.SerializationMode == JsonSerializeContext.Mode.Designer || this.Count > 1) json.Add("type", all ? "all" : "any");
      var showJsonArray = new JArray();
      var anyOutputFields = false;
      // The show array lists field ids first, then section ids, then TempPage ids. The "show" key
      // is added only if at least one of these sources is non-empty.
      if (FieldCollection != null && FieldCollection.Count != 0 || SectionCollection != null && SectionCollection.Count != 0) //conditionally show field
      {
        anyOutputFields = true;
        if (FieldCollection != null)
        {
          foreach (var field in FieldCollection)
          {
            if (field != null) showJsonArray.Add(field.Id);
            if (field.FieldType != null && field.FieldType == typeof(ValidationError))
            {
              currentOutputType = "error";
            }
          }
        }

        if (SectionCollection != null)
        {
          foreach (var section in SectionCollection)
          {
            if (section != null) showJsonArray.Add(section.Id);
          }
        }

      }
      switch (context.SerializationMode)
      {
        case JsonSerializeContext.Mode.Designer:
          {
            json.Add("outputType", currentOutputType);
            break;
          }
      }
      if (TempPage != null && TempPage.Count != 0)
      {
        anyOutputFields = true;
        foreach (var page in TempPage)
        {
          showJsonArray.Add(page.Id);
        }
      }

      if (anyOutputFields) json.Add("show", showJsonArray);

      if (this.Count != 0)
      {
        var ifConditionArray = new JArray();

        // "if" is added whenever conditions exist. Conditions without a ConditionField are
        // skipped, so the array can end up empty.
        json.Add("if", ifConditionArray);
        foreach (Condition condition in this)
        {
          if (condition.ConditionField == null) continue;

          var jsonCondition = new JObject();
          ifConditionArray.Add(jsonCondition);
          switch (context.SerializationMode)
          {
            case JsonSerializeContext.Mode.Designer:
              {
                priroRo.JsonAddIfNotNullOrEmpty("name", () => condition.Name, jsonCondition);
                // When the collection has no Name, a caption is taken from the condition name with
                // trailing digits and spaces removed. For example, "Age 2" becomes "Age".
                if (this.Name == null)
                {
                  var conditionName = condition.Name?.TrimEnd('0', '1', '2', '3', '4', '5', '6', '7', '8', '9');
                  conditionName = conditionName?.TrimEnd();
                  priroRo.JsonAddIfNotNullOrEmpty("caption", () => conditionName, json);

                }
                break;
              }
          }
          jsonCondition.Add("field", condition.ConditionField.Id);
          jsonCondition.Add("operator", condition.LogicalOperator.ToString());
          if (condition.ConditionValue != null)
          {
            var conditionValue = condition.ConditionValue as string;
            // A FieldOption is written as its Name under "condition" in Viewer mode, and otherwise
            // as its Id under "option". A string value is trimmed and written under "condition" in
            // Viewer mode or "value" otherwise. Empty strings and values of other types are
            // omitted.
            switch (condition.ConditionValue)
            {
              case FieldOption option:
                {
                  if (context.SerializationMode == JsonSerializeContext.Mode.Viewer)
                    jsonCondition.Add("condition", option.Name);
                  else
                    jsonCondition.Add("option", option.Id);
                  break;
                }
              default:
                {
                  if (!string.IsNullOrEmpty(conditionValue))
                  {
                    if (context.SerializationMode == JsonSerializeContext.Mode.Viewer)
                      jsonCondition.Add("condition", conditionValue.Trim());
                    else
                      jsonCondition.Add("value", conditionValue.Trim());
                  }
                  break;
                }
            }
          }
        }
      }
      return json;
    }

    /// <summary>
    /// Reads this condition from the JSON-object
    /// </summary>
    public void JsonDeserialize(JToken conditionJson, JsonDeserializeContext deserializeContext)
    {

      // The caption in the JSON becomes the collection Name. The error messages below then include
      // it.
      priroRo.JsonRead<string>("caption", v => Name = v, conditionJson);


      // Only the exact string "all" selects AND mode; a missing or different "type" selects "any".
      all = conditionJson["type"]?.Value<string>() == "all";

      var showConditions = conditionJson["show"] as JArray;
      if (showConditions != null)
      {
        foreach (var showCondition in showConditions)
        {
          var isSectionFound = false;
          var isFieldFound = false;
          var showObjectId = showCondition.Value<string>();
          // Each show id is resolved first as a form field, then as a validator with the same Id,
          // then as a section. A non-empty id that matches none of these records an error, and an
          // empty id records a missing-output error.
          var field = deserializeContext.Form.GetFieldWithId(showObjectId);
          if (field == null)
          {
            field = deserializeContext.Form.Validators.SingleOrDefault(x => ((Field)x).Id == showObjectId) as Field;
          }
          if (field != null)
          {
            FieldCollection.Add(field);
            isFieldFound = true;
          }
          else
          {
            var section = deserializeContext.Form.GetAllSections().SingleOrDefault(x => x.Id == showObjectId);
            if (section != null)
            {
              SectionCollection.Add(section);
              isSectionFound = true;
            }

            if (section == null && !string.IsNullOrEmpty(showObjectId))
              deserializeContext.AddError($"Betingelse '{Name}' mangler gyldig obligatorisk outputfelt. Outputfelt id er {showObjectId}.");
          }
          if (!isSectionFound && !isFieldFound && string.IsNullOrEmpty(showObjectId))
            deserializeContext.AddError($"Betingelse '{Name}' mangler obligatorisk outputfelt.");
        }
      }

      var ifConditions = conditionJson["if"] as JArray;
      if (ifConditions != null)
      {
        foreach (var ifCondition in ifConditions)
        {
          var condition = new Condition();

          // Enum.Parse is case-sensitive and throws on a name that is not a LogicalOperator
          // member. A missing operator only records an error, and the condition keeps its default
          // operator.
          var selectedOperator = ifCondition["operator"]?.ToString();
          if (string.IsNullOrEmpty(selectedOperator))
            deserializeContext.AddError($"Betingelse '{Name}' mangler obligatorisk operator.");
          else
            condition.LogicalOperator = (LogicalOperator)Enum.Parse(typeof(LogicalOperator), selectedOperator);

          var fieldId = ifCondition["field"]?.ToString();
          condition.ConditionField = deserializeContext.Form.GetFieldWithId(fieldId);
          if (condition.ConditionField == null)
          {
            if (string.IsNullOrEmpty(fieldId))
              deserializeContext.AddError($"Betingelse '{Name}' mangler obligatorisk inputfelt.");
            else
              deserializeContext.AddError($"Betingelse '{Name}' mangler gyldig obligatorisk inputfelt. Inputfelt id er {fieldId}.");
          }

          // "value" takes precedence over "option". An option id is resolved only when the input
          // field is an IChoiceControl; otherwise ConditionValue stays null. The "condition" key
          // written in Viewer mode is not read here.
          if (ifCondition["value"] != null)
          {
            condition.ConditionValue = ifCondition["value"]?.ToString();
          }
          else if (ifCondition["option"] != null)
          {
            string optionId = ifCondition["option"]?.ToString();
            if (condition.ConditionField is IChoiceControl field)
              condition.ConditionValue = field.GetOptions(null, null, null).SingleOrDefault(x => x.Id == optionId);
          }

          // A missing or empty value is an error unless the operator is isempty or isnotempty,
          // compared case-insensitively through ToLower, since those operators need no value.
          if ((condition.ConditionValue == null || (condition.ConditionValue is string && condition.ConditionValue.ToString() == string.Empty)) && selectedOperator != null && selectedOperator.ToLower() != "isnotempty" && selectedOperator.ToLower() != "isempty")
            deserializeContext.AddError($"Betingelse '{Name}' mangler obligatorisk inputfelt.");

          condition.Name = ifCondition["name"]?.Value<string>();

          // The condition is added even when errors were recorded for it.
          this.Add(condition);
        }
      }
    }

    /// <summary>
    /// Takes a snapshot array, so the sequence does not change if the collection is modified later.
    /// </summary>
    public IEnumerable<IConditionInput> ConditionInputs => this.ToArray().Cast<IConditionInput>();

    public IEnumerable<IConditionable> ConditionOutputs
    {
      get
      {
        var conditionable = new List<IConditionable>();
        conditionable.AddRange(FieldCollection);
        conditionable.AddRange(SectionCollection);
        return conditionable;
      }
    }

    public ConditionType ConditionType { get; set; }
    #endregion

    /// <summary>
    /// Builds text such as "Conditionally.Show(A, B).If(c1).And(c2)". Each output is named by its
    /// Name if it is INameable and by its Caption otherwise, and each input uses its own ToString.
    /// </summary>
    public override string ToString()
    {
      StringBuilder builder = new StringBuilder();
      builder.Append($"Conditionally.{ConditionType}(");
      List<string> outputNames = new List<string>();
      foreach (var output in ConditionOutputs)
      {
        string outputName = output.Caption;
        if (output is INameable nameable)
          outputName = nameable.Name;
        outputNames.Add(outputName);
      }
      builder.Append(string.Join(", ", outputNames));
      builder.Append(").If");
      var inputs = new List<string>();
      foreach (var input in ConditionInputs)
      {
        inputs.Add($"({input})");
      }
      builder.Append(string.Join(".And", inputs));
      return builder.ToString();
    }

    public bool HasConditionInputs()
    {
      // Returns true only if at least one input reports IsConfigured. Merely having conditions is
      // not enough.
      if (Count == 0)
        return false;
      foreach (var conditionInput in ConditionInputs)
      {
        if (conditionInput.IsConfigured())
          return true;
      }
      return false;
    }
  }
}
