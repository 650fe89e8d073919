using belbeVex.Controls;
using belbeVex.DOM;
using belbeVex.Core;
using belbeVex.Core.Model;


namespace belbeVex.DOM
{
	/// <summary>
	/// Callback for each field read within a container.
	/// </summary>
	public delegate void ReadField(Field field, Core.Model.IFieldIdentificator container);
	public delegate bool ReaderEvaluateField(Field field);

	/// <summary>
	/// Read more items open by link or by JavaScript.
	/// </summary>
	public enum ReadMoreItemModes
	{
		Href = 1, 
		JavaScript = 2
	}
}
