/*
 * Viewer field for a field relation with nothing to show: Construct builds it through the base and
 * then hides it with display:none. Its StringValue is always empty and writes are ignored.
 */
using eDocument.Viewer.Controls;
using eDocument.Viewer.Model;
using eDocument.Core.Model;

namespace eDocument.Viewer.Controls.Fields.FieldRelations
{
	internal sealed class FieldRelation : eDocument.Viewer.Controls.Fields.Field
	{
		#region Constructors and properties

		public override string StringValue
		{
			get
			{
				return string.Empty;
			}
			set
			{
				// Read only.
			}
		}

		public FieldRelation(eDocument.Viewer.Model.ViewerModel viewerModel) : base(viewerModel)
		{
		}

		public override void Construct(eDocument.Controls.Field coreField)
		{
			base.Construct(coreField);
			// Set after base construction, so any style applied by the base is kept and only
			// display is overridden.
			this.Style["display"] = "none";
		}
		#endregion
	}
}
