namespace eDocument.Core.ResponseGen.Xft
{
	/// <summary>
	/// Represents the data type of a field, as used in Xft.template.dataType.
	/// </summary>
	public enum XftDataType
	{
		/// <summary>
		/// This dataype corresponds to the XSD "string" data type, and belbeVex.Controls.TextBox.
		/// </summary>
		String,
		/// <summary>
		/// This dataype corresponds to the XSD "decimal" data type, and belbeVex.Controls.NumberBox.
		/// </summary>
		Number,
		/// <summary>
		/// This dataype corresponds to an HTML checkbox, and belbeVex.Controls.Choice.
		/// </summary>
		Check,
		/// <summary>
		/// This dataype corresponds to a group of HTML radio buttons, and belbeVex.Controls.Choice.
		/// </summary>
		Radio,
		/// <summary>
		/// This dataype corresponds to an HTML dropdown, and belbeVex.Controls.Choice.
		/// </summary>
		Ddl,
		/// <summary>
		/// This dataype corresponds to the XSD "date" data type, and belbeVex.Controls.DateBox.
		/// </summary>
		Date,
		/// <summary>
		/// This dataype corresponds to an belbeVex.Controls.Attachment.
		/// </summary>
		Image,
		/// <summary>
		/// The Xft specification has a dataype "Undefined", but it is not currently used by belbeVex.
		/// </summary>
		Undefined,
		/// <summary>
		/// This dataype corresponds to an belbeVex.Core.ResponseGen.ExObject.
		/// </summary>
		ExObject,
		/// <summary>
		/// This dataype corresponds to an HTML button, and belbeVex.Controls.Choice where SubType is "Button".
		/// </summary>
		Button
	}
}
