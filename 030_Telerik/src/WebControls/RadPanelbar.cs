using System;
using System.Drawing;
using System.Reflection;
using System.Web.UI;
using System.Xml;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Web;
using System.Web.UI.WebControls;
using System.Text;

using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Drawing.Text;

using Telerik.RadPanelbarUtils;
using Telerik.RadPanelbarDesign;
using Telerik.RadPanelbarConvert;

namespace Telerik.WebControls
{
	/// <summary>
	/// Summary description for RadPanelbar.
	/// </summary>
	/// 
	[ToolboxData("<{0}:RadPanelbar Runat=server></{0}:RadPanelbar>")]
	[ToolboxBitmap(typeof(Bitmap))]
	[Description("Telerik RadPanelbar")]
	[Designer("Telerik.RadPanelbarDesign.PanelbarDesigner, RadPanelbar")]
	[ParseChildren(false)]
	[PersistChildren(false)] 
	public sealed class RadPanelbar : WebControl
	{
		#region Properties

		private string _panelbarID = "";
		private string _imgDir = "";

		#region Hidden inherited properties

		[Browsable(false)]
		public override Unit Height
		{
			get
			{
				return base.Height;
			}
			set
			{
				base.Height = value;
			}
		}

		[Browsable(false)]
		public override Color BackColor
		{
			get
			{
				return base.BackColor;
			}
			set
			{
				base.BackColor = value;
			}
		}

		[Browsable(false)]
		public override string CssClass
		{
			get
			{
				return base.CssClass;
			}
			set
			{
				base.CssClass = value;
			}
		}

		[Browsable(false)]
		public override Color BorderColor
		{
			get
			{
				return base.BorderColor;
			}
			set
			{
				base.BorderColor = value;
			}
		}

		[Browsable(false)]
		public override Unit BorderWidth
		{
			get
			{
				return base.BorderWidth;
			}
			set
			{
				base.BorderWidth = value;
			}
		}

		[Browsable(false)]
		public override BorderStyle BorderStyle
		{
			get
			{
				return base.BorderStyle;
			}
			set
			{
				base.BorderStyle = value;
			}
		}

		[Browsable(false)]
		public override FontInfo Font
		{
			get
			{
				return base.Font;
			}
		}

		[Browsable(false)]
		public override Color ForeColor
		{
			get
			{
				return base.ForeColor;
			}
			set
			{
				base.ForeColor = value;
			}
		}

		[Browsable(false)]
		public override string AccessKey
		{
			get
			{
				return base.AccessKey;
			}
			set
			{
				base.AccessKey = value;
			}
		}

		[Browsable(false)]
		public override short TabIndex
		{
			get
			{
				return base.TabIndex;
			}
			set
			{
				base.TabIndex = value;
			}
		}

		[Browsable(false)]
		public override string ToolTip
		{
			get
			{
				return base.ToolTip;
			}
			set
			{
				base.ToolTip = value;
			}
		}

		[Browsable(false)]
		public override bool Enabled
		{
			get
			{
				return base.Enabled;
			}
			set
			{
				base.Enabled = value;
			}
		}

		[Browsable(false)]
		public override bool EnableViewState
		{
			get
			{
				return base.EnableViewState;
			}
			set
			{
				base.EnableViewState = value;
			}
		}

		#endregion

		#region Behavior

		/// <summary>
		/// Specifies whether an open menu closes when a new menu is opened
		/// </summary>
		[
		Browsable(true),
		DefaultValue("True"),
		Category("Behavior"),
		Bindable(true),
		Description("Specifies whether an open menu closes when a new menu is opened")
		]
		public bool SingleExpandedMenu
		{
			get
			{
				return _singleExpandedMenu;
			}
			set
			{
				_singleExpandedMenu = value;
			}
		}
		bool _singleExpandedMenu = false;

		/// <summary>
		/// Specifies whether an onmouseover item border and background stretches to the left side of the menu item
		/// </summary>
		[
		Browsable(true),
		DefaultValue("True"),
		Category("Behavior"),
		Bindable(true),
		Description("Specifies whether an item border and background (if present on mouse over) will stretch to the end of the menu, or will just wrap around the menu item.")
		]
		public bool StretchItemBorderAndBackground
		{
			get
			{
				return _stretchItemBorder;
			}
			set
			{
				_stretchItemBorder = value;
			}
		}
		bool _stretchItemBorder = true;

		/// <summary>
		/// Specifies whether the panelbar menus initially will appear expanded or collapsed
		/// </summary>
		[
		TypeConverter(typeof(InitialStateConverter)),
		Browsable(true),
		DefaultValue("Expanded"),
		Category("Behavior"),
		Bindable(true),
		Description("Specifies whether the panelbar menus initially will appear expanded or collapsed")
		]
		public string PanelbarInitialState
		{
			get
			{
				return _panelbarInitialState;
			}
			set
			{
				_panelbarInitialState = value;
			}
		}
		private string _panelbarInitialState = "Expanded";		
		
		/// <summary>
		/// Applies an expand effect when a menu is opened (IE 5.5+ only).
		/// </summary>
		[
		TypeConverter(typeof(ExpandEffectConverter)),
		Browsable(true),
		DefaultValue(""),
		Category("Behavior"),
		Bindable(true),
		Description("(IE 5.5+ only) Applies an expand effect when a menu is opened.")
		]
		public string ExpandEffect
		{
			get
			{
				return _expandEffect;
			}
			set
			{
				_expandEffect = value;
			}
		}
		string _expandEffect = string.Empty;

		/// <summary>
		/// Specifies the empty space between RadPanelbar menu blocks. Default is 4px.
		/// </summary>
		[
		TypeConverter(typeof(UnitConverter)),
		Browsable(true),
		DefaultValue(typeof(Unit),"4px"),
		Category("Behavior"),
		Bindable(true),
		Description("Specifies the empty space between RadPanelbar menu blocks. Default is 4px.")
		]
		public Unit SpaceBetweenMenus
		{
			get
			{
				return _spaceBetweenMenus;
			}
			set
			{
				_spaceBetweenMenus = value;
			}
		}
		private Unit _spaceBetweenMenus = Unit.Pixel(4);

		/// <summary>
		/// Specifies padding to the left for each new level when the panelbar is used in a tree-like manner.
		/// </summary>
		[
		TypeConverter(typeof(UnitConverter)),
		Browsable(true),
		DefaultValue(""),
		Category("Behavior"),
		Bindable(true),
		Description("Specifies padding to the left for each new level when the panelbar is used in a tree-like manner.")
		]
		public Unit NewLevelPadding
		{
			get
			{
				return _newLevelPadding;
			}
			set
			{
				_newLevelPadding = value;
			}
		}
		private Unit _newLevelPadding = Unit.Pixel(6);


