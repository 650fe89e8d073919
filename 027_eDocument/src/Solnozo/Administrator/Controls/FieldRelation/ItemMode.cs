namespace Solnozo.Administrator.Controls.FieldRelation
{
	/// <summary>
	/// Whether a field relation row shows its values or text boxes to edit them; kept in the
	/// row's control state.
	/// </summary>
	public enum ItemMode
	{
		View,
		Edit
	}
}
