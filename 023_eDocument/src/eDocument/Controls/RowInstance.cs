/*
 * Represents one row of a DataGrid and keeps that row's values in an ICoreModel under keys built
 * from RowInstanceID. Most members walk the parent grid's RowTemplate columns and hand each field
 * a FieldIdentificator made from the row id, so the fields read and write this row's values and
 * not another row's. Through that walk the row tests for emptiness and required data, writes
 * itself as JSON or XML, and clears its values. It also stores a hash of its values as an
 * initial-state snapshot, which IsModified later compares against. ParentDataGrid is set only by
 * the internal constructor, so rows made with the parameterless constructor have no grid to walk.
 */
using System;
using System.Linq;
using System.Xml;
using Newtonsoft.Json;
using eDocument.Core;
using eDocument.Core.Model;
using eDocument.Core.Util;
using eDocument.Core.ResponseGen.Json;

namespace eDocument.Controls
{
	[ Serializable() ] 
	public class RowInstance : IRowInstance, INameable, IXMLDataSerializable, IFieldIdentificator, IComparable
	{
	    /// <summary>
	    /// Serialized together with the row, because the class is [Serializable] and this field
	    /// carries no [NonSerialized] mark.
	    /// </summary>
	    private DataGrid parentDataGrid;
	    /// <summary>
	    /// Not serialized, so a deserialized row always comes back with IsSubHeading false.
	    /// </summary>
	    [NonSerialized()]
	    private bool isSubHeading;

		/// <summary>
		/// Serialized with the row, since every model key is built from it.
		/// </summary>
		private string _rowInstanceID;

        /// <summary>
        /// Read-only view of the same backing field that Id reads and writes.
        /// </summary>
        public string RowInstanceID
	    {
	        get
	        {
	            return _rowInstanceID;
	        }
	    }

	    /// <summary>
	    /// Returns the same value as Id and RowInstanceID.
	    /// </summary>
	    public string OuterGuid => Id;

	    public string Id
	    {
	        get
	        {
	            return _rowInstanceID;
	        }
	        set
	        {
	            _rowInstanceID = value;
	        }
	    }

	    public bool IsSubHeading
	    {
	        get
	        {
	            return isSubHeading;
	        }
	        set
	        {
	            isSubHeading = value;
	        }
	    }

        public DataGrid ParentDataGrid
        {
            get
            {
                return parentDataGrid;
            }
        }

        /// <summary>
        /// The stored name is passed through NamingUtil before use, and "undefined" stands in when
        /// no name is set. GetXMLData uses this result as the row's element name.
        /// </summary>
        public string Name
        {
            get
            {
                if(!string.IsNullOrEmpty(name))
                {
                    return NamingUtil.Instance.GetName(name);
                }
                return "undefined";
            }
            set
            {
                name = value;
            }
        }

        private string name;

	    /// <summary>
	    /// Leaves parentDataGrid null, so every member that walks ParentDataGrid.RowTemplate fails
	    /// on such an instance.
	    /// </summary>
	    public RowInstance()
	    {
	    }

        /// <summary>
        /// Enforces that the row has both a grid and a RowTemplate, since every value method
        /// iterates the template's columns.
        /// </summary>
        internal RowInstance(string rowInstanceId, DataGrid parentDataGrid)
        {
            if (parentDataGrid == null)
            {
                throw new ArgumentNullException("parentDataGrid");
            }
            if(parentDataGrid.RowTemplate == null)
            {
                throw new ArgumentException("The given parentDataGrid must have RowTemplate", "parentDataGrid");
            }
            _rowInstanceID = rowInstanceId;
		    this.parentDataGrid = parentDataGrid;
        }

