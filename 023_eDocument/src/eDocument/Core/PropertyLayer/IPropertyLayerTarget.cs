/*
 * Objects that expose their own property layer storage.
 */
namespace eDocument.Core.PropertyLayer
{
	public interface IPropertyLayerTarget
	{
		IPropertyLayerStorage GetPropertyLayerStorage();
	}
}
