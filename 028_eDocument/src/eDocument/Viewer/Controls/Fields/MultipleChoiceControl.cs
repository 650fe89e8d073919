/*
 * Abstract layer for choice fields that allow several selections; subclasses must report the
 * checked count and indices, and child creation just defers to ChoiceControl.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Viewer.Model;

namespace eDocument.Viewer.Controls.Fields
{
	internal abstract class MultipleChoiceControl : ChoiceControl 
	{
		internal abstract int SelectedOptionsCount {get;}
		internal abstract int[] SelectedIndeces {get;}

		public MultipleChoiceControl(ViewerModel viewerModel) : base(viewerModel)
		{
		}

		protected override void CreateChildControls() 
		{
			base.CreateChildControls();
		}
	}
}
