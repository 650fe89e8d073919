namespace eDocument.Viewer.Controls.Fields
{
    /// <summary>
    /// The root container for all fields. A fieldContainer act as root and may 
    /// contain fields or other container that contains fields.
    /// </summary>
    public interface IFieldContainer
    {
        /// <summary>
        /// ID of the field container.
        /// </summary>
        string ID
        {
            get;
            set;
        }

        /// <summary>
        /// ClientID of the field container.
        /// </summary>
        string ClientID
        {
            get;
        }

        /// <summary>
        /// The parent fieldContainer if any from top
        /// of the control hierarchy.
        /// </summary>
        IFieldContainer ParentFieldContainer
        {
            get;
            // Settable, so nesting is wired by the caller after creation.
            set;
        }

        /// <summary>
        /// All the field and field container that lies 
        /// beneath this field container.
        /// </summary>
        System.Collections.Hashtable ViewerFields
        {
            // A non-generic Hashtable: keys and values are untyped, so readers must cast entries
            // to field or container types.
            get;
            set;
        }
    }
}
