/*
 * Records one output target for Enhetsregisteret data: the table RowColumn that receives it, the
 * selected Informations value, the text to show when no value is found, and whether the register
 * changed the cell. It is a plain property bag with no validation. Only Caption has logic, and it
 * borrows its text from the field of the row or column.
 */
namespace eDocument.Controls.Enhetsregisteret
{
    using System;
    using System.Collections;
    using System.Xml.Serialization;

    using eDocument.ValnoTec.Data;
    using eDocument.Core;
    using eDocument.Core.Model;

    using Newtonsoft.Json;

    /// <summary>
    /// Summary description for EnhetsregisteretOutputRowColumn.
    /// </summary>
    [Serializable]	
    public sealed class EnhetsregisteretOutputRowColumn : IeDocumentCoreObject, ICaptionable
    {
        /// <summary>
		/// Husker hvilke periodisertabellrader/celler som har blitt hentet inn
		/// vha. Enhetsregisteret-inputene.
		/// (rows/columns som har dette attributtet har derfor disabled 
		/// input i ED-editoren for å forhindre endring av innhold).
		/// </summary>
		[XmlIgnore, Obsolete ( "No longer used", true )]        
        private Hashtable hashtable;

        private RowColumn rowColumn;

        private Informations information;

		private string valueNotFoundText;

        /// <summary>
        /// Stays false until a caller sets IsChangedByEnhetsregisteret.
        /// </summary>
        private bool isChangedByEnhetsregisteret;

        public bool IsChangedByEnhetsregisteret
        {
            get { return isChangedByEnhetsregisteret; }
            set { isChangedByEnhetsregisteret = value; }
        }

        public RowColumn RowColumn
        {
            get { return rowColumn; }
            set { rowColumn = value; }
        }

        public Informations Information
        {
            get { return information; }
            set { information = value; }
        }

        public string ValueNotFoundText
        {
            get { return valueNotFoundText; }
            set { valueNotFoundText = value; }
        }
		
        public EnhetsregisteretOutputRowColumn()
		{

		}

        public string Caption
        {
            get
            {
                // Both RowColumn and its Field may be null. Either case yields an empty caption
                // instead of a NullReferenceException.
                if (this.RowColumn != null && this.RowColumn.Field != null)
                    return this.RowColumn.Field.Caption;
                else
                    return string.Empty;
            }
            // Assignments are discarded, so the caption always follows the linked field.
            set
            {
            }
        }
	}
}
