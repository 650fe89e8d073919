/*
 * Designer control for a field relation. CoreFieldRelation is a read-only view of CoreField cast
 * to the core relation. setPropertyGridObject hands that object and this control to the property
 * object the grid edits, and EnsureCoreField keeps the base behaviour.
 */
using eDocument.Controls;using eDocument.DOM;using eDocument.Designer.PropertyGridObjects.FieldRelations;
namespace eDocument.Designer.Controls.FieldRelations {
	/// <summary>
	/// Summary description for FieldRelation.
	/// </summary>
	public class FieldRelation : NonInputControl
	{
        #region Properties
        public eDocument.Controls.FieldRelations.FieldRelation CoreFieldRelation
		{
			get{return (eDocument.Controls.FieldRelations.FieldRelation)this.CoreField;}
		}
        #endregion

        #region Constructors
        public FieldRelation(eDocument.Controls.Field coreField) : base(coreField)
        {

        }
        #endregion

        #region Overridden methods
        protected override void setPropertyGridObject()
		{
			this.PropertyGridObject = new FieldRelationPropertyObject(this.CoreFieldRelation, this);
		}

		protected override void EnsureCoreField()
		{
			base.EnsureCoreField();
		}
        #endregion
	}
}