		/// <summary>
		/// Specifies the relative path to the RadPanelbar contents XML file.
		/// </summary>
		[
		Browsable(true),
		DefaultValue(""),
		Category("Behavior"),
		Bindable(true),
		Description("Specifies the relative path to the RadPanelbar contents XML file.")
		]
		public string ContentFile
		{
			get
			{
				return _contentFile;
			}
			set
			{
				_contentFile = value;
			}
		}
		string _contentFile = "";

		/// <summary>
		/// Will display a particular URL as selected. The URL must be entered exactly as it appears in the XML content file.
		/// </summary>
		[
		Browsable(true),
		DefaultValue(""),
		Category("Behavior"),
		Bindable(true),
		Description("Will display a particular URL as selected. The URL must be entered exactly as it appears in the XML content file.")
		]
		public string SelectedUrl
		{
			get
			{
				return _selectedUrl;
			}
			set
			{
				_selectedUrl = value;
			}
		}
		string _selectedUrl = string.Empty;

		/// <summary>
		/// Will display a particular Item as selected. If more that one Item has the same Label element, the first encountered match will be chosen.
		/// </summary>
		[
		Browsable(true),
		DefaultValue(""),
		Category("Behavior"),
		Bindable(true),
		Description("Will display a particular Item as selected. If more that one Item has the same Label element, the first encountered match will be chosen.")
		]
		public string SelectedLabel
		{
			get
			{
				return _selectedLabel;
			}
			set
			{
				_selectedLabel = value;
			}
		}
		string _selectedLabel = string.Empty;

		/// <summary>
		/// Will display a particular Item as selected based on its Id attribute.
		/// </summary>
		[
		Browsable(true),
		DefaultValue(""),
		Category("Behavior"),
		Bindable(true),
		Description("Will display a particular Item as selected based on its Id attribute.")
		]
		public string SelectedId
		{
			get
			{
				return _selectedId;
			}
			set
			{
				_selectedId = value;
			}
		}
		string _selectedId = string.Empty;

		/// <summary>
		/// When true, the panelbar will attempt to automatically match the page's url with one of its items, and display the item as visible and selected. This mechanism cannot work under all scenarios, however. The panelbar should be in the web application's root (see documentation for more details).
		/// </summary>
		[
		Browsable(true),
		DefaultValue("False"),
		Category("Behavior"),
		Bindable(true),
		Description("When true, the panelbar will attempt to automatically match the page's url with one of its items, and display the item as visible and selected. This mechanism cannot work under all scenarios, however. The panelbar should be in the web application's root (see documentation for more details).")
		]
		public bool AutoDetectUrl
		{
			get
			{
				return _autoDetectUrl;
			}
			set
			{
				_autoDetectUrl = value;
			}
		}
		bool _autoDetectUrl = false;

		#endregion

		#region Appearance
		/// <summary>
		/// Sets the css class or a panelbar item
		/// </summary>
		[
		Browsable(true), 
		DefaultValue(""),
		Category("Appearance"),
		Bindable(true),
		Description("Sets the css class or a panelbar item")
		]
		public string ItemCssClass
		{
			get
			{
				return _itemCssClass;
			}
			set
			{
				_itemCssClass = value;
			}
		}
		string _itemCssClass = string.Empty;

		/// <summary>
		/// Sets the css class of a selected panelbar item
		/// </summary>
		[
		Browsable(true),
		DefaultValue(""),
		Category("Appearance"),
		Bindable(true),
		Description("Sets the css class of a selected panelbar item")
		]
		public string ItemCssClassSelected
		{
			get
			{
				return _itemCssClassSelected;
			}
			set
			{
				_itemCssClassSelected = value;
			}
		}
		string _itemCssClassSelected = string.Empty;


		/// <summary>
		/// Specifies the width of the RadPanelbar.
		/// </summary>
		[
		Browsable(true), 
		DefaultValue(typeof(Unit), "200px"), 
		Category("Appearance"), 
		Bindable(true),
		Description("Specifies the width of the RadPanelbar."), 
		TypeConverter(typeof(UnitConverter))
		]
		public override Unit Width
		{
			get 
			{
				return _panelbarWidth;
			}
			set
			{
				_panelbarWidth = value;
			}
		}
		private Unit _panelbarWidth = Unit.Pixel(200);

		/// <summary>
		/// Specifies top-left-bottom-right padding around a menu item. For example: "3px 1px 1px 2px"
		/// </summary>
		[
		Browsable(true), 
		DefaultValue(""),  
		Category("Appearance"), 
		Bindable(true),
		Description("Specifies top-left-bottom-right padding around a menu item. For example: \"3px 1px 1px 2px\"")
		]
		public string ItemPadding
		{
			get 
			{
				return _itemPadding;
			}
			set
			{
				_itemPadding = value;
			}
		}
		string _itemPadding = string.Empty;

		/// <summary>
		/// Specifies the background color of the RadPanelbar.
		/// </summary>
		[
		Browsable(true), 
		DefaultValue(typeof(Color), "White"),  
		Category("Appearance"), 
		Bindable(true),
		Description("Specifies the background color of the RadPanelbar."), 
		TypeConverter(typeof(System.Web.UI.WebControls.WebColorConverter))
		]
		public Color ItemBackColor
		{
			get 
			{
				return _itemBackColor;
			}
			set
			{
				_itemBackColor = value;
			}
		}
		Color _itemBackColor = Color.Empty;

		/// <summary>
		/// Specifies the border color of a RadPanelbar item on mouse over.
		/// </summary>
		[
		Browsable(true), 
		DefaultValue(typeof(Color), "White"), 
		Category("Appearance"), 
		Bindable(true),
		Description("Specifies the border color of a RadPanelbar item on mouse over."), 
		TypeConverter(typeof(System.Web.UI.WebControls.WebColorConverter))
		]
		public Color ItemBorderColorOver
		{
			get 
			{
				return _itemBorderColorOver;
			}
			set
			{
				_itemBorderColorOver = value;
			}
		}
		Color _itemBorderColorOver = Color.Empty;
		
		/// <summary>
		/// Specifies the background color of a RadPanelbar item on mouse over.
		/// </summary>
		[
		Browsable(true), 
		DefaultValue(typeof(Color), "White"), 
		Category("Appearance"), 
		Bindable(true),
		Description("Specifies the background color of a RadPanelbar item on mouse over."), 
		TypeConverter(typeof(System.Web.UI.WebControls.WebColorConverter))
		]
		public Color ItemBackColorOver
		{
			get 
			{
				return _itemBackColorOver;
			}
			set
			{
				_itemBackColorOver = value;
			}
		}
		Color _itemBackColorOver = Color.Empty;
		
