/*
 * Delegate that reads one section within a field container identificator.
 */
namespace eDocument.DOM
{
	public delegate void ReadSection(Section section, eDocument.Core.Model.IFieldIdentificator container);
}
