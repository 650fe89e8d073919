using System;
using eDocument.Controls;
using eDocument.Core.PropertyLayer;

namespace eDocument.Core.Fluent
{
    using DOM;

    /// <summary>
    /// Provides an API for building up client/customer layers.
    /// Example:
    /// <code>
    ///  using (builder.CreateLayer("My layer").IdentifiedBy(myEMailBox))
    ///  {
    ///     // ...
    ///  }
    /// </code> 
    /// </summary>
    /// <remarks>
    /// Always be sure to wrap message boxes in <see langword="using"/> like the example above. The recognition of the layers
    /// depends on the "active" field to be null-but the property states etc is associated with the fields.
    /// </remarks>
    public class LayerBuilder : IDisposable
    {
        private readonly FormBuilder _formBuilder;
        private readonly string _layerName;
        private readonly IDisposable _propertyLayerScope;

        internal LayerBuilder(FormBuilder formBuilder, string layerName)
        {
            _formBuilder = formBuilder;
            _layerName = layerName ?? throw new ArgumentNullException(nameof(layerName));
            _propertyLayerScope = _formBuilder.PropertyLayerManager.CreateScope(layerName);
        }

        /// <summary>
        /// The created <see cref="DictionaryPropertyLayerStorage.PropertyLayer"/>.
        /// </summary>
        public DictionaryPropertyLayerStorage.PropertyLayer Layer =>
            _formBuilder.Document.GetPropertyLayerStorage().GetPropertyLayer(_layerName);

        /// <summary>
        /// Assigns a social security number control, so the layer gets activated or dectivated by it.
        /// </summary>
        /// <param name="socialSecurityNumberBox"></param>
        /// <returns>Disposable scope.</returns>
        public IDisposable IdentifiedBy(SocialSecurityNumberBox socialSecurityNumberBox)
        {
            if (socialSecurityNumberBox == null) throw new ArgumentNullException(nameof(socialSecurityNumberBox));
            // The layer looked up here is the one named at construction; the field chosen sets
            // which user data identifies it.
            var propertyLayer = _formBuilder.Document.GetPropertyLayerStorage().GetPropertyLayer(_layerName);
            propertyLayer.UserField = socialSecurityNumberBox;
            propertyLayer.Data = DictionaryPropertyLayerStorage.PropertyLayer.UserData.UserId;
            // The same scope instance is returned by both overloads and by Dispose, so disposing
            // more than once goes to the same object.
            return _propertyLayerScope;
        }

        /// <summary>
        /// Assigns a a email box, so the layer gets activated or dectivated by it.
        /// </summary>
        /// <param name="emailBox"></param>
        /// <returns>Disposable scope.</returns>
        public IDisposable IdentifiedBy(eMailBox emailBox)
        {
            if (emailBox == null) throw new ArgumentNullException(nameof(emailBox));
            var propertyLayer = _formBuilder.Document.GetPropertyLayerStorage().GetPropertyLayer(_layerName);
            propertyLayer.UserField = emailBox;
            propertyLayer.Data = DictionaryPropertyLayerStorage.PropertyLayer.UserData.Email;
            return _propertyLayerScope;
        }

        /// <summary>
        /// Disposes instance.
        /// </summary>
        public void Dispose()
        {
            _propertyLayerScope?.Dispose();
        }
    }
}
