/*
 * Lists the response item types offered for an action's type as checkboxes plus a single-choice
 * dropdown, marks those already linked to the action, and later rewrites those links.
 * PopulateForAction must run first: it fills both lists and sets the empty flag that Persist
 * checks. Persist removes every existing link for the action and adds one per checked box. The
 * changes are only queued on the caller's context, because Persist never saves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Model;
using eDocument.Server.Administrator.eDocument.Server.Services;

namespace eDocument.Server.Administrator.Action
{
    public class EditResponseItems : UserControl
    {
        /// <summary>
        /// Set when the action type offers no response item types, so Persist leaves the existing
        /// links untouched.
        /// </summary>
        private bool _isEmpty;

        protected CheckBoxList cblItems;

        protected DropDownList ddlResponseItems;

        public bool IsEmpty => _isEmpty;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        public void PopulateForAction(global::eDocument.Model.Action action)
        {
            var admin = ServiceLocator.GetService();
            var types = admin.GetResponseItemTypes(action.ActionTypeId);
            if (types != null && types.Count() > 0)
            {
                var dictTypes = new Dictionary<Guid, ListItem>();
                foreach (var type in types.OrderBy(c=>c.Caption))
                {
                // Hidden types appear in neither list, so any stored link to one is not shown and
                // is not re-added by Persist.
                if (type.IsHidden)
                        continue;
                
                // The checkbox and the dropdown get separate items so their selection states stay
                // independent. The text is the caption, and the value is the type id that Persist
                // parses back into a Guid.
                var extraInfo = new ListItem(string.Format("{0}", type.Caption, type.TypeName.Split(',')[0]), type.Id.ToString());
                var customItem = new ListItem(string.Format("{0}", type.Caption, type.TypeName.Split(',')[0]), type.Id.ToString());
                ddlResponseItems.Items.Add(customItem);

                // Keyed by type id so the stored links can find and tick their checkbox.
                dictTypes.Add(type.Id, extraInfo);
                

                }
                foreach (var item in dictTypes.Values)
                {
                    cblItems.Items.Add(item);
                }

                // The placeholder is selected by default, and it matches no type id, so leaving it
                // chosen marks no link importable.
                ddlResponseItems.Items.Insert(0, new ListItem("---", "---"));

                // A new action has an empty id and no stored links to preselect.
                if (action.Id != Guid.Empty)
                { 
                    using (var db = new PriroroContext())
                    {
                        var rios = db
                            .ResponseItemTypeOnActions
                            .AsNoTracking()
                            .Where(x => x.ActionId == action.Id);
                        if (rios.Count() > 0)
                        {
                            foreach (var rio in rios)
                            {
                                if (dictTypes.ContainsKey(rio.ResponseItemTypeId))
                                    dictTypes[rio.ResponseItemTypeId].Selected = true;
                                // If several links are importable, the last one read sets the
                                // dropdown.
                                if (rio.Importable)
                                    ddlResponseItems.SelectedValue = rio.ResponseItemTypeId.ToString();

                            }
                        }
                    }
                }

            }
            else
            {
                _isEmpty = true;
            }
        }

        public void Persist(PriroroContext db, Guid actionId)
        {
            if (_isEmpty)
                return;
            
            // Old links are removed before adding new ones, so the stored set matches the current
            // checkboxes exactly.
            var deleteableRIOs = db.ResponseItemTypeOnActions
                .Where(x => x.ActionId == actionId);
            foreach (var deleteableRIO in deleteableRIOs)
            {
                db.ResponseItemTypeOnActions.Remove(deleteableRIO);
            }

            foreach (ListItem item in cblItems.Items)
            {
                if (item.Selected)
                {
                var rio = new ResponseItemTypeOnAction();
                rio.Id = Guid.NewGuid();
                    rio.ActionId = actionId;
                    rio.ResponseItemTypeId = new Guid(item.Value);
                    rio.Comment = string.Empty;
                    // At most one checked item can match the dropdown, so if it names an unchecked
                    // type, no link is importable.
                    rio.Importable = ddlResponseItems.SelectedValue == item.Value;
                db.ResponseItemTypeOnActions.Add(rio);
            }
        }
        }
    }
}
