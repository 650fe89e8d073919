/*
 * Builds the designer's toolbox: a header strip above a tree whose grouped nodes each carry a
 * control type and can be dragged onto the form. The constructor loads the two image lists, builds
 * the tree and calls PopulateToolBox, which creates the category nodes and fills them from fixed
 * lists and from types that FormManager discovers. When the extra bin path setting changes, the
 * tree is cleared and rebuilt, so newly discovered types appear. A configuration change only
 * restyles the tree. A mouse down on a selected node starts a copy drag that carries that node.
 */
using eDocument.Designer.Controls;
using eDocument.Designer.Model;
using System.Drawing;
using System.Linq;
using System;
using Crownwood.DotNetMagic.Controls;
using eDocument.Core;
using eDocument.DOM;
using eDocument.Controls;
using eDocument.Controls.Validators;
using System.Windows.Forms;
using System.Collections.Generic;
using eDocument.Controls.Calculation;
using eDocument.Controls.Enhetsregisteret;
using eDocument.Controls.FieldRelations;
using IsbnNumberBox = eDocument.Controls.IsbnNumberBox;
using RegularExpressionBox = eDocument.Controls.RegularExpressionBox;
using Autocomplete = eDocument.Controls.Autocomplete;
using HiddenBox = eDocument.Controls.HiddenBox;
using ValueTransferer = eDocument.Controls.ValueTransferer;
using Validator = eDocument.Controls.Validators.Validator;

namespace eDocument.Designer.Views
{
	public class ToolBox : System.Windows.Forms.UserControl
	{
		private Crownwood.DotNetMagic.Controls.InertButton inertHeader;
        /// <summary>
        /// Icons for the input, static, advanced, preset, validation and meta nodes; each index
        /// used in PopulateToolBox must exist in the resource image strip.
        /// </summary>
        private System.Windows.Forms.ImageList imageList;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Icons for the structure nodes, also used by the dynamic table and panel nodes.
		/// </summary>
		private System.Windows.Forms.ImageList imageList1;
		private Crownwood.DotNetMagic.Controls.TreeControl treeControl;

        private static global::Common.Logging.ILog _log = global::Common.Logging.LogManager.GetLogger(typeof(ToolBox));

		/// <summary>
		/// The visible title belongs to the header button, so setting Text on the toolbox relabels
		/// the header.
		/// </summary>
		public override string Text
		{
			get { return inertHeader.Text; }
			set { inertHeader.Text = value; }
		}

		public NodeCollection Nodes
		{
			get { return treeControl.Nodes; }
		}

		/// <summary>
		/// The cast assumes every selected node is a DesignerNode; PopulateToolBox adds only
		/// DesignerNode instances, but Nodes is public, so other callers must do the same.
		/// </summary>
		public DesignerNode SelectedNode
		{
			get { return (DesignerNode)treeControl.SelectedNode; }
			set { treeControl.SelectedNode = value; }
		}

		public TreeControl TreeControl
		{
			get { return treeControl; }
		}

		public ToolBox()
		{
			// Must run first, because PopulateToolBox reads icons from the image lists created
			// here.
			InitializeComponent();

			inertHeader = new InertButton();
			inertHeader.Text = "Verktøy";
			inertHeader.Dock = DockStyle.Top;

			treeControl = new TreeControl();
			treeControl.SetTreeControlStyle(FormManager.Instance.Configuration.ToolBoxStyle);
			treeControl.MouseDown += treeControl_MouseDown;
			treeControl.Dock = DockStyle.Fill;

			// The fill-docked tree is added before the top-docked header, so the header takes its
			// strip first and the tree fills the rest; reversing the order would let the tree
			// cover the header.
			Controls.Add(treeControl);
			Controls.Add(inertHeader);

			PopulateToolBox();

			FormManager.Instance.ConfigurationSettingsChanged += ConfigurationSettingsChanged;
            FormManager.Instance.ExtraBinPathSettingChanged += Instance_ExtraBinPathSettingChanged;
		}