		/// <summary>
		/// Specifies the color of the RadPanelbar border.
		/// </summary>
		[
		Browsable(true), 
		DefaultValue(typeof(Color), "White"), 
		Category("Appearance"), 
		Bindable(true),
		Description("Specifies the color of the RadPanelbar border."), 
		TypeConverter(typeof(System.Web.UI.WebControls.WebColorConverter))
		]
		public Color MenuBorderColor
		{
			get 
			{
				return _menuBorderColor;
			}
			set
			{
				_menuBorderColor = value;
			}
		}
		Color _menuBorderColor = Color.Empty;

		
		/// <summary>
		/// Specifies the color of the RadPanelbar border when mouse cursor is over the header.
		/// </summary>
		[
		Browsable(true), 
		DefaultValue(typeof(Color), "#646697"), 
		Category("Appearance"), 
		Bindable(true),
		Description("Specifies the color of the RadPanelbar border when mouse cursor is over the header."), 
		TypeConverter(typeof(System.Web.UI.WebControls.WebColorConverter))
		]
		public Color MenuBorderColorOver
		{
			get 
			{
				return _menuBorderColorOver;
			}
			set
			{
				_menuBorderColorOver = value;
			}
		}
		Color _menuBorderColorOver = Color.Empty;


		/// <summary>
		/// Sets the css class of an expanded panelbar header
		/// </summary>
		[
		Browsable(true), 
		DefaultValue(""),
		Category("Appearance"),
		Bindable(true),
		Description("Sets the css class of an expanded panelbar header")
		]
		public string HeaderCssClassSelected
		{
			get
			{
				return _headerCssClassSelected;
			}
			set
			{
				_headerCssClassSelected = value;
			}
		}
		string _headerCssClassSelected = string.Empty;

		/// <summary>
		/// Sets the css class of a panelbar 'header' 
		/// </summary>
		[
		Browsable(true), 
		DefaultValue(""),
		Category("Appearance"),
		Bindable(true),
		Description("Sets the css class of a panelbar 'header' ")
		]
		public string HeaderCssClass
		{
			get
			{
				return _headerCssClass;
			}
			set
			{
				_headerCssClass = value;
			}
		}
		string _headerCssClass = string.Empty;

