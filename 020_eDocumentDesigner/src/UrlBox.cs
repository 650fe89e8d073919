/*
 * Designer control for a URL field, built on DeepStrictTextBox. EnsureCoreField replaces the core
 * field with a new URL box that has a default caption, an empty default value and a 255-character
 * limit, and the property grid object wraps it.
 */
using eDocument.Controls;using eDocument.Designer.PropertyGridObjects;using eDocument.Core; using System.ComponentModel;namespace eDocument.Designer.Controls {
	/// <summary>
	/// Summary description for UrlBox.
	/// </summary>
	public class UrlBox : DeepStrictTextBox
	{
        /// <summary>
        /// Browsable(false) hides this property from the property grid.
        /// </summary>
        [Browsable(false)]
        public eDocument.Controls.UrlBox CoreUrlBox
		{
			get{return (eDocument.Controls.UrlBox)CoreField;}
			set{CoreField = value;}
		}

		public UrlBox()
		{
						
		}

		public UrlBox(eDocument.Controls.Field CoreField) : base(CoreField)
		{
						
		}

		protected override void EnsureCoreField()
		{

			CoreUrlBox = new eDocument.Controls.UrlBox();
			CoreUrlBox.Caption = "UrlBoks";
			CoreUrlBox.DefaultValue = "";
			CoreUrlBox.MaxLength = 255;
		}

		protected override void setPropertyGridObject()
		{
			PropertyGridObject = new UrlBoxPropertyObject(this.CoreUrlBox, this);
		}
	}
}