        /// <summary>
        /// Without the Clear, a rebuild would append a second copy of every category.
        /// </summary>
        private void Instance_ExtraBinPathSettingChanged(object sender, EventArgs e)
        {
            Nodes.Clear();
            PopulateToolBox();
        }

		/// <summary>
		/// Only the visual style is reapplied; the nodes are left as they are.
		/// </summary>
		private void ConfigurationSettingsChanged(object sender, EventArgs e)
		{
			TreeControl.SetTreeControlStyle(FormManager.Instance.Configuration.ToolBoxStyle);
		}

		/// <summary>
		/// Category nodes have a null type and only group items; leaf nodes pair a control type
		/// with its label and icon. Categories end up in the order structure, input, static,
		/// advanced, presets, then validations and meta when present.
		/// </summary>
		public void PopulateToolBox()
		{
			DesignerNode structure = new DesignerNode(null, "Struktur");

			var document = new DesignerNode(typeof(priroRo), "Dokument", imageList1.Images[0], null);
			var section = new DesignerNode(typeof(eDocument.DOM.Section), "Side", imageList1.Images[1], null);
			var sectionGroup = new DesignerNode(typeof(SectionGroup), "Sidegruppe", imageList1.Images[1], null);
			var pathNavigator = new DesignerNode(typeof(eDocument.Controls.PathNavigatorControl), "Stivelger", imageList1.Images[2], null);

			// Structure items keep this fixed order rather than being sorted.
			structure.Nodes.AddRange(new DesignerNode[] { 
				document,
				section,
				sectionGroup,
				pathNavigator
			});

			DesignerNode input = new DesignerNode(null, "Input");
			var @string = new DesignerNode(typeof(eDocument.Controls.TextBox), "Tekst", imageList.Images[6], null);
			var @url = new DesignerNode(typeof(eDocument.Controls.UrlBox), "URL", imageList.Images[6], null);
			var @phone = new DesignerNode(typeof(eDocument.Controls.TelephoneBox), "Telefon", imageList.Images[8], "Mobilnr.");
			var @account = new DesignerNode(typeof(eDocument.Controls.AccountNumberBox), "Kontonummer", imageList.Images[8], "Kontonr.");
			var @map = new DesignerNode(typeof(eDocument.Controls.Map), "Kart", imageList.Images[8], "Kart");
			var @date = new DesignerNode(typeof(eDocument.Controls.DateBox), "Dato", imageList.Images[10], null);
			var email = new DesignerNode(typeof(eDocument.Controls.eMailBox), "E-post", imageList.Images[8], "E-postadresse");
			var datecalendar = new DesignerNode(typeof(eDocument.Controls.DateCalendarBox), "Datokalender", imageList.Images[8], "Dato");
			var ipAddress = new DesignerNode(typeof(eDocument.Controls.IpAddressBox), "IP adresse", imageList.Images[8], null);
			var isbn = new DesignerNode(typeof(IsbnNumberBox), "ISBN-nummer", imageList.Images[6], null);
			var multiline = new DesignerNode(typeof(eDocument.Controls.MultilineBox), "Multilinje", imageList.Images[6], null);
			var dropDownList = new DesignerNode(typeof(eDocument.Controls.DropDownList), "Nedtrekksliste", imageList.Images[9], null);
			var dropDownXmlList = new DesignerNode(typeof(eDocument.Controls.XmlDropDownList), "XML nedtrekksliste", imageList.Images[9], null);
			var radioList = new DesignerNode(typeof(eDocument.Controls.RadioButtonList), "Radioknapper", imageList.Images[3], null);
			var checkboxList = new DesignerNode(typeof(eDocument.Controls.CheckBoxList), "Avkrysningsliste", imageList.Images[2], null);
			var number = new DesignerNode(typeof(eDocument.Controls.NumberBox), "Heltall", imageList.Images[8], null);
			var doubleBox = new DesignerNode(typeof(eDocument.Controls.CurrencyBox), "Desimaltall", imageList.Images[8], null);
			var regexp = new DesignerNode(typeof(RegularExpressionBox), "Regulært uttrykk", imageList.Images[6], null);
			var file = new DesignerNode(typeof(eDocument.Controls.FileBox), "Vedlegg", imageList.Images[0], null);
			var orgno = new DesignerNode(typeof(eDocument.Controls.OrganisationalNumberBox), "Organisasjonsnummer", imageList.Images[8], "Org.nr.");
			var ssn = new DesignerNode(typeof(eDocument.Controls.SocialSecurityNumberBox), "Fødselsnummer", imageList.Images[8], "Fødselsnr.");
			var zip = new DesignerNode(typeof(eDocument.Controls.PostalCodeBoxCityLookup), "Postnummer", imageList.Images[9], "Postnr.");
			var autocomplete = new DesignerNode(typeof(Autocomplete), "Autocomplete", imageList.Images[9], "Autocomplete");

			// Sorted by label with the default string comparer, so the list order here does not
			// matter; for example "Avkrysningsliste" comes before "Dato". The node built as isbn
			// is not included in this array.
			input.Nodes.AddRange(new[] {
				checkboxList,
				@date,
				@datecalendar,
				doubleBox,
				email,
				ssn,
				number,
				ipAddress,
				account,
				@map,
				multiline,
				dropDownList,
				orgno,
				zip,
				radioList,
				regexp,
				@string,
				@phone,
				@url,
				file,
				dropDownXmlList,
				autocomplete
			}.OrderBy(node => node.Text).ToArray());

			// Only the input category starts expanded.
			input.Expand();

			var @static = new DesignerNode(null, "Statisk");
			var label = new DesignerNode(typeof(eDocument.Controls.Label), "Tekst", imageList.Images[4], null);
			var image = new DesignerNode(typeof(eDocument.Controls.ImageControl), "Bilde", imageList.Images[11], null);
			var link = new DesignerNode(typeof(eDocument.Controls.LinkLabel), "Hyperlink", imageList.Images[13], null);
			// Static items are not sorted, so they appear as image, link, label.
			@static.Nodes.AddRange(new[] {
				image,
				link,
				label
			});


			// Some nodes built in this block are placed in other categories: valnoTec goes to
			// presets, and the three validator nodes go to validations.
			var advanced = new DesignerNode(null, "Avansert");
			var jsonfield = new DesignerNode(typeof(eDocument.Controls.JsonField), "JSON", imageList.Images[5], null);
			var dataGrid = new DesignerNode(typeof(eDocument.Controls.DataGrid), "Dynamisk tabell", imageList1.Images[2], null);
			var panel = new DesignerNode(typeof(eDocument.Controls.Panel), "Panel", imageList1.Images[2], null);
            var dataLabel = new DesignerNode(typeof(eDocument.Controls.DataLabel), "DataLabel", imageList.Images[4], null);
			var calculation = new DesignerNode(typeof(Calculation), "Kalkulasjon", imageList.Images[5], null);
            var valnoTec = new DesignerNode(typeof(eDocument.Controls.Enhetsregisteret.EnhetsregisteretIntegration), "Enhetsregisteret", imageList.Images[5], null);
            var hiddenBox = new DesignerNode(typeof(HiddenBox), "Skjult boks", imageList.Images[5], null);
			var compareValidator = new DesignerNode(typeof(CompareValidator), "Sammenligning", imageList.Images[5], null);
			var validationError = new DesignerNode(typeof(ValidationError), "Valideringsfeil", imageList.Images[5], null);
			var requireValidator = new DesignerNode(typeof(RequireValidator), "Obligatorisk gruppe", imageList.Images[5], null);
            var valueTransferer = new DesignerNode(typeof(ValueTransferer), "Verdioverføring", imageList.Images[5], null);
            var fieldRelation = new DesignerNode(typeof(FieldRelation), "Feltrelasjon", imageList.Images[5], null);

            advanced.Nodes.AddRange(new[] {
				panel,
				dataGrid,
                fieldRelation,
                calculation,
                hiddenBox,
                valueTransferer,
                dataLabel,
                jsonfield
            }.OrderBy(node => node.Text).ToArray());

            // Shared scratch list reused for presets, validations and meta; it is cleared after
            // each group so the next group starts empty.
            var tempNodes = new List<DesignerNode>();

            var presets = new DesignerNode(null, "Preutfyllinger");
            // The callback runs once for each type that FormManager reports as a custom field,
            // using that field's display name as the label.
            FormManager.Instance.FindCustomFields((type, customFieldAttribute) =>
           {
               tempNodes.Add(new DesignerNode(type, customFieldAttribute.DisplayName, imageList.Images[5], null));
           });

            // valnoTec is built with the advanced items but is listed under presets, sorted together
            // with the discovered custom fields.
            tempNodes.Add(valnoTec);
            
            presets.Nodes.AddRange(tempNodes.OrderBy(node => node.Text).ToArray());
            tempNodes.Clear();

            // Presets is always added because it holds at least valnoTec. Validations and meta are
            // appended after it, only when they have items.
            Nodes.AddRange(new[] { structure, input, @static, advanced, presets });


			var validations = new DesignerNode(null, "Valideringer");
			// Each discovered Validator type is labelled with its attribute Name when the
			// attribute is present and its Name is not empty, and with the type's full name
			// otherwise. For example, a type whose attribute has an empty Name is shown as
			// "Namespace.TypeName".
			FormManager.Instance.FindFieldWithOptionalAttribute<Validator, ValidatorAttribute>((type, attribute) =>
			{
				string name = type.FullName;
				if (attribute != null && !string.IsNullOrEmpty(attribute.Name))
					name = attribute.Name;

				tempNodes.Add(new DesignerNode(type, name, imageList.Images[5], null));
			});

			// The three built-in validator nodes are merged with the discovered ones before
			// sorting, so this group always has at least three items.
			tempNodes.Add(compareValidator);
			tempNodes.Add(validationError);
			tempNodes.Add(requireValidator);

			validations.Nodes.AddRange(tempNodes.OrderBy(node => node.Text).ToArray());
			tempNodes.Clear();

			if (validations.Nodes.Count > 0)
				Nodes.Add(validations);

            var meta = new DesignerNode(null, "Meta");
            // Uses the same naming rule as validations, applied to MetaGenerator types; no
            // built-in items are added, so this group can end up empty.
            FormManager.Instance.FindFieldWithOptionalAttribute<MetaGenerator, MetaGeneratorAttribute>((type, attribute) =>
            {
                string name = type.FullName;
                if (attribute != null && !string.IsNullOrEmpty(attribute.Name))
                    name = attribute.Name;

                tempNodes.Add(new DesignerNode(type, name, imageList.Images[5], null));
            });

            meta.Nodes.AddRange(tempNodes.OrderBy(node => node.Text).ToArray());
            tempNodes.Clear();

            if (meta.Nodes.Count > 0)
                Nodes.Add(meta);
		}

		/// <summary>
		/// Both image strips are read from the resources stored for the ToolBox type; a missing
		/// resource entry leaves the list without the images that PopulateToolBox indexes.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ToolBox));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);

            //imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ToolBox
            // 
            this.Name = "ToolBox";
		}

		private void treeControl_MouseDown(object sender, MouseEventArgs e)
		{
			// A drag starts on every mouse down while a node is selected. The payload is the
			// tree's currently selected node.
			TreeControl node = (TreeControl)sender;
			// DoDragDrop blocks until the drop completes or is cancelled; a drop target receives
			// the DesignerNode itself, including a category node if one is selected.
			if (node.SelectedNode != null)
				this.DoDragDrop(node.SelectedNode, DragDropEffects.Copy);
		}

	}
}
