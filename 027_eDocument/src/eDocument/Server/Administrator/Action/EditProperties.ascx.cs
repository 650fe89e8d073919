/*
 * Builds a table with one input row per parameter attribute the service returns for an action's
 * type, and writes the entered values back in one of three modes. In action mode, values live in
 * ParametersOnActions rows, which Persist deletes and recreates. In subscription mode, they live
 * in a JSON object keyed by action id and then parameter id. In customer mode, they live in a JSON
 * object keyed by destination system id and then parameter id. PopulateForAction must run on each
 * request before Persist, since it creates the rows and hands them the shared JObjects, which
 * their Persist edits in place before this control serializes them onto the record.
 */
using System;
using System.Linq;
using eDocument.Model;
using eDocument.Server.Administrator.eDocument.Server.Services;
using Newtonsoft.Json.Linq;
using System.Drawing;
using System.Web.UI.WebControls;
using System.Web;
using System.Web.UI;

namespace eDocument.Server.Administrator.Action
{
    using ActionPropertyWithItems = global::eDocument.Server.Administrator.eDocument.Server.Services.ActionPropertyWithItems;
    public partial class EditProperties : System.Web.UI.UserControl
    {
        /// <summary>
        /// True when the service returned no attributes; Persist then does nothing and _table stays
        /// null.
        /// </summary>
        private bool _isEmpty;
        private Table _table;
        private bool _isParametersOnCustomer;
        private bool _isParametersOnSubscription;
        private string _saveParamsOn;
        /// <summary>
        /// Member names are lowercase so that ToString matches the lowercased query value. The
        /// action member is the mode used when neither of the others matches.
        /// </summary>
        internal enum SaveParamsOn {
            action,
            customer,
            subscription        
        }

        public bool IsEmpty
        {
            get { return _isEmpty; }
        }
        /// <summary>
        /// The page must set this before Persist in subscription mode, because Persist loads the
        /// subscription by this id.
        /// </summary>
        public Guid SubscriptionId { get; set; }

        /// <summary>
        /// The same JObject that was passed in and handed to every row, so values the rows write
        /// appear here when it is serialized.
        /// </summary>
        public JObject JsonActionParamsSubscription { get; private set; }

        public JObject JsonActionParamsCustomer { get; private set; }

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Works out whether stored values exist for this action (subscription mode) or destination
        /// system (customer mode), then adds one EditProperty row per attribute. Example:
        /// subscription JSON {"A": {"P": "x"}} with action id A gives actionParamsExists true, so a
        /// text field for P shows "x". The inputs themselves are made later, in each row's
        /// CreateChildControls.
        /// </summary>
        public void PopulateForAction(global::eDocument.Model.Action action, JObject jsonActionParamsOnSubscription, Guid? destinationSystemId = null, JObject jsonActionParamsOnCustomer = null)
        {
            bool actionParamsExists = false;
            // The mode is read from the query string again instead of being taken from the page,
            // so both depend on the same SaveParamsOn value.
            _saveParamsOn = Request.QueryString["SaveParamsOn"]?.ToLower();
            _isParametersOnCustomer = _saveParamsOn == SaveParamsOn.customer.ToString();
            _isParametersOnSubscription = _saveParamsOn == SaveParamsOn.subscription.ToString();

            if (_isParametersOnSubscription)
            {
                var jObject = jsonActionParamsOnSubscription[action.Id.ToString()] as JObject;
                if (jObject != null)
                    actionParamsExists = true;
                JsonActionParamsSubscription = jsonActionParamsOnSubscription; 
            }
            else if (_isParametersOnCustomer)
            {
                // Customer entries are keyed by destination system id, not action id, so every
                // action edited for one destination system reads and writes the same values.
                var jObject = jsonActionParamsOnCustomer[destinationSystemId.ToString()] as JObject;
                if (jObject != null)
                    actionParamsExists = true;

                JsonActionParamsCustomer = jsonActionParamsOnCustomer;
            }


            var service = ServiceLocator.GetService();
            var propertyAttributes = service.GetActionPropertyAttributes(action.ActionTypeId, SessionData.ConsumerID, action.Id);

            if (propertyAttributes != null && propertyAttributes.Length > 0)
            {
                _table = new Table();
                this.Controls.Add(_table);

                foreach (var attribute in propertyAttributes)
                {
                    var editProp = new EditProperty(attribute, action, jsonActionParamsOnSubscription, actionParamsExists, jsonActionParamsOnCustomer, destinationSystemId, _saveParamsOn);
                    _table.Rows.Add(editProp);
                }
            }
            else
            {
                // Also set when the service returns null.
                _isEmpty = true;
            }
        }