	    /// <summary>
	    /// Returns false as soon as one column holds data. A template with no input columns counts
	    /// as empty.
	    /// </summary>
	    public bool IsEmpty(ICoreModel model)
	    {
            foreach (RowColumn rowColumn in ParentDataGrid.RowTemplate.RowColumns)
            {
                Field repetitionEntryField = rowColumn.Field;
                TextBox textBox = repetitionEntryField as TextBox;

                // TextBox columns use their own IsEmpty, other IInput fields use the interface,
                // and columns that are not inputs are ignored.
                if (textBox != null)
                {
                    if (!textBox.IsEmpty(model, new FieldIdentificator(RowInstanceID)))
                    {
                        return false;
                    }
                }
                else
                {
                    IInput input;
                    input = repetitionEntryField as IInput;
                    if (input != null)
                    {
                        if (!input.IsEmpty(model, new FieldIdentificator(RowInstanceID)))
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
	    }
        
        /// <summary>
        /// Only InputField columns are checked, and the first one missing required data ends the
        /// loop. No input columns means true.
        /// </summary>
        public bool HasRequiredData(ICoreModel model)
        {
            foreach (RowColumn rowColumn in ParentDataGrid.RowTemplate.RowColumns)
            {
                InputField inputField = rowColumn.Field as InputField;
                if (inputField != null)
                {
                    if (!inputField.HasRequiredData(model, new FieldIdentificator(RowInstanceID)))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        internal void AppendJsonData(ICoreModel model, JsonWriter writer, Options options)
        {
            // With no columns, nothing is written at all, not even an empty object, so the
            // caller's JSON gets no entry for this row.
            if (ParentDataGrid.RowTemplate == null 
                || ParentDataGrid.RowTemplate.RowColumns == null 
                || ParentDataGrid.RowTemplate.ColumnCount == 0)
                return;

            writer.WriteStartObject();

            foreach (RowColumn rowColumn in ParentDataGrid.RowTemplate.RowColumns)
            {
                if (rowColumn == null)
                {
                    continue;
                }

                var inputField = rowColumn.Field as InputField;

                if (inputField == null)
                {
                    continue;
                }

                // The row id becomes the container for each field, so WriteField resolves this
                // row's value.
                FieldIdentificator fieldId = new FieldIdentificator(RowInstanceID);

                JsonExtension.WriteField(inputField, model, fieldId, writer, options);
            }

            writer.WriteEndObject();
        }

        /// <summary>
        /// Builds one element for the row, with one child per IInput column that returns a non-null
        /// element.
        /// </summary>
        public virtual XmlElement GetXMLData(GetXMLDataRequest request)
        {
            XmlElement rowElement;

            rowElement = request.XmlDocument.CreateElement(Name);

            IFieldIdentificator containerIdentificator = request.ContainerIdentificator;

            if (ParentDataGrid.RowTemplate != null && ParentDataGrid.RowTemplate.RowColumns != null && ParentDataGrid.RowTemplate.ColumnCount > 0)
            {
                // Temporarily swaps the request's container for the row id, so that each input's
                // GetXMLData reads this row's values.
                request.ContainerIdentificator = new FieldIdentificator(RowInstanceID);
                foreach (RowColumn rowColumn in ParentDataGrid.RowTemplate.RowColumns)
                {
                    if (rowColumn != null)
                    {
                        IInput input;
                        input = rowColumn.Field as IInput;
                        if (input != null)
                        {
                            XmlElement element;
                            element = input.GetXMLData(request);
                            if (element != null) rowElement.AppendChild(element);
                        }
                    }
                }
            }

            // Puts back the caller's container, so the shared request is unchanged once the row is
            // done.
            request.ContainerIdentificator = containerIdentificator;

            return rowElement;
        }

        /// <summary>
        /// Clears each non-null column's value for this row by passing the row id as the container.
        /// </summary>
        public void ClearValue(ICoreModel model)
        {
            foreach (RowColumn rowColumn in ParentDataGrid.RowTemplate.RowColumns)
            {
                if (rowColumn != null)
                {
                    ClearValue(rowColumn, model);
                }
            }
        }

        private void ClearValue(RowColumn rowColumn, ICoreModel model)
        {
            rowColumn.Field.ClearValue(model, new FieldIdentificator(RowInstanceID), false);
        }

        /// <summary>
        /// Writes directly under the key "&lt;rowId&gt;_&lt;fieldId&gt;". For example, row "r1" and
        /// field "amount" give the key "r1_amount".
        /// </summary>
        public void SetStringValue(string value, RowColumn rowColumn, ICoreModel model)
	    {
            model.SetField(new eDocument.Core.Model.Field(new FieldIdentificator(RowInstanceID + "_" + rowColumn.Field.Id), value));
        } 
        
	    /// <summary>
	    /// Reads the same "&lt;rowId&gt;_&lt;fieldId&gt;" key that SetStringValue writes, and
	    /// returns null when the model has no such field.
	    /// </summary>
	    public string GetStringValue(RowColumn rowColumn, ICoreModel model)
	    {
	        var field = model.GetField(new FieldIdentificator(RowInstanceID + "_" + rowColumn.Field.Id));
	        if (field != null)
	        {
                return field.Value;
	        }
	        return null;
	    }

	    public void SetInitialState(ICoreModel model)
	    {
            if(ParentDataGrid == null) throw new InvalidOperationException("ParentDataGrid is null.");
            if(ParentDataGrid.RowTemplate == null) throw new InvalidOperationException("ParentDataGrid.RowTemplate is null.");
            // Stores the current value hash under "<rowId>_initialState" as the baseline that
            // IsModified compares against.
            model.SetField(new eDocument.Core.Model.Field(new FieldIdentificator(RowInstanceID + "_initialState"), GetRowHashCode(model)));
	    }

        /// <summary>
        /// Without a stored snapshot, any data at all counts as a modification. With one, the row
        /// counts as modified when its current hash string differs from the stored one.
        /// </summary>
        public bool IsModified(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            string initialState = null;
            var field = model.GetField(new FieldIdentificator(RowInstanceID + "_initialState"));
            if (field != null) initialState = field.Value;

            if (string.IsNullOrEmpty(initialState))
            {
                //Return true if the rowInstance has been filled with data already by the user.
                return !this.IsEmpty(model);
            }
            return initialState != this.GetRowHashCode(model);
        }

	    /// <summary>
	    /// Joins every input column's value, each followed by "|", and returns the string hash of
	    /// the result. For example, the values "a" and "b" become "a|b|".
	    /// </summary>
	    private string GetRowHashCode(ICoreModel model)
	    {
	        System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
	        foreach (RowColumn rowColumn in ParentDataGrid.RowTemplate.RowColumns)
	        {
	            IInput input;
	            input = rowColumn.Field as IInput;
	            if (input != null)
	            {
                    stringBuilder.Append(input.GetStringValue(model, new FieldIdentificator(RowInstanceID)));
                    // The separator keeps different splits apart: "ab" followed by "" gives
                    // "ab||", while "a" followed by "b" gives "a|b|".
                    stringBuilder.Append("|");
	            }
	        }

        return stringBuilder.ToString().GetHashCode().ToString();
	    }

        // Overrides Object.ToString
        public override string ToString()
        {
            return RowInstanceID;
        }

        /// <summary>
        /// Returns 0 only for another RowInstance with the same Id. Every other case, including
        /// null and objects of other types, returns -1.
        /// </summary>
        public int CompareTo(object other)
        {
            int result = -1;

            if (other != null)
            {
                RowInstance otherRowInstance = other as RowInstance;
                if (otherRowInstance != null)
                {
                    if (this.Id == otherRowInstance.Id)
                    {
                        result = 0;
                    }
                } 
            }

            return result;
        }
    }
}
