using eDocument.Controls.FieldRelations;
using eDocument.Core;
using eDocument.Core.Fluent;
using eDocument.Core.JsonSerializer;
using eDocument.Core.Model;
using eDocument.Core.PropertyLayer;
using eDocument.Core.Resources;
using eDocument.DOM;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace eDocument.Controls
{
    /// <summary>
    /// A field is not the same as its representation in the model.
    /// It is an instance of a field in a form; think of it as a class defining the behaviour and the way
    /// it is displayed, while the user's input is stored in the model.
    /// All field classes must always have an parameterless constructor.
    /// </summary>
    [Serializable]
    public abstract partial class Field : IField, IeDocumentCoreObject, ICaptionable, IConditionable, ICloneable, IResourceLookup, IPropertyLayerTarget, IJsonSerializableObject
    {
        #region Constants

        /// <summary>
        /// The width of a full column in the form editor.
        /// </summary>
        public const int FullColWidth = 12;

        #endregion
        /// <summary>
        /// Clones the instance of this object. Override this method and provide implementation for your field type.
        /// </summary>
        /// <returns></returns>
        public abstract Field Clone();

        #region Properties

        /// <summary>
        /// This is used by the clone method
        /// </summary>
        [JsonSerializable("resourceKey", JsonSerializeContext.Mode.Designer)]
        public string ResourceKeySerializable
        {
            get
            {
                // Writes the backing field directly and bypasses the virtual ResourceKey, so
                // overrides of ResourceKey do not change what the designer JSON carries.
                return _resourceKey;
            }
            set
            {
                _resourceKey = value;
            }
        }


        
        /// <summary>
        /// The field size.
        /// </summary>
        [Browsable(false)]
        [Obsolete("Use Width", true)]
        public float? Weight
        {
            // Marked obsolete as an error, so any compiled use fails. Use Width.
            get => _weight;
            set => _weight = value;
        }

        /// <summary>
        /// Turns a column count into pixels. Null stays null. Example: 6 columns with fullwidth 160
        /// give 80, and 4 give 53 because the result is truncated.
        /// </summary>
        public static int? GetPixelWidth(int? width, int fullwidth = 160)
        {
            if (width == null) return null;
            // Values above 12 are taken to be pixels already and are returned unchanged.
            if (width > FullColWidth) return width;

            return (int)(
                ((double)width.Value / FullColWidth) * fullwidth);
        }

        /// <summary>
        /// Converts a stored width to the unit the viewer JSON expects. Widths of 12 or less are
        /// grid columns; larger values are pixels against fullwidth. Null or 0 gives null.
        /// </summary>
        internal float? GetJsonWidth(int? width, int fullwidth = 160)
        {
            // Panels always take the full row, whatever width is stored.
            if (this is Panel) return FullColWidth;

            if (width != null & width != 0)
            {
                // Pixel widths are capped at fullwidth, so the result never exceeds 12 columns.
                if (width > fullwidth) width = fullwidth;

                // Pixel widths are turned into columns. Example: 80 px of 160 gives 6 columns.
                var value = width <= FullColWidth
                    ? width.Value
                    : ((float)width.Value / (float)fullwidth) * FullColWidth;

                if (IsGridContained())
                {
                    // Inside a datagrid the width is a percentage of the row, rounded to two
                    // decimals. Example: 4 columns give 33.33 and 6 give 50.
                    var res = value / 12f;
                    var nex = Math.Round((decimal)(res * 100f), 2);
                    return (float)nex;
                }
                // Outside a grid the column count is truncated. Example: 100 px of 160 is 7.5 and
                // gives 7.
                return (int)value;
            }

            return null;
        }
        #region Position

        /// <summary>
        /// Get or set the field's position.
        /// </summary>
        [Browsable(false)]
        public Position Position
        {
            // Returns a new instance on every read. Changing its X or Y does not move the field;
            // assign a whole Position instead.
            get => new Position() { X = xPos, Y = yPos };
            set
            {
                xPos = value.X; yPos = value.Y;
            }
        }

        #endregion

        #region FormBuilder

        [Browsable(false)]
        internal FormBuilder FormBuilder
        {
            get => _formBuilder;
            set => _formBuilder = value;
        }

        #endregion//FormBuilder

        #region Caption

        [Browsable(true)]
        [DisplayName("Språknøkkel")]
        [Category("Datavalg")]
       

        public virtual string ResourceKey
        {
            get => _resourceKey;
            set => _resourceKey = value;
        }
        /// <summary>
        /// Check if the field's parent section is in the selected path.
        /// </summary>
        [Browsable(false)]
        public virtual bool IsInSelectedPath(ICoreModel model)
        {
            // A field without a section counts as on the selected path.
            var isInPath = true;
            var section = Parent;
            if (section != null)
            {
                isInPath = section.IsInSelectedPath(model);
            }

            return isInPath;
        }
        #endregion

        #region Parameters
        /// <summary>
        /// Get or set the query string parameter to use for this field.
        /// </summary>
        [Browsable(false)]
        [JsonSerializable("retrieveValueFromQueryStringParameter", JsonSerializeContext.Mode.Designer)]
        public string RetrieveValueFromQueryStringParameter
        {
            get => GetPropertyValue("RetrieveValueFromQueryStringParameter") as string;
            set => SetPropertyValue("RetrieveValueFromQueryStringParameter", value);
        }
        #endregion

        #region Relation

        [Browsable(false)]
        public FieldRelation FieldRelation
        {
            get => (FieldRelation)GetPropertyValue("FieldRelation");
            set => SetPropertyValue("FieldRelation", value);
        }
        #endregion
        #region IsHidden

        /// <summary>
        /// Field is hidden from user.
        /// </summary>
        [Browsable(false)]
        [JsonSerializable("isHidden", JsonSerializeContext.Mode.Viewer)]
        public bool IsHidden
        {
            [PropertyLayer(null)]
            get
            {
                // Unset reads as false.
                var returnValue = GetPropertyValue("IsHidden");
                if (returnValue == null)
                {
                    return false;
                }

                return Convert.ToBoolean(returnValue);
            }
            [PropertyLayer(null)]
            set => SetPropertyValue("IsHidden", value);
        }

        /// <summary>
        /// Designer form of IsHidden. It keeps null so that an unset value can be told apart from
        /// an explicit false.
        /// </summary>
        [JsonSerializable("isHidden", JsonSerializeContext.Mode.Designer)]
        internal bool? IsHiddenRaw
        {
            get
            {
                var returnValue = GetPropertyValue("IsHidden");
                if (returnValue == null) return null;
                return Convert.ToBoolean(returnValue);
            }
            set => SetPropertyValue("IsHidden", value);
        }
        #endregion//IsHidden

        #region IsHiddenWhenUserIsLoggedIn

        [Browsable(false)]
        public bool IsHiddenWhenUserIsLoggedIn
        {
            get
            {
                // The storage key differs from the property name. Values already stored are found
                // only under this key.
                var returnValue = GetPropertyValue("IsHiddenWhenUmsUserIsLoggedIn");
                if (returnValue == null)
                {
                    return false;
                }

                return Convert.ToBoolean(GetPropertyValue("IsHiddenWhenUmsUserIsLoggedIn"));
            }
            set => SetPropertyValue("IsHiddenWhenUmsUserIsLoggedIn", value);
        }
        #endregion
        #region FieldPropertyHashtable
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public Hashtable FieldPropertyHashtable
        {
            // GetPropertyValue and SetPropertyValue never use this table; they store values in the
            // parent section.
            get => fieldPropertyHashtable;
            set => fieldPropertyHashtable = value;
        }
        #endregion

        #region Value methods
        /// <summary>
        /// Will set the string value of the field to the model
        /// </summary>
        public virtual void SetStringValue(string value, ICoreModel model,
            IFieldIdentificator containerIdentificator, bool setEmpty=false)
        {
            if (model == null)
            {
                throw new ArgumentNullException("model");
            }

            // In a non-repeating panel, a call without a row is bound to the panel's first row.
            // This keeps writes on the same identifier that GetStringValue and IsLocked read. If
            // that row has no id, the top-level identifier is used.
            if (containerIdentificator == null && ParentPanel != null && !ParentPanel.IsRepeating)
            {
                var id = ParentPanel.GetRowInstances(model, null, true)?[0]?.Id;
                if (!string.IsNullOrWhiteSpace(id))
                    containerIdentificator = new FieldIdentificator(id);
            }

            var identificator = GetFieldIdentificator(containerIdentificator);

            model.SetField(new Core.Model.Field(identificator, value, true, setEmpty));
        }

        /// <summary>
        /// Add the ability to save field meta for certain instances of a field, such as
        /// each row of a datagrid or each row of a panel.
        /// Meta names should be prefixed with an underscore, like "_myMetaInfo" as a convention, to indicate 
        /// meta that should be invisible to the form user, such as "row detail is expanded" or similar.
        /// 
        /// This is an advanced functionality that should be used sparsely, but is necessary
        /// to support for instance "collapsed datagrid rows" that are saved and retrieved with the data.
        /// 
        /// If data is always submitted to DocScript as a string, these information will not be lost.
        /// </summary>
        public void SetMeta(string name, string value, ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            var identificator = GetFieldIdentificator(containerIdentificator);

            model.SetMeta(identificator, name, value);
        }

        /// <summary>
        /// Gets the meta for a specific instance of a field.
        /// </summary>
        public string GetMeta(string name, ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            var identificator = GetFieldIdentificator(containerIdentificator);

            return model.GetMeta(identificator, name);
        }

        public void SetValue<T>(T value, ICoreModel model, IFieldIdentificator containerIdentificator, bool setEmpty = false)
            where T : IConvertible
        {
            // The invariant culture keeps stored text independent of the thread culture. Example:
            // 1.5 is always stored as "1.5". A null string value clears the field.
            var stringValue = value == null
                    ? null
                    : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);

            this.SetStringValue(stringValue, model, containerIdentificator, setEmpty);
        }

        /// <see cref="IField"/>
        internal virtual IFieldIdentificator GetFieldIdentificator(IFieldIdentificator containerIdentificator)
        {
            // Without a container the identifier is the field id. Inside a row it is the row id
            // joined with "_". Example: row "r1" and field "gabc" give "r1_gabc".
            if (containerIdentificator == null)
            {
                return new Core.Model.FieldIdentificator(this.Id);
            }
            else
            {
                return new Core.Model.FieldIdentificator(containerIdentificator.Id + "_" + this.Id);
            }
        }

        /// <summary>
        /// Gets the string value of the field from the model
        /// </summary>
        public virtual string GetStringValue(
            ICoreModel model, IFieldIdentificator containerIdentificator = null)
        {
            if (model == null)
            {
                throw new ArgumentNullException("model");
            }
            string ret = null;

            // Same first-row rule as SetStringValue, so a value written without a container is
            // read back from the same identifier.
            if (containerIdentificator == null && ParentPanel != null && !ParentPanel.IsRepeating)
                containerIdentificator = new FieldIdentificator(ParentPanel.GetRowInstances(model, null, true)[0].Id);

            var identificator = this.GetFieldIdentificator(containerIdentificator);
            var field = model.GetField(identificator);
            if (field != null && field.Value != null)
            {
                ret = field.Value;
            }

            return ret;
        }

        /// <summary>
        /// Clears the value of the field. If setEmpty is false (default), it is interpreted
        /// as the field not being set.
        /// </summary>
        /// <param name="model"></param>
        /// <param name="containerIdentificator"></param>
        /// <param name="setEmpty">
        /// Deprecated. Has no effect.
        /// </param>
        public virtual void ClearValue(
            ICoreModel model, IFieldIdentificator containerIdentificator, bool setEmpty = false)
        {
            this.SetStringValue(null, model, containerIdentificator, setEmpty);
        }
        #endregion //Value methods

        #region CaptionFont

        /// <summary>
        /// Not in use.
        /// </summary>
        [Browsable(false)]
        [JsonSerializable("font", JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public Font CaptionFont
        {
            get
            {
                // The first read stores a default Font, so reading this property writes to the
                // section's table. Without a section the getter returns null.
                var returnValue = GetPropertyValue("CaptionFont");
                if (returnValue == null)
                {
                    SetPropertyValue("CaptionFont", new Font());
                }
                return (Font)GetPropertyValue("CaptionFont");
            }
            set
            {
                SetPropertyValue("CaptionFont", value);
            }
        }
        #endregion
        #region Parent

        /// <summary>
        /// The section this field is placed on.
        /// </summary>
        [Browsable(false)]
        public Section Parent
        {
            get => parent;
            set => parent = value;
        }
        #endregion

        #region ParentPanel

        /// <summary>
        /// Reference to parent panel on panel.
        /// </summary>
        [Browsable(false)]
        public Panel ParentPanel
        {
            get => parentPanel;
            set => parentPanel = value;
        }

        #endregion


        #region Guid

        [Browsable(false)]
        [JsonSerializable("salt", JsonSerializeContext.Mode.Designer, IsInit =true)]
        internal string Salt
        {
            // Salt and InnerGuid share one value, so changing either changes the salt from
            // GetSalt.
            get => InnerGuid;
            set => InnerGuid = value;
        }

        /// <summary>
        /// Internal field used when generating the form in different languages.
        /// </summary>
        [Browsable(false)]
        public string InnerGuid
        {
            get => innerGuid;
            set => innerGuid = value;
        }

        /// <summary>
        /// Reference to the control server side.
        /// </summary>
        [Browsable(false)]
        [JsonSerializable("id", JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer, IsInit =true)]
        public string Id
        {
            get => outerGuid;
            set => outerGuid = value;
        }
        #endregion //Guid

        #region Caption

        /// <summary>
        /// Get or set caption.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [IndexKey]
        [Core.Resources.Localizable("Caption")]
        [XsdAnnotation]
        [DisplayName("Ledetekst")]
        [JsonSerializable("caption", JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public virtual string Caption
        {
            // Caption uses a plain backing field rather than the section's table, so it can be set
            // on a field without a section.
            [PropertyLayer(null)]
            get => caption;
            [PropertyLayer(null)]
            set => caption = value;
        }
        #endregion

        #region XPos
        /// <summary>
        /// Not in use.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        [JsonSerializable("xPos", JsonSerializeContext.Mode.Designer)]
        public int XPos
        {
            [PropertyLayer(null)]
            get => xPos;
            [PropertyLayer(null)]
            set => xPos = value;
        }
        #endregion//XPos

        #region YPos
        /// <summary>
        /// Not in use.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        [JsonSerializable("yPos", JsonSerializeContext.Mode.Designer)]
        public int YPos
        {
            [PropertyLayer(null)]
            get => yPos;
            [PropertyLayer(null)]
            set => yPos = value;
        }
        #endregion //YPos

        #region FieldType

        /// <summary>
        /// Get the type of this field.
        /// </summary>
        [Browsable(true)]
        [Category("Datavalg")]

        public Type FieldType
        {
            get => GetType();
        }
        #endregion

        #region WithPrevious

        /// <summary>
        /// Primarily used by DocScript designer for indicating that a field belongs together with its previous field.
        /// </summary>
        internal bool WithPrevious
        {
            get => _withPrevious;
            set => _withPrevious = value;
        }
        #endregion

        #region ParentForm

        /// <summary>
        /// Get reference to parent EDocument.
        /// </summary>
        [Browsable(false)]
        public priroRo ParentEDocument
        {
            get
            {
                // An explicitly assigned form wins. Otherwise the form is reached through the
                // section, but only when the section itself has a parent.
                if (_parentForm != null) return _parentForm;

                if (Parent != null && Parent.Parent != null)
                    return Parent.ParentEDocument;

                return null;
            }

            //include: designer
            internal set => _parentForm = value;
        }
        #endregion

        #region HorizontalGroupId
        /// <summary>
        /// Get or set an id for a group of fields that will be displayed horizontally.
        /// This group will be presented as a row, possibly with vertical layout within the row.
        /// </summary>
        [JsonSerializable("rowContainerId", JsonSerializeContext.Mode.Designer)]
        public string HorizontalGroupId
        {
            get => horizontalGroupId;
            set => horizontalGroupId = value;
        }
        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Constructs a new instance of this class.
        /// </summary>
        protected Field() : this(null)
        {
            //create salt
            innerGuid = Guid.NewGuid().ToString();
            // Ids have the form "g" followed by 32 lowercase hex digits, with the hyphens removed.
            innerGuid = innerGuid.Replace("-", "");
            innerGuid = innerGuid.Insert(0, "g");

            //create new guid
            outerGuid = Guid.NewGuid().ToString();
            outerGuid = outerGuid.Replace("-", "");
            outerGuid = outerGuid.Insert(0, "g");
        }

        /// <summary>
        /// /// Constructs a new instance of this class.
        /// </summary>
        /// <param name="parent"></param>
        protected Field(ISection parent)
        {
            //fields may be added outside of the context of a form, so a GUID is needed as soon as possible
            innerGuid = Guid.NewGuid().ToString();
            innerGuid = innerGuid.Replace("-", "");
            innerGuid = innerGuid.Insert(0, "g");

            //and so is an outer GUID
            outerGuid = Guid.NewGuid().ToString();
            outerGuid = outerGuid.Replace("-", "");
            outerGuid = outerGuid.Insert(0, "g");

            // The parent must be a Section or null; any other ISection throws
            // InvalidCastException.
            this.parent = (Section)parent;
        }
        #endregion


        #region Public methods

        /// <summary>
        /// Copies generic fields. Extensions will typically override this method and copy additional properties.
        /// </summary>
        public virtual void CopyTo(Field to)
        {
            // The parent section is set before the other properties. IsHidden, CaptionFont and the
            // other hashtable-backed values are written into the parent's property table under the
            // target's InnerGuid; without a parent they would only be logged and lost.
            to.parent = parent;
            to.YPos = YPos;
            to.XPos = XPos;
            to.Parent = Parent;
            to.Caption = Caption;
            to.RetrieveValueFromQueryStringParameter = RetrieveValueFromQueryStringParameter;
            to.IsHiddenWhenUserIsLoggedIn = IsHiddenWhenUserIsLoggedIn;
            to.CaptionFont = CaptionFont;
            // The effective value is copied. A source with no stored IsHidden gives the target an
            // explicit false.
            to.IsHidden = IsHidden;
            // The key is copied only when it is set, so an empty key never overwrites the target's
            // own key.
            if (!string.IsNullOrWhiteSpace(_resourceKey)) to.ResourceKey = ResourceKey;
        }

        /// <summary>
        /// Evaluate whether the parent Panel's statements state that this field should be visible.
        /// </summary>
        public bool EvaluateVisible(
            ICoreModel model, 
            IFieldIdentificator containerIdentificator = null,
            bool checkIsHiddenProperty = true,
            bool checkParentVisible = true)
        {
            // Checked in order: own IsHidden, parent section, enclosing input container, selected
            // path, and last the Show conditions.
            if (checkIsHiddenProperty && IsHidden) return false;

            if (checkParentVisible)
            {
                if (Parent != null && !Parent.EvaluateVisible(model, containerIdentificator, checkIsHiddenProperty, true)) return false;

                // Only containers that are input fields take part. Other containers do not affect
                // visibility here.
                var parentContainer = GetParentContainer() as InputField;
                if (parentContainer != null)
                    if (!parentContainer.EvaluateVisible(model, containerIdentificator, checkIsHiddenProperty, checkParentVisible))
                        return false;
            }

            if (!IsInSelectedPath(model)) return false;

            var conditions = GetConditions(Conditionally.ConditionType.Show);

            // A field without Show conditions is visible. With conditions, any one that holds is
            // enough.
            if (conditions == null || !conditions.Any()) return true;

            foreach (var condition in conditions)
            {
                if (condition.Evaluate(model, containerIdentificator)) return true;
            }
            return false;
        }


        /// <summary>
        /// Evaluate whether this field should hide or not, based on user input in all of the form's fields.
        /// This is used for error handling where user give input into a hidden field.
        /// checkParentVisible is true by default because the field itself is visible, even if it is in a hidden section or panel.
        /// </summary>
        public bool EvaluateVisibleValidationError(ICoreModel model, IFieldIdentificator containerIdentificator, bool checkIsHiddenProperty = true)
        {
            if (checkIsHiddenProperty && IsHidden) return false;

            var conditions = parent.ParentEDocument.GetConditionsWhereObjectIsOutput(this, Conditionally.ConditionType.Show);

            // Unlike EvaluateVisible, every Show condition must hold here. A single false
            // condition hides the field.
            foreach (ICondition cond in conditions)
            {
                if (!cond.Evaluate(model, containerIdentificator)) return false;
            }

            if (Parent != null && !Parent.EvaluateVisible(model, containerIdentificator, checkIsHiddenProperty, true)) return false;
            // The parent panel is always evaluated without a row.
            if (parentPanel != null && !parentPanel.EvaluateVisible(model, null, checkIsHiddenProperty, true)) return false;

            if (!IsInSelectedPath(model)) return false;

            return true;
        }

        /// <summary>
        /// Returns the property value of the specified property.
        /// </summary>
        protected object GetPropertyValue(string propertyName)
        {
            object returnValue = null;
            // Without a section the value is null, so every hashtable-backed property reads as its
            // default.
            if (Parent != null)
            {
                returnValue = Parent.GetFieldPropertyValue(InnerGuid, propertyName);
            }

            return returnValue;
        }

        /// <summary>
        /// Sets the property value of the specified property.
        /// </summary>
        protected void SetPropertyValue(string propertyName, object propertyValue)
        {
            // Values are stored in the section's table under InnerGuid. Without a section the
            // value is dropped and only a warning is logged.
            if (Parent != null)
            {
                Parent.SetFieldPropertyValue(InnerGuid, propertyName, propertyValue);
            }
            else
            {
                Log.Warn(string.Format("Cannot set PropertyValue. Field.Parent is null. [FieldCaption={0}] [PropertyName={1}] [PropertyValue={2}]",
                    Caption, propertyName, propertyValue));
            }
        }

        /// <summary>
        /// Gets all the property value transfers whih this field is an output field in.
        /// Used for whenever the field's value is update to update the transfer's destination field value.
        /// </summary>
        internal ValueTransferer[] GetTransfersThisFieldIsOutputFieldIn()
        {
            ValueTransferer[] ret = Array.Empty<ValueTransferer>();
            ArrayList transferList = new ArrayList();

            if (ParentEDocument != null)
            {
                IList<ValueTransferer> propTransList = ParentEDocument.GetFieldsOfType<ValueTransferer>(true, true);

                if (propTransList != null && propTransList.Count != 0)
                {
                    foreach (ValueTransferer propTrans in propTransList)
                    {
                        // Transfers are matched by reference to this instance. The result is an
                        // empty array rather than null.
                        if (propTrans.DestinationField == this)
                        {
                            transferList.Add(propTrans);
                        }
                    }
                }
            }

            if (transferList.Count != 0)
            {
                ret = (ValueTransferer[])transferList.ToArray(
                    typeof(ValueTransferer));
            }

            return ret;
        }


        /// <summary>
        /// Gets all the calculations that this field is output field in.
        /// </summary>
        /// <param name="allSections"></param>
        public Controls.Calculation.Calculation[] GetCalculationsThisFieldIsOutputFieldIn(bool allSections = true)
        {
            Controls.Calculation.Calculation[] ret = Array.Empty<Controls.Calculation.Calculation>();
            ArrayList list = new ArrayList();

            if (ParentEDocument != null)
            {
                IList<Controls.Calculation.Calculation> calcList;
                // With allSections false, only calculations in this field's own section are
                // searched.
                if (allSections)
                    calcList = ParentEDocument.GetFieldsOfType<Controls.Calculation.Calculation>(false, true);
                else
                    calcList = Parent.GetFieldsOfType<Controls.Calculation.Calculation>(false);

                if (calcList != null && calcList.Count != 0)
                {
                    foreach (Controls.Calculation.Calculation calc in calcList)
                    {
                        if (calc.IsOutputField(this))
                        {
                            list.Add(calc);
                        }
                    }
                }
            }

            if (list.Count != 0)
            {
                ret = (Controls.Calculation.Calculation[])list.ToArray(
                    typeof(Controls.Calculation.Calculation));
            }

            return ret;
        }

        /// <summary>
        /// Gets the executables that have this field as input.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IExecutable> GetExecutablesThisFieldIsInputIn()
        {
            var ret = new List<IExecutable>();
            if (ParentEDocument == null) return ret;

            var exec = ParentEDocument.GetFieldsOfInterface(typeof(IExecutable));
            if (exec != null && exec.Count != 0)
            {
                foreach (IExecutable e in exec)
                {
                    // An executable whose Input is null is treated as not using this field.
                    if (e.Input?.Contains(this) ?? false)
                    {
                        ret.Add(e);
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Whether this field is placed before the provided field in the form with regard
        /// to grid columns, rows and panels. Sections and position is currently not supported.
        /// </summary>
        /// <param name="field">The other field</param>
        internal bool IsBeforeField(Field field)
        {
            bool ret = false;

            // Fields without a section are never considered to come before another field.
            if (Parent != null && field.Parent != null)
            {
                if (Parent == field.Parent) //they are in the same section
                {
                    if (this is InputField && field is InputField)
                    {
                        InputField thisInput = (InputField)this;
                        InputField otherInput = (InputField)field;

                        // Equal tab indexes give false.
                        if (thisInput.TabIndex < otherInput.TabIndex)
                        {
                            ret = true;
                        }
                    }
                    else if (this is InputField)
                    {
                        // An input field is placed before a non-input field in the same section.
                        // The opposite order stays false.
                        ret = true;
                    }
                    else if (field is InputField)
                    {
                        //indeterminal
                    }
                }
                else
                {
                    ret = Parent.IsBeforeOrOnSameSection(field);
                }
            }

            return ret;
        }

        /// <summary>
        /// Set whether this field is locked after committing form.
        /// </summary>
        public void SetLock(ICoreModel model, IFieldIdentificator containerIdentificator, bool isLocked)
        {
            if (model == null)
            {
                throw new ArgumentNullException("model");
            }

            // Without a row, the lock is keyed under the panel's first row, where IsLocked reads it.
            if (parentPanel != null && containerIdentificator == null)
            {
                var ids = parentPanel.GetRowInstances(model, null, true);
                if (ids != null && ids.Length != 0 && ids[0] != null)
                    containerIdentificator = new FieldIdentificator(ids[0].Id);
            }

            IFieldIdentificator identifier = GetFieldIdentificator(containerIdentificator);

            model.SetLock(identifier, isLocked);
        }

        /// <summary>
        /// Get whether this field is locked after committing the form.
        /// </summary>
        public bool IsLocked(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            if (model == null)
            {
                throw new ArgumentNullException("model");
            }

            bool ret = false;

            // Without a row, the lock is read from the panel's first row. A field with no entry in
            // the model counts as unlocked.
            if (parentPanel != null && containerIdentificator == null)
            {
                var ids = parentPanel.GetRowInstances(model, null, true);
                if (ids != null && ids.Length != 0 && ids[0] != null)
                {
                    containerIdentificator = new FieldIdentificator(ids[0].Id);
                }
            }

            IFieldIdentificator identifier = GetFieldIdentificator(containerIdentificator);
            Core.Model.IField field = model.GetField(identifier);
            if (field != null)
            {
                ret = field.IsLocked;
            }

            return ret;
        }


        /// <summary>
        /// Config/error identifiers are currently offset by _error or _config and can therefore
        /// not easily be set on a container basis.
        /// </summary>
        internal IFieldIdentificator GetErrorIdentificator(IFieldIdentificator containerIdentificator)
        {
            // The base implementation returns a new identifier each call, so appending to Id
            // changes nothing shared. Example: "r1_gabc" becomes "r1_gabc_error".
            var identifier = GetFieldIdentificator(containerIdentificator);
            identifier.Id += "_error";
            return identifier;
        }

        /// <summary>
        /// Layer for retrieving property layers for this field and its parent priroRo.
        /// </summary>
        public IPropertyLayerStorage GetPropertyLayerStorage()
        {
            if (ParentEDocument == null) return null;

            return ParentEDocument.PropertyLayerStorage;
        }

        /// <summary>
        /// Move a field's fieldhashtable to this field instance. Used when fields are cloned
        /// using an instance that has a different number.
        /// </summary>
        /// <param name="previousInnerguid">Used to look up the field hashtable.</param>
        public void TransferFieldhashtable(string previousInnerguid)
        {
            // No parent, field has no properties -> no transfer needed
            if (parent == null) return;
            // Copies the properties stored under an earlier InnerGuid to the current one. The
            // entries under the earlier id are left in place.
            var prev = parent.GetFieldPropertyHashtable(previousInnerguid, false);

            // field has no properties -> no transfer needed
            if (prev == null) return;

            foreach (var key in prev.Keys)
            {
                parent.SetFieldPropertyValue(InnerGuid, key as string, prev[key]);
            }
        }

        /// <summary>
        /// Copies the field hashtable of a field from one Section instance to another.
        /// Used when a SectionGroup is cloned.
        /// </summary>
        public void TransferFieldhashtable(Section previousSection)
        {
            // Nothing is copied when both refer to the same section.
            if (parent == previousSection) return;

            var prev = previousSection.GetFieldPropertyHashtable(InnerGuid, false);

            // field has no properties -> no transfer needed
            if (prev == null) return;

            var cur = parent.GetFieldPropertyHashtable(InnerGuid, true);
            foreach (var key in prev.Keys)
            {
                // Copied values overwrite keys already present. Keys that exist only in the
                // current table are kept.
                cur[key] = prev[key];
            }
        }

        /// <summary>
        /// Never throws for an unknown or broken type. The error is recorded in the context and a
        /// placeholder field is returned, so one bad field does not stop the whole form loading.
        /// </summary>
        internal static Field CreateFieldFromJsonField(JObject jsonField, JsonDeserializeContext jsonDeserializeContext)
        {
            var typeString = jsonField[JsonPropertyName_TypeFull]?.Value<string>();
            // JSON without a type name becomes a TextBox.
            if (typeString == null || string.IsNullOrWhiteSpace(typeString))
            {
                // Column type is not present in json - fallback to old behaviour (i.e. return TextBox)
                return (new TextBox());
            }

            try
            {
                // Type.GetType needs an assembly-qualified name for types outside the calling
                // assembly and mscorlib. A type that does not derive from Field is rejected.
                var type = Type.GetType(typeString);
                if (type == null || !typeof(Field).IsAssignableFrom(type)) throw new Exception($"Felttypen {typeString} støttes ikke.");
                // Activator.CreateInstance needs a public parameterless constructor on the
                // concrete field type.
                var column = Activator.CreateInstance(type) as Field;
                return column;
            }
            catch (System.Reflection.TargetInvocationException e) when (e.InnerException != null)
            {
                // A constructor that throws is reported with its own message rather than the
                // reflection wrapper's.
                jsonDeserializeContext.AddError(e.InnerException.Message);
                return (new JsonPlaceholderField(e.InnerException));
            }
            catch (Exception e)
            {
                jsonDeserializeContext.AddError(e.Message);
                return (new JsonPlaceholderField(e));
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Json property: "uiType"
        /// </summary>
        [JsonSerializable("uiType", JsonSerializeContext.Mode.Viewer)]
        internal virtual string JsonUiType => null;

        /// <summary>
        /// Json property: "validationType"
        /// </summary>
        [JsonSerializable("validationType", JsonSerializeContext.Mode.Viewer)]
        public virtual string JsonValidationType => null;

        /// <remarks>
        /// Json property: "coreType"
        /// </remarks>
        [JsonSerializable("coreType", JsonSerializeContext.Mode.Viewer)]
        public string JsonTypeViewer => GetType().FullName;

        /// <summary>
        /// Json property: "coreType"
        /// </summary>
        [JsonSerializable("coreType", JsonSerializeContext.Mode.Designer)]
        public string JsonTypeDesigner
        {
            get
            {
                // A type name set during deserialization takes precedence. Otherwise the runtime
                // type's full name is used.
                if (!String.IsNullOrEmpty(coretype))
                    return coretype;
                return GetType().FullName;
            }
            set => coretype = value;
        }

        /// <summary>
        /// JSon property "dontEncrypt"
        /// </summary>
        [JsonSerializable("dontEncrypt", JsonSerializeContext.Mode.Designer)]
        public bool? DontEncrypt { get; set; }

        #endregion

        #region Static methods

        /// <summary>
        /// Convert a resource key to a safe string.
        /// </summary>
        public static string ConvertResourceKeyPart(string resourceKey)
        {
            // Null or whitespace keys are returned unchanged.
            if (string.IsNullOrWhiteSpace(resourceKey)) return resourceKey;

            // Example: "First name. Ok?" becomes "First^name-^Ok-".
            resourceKey = resourceKey.Replace(" ", "^");
            // Underscores are replaced so that "_" stays free as the separator in keys built as
            // key + "_" + name, such as those in GetErrorResource.
            resourceKey = resourceKey.Replace("_", "|");
            resourceKey = resourceKey.Replace(".", "-");
            resourceKey = resourceKey.Replace(",", "-");
            resourceKey = resourceKey.Replace("!", "-");
            resourceKey = resourceKey.Replace("?", "-");
            resourceKey = resourceKey.Replace(":", "-");
            resourceKey = resourceKey.Replace(";", "-");
            return resourceKey;
        }

        /// <summary>
        /// Used by editor.
        /// </summary>
        protected string GetErrorResource(string propertyName, bool hasResources)
        {
            // Builds the resource key for a localizable string property. Example: ResourceKey
            // "Name" and localizable name "Caption" give "Name_Caption".
            if (propertyName == null) throw new ArgumentNullException("propertyName");
            var t = this.GetType();
            var property = t.GetProperty(propertyName);
            // An unknown property, or one without the Localizable attribute, has no resource.
            if (property == null) return null;
            var content = property.GetValue(this) as string; //propname value
            var attr = property.GetCustomAttribute<Core.Resources.LocalizableAttribute>(); //is localizable
            if (attr == null) return null;

            if (!string.IsNullOrWhiteSpace(content))
            {
                var nm = attr.Name;
                nm = ConvertResourceKeyPart(nm);
                return (hasResources ? this.ResourceKey : this.Id) + "_" + nm;
            }

            // An empty property value uses the attribute's fallback name instead of a
            // field-specific key.
            return attr.FallbackName;
        }

       

        /// <summary>
        /// Serializes this field to a common json format which viewers are capable of reading and revving.
        /// Override this method in the subclass if you need to serialize more properties.
        /// </summary>
        /// <remarks>
        /// See doccumentation of "JsonSerializable" attribute for infomration how to mark your propertyies.
        /// </remarks>
        /// <returns>null if the field should not be included for this serialization context</returns>
        public virtual JObject JsonSerialize(JsonSerializeContext context)
        {
            var json = Core.JsonSerializer.JsonSerializer.Serialize(this, context);
            // Designer output is only the attribute-driven properties. The resource key and
            // executable info below are added for the viewer alone.
            if (context.SerializationMode == JsonSerializeContext.Mode.Designer) return json;

            // Binary sources with resources identify the field by its converted resource key. All
            // other sources use the Id.
            if (context.SourceFileType == SourceFileType.Binary && context.HasResources)
                priroRo.JsonAddIfNotNullOrEmpty(JsonProperty_ResourceKey, () => ConvertResourceKeyPart(ResourceKey), json);
            else
                priroRo.JsonAddIfNotNullOrEmpty(JsonProperty_ResourceKey, () => Id, json);

            if (this is IExecutable exec)
            {
                if ((exec.Output != null && exec.Output.Count != 0) || context.SerializationMode == JsonSerializeContext.Mode.Designer)
                {
                    priroRo.JsonAddIfTrue(JsonProperty_IsExecutable, () => true, json);

                    var jDef = ExecutableUtils.JsonSerialize(exec, context);
                    if (jDef != null)
                    {
                        json.Add(JsonProperty_ExecutableInfo, jDef);
                    }
                }
                else if (this is FieldRelation)
                {
                    // A field relation that has no outputs is left out of the viewer JSON
                    // entirely.
                    return null;
                }
            }

            return json;
        }

        internal virtual void JsonDeserialize(JObject json, JsonDeserializeContext context)
        {
            if (json == null) throw new ArgumentNullException(nameof(json));

            // The generic deserializer runs first. A JSON "id" then overwrites ResourceKey, so
            // "id" wins over any "resourceKey" value that was read.
            JsonDeserializer.Deserialize(json, this, context);

            // "Id" deserializes ResourceKey
            if (json["id"] != null) ResourceKey = json.Value<string>("id");
        }

        //include:no_viewer
        internal class PrefillStatus
        {
            public bool IsPrefilled { get; internal set; }
            public bool IsLocked { get; internal set; }
            public IExecutable Executable { get; internal set; }
        }
        /// <summary>
        /// Reports whether an executable has prefilled this field in the given row, and whether
        /// that value is locked. The first executable with an entry for the field wins. Without a
        /// section the status is not prefilled.
        /// </summary>
        internal PrefillStatus GetPrefillStatus(ICoreModel coreModel, IFieldIdentificator container)
        {
            PrefillStatus returnvalue = new PrefillStatus();
            if (Parent == null) return returnvalue;
            ArrayList execs = Parent.ParentEDocument.GetFieldsOfInterface(typeof(IExecutable));

            foreach (IExecutable exec in execs)
            {
                if (exec.Output == null)
                {
                    continue;
                }

                // Execs keyed under field trough Id, even if localized (resource key)
                if (exec.Output.Contains(this))
                {
                    // The executable's state is kept per row of the executable itself, so its
                    // first real container is used and not the field's row.
                    var ids = ((Field) exec).GetRealContainer(coreModel, container);
                    var execId = ids?.FirstOrDefault();
                    var execState = exec.GetExecutableState(coreModel, execId);
                    // Outputs are keyed by the field's row-qualified id, for example "r1_gabc".
                    var localId = GetFieldIdentificator(container).Id;

                    if (execState.Output.ContainsKey(localId))
                    {
                        var outInfo = execState.Output[localId];
                        returnvalue.IsPrefilled = true;
                        returnvalue.IsLocked = outInfo.IsLocked;
                        returnvalue.Executable = exec;
                        break;
                    }
                }
            }

            return returnvalue;
        }
        //endinclude

        /// <summary>
        /// Gets the salt for this field. If this field was deserialized, this is equal to the GetSalt(container) containing this field
        /// In editor this field will self generate a value
        /// Used by encryption.
        /// </summary>
        /// <param name="model"></param>
        /// <param name="container"></param>
        /// <returns></returns>
        public string GetSalt(ICoreModel model, IFieldIdentificator container)
        {
            // Example: Salt "gabc" and container "r1" give "gabc|c=r1". Without a container id the
            // result is the Salt alone. The result depends on InnerGuid, so changing InnerGuid or
            // this format changes the salt.
            var rSalt = this.Salt;
            var hasContainerId = container != null && !string.IsNullOrEmpty(container.Id);
            if (hasContainerId)
                rSalt += "|c=" + container.Id;
            return rSalt;
        }

        /// <summary>
        /// Gets all the meta tags on a field instance.
        /// </summary>
        internal IEnumerable<Tuple<string, string>> GetMeta(ICoreModel model, IFieldIdentificator container)
        {
            return model.GetMeta(GetFieldIdentificator(container));
        }

        /// <summary>
        /// Gets the parent container for when binding to model
        /// </summary>
        public IRowContainer GetParentContainer()
        {
            // A panel takes precedence over any datagrid that holds the field.
            if (ParentPanel != null)
                return ParentPanel;

            if (Parent != null && Parent.Fields != null)
            {

                var innerContainer = GetInnerParentContainer(Parent);
                if (innerContainer != null)
                    return innerContainer;
            }

            return null;
        }

        /// <summary>
        /// Depth-first search through nested containers. The first datagrid found that contains the
        /// field wins.
        /// </summary>
        private IRowContainer GetInnerParentContainer(IFieldContainer fieldContainer)
        {
            var fields = fieldContainer.GetFields();
            if (fields == null) return null;

            foreach (var currentField in fields)
            {
                if (currentField is DataGrid dataGrid)
                    if (dataGrid.ContainsField(this))
                        return dataGrid;

                if (currentField is IFieldContainer innerContainer)
                {
                    var provResult = GetInnerParentContainer(innerContainer);
                    if (provResult != null) return provResult;
                }
            }

            return null;
        }

        /// <summary>
        /// Check if the field is contained within a datagrid in the section.
        /// </summary>
        internal bool IsGridContained()
        {
            if (Parent == null) return false;

            var grids = Parent.GetFieldsOfType<DataGrid>(false);
            if (grids == null || grids.Count == 0) return false;

            foreach (var grid in grids)
            {
                if (grid.RowTemplate != null && grid.RowTemplate.RowColumns != null)
                {
                    // Only the grid's row template columns are checked, matched by reference.
                    foreach (var rowCol in grid.RowTemplate.RowColumns)
                    {
                        if (rowCol.Field == this) return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Get the single container of the field. If the field is contained in a datagrid, the container
        /// is a row. If the fields is contained in a panel, the container is a panel row.
        /// </summary>
        internal IFieldIdentificator GetContainer(ICoreModel model, IFieldIdentificator container)
        {
            var realContainer = GetRealContainer(model, container);
            return realContainer?.FirstOrDefault();
        }


        /// <summary>
        /// Is this field contained within a repeating panel? Used by DoConditions.
        /// </summary>
        public bool IsRepeatingPanelContained()
        {
            return ParentPanel != null && ParentPanel.IsRepeating;
        }

        /// <summary>
        /// Returns true if a field property was explicitly set using context.Config or context.Config.SetField.
        /// </summary>
        protected bool IsPropertyExplicitlySet(string propertyName)
        {
            // A stored null counts as not set. Without a section, no property is ever explicitly
            // set.
            var v = GetPropertyValue(propertyName);
            return v != null;
        }

        /// <summary>
        /// Get the real references for this fields row identifiers.
        /// </summary>
        public List<IFieldIdentificator> GetRealContainer(
            ICoreModel model, IFieldIdentificator container)
        {
            // Resolves the rows this field occupies for a given row. It returns null when the
            // field is not inside a grid or panel and its section is not in a section group.
            // Without a container it returns every row from the top down, or null if there are
            // none.
            var thisField = this;

            // The target of the execution does not have a datagrid or panel to loop through.
            // Just return the same target row since it does not exist.
            if (thisField.GetParentContainer() == null)
            {
                // Fields in a section group have no row container, but the group's row still has
                // to be passed through unchanged, even when it is null.
                if (thisField.Parent != null && thisField.Parent.IsSectionGroupContained())
                {
                    return new List<IFieldIdentificator> { container };
                }

                return null;
            }

            if (thisField.parent == null) throw new Exception("Cannot GetRealContainer() because field " + thisField.Caption + " has no parent. Maybe it is deleted from the form and still referenced by prefills.");
            var doc = thisField.parent.ParentEDocument;
            var fieldContainer = thisField.GetParentContainer();
            IRowContainer rowContainer = null;

            if (container != null)
            {
                // The model does not know this row id. The caller's row is returned as is rather
                // than failing.
                var rowFieldId = model.GetRowFieldId(container);
                if (rowFieldId == null)
                    return new List<IFieldIdentificator> { container };

                // If the row's owner cannot be found in the form, the caller's row is returned
                // unchanged.
                rowContainer = (IRowContainer)doc.GetFieldWithId(rowFieldId.Id);
                if (rowContainer == null)
                    return new List<IFieldIdentificator> { container };
            }

            if (container != null)
            {
                // If we can go straight up with the same container, do so.
                var upRow = TraverseUp(rowContainer, container, null, thisField, doc, model);
                // A single row found by climbing up is preferred over expanding into every
                // matching row below.
                if (upRow != null) return new List<IFieldIdentificator> { upRow };

                // If we can't go straight up, we have to trickle down in some paths.
                var rc = rowContainer;
                // Fallback: every row of the field's container is collected under the given row.
                // This can return more than one identifier.
                var path = FindPath(fieldContainer, rc);
                var ret = new List<IFieldIdentificator>();
                TraverseDown(path, container, ret, model);
                return ret;
            }

            var topPath = FindPath(fieldContainer, null);
            var topRows = new List<IFieldIdentificator>();
            TraverseDown(topPath, null, topRows, model);
            // An empty result is turned into null, so callers test for null and not for an empty
            // list.
            return topRows.Any() ? topRows : null;
        }

        /// <summary>
        /// Builds the container chain outermost first. It stops after adding a Section, or before
        /// adding stopContainer, which is not included. Example: a grid in a panel with the panel
        /// as stopContainer gives [grid].
        /// </summary>
        private IList<IFieldContainer> FindPath(IFieldContainer startContainer,
            IFieldContainer stopContainer)
        {
            var path = new List<IFieldContainer>();
            IFieldContainer current = startContainer;
            while (current != null)
            {
                path.Insert(0, current);
                if (current is Section)
                {
                    break;
                }
                current = (current as IRowContainer).GetParentContainer();
                // This check runs only after the parent has been fetched, so stopContainer itself
                // is never added to the path.
                if (current == stopContainer)
                {
                    break;
                }
            }
            return path;
        }

        /// <summary>
        /// Looks through the other row containers beside the one being left. It returns the first
        /// row reached by walking down to this field's container under rowId, or null if there is
        /// none.
        /// </summary>
        private IFieldIdentificator TraverseSideways(Field field,
            IFieldContainer fieldContainer,
            IFieldIdentificator rowId,
            IField skipField,
            ICoreModel model)
        {
            var fields = fieldContainer.GetFields();
            foreach (var f in fields)
            {
                // The container the search came from has already been checked.
                if (f.Id == skipField.Id)
                    continue;

                if (f is IRowContainer)
                {
                    var ret = new List<IFieldIdentificator>();
                    var path = FindPath(field.GetParentContainer(), fieldContainer);
                    TraverseDown(path, rowId, ret, model);
                    if (ret.Count != 0 && ret[0] != null)
                    {
                        return ret[0];
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Expands the rows level by level along the path and adds the rows of the last level to
        /// resultRowIds. Each level's rows are used as the parent row for the next level.
        /// </summary>
        private void TraverseDown(IList<IFieldContainer> path,
            IFieldIdentificator rowId,
            IList<IFieldIdentificator> resultRowIds,
            ICoreModel model)
        {
            // The path is consumed with RemoveAt. Each branch below therefore gets its own copy;
            // sharing the list would let the first row use up the path for its siblings.
            if (path.Count == 0) return;
            var container = path[0];
            path.RemoveAt(0);
            // Only row containers produce rows. Any other entry is dropped without going further
            // down.
            if (container is IRowContainer rowContainer)
            {
                var nextRows = rowContainer.GetRows(model, rowId, true);
                if (nextRows == null) return;

                foreach (var nextRow in nextRows)
                {
                    if (path.Count == 0)
                    {
                        resultRowIds.Add(nextRow);
                        continue;
                    }

                    TraverseDown(new List<IFieldContainer>(path), nextRow, resultRowIds, model);
                }
            }

        }
        /// <summary>
        /// Climbs from the row container that owns the given row towards the top, looking for a row
        /// of the container that holds this field. A stopAt of null means it climbs all the way up.
        /// </summary>
        private IFieldIdentificator TraverseUp(IRowContainer panel,
            IFieldIdentificator rowId,
            IRowContainer stopAt,
            Field field,
            priroRo form,
            ICoreModel model)
        {
            // Verify that this is the container we're looking for
            if (panel.GetFields().FirstOrDefault(f => f.Id == field.Id) != null)
            {
                // This container holds the field directly, so the given row is already the row the
                // field lives in.
                return rowId;
            }

            var panelParent = panel.GetParentContainer();
            // At the top level there is no parent row, so the sibling search runs over the panel's
            // section with a null row id. Single throws unless that section occurs exactly once in
            // GetAllSections.
            if (panelParent == null)
            {
                // We've reached the top of the parent tree, go trough the form.
                var topParent = form.GetAllSections().Single(p => p == panel.Parent);
                // Go sideways, i.e. in the next container at some level
                var n = TraverseSideways(field,
                    topParent,
                    null,
                    panel,
                    model);
                if (n != null)
                {
                    // Valid rows were found sideways, return.
                    return n;
                }
            }
            else
            {
                // Go sideways, i.e. in the next container at some level
                var n = TraverseSideways(field,
                    panelParent,
                    model.GetRowContainerId(rowId),
                    panel,
                    model);
                if (n != null)
                {
                    // Valid rows were found sideways, return.
                    return n;
                }
            }

            // If we still found no legal rows, go up if we can
            if (panelParent == stopAt)
            {
                //we can't any further.
                return null;
            }

            // Nothing was found at this level, so the search moves one level up and continues from
            // the row that contains the current row.
            var parentId = model.GetRowContainerId(rowId);
            return TraverseUp(panelParent, parentId, stopAt, field, form, model);
        }

        /// <summary>
        /// Gets all the conditions on this field
        /// </summary>
        /// <param name="conditionType"></param>
        public ICollection<ICondition> GetConditions(Conditionally.ConditionType conditionType)
        {
            // The name is used only in the error message. Conditions cannot be looked up without
            // the parent form, so this throws.
            var caption = this is INameable named ? named.Name : Caption;

            if (ParentEDocument == null)
            {
                throw new InvalidOperationException($"The field '{caption}' has no reference to its parent form. Field must be able to resolve its parent priroRo.");
            }

            return ParentEDocument.GetConditionsWhereObjectIsOutput(this, conditionType);
        }

        #endregion
        #region Private data

        /// <summary>
        /// Y position for designer.
        /// </summary>
        private int yPos;

        /// <summary>
        /// X position for designer.
        /// </summary>
        private int xPos;

        /// <summary>
        /// Guid of the control.
        /// </summary>
        private string innerGuid;

        /// <summary>
        /// Outer guid of the control, used as its id.
        /// </summary>
        private string outerGuid;

        /// <summary>
        /// the parent data container of the field.
        /// </summary>
        [NonSerialized]
        private Section parent;
        /// <summary>
        /// Reference to the Pane container.
        /// </summary>
        [NonSerialized]
        private Panel parentPanel;


        /// <summary>
        /// the caption of the field.
        /// </summary>
        private string caption;


        /// <summary>
        /// the conditions used by the field.
        /// [Obsolete("Not used in v9.x. Kept for backward compat with v7.x", true)]
        /// </summary>
        [Obsolete("Not used in v9.x. Kept for backward compat with v7.x", true)]
        private ConditionCollection conditions;


        /// <summary>
        /// the lists of evaluated field conditions.
        /// [Obsolete("Not used in v9.x. Kept for backward compat with v7.x", true)]
        /// </summary>
        [Obsolete("Not used in v9.x. Kept for backward compat with v7.x", true)]
        private ArrayList evaluatedByConditions;


        /// <summary>
        /// the class fields' values. this is used instead of creating private variables for every field.
        /// </summary>
        [NonSerialized]
        private Hashtable fieldPropertyHashtable;

        /// <summary>
        /// Is this field contained in a horizontal group container?
        /// </summary>
        private string horizontalGroupId;

        /// <summary>
        /// Internal type descriptor when using type local names.
        /// </summary>
        private string coretype;

        /// <summary>
        /// Resource key name serializable part
        /// </summary>
        private string _resourceKey;

        /// <summary>
        /// When true this field belongs to the field next to it. Used in the DocScript Designer when fields are placed next to each other in a side-to-side layout.
        /// </summary>
        private bool _withPrevious;

        /// <summary>
        /// FormBuilder reference for DocScript Designer
        /// </summary>
        [NonSerialized]
        private FormBuilder _formBuilder;

        /// <summary>
        /// Reference to parent Form.
        /// </summary>
        [NonSerialized]
        private priroRo _parentForm;

        private float? _weight;
        #endregion

        #region Constants

        /// <summary>
        /// Must match the "coreType" name used by JsonTypeViewer and JsonTypeDesigner, because
        /// CreateFieldFromJsonField reads the type from this key.
        /// </summary>
        internal const string JsonPropertyName_TypeFull = "coreType";
        private const string JsonProperty_UiType = "uiType";
        private const string JsonProperty_ResourceKey = "resourceKey";
        private const string JsonProperty_ValidationType = "validationType";
        private const string JsonProperty_IsExecutable = "isExecutable";
        private const string JsonProperty_ExecutableInfo = "executableInfo";
        private const string JsonProperty_HorizontalGroupId = "rowContainerId";

        [NonSerialized]
        private static readonly Common.Logging.ILog Log = Common.Logging.LogManager.GetLogger(typeof(Field).FullName);
        #endregion
    }
}