		/// <summary>
		/// Specifies the RadPanelbar header font.
		/// </summary>
		[
		Browsable(true), 
		DefaultValue(""), 
		Category("Appearance"), 
		Bindable(true),
		Description("Specifies the RadPanelbar header font."),
		PersistenceMode(PersistenceMode.Attribute),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public FontInfo HeaderFont 
		{
			get 
			{ 
				// The font is created lazily with its defaults, Verdana at 9pt, and has no setter,
				// so callers can only change its sub-properties.
				if(_headerFont == null)
				{
					_headerFont = new Style().Font;
					_headerFont.Name = "Verdana";
					_headerFont.Size = FontUnit.Parse( "9pt" );
				}
				return _headerFont; 
			}
		}
		private FontInfo _headerFont;

		/// <summary>
		/// Specifies the forecolor of the RadPanelbar header.
		/// </summary>
		[
		Browsable(true), 
		DefaultValue(typeof(Color), "White"), 
		Category("Appearance"), 
		Bindable(true),
		Description("Specifies the forecolor of the RadPanelbar header."),
		TypeConverter(typeof(System.Web.UI.WebControls.WebColorConverter))
		]
		public Color HeaderColor
		{
			get 
			{
				return _headerColor;
			}
			set
			{
				_headerColor = value;
			}
		}
		Color _headerColor = Color.Black;

		/// <summary>
		/// Specifies the forecolor of the RadPanelbar header when the mouse is over.
		/// </summary>
		[
		Browsable(true), 
		DefaultValue(typeof(Color), "White"), 
		Category("Appearance"), 
		Bindable(true),
		Description("Specifies the forecolor of the RadPanelbar header when the mouse is over."), 
		TypeConverter(typeof(System.Web.UI.WebControls.WebColorConverter))
		]
		public Color HeaderColorOver
		{
			get 
			{
				return _headerColorOver;
			}
			set
			{
				_headerColorOver = value;
			}
		}
		Color _headerColorOver = Color.Empty;

		/// <summary>
		/// Specifies the background color of the RadPanelbar header.
		/// </summary>
		[
		Browsable(true), 
		DefaultValue(typeof(Color), "#D13434"), 
		Category("Appearance"), 
		Bindable(true),
		Description("Specifies the background color of the RadPanelbar header."), 
		TypeConverter(typeof(System.Web.UI.WebControls.WebColorConverter))
		]
		public Color HeaderBackColor
		{
			get 
			{
				return _headerBackColor;
			}
			set
			{
				_headerBackColor = value;
			}
		}
		Color _headerBackColor = Color.Empty;
		
		/// <summary>
		/// Specifies the background color of the RadPanelbar header when mouse cursor is over it.
		/// </summary>
		[
		Browsable(true), 
		DefaultValue(typeof(Color),"#001575"), 
		Category("Appearance"), 
		Bindable(true),
		Description("Specifies the background color of the RadPanelbar header when mouse cursor is over it."), 
		TypeConverter(typeof(System.Web.UI.WebControls.WebColorConverter))
		]
		public Color HeaderBackColorOver
		{
			get 
			{
				return _headerBackColorOver;
			}
			set
			{
				_headerBackColorOver = value;
			}
		}
		Color _headerBackColorOver = Color.Empty;
		
		/// <summary>
		/// Specifies the RadPanelbar item font.
		/// </summary>
		[
		Browsable(true), 
		DefaultValue(""), 
		Category("Appearance"), 
		Bindable(true),
		Description("Specifies the RadPanelbar item font."),
		PersistenceMode(PersistenceMode.Attribute),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public FontInfo ItemFont 
		{
			get 
			{ 
				if(_itemFont == null)
				{
					_itemFont = new Style().Font;
					_itemFont.Name = "Verdana";
					_itemFont.Size = FontUnit.Parse( "8pt" );
				}
				return _itemFont; 
			}
		}
		private FontInfo _itemFont;

		/// <summary>
		/// Specifies the color of RadPanelbar item.
		/// </summary>
		[
		Browsable(true), 
		DefaultValue(typeof(Color), "#001575"), 
		Category("Appearance"), 
		Bindable(true),
		Description("Specifies the color of RadPanelbar item."), 
		TypeConverter(typeof(System.Web.UI.WebControls.WebColorConverter))
		]
		public Color ItemColor
		{
			get 
			{
				// Setting ItemColor to Color.Empty does not clear it: the getter replaces Empty
				// with the RGB colour (0,21,117).
				if(_itemColor==Color.Empty)
				{
					_itemColor = Color.FromArgb(0,21,117);
				}
				return _itemColor;
			}
			set
			{
				_itemColor = value;
			}
		}
		Color _itemColor = Color.Black;

		/// <summary>
		/// Specifies the color of RadPanelbar item when mouse cursor is over it.
		/// </summary>
		[
		Browsable(true), 
		DefaultValue(typeof(Color), "#D13434"),
		Category("Appearance"), 
		Bindable(true),
		Description("Specifies the color of RadPanelbar item when mouse cursor is over it."), 
		TypeConverter(typeof(System.Web.UI.WebControls.WebColorConverter))
		]
		public Color ItemColorOver
		{
			get 
			{
				return _itemColorOver;
			}
			set
			{
				_itemColorOver = value;
			}
		}
		Color _itemColorOver = Color.Empty;

		#endregion

		#region Embedded xml members

		/// <summary>
		/// A method to load content from a string containing xml.
		/// </summary>
		/// <param name="xmlString">String containing the xml data.</param>
		public void LoadContentFromXmlString( string xmlString )
		{
			_stringContent = xmlString;
		}

		/// <summary>
		/// A method to directly set a XmlDocument for reference by the Panelbar.
		/// </summary>
		/// <param name="doc">The XmlDocument to reference from the Panelbar</param>
		public void SetXmlDocument( XmlDocument doc )
		{
			_xmlDocument = doc;
		}
		
		#endregion

		#region Miscellaneous

		/// <summary>
		/// Marks the client state (menu open or closed) to be cleared on the next render.
		/// </summary>
		public void ClearClientState()
		{
			_clearClientState = true;
		}
		bool _clearClientState = false;

		#endregion

		#endregion

		#region Internal Properties
		string _applicationPath = "";
		private string applicationPath
		{
			get
			{
				// The application path is resolved once and cached. It always ends with "/", so at
				// the root it stays "/" and elsewhere "/app" becomes "/app/".
				if (_applicationPath == "")
				{
					EnsureChildControls();
					object req = this.Page.Request;
					if (req != null)
					{
						_applicationPath = this.Page.Request.ApplicationPath;
					}
					if (_applicationPath != "/")
					{
						_applicationPath += "/";
					}
				}
				return _applicationPath;
			}
		}

		Control _radPanelbarForm = null;

		private Control radPanelbarForm
		{
			get
			{
				if (_radPanelbarForm==null)
				{
					Control c = this.Parent;
					while (c != null)
					{
						// The form is matched by its type's short name, so any control whose type
						// is named HtmlForm counts; the first one found is cached.
						string typeName = c.GetType().Name;
						if(typeName == "HtmlForm")
						{
							_radPanelbarForm = c;
							break;
						}
						c = c.Parent;
					}
				}
				return _radPanelbarForm;
			}
		}

		private string PanelbarID
		{
			get
			{
				if (_panelbarID == "")
				{
					// Colons are removed from the unique id so the result can serve as a script
					// variable name and an id prefix; for example "ctl0:Bar" becomes "ctl0Bar".
					_panelbarID = this.UniqueID.Replace(":", "");
				}
				return _panelbarID;
			}
		}

		/// <summary>
		/// Replaces the tags in the Style file
		/// </summary>
		/// <param name="theString"></param>
		/// <returns>string</returns>
		private string BuildPanelbarStyle(string theString)
		{
			StringBuilder sb = new StringBuilder(theString);

			//menu border
			if (MenuBorderColor.IsEmpty)
			{
				sb.Replace("<MenuBorder>", "0px solid white");
			}
			else
			{
				sb.Replace("<MenuBorder>", "1px solid " + PanelbarUtilities.ConvertColor(MenuBorderColor));
			}

			//stretch item border & background
			if (StretchItemBorderAndBackground)
			{
				sb.Replace("<ItemWidth>", "width: 100%");
			}
			else
			{
				sb.Replace("<ItemWidth>","");
			}

			//Add Header fonts and colors
			sb.Replace("<HeaderFont>", PanelbarUtilities.GetFontStyleString(HeaderFont));
			sb.Replace("<HeaderColor>", PanelbarUtilities.ConvertColor(HeaderColor));
			sb.Replace("<HeaderBackColor>", PanelbarUtilities.ConvertColor(HeaderBackColor));

			//Add Item fonts and colors
			sb.Replace("<ItemFont>", PanelbarUtilities.GetFontStyleString(ItemFont));
			sb.Replace("<ItemColor>", PanelbarUtilities.ConvertColor(ItemColor));
			sb.Replace("<ItemColorOver>", PanelbarUtilities.ConvertColor(ItemColorOver));
			// Class names in the stylesheet are suffixed with the panelbar id, so several
			// panelbars on one page keep separate default styles.
			sb.Replace("<PanelbarID>", PanelbarID);
			
			return "<style media=\"all\" type=\"text/css\">"+sb.ToString()+"</style>";
		}
		
		protected override void OnPreRender(EventArgs e)
		{
			// The script block is registered only once per page, even when the page holds several
			// panelbars.
			if(!this.Page.IsClientScriptBlockRegistered("RadPanelbarScript"))
			{
				this.BuildPanelbarScript();
			}
		}

		protected override void Render(HtmlTextWriter writer)
		{
			string errorString = "";
			if( errorString == string.Empty )
			{
				if (this.ContentFile.Trim() != "" || _stringContent != string.Empty || _xmlDocument != null )
				{					
					// The "~/" prefix is rewritten with the application path before the file is
					// mapped. This overwrites the property, so later reads see the rewritten path.
					ContentFile = ContentFile.Replace( "~/" , applicationPath );
					writer.Write(this.BuildPanelbarHtml());
				}
				else
				{
					writer.Write(@"<span style=""font:normal 8pt MS Sans Serif;color:red"">ContentFile property not set!</span>");
				}
				// Expires -1 stops the browser caching the response, so the selected and expanded
				// state is rebuilt on every request.
				this.Page.Response.Expires = -1;
			}
			else
			{
				writer.Write( errorString );
			}
		}

		private void BuildPanelbarScript()
		{
			Assembly asm = Assembly.GetExecutingAssembly();
			Stream script = asm.GetManifestResourceStream("Telerik.WebControls.RadControls.PanelbarResources.PanelbarScript_obf.js");
			// The obfuscated script is not shipped with this build: without it no script block is
			// registered, and the server-side HTML still renders.
			if (script == null) return;
			StreamReader sr = new StreamReader(script);

			/* Register the script for the RadPanelbar*/
			this.Page.RegisterClientScriptBlock("RadPanelbarScript", "<script language=\"JavaScript\">" + sr.ReadToEnd() + "</script>");
			sr.Close();
		}

		string _stringContent = "";
		XmlDocument _xmlDocument = null;

		private static string JsEscape(string s)
		{
			if (s == null) return string.Empty;
			return s.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("'", "\\'").Replace("\r", "\\r").Replace("\n", "\\n");
		}
		
		/// <summary>
		/// Returns a string containing all the html code for this panelbar, taking into account all the set attributes. 
		/// </summary>
		/// <returns>HtmlString</returns>
		private string BuildPanelbarHtml()
		{
			XmlDocument doc = null;
			try
			{
				// The sources are tried in order of precedence: a supplied document first, then an
				// XML string, then ContentFile.
				if (_xmlDocument != null)
				{
					doc = _xmlDocument;
				}
				else
				{
					doc = new XmlDocument();
					// With no resolver set, external DTDs and entities are not fetched while
					// loading. A supplied XmlDocument is used as it is and skips this setting.
					doc.XmlResolver = null;
					if( _stringContent != string.Empty )
					{
						doc.LoadXml( _stringContent );
					}
					else
					{
						doc.Load((this.Page.Request.MapPath(this.ContentFile)));
					}
				}
			}
			catch( Exception e )
			{
				return @"<span style=""font:normal 8pt MS Sans Serif;color:red""> ContentFile not found or XML file not valid! Details: <br>" + e.Message + @"</span>";
			}
			
			Assembly asm = Assembly.GetExecutingAssembly();
			XmlNode root = doc.SelectSingleNode("/*");// the root element

			// Validation is on unless the root has Validate="False", and debug borders are on only
			// with Debug="True"; both comparisons are case-sensitive.
			bool validate = (root.Attributes["Validate"] != null && root.Attributes["Validate"].Value == "False") ? false : true;
			bool isDebug = (root.Attributes["Debug"] != null && root.Attributes["Debug"].Value == "True") ? true : false;

			// The image directory gets a trailing "/" and is prefixed to every Image, Image2,
			// ImageOver and Image2Over value.
			_imgDir = ( root.Attributes["ImageDirectory"] != null ) ?  root.Attributes["ImageDirectory"].Value + "/" : "";

			if (validate)
			{
				//Validate the RadPanelbar XML
				XmlTextReader xtr = new XmlTextReader(asm.GetManifestResourceStream("Telerik.WebControls.RadControls.PanelbarResources.PanelbarSchema.xsd"));
				if (!PanelbarUtilities.IsValidXML(doc, xtr))
				{
					xtr.Close();
					return @"<span style=""font:normal 8pt MS Sans Serif;color:red"">Content file is not valid! Details: " + PanelbarUtilities.message+ @"</span>";
				}
				xtr.Close();
			}
			// This check runs after loading and validation, so a broken content file is reported
			// before a missing form is.
			if (radPanelbarForm == null)
			{
				return @"<span style=""font:normal 8pt MS Sans Serif;color:red"">Please, place the RadPanelbar control into a server form control!</span>";
			}

			//We build the panelbar with this stringbuilder
			StringBuilder panelbar = new StringBuilder();
			
			//Add the panelbar style
			StreamReader sr = new StreamReader(asm.GetManifestResourceStream("Telerik.WebControls.RadControls.PanelbarResources.PanelbarStyles.css"));
			string styleFile = sr.ReadToEnd();
			sr.Close();
			panelbar.Append(BuildPanelbarStyle(styleFile));
		
			//For the scripting of the items, we make a seperate stringbuilder
			StringBuilder jsArrayBuilder = new StringBuilder(1000);
			
			/* This is where the magic happens: build the html & js strings for each menu item
			 * recursively */
			XmlNode menu = root.SelectNodes("Menu/Group")[0];
			// The counter starts at -1 so the first item gets index 0; after the walk it holds the
			// last index, one less than the item count, and is used as the script array's initial
			// size.
			int numberOfItems = -1;

			//get the style for the panelbar to paste over the panel container
			string panelbarStyle = this.Style.ToString() != "" ? PanelbarUtilities.getStyleToString(this.Style) : "";

			panelbar.Append("<table style='" + panelbarStyle + "' id='" + PanelbarID + "Container' width='" + this.Width  + @"' cellspacing='0' cellpadding='0'>");
			recursiveProcessNew(menu,ref panelbar, ref jsArrayBuilder, ref numberOfItems, 0, true,isDebug);
			panelbar.Append("</table>"); // closing main menu structure table tag

			//Build the js array, including it in the panelbar html stringbuilder
			panelbar.Append("<script language='JavaScript'>"+PanelbarID+"Array = new Array("+numberOfItems+");");
			panelbar.Append(jsArrayBuilder.ToString());
			// The argument order here must match the RadPanelbarClass constructor in the embedded
			// script. Empty hover colours are sent as empty strings so the script can tell "no
			// hover colour" apart from a real colour.
			panelbar.Append("var "+ PanelbarID + " = new RadPanelbarClass(\""+PanelbarID+"\"," + PanelbarID + "Array,'" + ((ItemBorderColorOver!=System.Drawing.Color.Empty)?PanelbarUtilities.ConvertColor(ItemBorderColorOver):"")+ "','" + ((ItemBackColorOver!=System.Drawing.Color.Empty)?PanelbarUtilities.ConvertColor(ItemBackColorOver):"")
				+"','" + PanelbarUtilities.ConvertColor(MenuBorderColor) + "','" + PanelbarUtilities.ConvertColor(MenuBorderColorOver) + "','" + PanelbarUtilities.ConvertColor(HeaderColor) + "','" + ((HeaderColorOver!=System.Drawing.Color.Empty)?PanelbarUtilities.ConvertColor(HeaderColorOver):"") + "','" + PanelbarUtilities.ConvertColor(HeaderBackColor) + "','" + PanelbarUtilities.ConvertColor(HeaderBackColorOver)+"','"
				+ PanelbarUtilities.ConvertColor(ItemBackColor)+ "'," + SingleExpandedMenu.ToString().ToLower() + "," + ((MenuBorderColor.IsEmpty)?"0":"1")+",'"+PanelbarUtilities.getFilterToEffect(ExpandEffect) +"','"+ JsEscape(SelectedUrl)+"',\"" + JsEscape(SelectedLabel)+ "\",\""+JsEscape(SelectedId) +"\",'"+ ((ItemCssClass!=string.Empty)?ItemCssClass:"Item"+PanelbarID)+"','"+ ItemCssClassSelected +"','"+((HeaderCssClass!=string.Empty)?HeaderCssClass:"Header"+PanelbarID) +"','"+ HeaderCssClassSelected+"','"+ ((this.AutoDetectUrl)?this.Page.Request.ServerVariables.Get("SERVER_NAME")+this.TemplateSourceDirectory+"/":"")+"',"+_clearClientState.ToString().ToLower()+",false);"+ PanelbarID + ".reset();</script>");
			return panelbar.ToString();
		}
		
		
		/// <summary>
		/// Recursively build all menu items with submenu-s, from the XmlNodes
		/// </summary>
		/// <param name="groupNode">The xml group node which contains all the items</param>
		/// <param name="menu">The html string which is being built (references a string builder)</param>
		/// <param name="jsArrayBuilder">the js array which is filled with new items added to the panelbar (references a string builder)</param>
		/// <param name="counter">the counter which determines the item numbers (references an integer)</param>
		/// <param name="level">the level of recursivity</param>
		/// <param name="isExpanded">determines whether the current item is expanded or not</param>
		private void recursiveProcessNew(XmlNode groupNode, ref StringBuilder menu, ref StringBuilder jsArrayBuilder, ref int counter, int level,bool isExpanded,bool isDebug)
		{
			//whether it is for debugging (shows little lines between the created
			//table boxes)
			string debugTag = isDebug?" border=1 ":"";
			// Level 0 builds the headers, so they use the header background colour and the
			// "Header" type; every deeper level builds items.
			string childMenuBackColor = (level < 1) ? PanelbarUtilities.ConvertColor(HeaderBackColor) : PanelbarUtilities.ConvertColor(ItemBackColor);
			string childMenuType = (level < 1) ? "Header" : "Item";

			string childMenuWidth = (StretchItemBorderAndBackground)?"100%":string.Empty;
			string groupNodeWidth = (level < 1) ? "100%" : childMenuWidth;

			XmlNodeList items = null;
			if(groupNode!=null)
			{
				items = groupNode.ChildNodes;
				
				if( items.Count > 0 )
				{
					//we get the image data of the group node
					XmlAttribute image = groupNode.Attributes["Image"];
					XmlAttribute imagePos = groupNode.Attributes["ImagePosition"];
					XmlAttribute align = groupNode.Attributes["Align"];
					XmlAttribute valign = groupNode.Attributes["Valign"];
					
					//(if we are dealing with a sub group, this image will be an indent image
					//so drawn
					if(level > 0)
					{
						// Only first-level child groups get the wrapper CSS class; deeper groups
						// are nested inside them and take no border of their own.
						string wrapperBorder = (level==1)?" class='WrapperClass"+PanelbarID+"'":"";
						// The wrapper id carries the counter of the item that owns the group, so
						// the script can find the group to show or hide from that item's number.
						menu.Append("<table "+ debugTag + wrapperBorder + " id='" + PanelbarID + "Wrapper" + counter + "' bgcolor='" + childMenuBackColor +"' width='100%' cellspacing='0' cellpadding='0' ");
						if(!isExpanded)
							menu.Append(" style='display:none;'");
						else
							menu.Append(" style='display:block;'");

						
						if (image != null && imagePos != null )
						{
							if ( imagePos.Value == "Background" )
							{
								menu.Append(" background='" + this._imgDir + image.Value + "'");
							}
						}
						menu.Append(">");
					}

					//draw the group image
					bool leftImage = false;
					bool rightImage = false;
					string storeRight = string.Empty;
					string valignAtt;

					//set the value of valign
					if(valign == null)
					{
						valignAtt = " valign='top'";

					}
					else
					{
						valignAtt = " valign='" + valign.Value + "'";
					}

					if ( image != null && imagePos != null)
					{	
						if ( imagePos.Value == "Left" )
						{
							leftImage = true;
							
							// The rowspan equals the count of child nodes, so comments or other
							// non-element children in the group would also be counted and enlarge
							// the span.
							menu.Append("<tr><td"+valignAtt+" rowspan="+ items.Count + ">"+"<img src=\"" + this._imgDir + image.Value + "\" border=0></td>");
							
						}
						else if(imagePos.Value == "Right")
						{
							storeRight = "<td"+valignAtt+" rowspan="+ items.Count + ">"+"<img src=\"" + this._imgDir + image.Value + "\" border=0></td></tr>";
							rightImage = true;
						}
						else if(imagePos.Value == "Top")
						{
							menu.Append("<tr><td "+ ((align!=null)?" align='" + align.Value + "'":"") +">"+"<img src=\"" + this._imgDir + image.Value + "\" border=0></td></tr>");
						}

					}

					foreach( XmlNode node in items )
					{
						//increment the item counter
						counter++;

						//get the attributes from the xml node		
						string	id = ((node.Attributes["Id"] != null)?node.Attributes["Id"].Value:"");
						string label= ((node.Attributes["Label"] != null)?node.Attributes["Label"].Value:"");
						// A run of two spaces becomes a space plus a non-breaking space so the
						// browser keeps the width; for example "A    B" keeps all four spaces.
						string spacedLabel = (label).Replace("  ", " &nbsp;");
						string nImagePos= ((node.Attributes["ImagePosition"] != null)?node.Attributes["ImagePosition"].Value:"");
						string href= ((node.Attributes["Href"] != null)?node.Attributes["Href"].Value:"");
						string target = ((node.Attributes["Target"] != null)?node.Attributes["Target"].Value:"");

						bool isExpanded2=false;
						XmlAttribute state = null;
						if((state=node.Attributes["State"])!=null)
						{
							if(state.Value=="Expanded")
								isExpanded2=true;
						}
						else if(level < 1)
						{
							// Only top-level items fall back to PanelbarInitialState, compared
							// case-insensitively; deeper items without a State attribute always
							// start collapsed.
							isExpanded2=(this.PanelbarInitialState.ToLower()=="expanded")?true:false;
						}

						//display different image if expanded
						//<Image2 is not required, image is required

						string nImage="";

						// Image2 is the expanded-state image and is used only when the item starts
						// expanded; otherwise, or when Image2 is absent, Image is used, and an
						// item with neither has no image.
						if(isExpanded2)
						{
							nImage=( node.Attributes["Image2"] != null)?(_imgDir + node.Attributes["Image2"].Value):"";
						}

						nImage=(nImage=="" && node.Attributes["Image"] != null)?(_imgDir + node.Attributes["Image"].Value):nImage;
						
						// The item's own OnClick runs first and the panelbar's handler runs last,
						// and its return value decides whether the browser follows the link.
						string onclick= "" + 
							((node.Attributes["OnClick"] != null)?node.Attributes["OnClick"].Value:"") + 
							";return " + PanelbarID + ".onClick(" + counter + ");";
						
						string onover= (node.Attributes["OnMouseOver"] != null)?node.Attributes["OnMouseOver"].Value:"";

						string onout= (node.Attributes["OnMouseOut"] != null)?node.Attributes["OnMouseOut"].Value:"";

						string textAlign= (node.Attributes["Align"] != null)?node.Attributes["Align"].Value:"";

						string itemHeight= (node.Attributes["Height"] != null)?node.Attributes["Height"].Value:"";	
					
						string valignStr= ((node.Attributes["Valign"] != null)?" valign=\""+node.Attributes["Valign"].Value.ToLower()+"\"":"");
					
						XmlAttribute visibleAttribute = node.Attributes["Visible"];
						bool isVisible = (visibleAttribute != null && visibleAttribute.Value == "False")? false : true;


						// When the group image sits on the left, its cell already opened the first
						// row with a rowspan over all items, so only the first item skips its own
						// "<tr>".
						if(leftImage)
						{
							leftImage = false;
						}
						else
						{
							menu.Append("<tr>");
						}						
							
						//get the all the html from the xml element and store it
						//the "Item" or "Header" argument determines which CSS class will be used (ItemClass/HeaderClass)
						menu.Append(getMenuItem(childMenuType, 
							childMenuBackColor, 
							nImage, 
							nImagePos, 
							spacedLabel, 
							onclick,
							onover, 
							onout, 
							textAlign,
							valignStr,
							isVisible,
							isExpanded2,
							groupNodeWidth,
							href, 
							target, 
							itemHeight,level,counter,isDebug,
							(node.ChildNodes.Count > 0)?true:false));
							
						// A right image cell spans all items and closes the first row itself, so
						// it is appended only once, after the first item.
						if(rightImage)
						{
							menu.Append(storeRight);
							rightImage = false;
						}
						else if(node.ChildNodes.Count == 0)
						{
							//close the item
							menu.Append("</td></tr>");
						}

						//Add a new item to the js Array
						jsArrayBuilder.Append(PanelbarID+"Array["+counter+"]=new RadPanelbarItem(\""+JsEscape(id)+"\",\""+JsEscape(label)+"\",'"+JsEscape(href)+"',");
						
						//Create a js object with all the images
						XmlAttribute img = null;
						jsArrayBuilder.Append((((img=node.Attributes["Image"])!=null)?"'"+this._imgDir + img.Value+"',":"'',"));
						XmlAttribute imgOver = null;
						jsArrayBuilder.Append((((imgOver=node.Attributes["ImageOver"])!=null)?"'"+this._imgDir + imgOver.Value+"',":"'',"));
						XmlAttribute img2 = null;
						jsArrayBuilder.Append((((img2=node.Attributes["Image2"])!=null)?"'"+this._imgDir + img2.Value+"',":"'',"));
						XmlAttribute img2Over = null;						
						jsArrayBuilder.Append((((img2Over=node.Attributes["Image2Over"])!=null)?"'"+this._imgDir + img2Over.Value+"',":"'',"));

						// The script gets an image position only when the item has an image,
						// defaulting to BeforeLabel, which is the same default getMenuItem
						// applies.
						string nImagePos1 = (nImage!=string.Empty)?((nImagePos!=string.Empty)?nImagePos:"BeforeLabel"):"";

						jsArrayBuilder.Append("'" + nImagePos1 + "',");
						jsArrayBuilder.Append("'"+childMenuType+"', "+ level +");");

						// Only the first child node is passed down, so a nested Group must be the
						// first child of its item; an item with no children passes null, and the
						// null check at the top of the method then emits nothing.
						recursiveProcessNew(node.ChildNodes[0],ref menu, ref jsArrayBuilder, ref counter,level+1,isExpanded2,isDebug);

						if (level == 0)
						{
							// The spacer row goes only between top-level menus, never after the
							// last one, and is left out entirely when the spacing is exactly
							// "0px".
							if (node != items.Item(items.Count-1))
							{
								if (SpaceBetweenMenus.ToString() != "0px")
								{
									menu.Append("<tr><td height='" + SpaceBetweenMenus.ToString() + "'></td></tr>");
								}
							}
						}
					}

					if (level > 0)
					{
						if (image != null && imagePos != null )
						{	
							if ( imagePos.Value == "Bottom" )
							{
								menu.Append("<tr><td "+ ((align!=null)?" align='" + align.Value + "'":"") +">"+"<img src=\"" + this._imgDir + image.Value + "\" border=0></td></tr>");
							}
						}
						// close the group 
						menu.Append("</table></td></tr>"); 
					}
				}
			}
		}


		/// <summary>
		/// Returns the Html for a single menu item
		/// </summary>
		/// <param name="backColor">The background color of the item</param>
		/// <param name="image">The image of an item</param>
		/// <param name="imagePos">position of the image: Top, Right, Bottom, Left, Background, BeforeLabel, AfterLabel</param>
		/// <param name="label">The label of an item</param>
		/// <param name="onclick">events attached to onclick</param>
		/// <param name="onover">events attached to onMouseOver</param>
		/// <param name="onout">events attached to onMouseOut</param>
		/// <param name="align">either left, right or center</param>
		/// <param name="isVisible">whether or not this element will be displayed from the beginning</param>
		/// <param name="isSelected">whether or not the item is expanded</param>
		/// <param name="width">the width of the item</param>
		/// <param name="href">if defined then ('label' becomes hyperlink) the url this item links to</param>
		/// <param name="target">the window where href will open</param>
		/// <param name="height">the height of the item</param>
		/// <returns>The html of the item</returns>
		private string getMenuItem(string type, string backColor, string image, string imagePos, string label, string onclick, string onover, string onout, string align, string valign,bool isVisible, bool isSelected, string width, string href, string target, string height,int level, int counter, bool isDebug, bool hasChildren)
		{
			string debugTag = isDebug?" border=1 ":"";

			string cssClass = "";
			string defPadding = "";

			bool doPad = false;

			if(type == "Item")
			{
				//if ItemBorderColorOver isn't emtpy on mouseover we have to
				//make room for the border which may occur
				if(ItemBorderColorOver != Color.Empty)
				{
					doPad = true;
				}
				defPadding = (ItemPadding != string.Empty)?("padding: " + ItemPadding + ";"):"";
				if(ItemCssClass != string.Empty)
					cssClass = ItemCssClass;
				else
					cssClass = "Item"+PanelbarID;
			}
			else
			{
				if(HeaderCssClass != string.Empty)
					cssClass = HeaderCssClass;
				else
					cssClass = "Header"+PanelbarID;
				// The selected header class replaces the normal one only when the header starts
				// expanded and a selected class has been set.
				if(isSelected && HeaderCssClassSelected!=string.Empty)
					cssClass = HeaderCssClassSelected;
			}

			string mOver = " onmouseover=\"" + onover + ";" + PanelbarID + ".onOver(this," + counter + ");\" ";
			string mOut = " onmouseout=\"" + onout + ";" + PanelbarID + ".onOut(this," + counter + ");\" ";
			target = (target != string.Empty)?" target=\"" + target + "\"":"";
			onclick = " onclick=\""+onclick+"\" ";

			string rowID=PanelbarID + @"Row" +counter;
			
			/* Start building the html string for the 'MenuItem' */
			StringBuilder menuItem = new StringBuilder();

			bool verticalImage = imagePos == "Bottom" || imagePos == "Top";
			string alignment = "";

			/* 'Level 0' items ARE NOT 'MenuItems'. They are the 'Groups' which hold all the Items */
			if( level == 0 )
			{
				// Level-0 cells take no width, padding or alignment because they hold whole
				// groups, not individual menu items.
				menuItem.Append("<td>");
			}
			else
			{
				menuItem.Append("<td width='" + Width + "'");
				
				if(verticalImage)
				{
					if(align == string.Empty)
					{
						align = "center";
					}
					menuItem.Append(" align='" + align + "'");
					alignment = "align='" + align+"'";
				}
				
				if(defPadding != string.Empty)
				{
					menuItem.Append(" style='" + defPadding + "'");
				}
				menuItem.Append(">");
			}

			// The outer table carries the onclick only for a header without Href, or for an item
			// without Href that has children and an empty label; otherwise the click handler sits
			// on the anchor, span or image cell instead, so a click never runs it twice.
			menuItem.Append("<table " + debugTag + ((isVisible)?"":"style='display:none;' ") + ((height!=string.Empty)?" height='"+height+"' ":"") + alignment + " width='" + width + "' id='" + rowID + "' " + ((type!="Item")?"class='"+cssClass + "'":"")+ mOver + mOut + ((( (type == "Header") && (href == string.Empty) ) || ( (type == "Item") && (href==string.Empty) && (hasChildren!=false) && (label == string.Empty) ) )?onclick:"") + (((type == "Header") && HeaderBackColor != System.Drawing.Color.Empty)?" bgcolor='"+PanelbarUtilities.ConvertColor(HeaderBackColor)+"' ":"")+ " cellpadding='0' cellspacing='0'");
			if(doPad)
			{
				menuItem.Append(" style='margin: 1px 1px 1px 1px;'");
			}

			menuItem.Append(">");

			menuItem.Append("<tr>");


			if(level>1)
			{
				// Indentation grows linearly from the second level on: with the default 6px, a
				// level-2 item is padded by 12px and a level-3 item by 18px. First-level items get
				// no pad cell at all.
				menuItem.Append("<td nowrap width='" + ((level)*((int)NewLevelPadding.Value)) + "px'></td>");
			}

			//String containing a segment of the HTML for the image
            string imageHtml = "<img align=absmiddle src='" + image + "' border='0'/>";
			string imageCode = "";
			if(image != string.Empty)
			{
				imageCode = ((href!=string.Empty)?"<a "+onclick+" href=\""+href+"\""+target+">" + "<img src='" + image + "' align=absmiddle border='0'/></a>":imageHtml);
			}

			string labelCode = "";

			imagePos = (imagePos!=string.Empty)?imagePos:"BeforeLabel";

			// The image cell carries the onclick only for items without Href; with an Href, the
			// anchor around the image already carries it.
			string imageTd = (image != string.Empty)?("<td width='1' " + ((type == "Item" && href == string.Empty)?onclick:"") + valign + ((imagePos=="Right")?"align=right":"")+ ">" + imageCode + "</td>"):"";

			if(image != string.Empty)
			{
				if(imagePos == "Left")
				{
					labelCode+=imageTd;
				}
			}

			labelCode += "<td " + valign + ((align!=string.Empty)?"align='"+align+"'":"");

			if(image != string.Empty)
			{
				//Set the style for a background image
				if(imagePos == "Background")
				{
					labelCode+=" style='background-repeat:no-repeat; background-image:url(" + image + ")'";
				}
			}

			labelCode+=">";
			if(imagePos == "Top")
			{
				labelCode += imageCode + "<br/>";
			}

			if(label != string.Empty)
			{
				//The label to be displayed
				string text = "";

				//Put the image before or after the label
				if(image!=string.Empty)
				{
					if(imagePos=="BeforeLabel")
					{ 
						text+=imageHtml;
					}
				}
				
				text+=label;

				if(image!=string.Empty)
				{
					if(imagePos=="AfterLabel")
					{
						text+=imageHtml;
					}
				}

				//display the final html for either an Item or a Header
				if(type == "Header" && href != string.Empty)
				{
					//Make the label a hyperlink
					labelCode = labelCode + "<a " + onclick + " href=\"" + href + "\" class='"+cssClass+"'" + target + ">" + text + "</a>";
				}
				else if(type == "Header")
				{
					labelCode = labelCode + "<div style='display:inline;padding: 2px 1px 1px 2px;'>" + text + "</div>";
				}
				else
				{
					if(href != string.Empty)
					{
						labelCode = labelCode + "<a " + onclick + " href=\"" + href + "\" class='"+cssClass+"'" + target + ">" + text + "</a>";
					}
					else
					{
						labelCode = labelCode + "<span " + onclick + " class='"+cssClass+"'>" + text + "</span>";
					}
				}
			}
			else if(image != string.Empty)
			{
				if(imagePos == "BeforeLabel" || imagePos == "AfterLabel")
				{
					labelCode+=imageCode;
				}
			}

			if(image != string.Empty && imagePos == "Bottom")
			{
				labelCode+="<br/>" + imageCode;
			}

			if(image != string.Empty && imagePos == "Right")
			{
				labelCode+=imageTd;
			}

			labelCode+="</td>";

			menuItem.Append(labelCode);

			menuItem.Append("</tr></table>");

			return menuItem.ToString();
		}
		#endregion
	}
}
