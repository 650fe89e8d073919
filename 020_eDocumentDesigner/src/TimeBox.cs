/*
 * Obsolete designer control for a time field. It views CoreField as the core TimeBox and builds
 * its property grid object from it. EnsureCoreField is left empty so no defaults are set, and
 * drawing goes through StrictTextBox.
 */
using eDocument.Core;using eDocument.Controls;using eDocument.Designer.PropertyGridObjects; namespace eDocument.Designer.Controls {
    /// <summary>
    /// Every use of this type compiles with a warning showing this message.
    /// </summary>
    [System.Obsolete("Use DateBox, set DateFormat to 't' - Short time.")]
    public class TimeBox : StrictTextBox
	{
		public eDocument.Controls.TimeBox CoreTimeBox
		{
			get{return (eDocument.Controls.TimeBox)CoreField;}
			set{CoreField = value;}
		}

		public TimeBox()
		{
						
		}

		public TimeBox(eDocument.Controls.Field coreField) : base(coreField)
		{
						
		}

		protected override void setPropertyGridObject()
		{
			this.PropertyGridObject = new TimeBoxPropertyObject(this.CoreTimeBox, this);
		}

		protected override void EnsureCoreField()
		{
			//This is obsolete, so we don't want any defaults anymore...
		}

		public override void UpdateControl()
		{
			base.UpdateControl ();
		}
	}
}
