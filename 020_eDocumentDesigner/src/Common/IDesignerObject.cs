using eDocument.Core;

namespace eDocument.Designer.Common
{
    /// <summary>
    /// Description for DesignerObject.
    /// </summary>
    public interface IDesignerObject
    {
        /// <summary>
        /// Gets the object to which this instance represents.
        /// </summary>
        IeDocumentCoreObject CoreObject { get; }

        /// <summary>
        /// Updates the designer-object.
        /// Does not include properties of the designer-object that is placed in the Core-object.
        /// </summary>
        void UpdateObject();

        /// <summary>
        /// Sets the focus on the designed object.
        /// </summary>
        void SetFocus();

        /// <summary>
        /// Removes the focus from the designed object.
        /// </summary>
        void RemoveFocus();

        /// <summary>
        /// Deletes the designed object.
        /// </summary>
        /// <returns>IDesignerObject - The next object to be focused</returns>
        IDesignerObject Delete();

        /// <summary>
        /// To be used when we want to visually notify that an object are cut-out.
        /// </summary>
        /// <returns>IDesignerObject - The next object to be focused</returns>
        IDesignerObject Cut();
    }
}
