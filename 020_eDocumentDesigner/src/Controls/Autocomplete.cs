using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using eDocument.Controls;
using eDocument.Designer.Model;
using eDocument.Designer.PropertyGridObjects;

namespace eDocument.Designer.Controls
{
   /// <summary>
   /// Designer preview for an autocomplete field. Drawing comes from the TextBox base; this class
   /// only supplies the model type and its settings panel.
   /// </summary>
   public class Autocomplete : TextBox
   {
	  private System.ComponentModel.IContainer components = null;

	  public Autocomplete(eDocument.Controls.Field coreField) : base(coreField)
	  {
		 //
		 // Required for Windows Form Designer support
		 //
		 InitializeComponent();

	  }

	  private eDocument.Controls.Autocomplete CoreAutocomplete
	  {
		 // The cast throws InvalidCastException if CoreField holds a different field type.
		 get { return (eDocument.Controls.Autocomplete)CoreField; }
		 set { CoreField = value; }
	  }

	  protected override void setPropertyGridObject()
	  {
		 PropertyGridObject = new AutocompletePropertyObject(CoreAutocomplete, this);
	  }

	  protected override void EnsureCoreField()
	  {
		 // Builds a new model with a default caption and an empty default value.
		 CoreAutocomplete = new eDocument.Controls.Autocomplete();
		 this.CoreAutocomplete.Caption = "Autocomplete";
		 this.CoreAutocomplete.DefaultValue = "";
	  }

	  /// <summary>
	  /// Clean up any resources being used.
	  /// </summary>
	  protected override void Dispose(bool disposing)
	  {
		 if (disposing)
		 {
			if (components != null)
			{
			   components.Dispose();
			}
		 }
		 base.Dispose(disposing);
	  }

	  #region Component Designer generated code
	  /// <summary>
	  /// Required method for Designer support - do not modify
	  /// the contents of this method with the code editor.
	  /// </summary>
	  private void InitializeComponent()
	  {
		 this.components = new System.ComponentModel.Container();

		 this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	  }
	  #endregion

   }
}
