namespace eDocument.Core.Actions
{
    using System;

    /// <summary>
    /// Marks a property of an action as an editable setting and tells the editor how to show it.
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class ActionPropertyAttribute : Attribute
    {
        public enum EditorType
        {
            Text,
            Comment,
            Password,
            DropDownList
        }

     
        /// <summary>
        /// Text is the default, so a property gets a plain text box unless another editor is set.
        /// </summary>
        private EditorType _editor = EditorType.Text;

        public EditorType Editor
        {
            get { return _editor; }
            set { _editor = value; }
        }

        private Type _itemRepository;

        /// <summary>
        /// Used with a DropDownList editor to name the type that supplies the list items.
        /// </summary>
        public Type ItemRepository
        {
            get { return _itemRepository; }
            set { _itemRepository = value; }
        }

        private string _caption;

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; }
        }

        private string _description;

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        private string _defaultValue;

        /// <summary>
        /// Held as a string whatever the property type, so it must be converted before use.
        /// </summary>
        public string DefaultValue
        {
            get { return _defaultValue; }
            set { _defaultValue = value; }
        }

        private bool _isRequired;

        public bool IsRequired
        {
            get { return _isRequired; }
            set { _isRequired = value; }
        }

        private string _name;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }


        public ActionPropertyAttribute()
        {

        }


        /// <summary>
        /// Gets or set a value that indicate if the property referes to a localized resource
        /// </summary>
        public bool IsLocalizable { get; set; }


        /// <summary>
        /// Gets or sets the ID of a global parameter instance containing default values
        /// (Hence this member should not be used in usercontrols)
        /// </summary>
        private string _parameterId;

        /// <summary>
        /// The ID of a global parameter instance that holds default values.
        /// </summary>
        public string ParameterID
        {
            get { return _parameterId; }
            set { _parameterId = value; }
        }

        /// <summary>
        /// Gets or sets the order in a sequence of attributes
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// Gets or sets a boolean value that can be used to control if a proptery
        /// attribute should be hidden from view.
        /// </summary>
        public bool IsHidden { get; set; }
    }
}
