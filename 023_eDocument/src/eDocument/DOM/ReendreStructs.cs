/*
 * Delegates for reading a field within a container and for testing a field, plus read-more item
 * modes, Href and JavaScript.
 */
using eDocument.Controls;
using eDocument.DOM;
using eDocument.Core;
using eDocument.Core.Model;
using Field = eDocument.Controls.Field;


namespace eDocument.DOM
{
	public delegate void ReadField(Field field, Core.Model.IFieldIdentificator container);
	public delegate bool ReaderEvaluateField(Field field);

	public enum ReadMoreItemModes
	{
		Href = 1, 
		JavaScript = 2
	}
}
