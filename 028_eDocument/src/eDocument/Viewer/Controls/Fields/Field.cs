using Common.Logging;
using eDocument.Viewer.Model;

namespace eDocument.Viewer.Controls.Fields {

	internal abstract class Field: ViewerWebControl, IField {
		private static ILog log = LogManager.GetLogger(typeof(Field).FullName);
        public abstract string StringValue { get; set; }
		
		protected eDocument.Controls.Field coreField;

		private IFieldContainer parentFieldContainer;
		private string loadIntegrationFieldValuesForFieldWithID;
		private bool isDataGridContained = false;
		private eDocument.Core.Model.IFieldIdentificator containerIdentificator = null;
		private RowInstance _parentRowInstance;

		internal bool IsKeyField {
			get {
				// True when this field is the key field of its own relation.
				return ((this.CoreField != null) && (this.CoreField.FieldRelation != null)
					&& (this.CoreField.FieldRelation.KeyField != null) && ((this.CoreField.FieldRelation.KeyField).Field == this.CoreField));
			}
		}
		protected bool IsDependentField {
			get {
				bool retVal = false;
				// Without a subscription context a field is never treated as dependent.
				if(ViewerModel.ViewerContext.SubscriptionContext != null) {
					if(eDocument.Viewer.Model.FieldRelation.IntegrationModel.IsDependentField(ViewerModel.ViewerContext.SubscriptionContext.SubscriptionID, this.coreField, ViewerModel.ViewerContext.CoreModel, ContainerIdentificator)) {
						retVal = true;
					}
				}
				return retVal;
			}
		}

		/// <summary>
		/// Identifies the container instance (for example a datagrid row) this field belongs to.
		/// </summary>
		public eDocument.Core.Model.IFieldIdentificator ContainerIdentificator {
			get {
				return containerIdentificator;
			}
			set {
				containerIdentificator = value;
			}
		}

		/// <summary>
		/// Determines if this field belongs to a datagrid.
		/// This value is used when there is work to be done in the 
		/// parent datagrid and/or RowInstance that should not be done for normal fields.
		/// </summary>
		public bool IsDataGridContained {
			get {
				return isDataGridContained;
			}
			set {
				isDataGridContained = value;
			}
		}

		public eDocument.Core.IConditionable CoreConditionable {
			get {
				return coreField;
			}
		}

		/// <summary>
		/// The parent field container is either a <code>Section</code> object, a <code>Table</code> object, or a <code>DataGrid</code> object
		/// </summary>
		public IFieldContainer ParentFieldContainer {
			get { return parentFieldContainer; }
			set { parentFieldContainer = value; }
		}

		/// <summary>
		/// Gets or sets a reference to the FormField object that underlies this viewer object.
		/// </summary>
		public eDocument.Controls.Field CoreField {
			get { return coreField; }
			set { coreField = value; }
		}

		/// <summary>
		/// Falls back to the core field's inner guid when no id has been set or it is empty.
		/// </summary>
		public string LoadIntegrationFieldValuesForFieldWithID {
			get {
				string retVal = string.Empty;
				if(loadIntegrationFieldValuesForFieldWithID != null && loadIntegrationFieldValuesForFieldWithID.Length > 0) {
					retVal = loadIntegrationFieldValuesForFieldWithID;
				} else {
					retVal = CoreField.InnerGuid;
				}
				return retVal;
			}
			set { loadIntegrationFieldValuesForFieldWithID = value; }
		}

		public RowInstance ParentRowInstance {
			get {
				return _parentRowInstance;
			}
			set {
				_parentRowInstance = value;
			}
		}

		/// <summary>
		/// Constructor for a core field object.
		/// </summary>
		/// <param name="viewerModel">object model</param>
		public Field(ViewerModel viewerModel) : base(viewerModel) {
			
		}

		/// <summary>
		/// Only call this method as a last resort. This will cause the pageSection's 
		/// controls to be re-created, possibly resulting in an increased page size
		/// and decreased performance.
		/// </summary>
		internal void UpdateChildControls() {
			// This rebuilds the whole child tree.
			this.CreateChildControls();
		}
		public bool DetermineInitialVisibility() {
			// Fields marked hidden for logged-in users stay hidden whatever their conditions say.
			if((coreField.IsHiddenWhenUserIsLoggedIn) && (this.ViewerModel.IsUserLoggedIn)) {
				return false;
			} else {
				return CoreField.EvaluateVisible(ViewerModel.ViewerContext.CoreModel, ContainerIdentificator, true);
			}
		}

		/// <summary>
		/// Constructs the ViewerField with the information retrieved from the CoreField.
		/// This ViewerField is ready to be committed to the PageSection when this method returns.
		/// </summary>
		public virtual void Construct(eDocument.Controls.Field coreField) {
			// The control id is the outer guid; text boxes give their inner control the inner
			// guid.
			this.ID = coreField.Id;
			this.coreField = coreField;
			// Absolute pixel placement applies unless the field sits in a table cell or grid row;
			// fields in panels use relative offsets instead. (This core's pages have no layout
			// setting: their fields stand at XPos/YPos.)
			if(!CoreField.UseRelativePositioning) {
				this.Style.Add("LEFT", coreField.XPos.ToString() + "px");
				this.Style.Add("TOP", coreField.YPos.ToString() + "px");
				this.Style.Add("POSITION", "absolute");
			} else if(CoreField.ParentPanel != null) {
				Style.Add("LEFT", coreField.XPos.ToString() + "px");
				Style.Add("TOP", coreField.YPos.ToString() + "px");
				Style.Add("POSITION", "relative");
			}
			if(!DetermineInitialVisibility()) this.Style["display"] = "none";
		}

		/// <summary>
		/// This method returns true if the <code>IField</code> is on on the same page as the given field
		/// </summary>
		/// <param name="field">The <code>IField</code> to compare up to</param>
		/// <returns></returns>
		public bool IsOnSamePageAs(Field field) {
			bool isOnSamePage = false;
			// Fields count as on the same page only when both have the same non-null parent.
			if((this.CoreField != null) && (this.CoreField.Parent != null) && (field != null) && (field.CoreField != null)
				&& (field.CoreField.Parent != null)) {
				if(this.CoreField.Parent == field.CoreField.Parent) {
					isOnSamePage = true;
				}
			}
			return isOnSamePage;
		}

		/// <summary>
		/// This method reloads the value in the field from its assigned source
		/// </summary>
		public virtual void ReloadValue() {
		}

		/// <summary>
		/// Allows this field to perform logic before it is included in the control tree.
		/// </summary>
		public virtual void PreConstruct() {
		}
	}
}