        public void Persist(PriroroContext db, Guid actionId)
        {
            // With no rows there is nothing to read, and in action mode the existing
            // ParametersOnActions rows are left untouched.
            if (_isEmpty) return;

            if (!_isParametersOnSubscription && !_isParametersOnCustomer)
            {
                // Action mode replaces values rather than updating them: every stored row for the
                // action is marked for removal, and then each property row adds a new one. Nothing
                // is committed until the caller's SaveChanges.
                var cachedParams = db.ParametersOnActions.Where(x => x.ActionId == actionId);

                // Empty cache
                foreach (var cachedParam in cachedParams)
                {
                    db.ParametersOnActions.Remove(cachedParam);
                }
            }

            // Write param values again
            foreach (EditProperty editProp in _table.Controls)
            {
                // The table holds only the EditProperty rows added in PopulateForAction.
                editProp.Persist(db, actionId);
            }

            if (_isParametersOnSubscription)
            {
                var subscriptionId = this.SubscriptionId;
                var subscription = db.Subscriptions.Single(s => s.Id == subscriptionId);
                // The whole subscription JSON is written back, so entries for other actions inside
                // it are kept.
                subscription.ActionParameters = JsonActionParamsSubscription.ToString();

                db.SaveChanges();
            }
            else if(_isParametersOnCustomer)
            {
                var customerId = SessionData.ConsumerID;
                var customer = db.Customers.Single(s => s.Id == customerId);
                // The whole customer JSON is rewritten, so entries for other destination systems
                // and any other keys are kept.
                customer.JsonProperties = JsonActionParamsCustomer.ToString();

                db.SaveChanges();
            }
        }

        /// <summary>
        /// A table row with three cells: the caption (with " *" when required), the input, and the
        /// description. INamingContainer keeps child IDs, which come from attribute names, unique
        /// per row.
        /// </summary>
        public class EditProperty : TableRow, System.Web.UI.INamingContainer
        {
            private readonly ActionPropertyWithItems _property;
            private readonly global::eDocument.Model.Action _action;
            private readonly JObject _jsonActionParamsOnSubscription;
            private readonly JObject _jsonActionParamsOnCustomer;
            private readonly Guid? _destinationSystemId;
            private TextBox _txt;
            private DropDownList _list;
            private const string EmptyItem = "---";

            /// <summary>
            /// False when no JSON entry existed for the action or destination system when
            /// PopulateForAction ran. It decides whether text fields start empty or fall back to
            /// the action's stored value.
            /// </summary>
            private bool _actionParamsExists;
            private bool _isParametersOnCustomer;
            private bool _isParametersOnSubscription;
            private string _saveParamsOn;
            /// <summary>
            /// Loaded in the constructor by the signed-in user's name; Single throws if no
            /// AdminUser has that username. Used only to skip required validation for super admins.
            /// </summary>
            private AdminUser _adminUser;

            public EditProperty(ActionPropertyWithItems actionPropertyAttribute, global::eDocument.Model.Action action, JObject jsonActionParamsOnSubscription, 
                bool actionParamsExists, JObject jsonActionParamsOnCustomer, Guid? destinationSystemId, string saveParamsOn)
            {
                _property = actionPropertyAttribute;
                _action = action;
                _jsonActionParamsOnSubscription = jsonActionParamsOnSubscription;
                _actionParamsExists = actionParamsExists;
                _jsonActionParamsOnCustomer = jsonActionParamsOnCustomer;
                _destinationSystemId = destinationSystemId;
                _saveParamsOn = saveParamsOn;
                _isParametersOnCustomer = _saveParamsOn == SaveParamsOn.customer.ToString();
                _isParametersOnSubscription = _saveParamsOn == SaveParamsOn.subscription.ToString();

                using (var context = new global::eDocument.Model.PriroroContext())
                {
                    _adminUser = context.AdminUsers.Single(u => u.Username == HttpContext.Current.User.Identity.Name);
                }

            }

