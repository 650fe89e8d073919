
namespace eDocument.Controls.FieldRelations
{
        /// <summary>
        /// Decides where the integration item should get its data from
        /// </summary>
        public enum IntegrationItemSource
        {
            /// <summary>
            /// UserInput takes the value that was typed in, while XmlSource reads it from XML data.
            /// </summary>
            UserInput, XmlSource
        }
}
