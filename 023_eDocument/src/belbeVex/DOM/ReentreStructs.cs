namespace belbeVex.DOM
{
	/// <summary>
	/// Callback for each page read within a container.
	/// </summary>
	public delegate void ReadSection(Section section, belbeVex.Core.Model.IFieldIdentificator container);
}
