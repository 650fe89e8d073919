using eDocument.Core.Resources;
using eDocument.Core.Model;

namespace eDocument.Controls
{
        public interface IFieldOption : IResourceLookup
        {
            #region GetProperties
            string Name { get; set; }

            string Caption { get; set; }

            /// <summary>
            /// The key used for this option in PDF output.
            /// </summary>
            string PdfKey { get; set; }

            bool IsSelected(ICoreModel model, IFieldIdentificator containerIdentificator);

            /// <summary>
            /// The value that is stored in the model when this option is selected.
            /// </summary>
            string ModelValue { get; }

            /// <summary>
            /// Gets or sets a value indicating wheter or not the option is virtual.
            /// Virtual options are created dynamically and should not contribute to 
            /// the overall state of the Form Instance, thus should never be persisted.
            /// Set this property to True when dynamically creating fields to prevent the
            /// Form Instance XML document from growing to large. 
            /// </summary>
            bool IsVirtual { get; set; }
            #endregion
        }
}
