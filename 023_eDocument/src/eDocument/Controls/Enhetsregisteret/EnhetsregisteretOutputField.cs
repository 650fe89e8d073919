namespace eDocument.Controls.Enhetsregisteret
{
    using System;
    using eDocument.Core;
    using eDocument.Core.Model;
    using eDocument.ValnoTec.Data;
    using Field = eDocument.Controls.Field;

    /// <summary>
    /// A field that receives one value of the Enhetsregisteret lookup.
    /// </summary>
    [Serializable]
    public class EnhetsregisteretOutputField : IeDocumentCoreObject, ICaptionable
    {
        /// <summary>The field the register value is written to.</summary>
        public Field Field { get; set; }

        /// <summary>Selects which register value is written.</summary>
        public Informations Information { get; set; }

        /// <summary>Written instead when the register has no value for this output.</summary>
        public string ValueNotFoundText { get; set; }

        /// <summary>The caption follows the bound field; setting it is ignored.</summary>
        public virtual string Caption
        {
            get { return Field != null ? Field.Caption : string.Empty; }
            set { }
        }

        public bool HasValueNotFoundText()
        {
            return ValueNotFoundText != null && ValueNotFoundText.Trim().Length != 0;
        }

        /// <summary>
        /// Writes the value to the bound field; true when a value (not an empty one) was written.
        /// </summary>
        public bool SetStringValue(string value, ICoreModel model, IFieldIdentificator container)
        {
            var field = Field as ICoreModelField;
            if (field == null)
                return false;
            field.SetStringValue(value, model, container, false);
            return !string.IsNullOrEmpty(value);
        }
    }

    /// <summary>
    /// A data grid that receives the rows of a multi-valued Enhetsregisteret lookup, one column per
    /// output row column.
    /// </summary>
    [Serializable]
    public class EnhetsregisteretDatagridOutputField : EnhetsregisteretOutputField
    {
        public EnhetsregisteretDatagridOutputField()
        {
            OutputRowColumns = new EnhetsregisteretOutputRowColumnCollection();
        }

        public DataGrid DataGrid
        {
            get { return Field as DataGrid; }
            set { Field = value; }
        }

        public EnhetsregisteretOutputRowColumnCollection OutputRowColumns { get; set; }
    }
}
