using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Core.Model;
using eDocument.Viewer.Model;

namespace eDocument.Viewer.Controls.Summary
{
    /// <summary>
    /// Summary Link 
    /// </summary>
    internal class SummaryLink : LinkButton
    {
        /// <summary>
        /// Buffer field 
        /// </summary>
        private IteratorLocation sectionLocation;

        /// <summary>
        /// Buffer field 
        /// </summary>
        private string fieldGuid;

        /// <summary>
        /// Gets or sets the field GUID.
        /// </summary>
        /// <value>The field GUID.</value>
        internal string FieldGuid
        {
            get
            {
                // Null until a caller assigns it; the link only carries the value and does not
                // check it.
                return fieldGuid;
            }
            set
            {
                fieldGuid = value;
            }
        }

        /// <summary>
        /// Buffer field 
        /// </summary>
        private string _containerIdentificator;

        /// <summary>
        /// Gets or sets the container identificator.
        /// </summary>
        /// <value>The container identificator.</value>
        internal string ContainerIdentificator
        {
            get
            {
                // Null until assigned; it identifies the container the summarized field belongs
                // to.
                return _containerIdentificator;
            }
            set
            {
                _containerIdentificator = value;
            }
        }

        /// <summary>
        /// Gets or sets the section location.
        /// </summary>
        /// <value>The section location.</value>
        public IteratorLocation SectionLocation
        {
            // The setter accepts null and replaces the instance created by the constructor.
            get { return sectionLocation; }
            set { sectionLocation = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SummaryLink" /> class.
        /// </summary>
        public SummaryLink()
        {
            // The location starts as a fresh instance, so SectionLocation is never null unless a
            // caller sets it to null.
            sectionLocation = new IteratorLocation();
        }

    }
}