            /// <summary>
            /// Builds the controls on every request but writes stored values into them only on the
            /// first visit, because on postback the posted values take over.
            /// </summary>
            protected override void CreateChildControls()
            {
                using (var context = new global::eDocument.Model.PriroroContext())
                {

                    VerticalAlign = VerticalAlign.Top;

                    TableCell cell = new TableCell();
                    this.Cells.Add(cell);

                    var lbl = new Label();
                    lbl.Text = _property.Attribute.Caption;
                    if (_property.Attribute.IsRequired) lbl.Text += " *";

                    cell.Controls.Add(lbl);

                    cell = new TableCell();
                    this.Cells.Add(cell);

                    var isPreFilledValue = false;

                    // A dropdown is used whenever the attribute has items; its first entry "---"
                    // stands for no value.
                    if (_property.Items != null && _property.Items.Length > 0)
                    {
                        _list = new DropDownList();
                        _list.ID = _property.Attribute.Name;
                        cell.Controls.Add(_list);

                        _list.Items.Add(new ListItem(EmptyItem, EmptyItem));

                        foreach (var item in _property.Items)
                        {
                            _list.Items.Add(new ListItem(item.Caption, item.Value));
                        }

                        if (!Page.IsPostBack)
                        {
                            // Existing actions
                            if (_action.Id != Guid.Empty)
                            {
                                if (_isParametersOnSubscription)
                                {
                                    var jsonActionParams = _jsonActionParamsOnSubscription[_action.Id.ToString()] as JObject;
                                    // A missing entry is created in the shared JObject so later
                                    // writes have a place. As a result, Persist will save an entry
                                    // for this action even if nothing is chosen.
                                    if (jsonActionParams == null)
                                    {
                                        jsonActionParams = new JObject();
                                        _jsonActionParamsOnSubscription[_action.Id.ToString()] = jsonActionParams;
                                    }
                                    // Only a non-blank stored value is preselected; a blank or
                                    // missing one leaves "---" selected.
                                    if (jsonActionParams[_property.Attribute.ParameterID] != null
                                        && !string.IsNullOrWhiteSpace(jsonActionParams[_property.Attribute.ParameterID].Value<string>()))
                                        _list.SelectedValue = jsonActionParams[_property.Attribute.ParameterID].Value<string>();
                                } 
                                else if (_isParametersOnCustomer)
                                {
                                    var jsonActionParams = _jsonActionParamsOnCustomer[_destinationSystemId.ToString()] as JObject;
                                    if (jsonActionParams == null)
                                    {
                                        jsonActionParams = new JObject();
                                        _jsonActionParamsOnCustomer[_destinationSystemId.ToString()] = jsonActionParams;
                                    }
                                    if (jsonActionParams[_property.Attribute.ParameterID] != null
                                        && !string.IsNullOrWhiteSpace(jsonActionParams[_property.Attribute.ParameterID].Value<string>()))
                                        _list.SelectedValue = jsonActionParams[_property.Attribute.ParameterID].Value<string>();
                                }
                                else
                                {
                                    // SingleOrDefault throws if more than one row exists for this
                                    // parameter and action. The delete-and-recreate in Persist
                                    // keeps it at one.
                                    var col = context.ParametersOnActions.SingleOrDefault(x => x.ParameterId == new Guid(_property.Attribute.ParameterID) && x.ActionId == _action.Id);
                                    if (col != null)
                                    {
                                        if (!string.IsNullOrWhiteSpace(col.ParameterValue))
                                        {
                                            _list.SelectedValue = col.ParameterValue;
                                        }
                                    }
                                }  
                            }
                        }

                    }
                    else
                    {
                        _txt = new TextBox();
                        _txt.Width = 300;
                        _txt.ID = _property.Attribute.Name;

                        if (_property.Attribute.Editor == EditorType.Comment)
                        {
                            _txt.TextMode = TextBoxMode.MultiLine;
                            _txt.Columns = 50;
                            _txt.Rows = 10;
                        }
                        var overrideLabel = new Label();
                        overrideLabel.CssClass = "skjema-admin__page__helper-text";
                        cell.Controls.Add(_txt);
                        if (!Page.IsPostBack)
                        {
                            if (_isParametersOnSubscription)
                            {
                                var jsonActionParams = _jsonActionParamsOnSubscription[_action.Id.ToString()] as JObject;
                                if (jsonActionParams == null)
                                {
                                    jsonActionParams = new JObject();

                                    _jsonActionParamsOnSubscription[_action.Id.ToString()] = jsonActionParams;
                                };

                                // With no stored entry for the action the field starts empty, even
                                // when the attribute has a default value.
                                if (_actionParamsExists == false)
                                    _txt.Text = "";
                                else if (jsonActionParams[_property.Attribute.ParameterID] != null
                                    && !string.IsNullOrWhiteSpace(jsonActionParams[_property.Attribute.ParameterID].Value<string>()))
                                    _txt.Text = jsonActionParams[_property.Attribute.ParameterID].Value<string>();

                                // ADDS standard title to control in Edit.aspx
                                var jsonActionParamsCustomer = _jsonActionParamsOnCustomer[_destinationSystemId.ToString()] as JObject;
                                // Looks up the customer's value for the same destination system
                                // and parameter. If it is non-blank, it is shown under the field
                                // as "Standard: value", and the field is marked pre-filled so no
                                // required validator is added.
                                if (jsonActionParamsCustomer == null)
                                {
                                    var jsonActionParams2 = new JObject();
                                    _jsonActionParamsOnCustomer[_destinationSystemId.ToString()] = jsonActionParams2;
                                };
                                if (_jsonActionParamsOnCustomer[_destinationSystemId.ToString()][_property.Attribute.ParameterID] != null
                                    && !string.IsNullOrWhiteSpace(_jsonActionParamsOnCustomer[_destinationSystemId.ToString()][_property.Attribute.ParameterID].Value<string>()))
                                {
                                    isPreFilledValue = true;
                                    overrideLabel.Text = "Standard: " + _jsonActionParamsOnCustomer[_destinationSystemId.ToString()][_property.Attribute.ParameterID].Value<string>();
                                    cell.Controls.Add(overrideLabel);
                                }
                            }
                            else if (_isParametersOnCustomer)
                            {
                                var jsonActionParams = _jsonActionParamsOnCustomer[_destinationSystemId.ToString()] as JObject;
                                if (jsonActionParams == null)
                                {
                                    jsonActionParams = new JObject();
                                    _jsonActionParamsOnCustomer[_destinationSystemId.ToString()] = jsonActionParams;
                                };
                                // When the customer has no entry for this destination system yet,
                                // the field starts from the action's own ParametersOnActions
                                // value, or empty if there is none.
                                if (_actionParamsExists == false)
                                {
                                    var col = context.ParametersOnActions.SingleOrDefault(x => x.ParameterId == new Guid(_property.Attribute.ParameterID) && x.ActionId == _action.Id);
                                    if (col != null)
                                    {
                                        _txt.Text = col.ParameterValue;
                                    }
                                    else
                                        _txt.Text = "";
                                }
                                else if (jsonActionParams[_property.Attribute.ParameterID] != null
                                    && !string.IsNullOrWhiteSpace(jsonActionParams[_property.Attribute.ParameterID].Value<string>()))
                                    _txt.Text = jsonActionParams[_property.Attribute.ParameterID].Value<string>();
                            }
                            else
                            {
                                // New actions start with the attribute's default value. Stored
                                // actions use their ParametersOnActions row, and a missing row
                                // leaves the box empty.
                                if (_action.Id == Guid.Empty)
                                {
                                    _txt.Text = _property.Attribute.DefaultValue;
                                }
                                else
                                {
                                    var col = context.ParametersOnActions.SingleOrDefault(x => x.ParameterId == new Guid(_property.Attribute.ParameterID) && x.ActionId == _action.Id);
                                    if (col != null)
                                    {
                                        _txt.Text = col.ParameterValue;
                                    }
                                }
                            }

                        }
                    }

                    // Required fields get a validator unless a customer standard value is shown or
                    // the user is a super admin. ControlToValidate uses the attribute name because
                    // that is the input's ID.
                    if (_property.Attribute.IsRequired && !isPreFilledValue && !_adminUser.IsSuperAdmin)
                    {
                        var rfv = new RequiredFieldValidator();
                        rfv.ErrorMessage = "* feltet må fylles ut";
                        rfv.ControlToValidate = _property.Attribute.Name;
                        rfv.ForeColor = Color.Red;

                        // For dropdowns the "---" entry counts as empty, so leaving it selected
                        // fails the required check.
                        if (_list != null) rfv.InitialValue = EmptyItem;

                        cell.Controls.Add(rfv);

                        cell.VerticalAlign = VerticalAlign.Top;
                    }

                    cell = new TableCell();

                    if (!string.IsNullOrEmpty(_property.Attribute.Description))
                    {
                        cell.Controls.Add(new LiteralControl(_property.Attribute.Description));
                    }

                    this.Cells.Add(cell);
                }
            }

