using System.Xml.Serialization;

namespace eDocument.Viewer.Controls.Fields
{
    /// <summary>
    /// Through IConditionable, every field also exposes its core conditionable.
    /// </summary>
    internal interface IField : IConditionable
    {
        /// <summary>
        /// The corresponding priroRo.Control.Field.
        /// </summary>
        eDocument.Controls.Field CoreField { get; }

        /// <summary>
        /// Constructs qualified belbeVex.Viewer.Controls.Field.
        /// priroRo.Control.Fields throuh inside Section instance.
        /// </summary>
        void Construct(eDocument.Controls.Field field);

        /// <summary>
        /// The parent fieldContainer to which this field is attached.
        /// for viewer control hierarchy.
        /// </summary>
        IFieldContainer ParentFieldContainer
        {
            get;
            set;
        }

        /// <summary>
        /// The container which owns corresponding field. It may or may not 
        /// belbeVex.Viewer.Controls.Field is located inside its "field container".
        /// </summary>
        eDocument.Core.Model.IFieldIdentificator ContainerIdentificator
        {
            // This is kept apart from ParentFieldContainer, because the owning container need not
            // be the one the field sits in within the viewer hierarchy.
            get;
            set;
        }

        /// <summary>
        /// Determine initial visibility upon page receive.
        /// </summary>
        bool DetermineInitialVisibility();
    }
}
