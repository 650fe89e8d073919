using System;
using sweb = System.Web.UI.WebControls;
using systemweb = System.Web;
using eDocument.Viewer.Controls.Fields;
using eDocument.Controls;
using eDocument.Viewer.Model;

namespace eDocument.Viewer.Controls.Fields
{
	/// <summary>
	/// Class representing labels within Viewer.
	/// </summary> 
	internal class Label : Fields.Field
	{
		#region Fields

		/// <summary>
		/// WebControl storing the important information of the control
		/// </summary>
		protected sweb.Label lblLabel;
		#endregion

		/// <summary>
		/// Gets or sets the label's text value.
		/// </summary>
		public override string StringValue
		{
			get
			{
				string returnValue = "";
				// Before Construct, the getter returns an empty string and the setter is ignored.
				if (lblLabel != null)
				{
					returnValue = lblLabel.Text;
				}
				return returnValue;
			}
			set
			{
				if (lblLabel != null)
				{
					lblLabel.Text = value;
				}
			}
		}

		/// <summary>
		/// Instantiates a new <see cref="Label"/>.
		/// </summary>
		public Label(ViewerModel viewerModel)
			: base(viewerModel)
		{
			
		}

		/// <summary>
		/// Constructs this Field with the Constructor from the webControl
		/// </summary>
		/// <param name="field">Field from the core containing all information</param>
		public override void Construct(eDocument.Controls.Field field)
		{
			base.Construct(field);
			eDocument.Controls.Label coreLabel = (eDocument.Controls.Label)field;

			//create text control
			lblLabel = new sweb.Label();
			lblLabel.Text = coreLabel.Caption;

			if (lblLabel.Text != null)
			{
				// Line breaks become HTML breaks. The text is rendered as given, without encoding.
				lblLabel.Text = lblLabel.Text.Replace("\n", "<br/>");
			}

			lblLabel.ID = coreLabel.InnerGuid;

			//Font from eDocument.Controls
			if (coreField.CaptionFont != null)
			{
				lblLabel.Font.Bold = coreField.CaptionFont.Bold;
				lblLabel.Font.Italic = coreField.CaptionFont.Italic;
				lblLabel.Font.Underline = coreField.CaptionFont.Underline;
				// Font settings apply only when a caption font is set; otherwise the label uses
				// the default style.
				lblLabel.Font.Size = coreField.CaptionFont.GetWebFontUnit();
			}

		}

		/// <summary>
		/// Adds the webcontrol to the controls
		/// </summary>
		protected override void CreateChildControls()
		{
			if (!this.coreField.UseRelativePositioning)
			{
				Style.Add("POSITION", "absolute");
			}

			this.Controls.Add(lblLabel);
		}


	}

}