            /// <summary>
            /// Copies the current input value into the store for the mode. Text is trimmed, and a
            /// dropdown left on "---" is written as "" in the JSON modes but leaves ParameterValue
            /// unset in action mode. Example: "  abc " typed for action A and parameter P in
            /// subscription mode sets A.P to "abc".
            /// </summary>
            public void Persist(PriroroContext db, Guid actionId)
            {
                
                if (_isParametersOnSubscription)
                {
                    var jsonActionParams = _jsonActionParamsOnSubscription[_action.Id.ToString()] as JObject;
                    if (jsonActionParams == null)
                    {
                        jsonActionParams = new JObject();
                        _jsonActionParamsOnSubscription[_action.Id.ToString()] = jsonActionParams;
                    };

                    if (_txt != null)
                    {
                        jsonActionParams[_property.Attribute.ParameterID] = 
                            _txt.Text.Trim();
                    }
                    else
                    {
                        // Index 0 is the "---" entry added first in CreateChildControls.
                        if (_list.SelectedIndex != 0)
                            jsonActionParams[_property.Attribute.ParameterID] = _list.SelectedValue;
                        else
                            jsonActionParams[_property.Attribute.ParameterID] = "";
                    }
                }
                else if (_isParametersOnCustomer)
                {
                    var jsonActionParams = _jsonActionParamsOnCustomer[_destinationSystemId.ToString()] as JObject;
                    if (jsonActionParams == null)
                    {
                        jsonActionParams = new JObject();
                        _jsonActionParamsOnCustomer[_destinationSystemId.ToString()] = jsonActionParams;
                    };

                    if (_txt != null)
                    {
                        jsonActionParams[_property.Attribute.ParameterID] =
                            _txt.Text.Trim();
                    }
                    else
                    {
                        if (_list.SelectedIndex != 0)
                            jsonActionParams[_property.Attribute.ParameterID] = _list.SelectedValue;
                        else
                            jsonActionParams[_property.Attribute.ParameterID] = "";
                    }
                }
                else
                {
                    // Each save creates a new row with a fresh Id, to match the removal of all old
                    // rows in EditProperties.Persist. The Guid constructor throws if ParameterID
                    // is not a Guid string.
                    var col = new ParameterOnAction();
                    col.ActionId = actionId;
                    col.ParameterId = new Guid(_property.Attribute.ParameterID);
                    col.Id = Guid.NewGuid();

                    if (_txt != null)
                    {
                        col.ParameterValue = _txt.Text.Trim();
                    }
                    else
                    {
                        if (_list.SelectedIndex != 0)
                        {
                            col.ParameterValue = _list.SelectedValue;
                        }
                    }

                    db.ParametersOnActions.Add(col);
                }
            }
             
        }
    }
}
