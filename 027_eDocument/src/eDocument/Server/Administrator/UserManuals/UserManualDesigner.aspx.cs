/*
 * Lets a super administrator of the system source customer edit one user manual, identified by a
 * fixed Guid, as an ordered list of groups that each hold an ordered list of sections. Page_Load
 * checks access, then either offers to create the manual or loads its title and groups into fields
 * and binds them as JSON objects to the outer repeater, whose row-bound handler loads and binds
 * each group's sections. Add and delete commands on either repeater save or delete through
 * short-lived PriroroContext instances, then reload and rebind, inserting a blank row after the
 * clicked one when adding. Order is kept by Sequence numbers that the Move helpers shift up or
 * down by one.
 */
using Brevity;
using Common.Logging;
using eDocument.Model;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Web.UI.WebControls;

namespace eDocument.Server.Administrator.UserManuals
{
    public partial class UserManualDesigner : System.Web.UI.Page
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(UserManualDesigner).FullName);

        /// <summary>
        /// _customer and _adminUser are loaded on every request in Page_Load and checked again by
        /// both bind methods before anything is bound.
        /// </summary>
        private Customer _customer;
        private AdminUser _adminUser;
        /// <summary>
        /// Filled by GetData with plain Group copies ordered by Sequence, not tracked entities;
        /// read by BindControls.
        /// </summary>
        private List<Group> _groups;
        /// <summary>
        /// Overwritten by GetSectionData for each group row during binding, so after a full bind it
        /// holds only the last group's sections.
        /// </summary>
        private List<Section> _sections;
        private string _userManualTitle = string.Empty;
        /// <summary>
        /// Id of the one manual this page edits; group lookups and inserts are scoped to it, and
        /// btnCreateUsermanual creates the manual with this id.
        /// </summary>
        Guid designerManualGuid = Guid.Parse("423F1A0F-E2F7-4E00-960B-DFE86EC34142");

        protected void Page_Load(object sender, EventArgs e)
        {
            using (var db = new PriroroContext())
            {
                // Response.Redirect with only a URL ends the response, so an unauthorized request
                // stops here and the queries below do not run.
                if (!Authorizor.IsAuthorized(false, false)) Response.Redirect("~/Forbidden.aspx");

                // Single throws when the session's consumer id or the signed-in user name has no
                // matching row, instead of going on with null.
                _customer = db.Customers.Single(c => c.Id == SessionData.ConsumerID);
                _adminUser = db.AdminUsers.Single(u => u.Username == User.Identity.Name);
                if (!_customer.IsSystemSourceCustomer || !_adminUser.IsSuperAdmin) Response.Redirect("~/Forbidden.aspx");

                var manualExist = db.UserManuals.Any(u => u.Id == designerManualGuid);

                if (manualExist == true)
                {
                    // GetData also runs on postbacks because the section commands rebind without
                    // reloading, and BindSectionControls writes _userManualTitle into txtTitle.
                    GetData();

                    if (!IsPostBack)
                    {
                        // Binding only on the first request keeps the posted values in the
                        // repeaters; rebinding here would replace the user's text before Save
                        // reads it.
                        BindControls(false, 0);
                    }
                }
                else
                {
                    // Without the manual, the editing controls are hidden and only the create
                    // button is offered, with a message.
                    txtTitle.Visible = false;
                    lblTitle.Visible = false;
                    btnSave.Visible = false;

                    lblMessage.Text = "Brukeveiledning for designer er ikke opprettet.";
                    lblMessage.Visible = true;

                    btnCreateUsermanual.Visible = true;
                }
            }
        }

        /// <summary>
        /// Reloads the manual's title and its groups ordered by Sequence through a fresh context
        /// with no tracking, so the fields hold detached copies.
        /// </summary>
        private void GetData()
        {
            using (var db = new PriroroContext())
            {
                // Single throws if the manual is missing; Page_Load checks that it exists before
                // this runs.
                _userManualTitle = db.UserManuals.AsNoTracking().Single(u => u.Id == designerManualGuid).Title;

                _groups = (from UserManual in db.UserManuals
                           join g in db.UserManualGroups on UserManual.Id equals g.UserManualId
                           where UserManual.Id == designerManualGuid
                           orderby g.Sequence
                           select new Group
                           {
                               Id = g.Id,
                               Title = g.Title,
                               Sequence = g.Sequence
                           }).AsNoTracking().ToList();
            }
        }

        /// <summary>
        /// Loads the sections of one group of the manual, in their order, into _sections.
        /// </summary>
        private void GetSectionData(Guid groupId)
        {
            using (var db = new PriroroContext())
            {
                _sections = db.UserManualSections.AsNoTracking()
                    .Where(s => s.GroupId == groupId)
                    .OrderBy(s => s.Sequence)
                    .Select(s => new Section { Id = s.Id, Title = s.Title, Body = s.Body, Sequence = s.Sequence, GroupId = s.GroupId })
                    .ToList();
            }
        }

        /// <summary>
        /// Turns _groups into a JArray of objects with GroupId, GroupTitle and GroupSequence and
        /// binds it to the outer repeater; with addExtraRow a blank group is inserted after row
        /// index. With no groups yet, one placeholder with a new Guid and sequence 0 is shown so
        /// there is a row to fill in; Save stores it only because no group with that id is found.
        /// </summary>
        private void BindControls(bool addExtraRow, int index)
        {
            // Same condition as Page_Load, so nothing is bound for other users.
            if (_customer.IsSystemSourceCustomer && _adminUser.IsSuperAdmin)
            {
                txtTitle.Text = _userManualTitle;

                var groupsArray = new JArray();

                string newGuid = Guid.NewGuid().ToString();

                if (_groups.Count == 0)
                {
                    groupsArray.Add(new JObject
                        {
                            new JProperty("GroupId", newGuid),
                            new JProperty("GroupTitle", ""),
                            new JProperty("GroupSequence", 0),
                        }
                    );
                }
                else
                {
                    foreach (var item in _groups)
                    {
                        groupsArray.Add(new JObject
                            {
                                new JProperty("GroupId", item.Id),
                                new JProperty("GroupTitle", item.Title),
                                new JProperty("GroupSequence", item.Sequence),
                            }
                        );
                    }
                }

                if (addExtraRow)
                {
                    groupsArray = GetGroupArrayWithNewGroup(index, groupsArray, Guid.NewGuid().ToString());
                }

                Log.Debug("Json i BindControls: " + groupsArray);

                repeaterGroups.DataSource = groupsArray;
                repeaterGroups.DataBind();
            }
        }

        /// <summary>
        /// Section counterpart of BindControls for one nested repeater, reading _sections, which
        /// the caller must first load for groupId through GetSectionData. The placeholder for an
        /// empty group takes sequence index and the group's id.
        /// </summary>
        private void BindSectionControls(Repeater repeaterSections, bool addExtraRow, int index, Guid groupId)
        {
            if (_customer.IsSystemSourceCustomer && _adminUser.IsSuperAdmin)
            {
                txtTitle.Text = _userManualTitle;

                var sectionsArray = new JArray();

                string newGuid = Guid.NewGuid().ToString();

                if (_sections.Count == 0)
                {
                    sectionsArray.Add(new JObject
                        {
                            new JProperty("SectionId", newGuid),
                            new JProperty("SectionTitle", ""),
                            new JProperty("SectionBody", ""),
                            new JProperty("SectionSequence", index),
                            new JProperty("GroupId", groupId),
                        }
                    );
                }
                else
                {
                    foreach (var item in _sections)
                    {
                        sectionsArray.Add(new JObject
                            {
                                new JProperty("SectionId", item.Id),
                                new JProperty("SectionTitle", item.Title),
                                new JProperty("SectionBody", item.Body),
                                new JProperty("SectionSequence", item.Sequence),
                                new JProperty("GroupId", item.GroupId),
                            }
                        );
                    }
                }

                if (addExtraRow)
                {
                    sectionsArray = GetSectionArrayWithNewSection(index, sectionsArray, newGuid);
                }

                repeaterSections.DataSource = sectionsArray;
                repeaterSections.DataBind();
            }
        }

        /// <summary>
        /// Rebuilds the array in three passes: rows with GroupSequence at most index, then a blank
        /// group with sequence index + 1, then rows above index. For sequences 0, 1, 2 and index 1
        /// the result is 0, 1, 2 (blank), 2; on Save the blank row's sequence 2 is already taken,
        /// so stored groups at 2 and above move to 3 and up before it is inserted. Rows whose
        /// GroupSequence does not parse as an int are left out of the result.
        /// </summary>
        private static JArray GetGroupArrayWithNewGroup(int index, JArray groupsArray, string newGuid)
        {
            JArray tempArray = new JArray();

            foreach (var token in groupsArray)
            {
                var item = (JObject)token;
                if (item != null && item.GetValue("GroupSequence") != null)
                {
                    int parsedValue;
                    var isValid = int.TryParse(item.GetValue("GroupSequence")?.ToString(), out parsedValue);
                    if (isValid)
                    {
                        if (parsedValue <= index)
                        {
                            tempArray.Add(item);
                        }
                    }
                }
            }

            tempArray.Add(new JObject
                               {
                                   new JProperty("GroupId", newGuid),
                                   new JProperty("GroupTitle", ""),
                                   new JProperty("GroupSequence", index + 1),
                               }
            );

            foreach (var token in groupsArray)
            {
                var item = (JObject)token;
                if (item != null && item.GetValue("GroupSequence") != null)
                {
                    int parsedValue;
                    var isValid = int.TryParse(item.GetValue("GroupSequence")?.ToString(), out parsedValue);
                    if (isValid)
                    {
                        if (parsedValue > index)
                        {
                            tempArray.Add(item);
                        }
                    }
                }

            }

            groupsArray = tempArray;
            Log.Debug("Lag til ny gruppe");
            return groupsArray;
        }

        /// <summary>
        /// Works like GetGroupArrayWithNewGroup on SectionSequence; the inserted row carries an
        /// empty GroupId, while AddSections takes the group from the enclosing repeater row rather
        /// than from this value.
        /// </summary>
        private static JArray GetSectionArrayWithNewSection(int index, JArray sectionsArray, string newGuid)
        {
            JArray tempArray = new JArray();

            foreach (var token in sectionsArray)
            {
                var item = (JObject)token;
                if (item != null && item.GetValue("SectionSequence") != null)
                {
                    int parsedValue;
                    var isValid = int.TryParse(item.GetValue("SectionSequence")?.ToString(), out parsedValue);
                    if (isValid)
                    {
                        if (parsedValue <= index)
                        {
                            tempArray.Add(item);
                        }
                    }
                }
            }

            tempArray.Add(new JObject
                               {
                                   new JProperty("SectionId", newGuid),
                                   new JProperty("SectionTitle", ""),
                                   new JProperty("SectionSequence", index + 1),
                                   new JProperty("SectionBody", ""),
                                   new JProperty("GroupId", ""),
                               }
            );

            foreach (var token in sectionsArray)
            {
                var item = (JObject)token;
                if (item != null && item.GetValue("SectionSequence") != null)
                {
                    int parsedValue;
                    var isValid = int.TryParse(item.GetValue("SectionSequence")?.ToString(), out parsedValue);
                    if (isValid)
                    {
                        if (parsedValue > index)
                        {
                            tempArray.Add(item);
                        }
                    }
                }

            }

            sectionsArray = tempArray;
            return sectionsArray;
        }

        /// <summary>
        /// After storing, reloads and rebinds from the database so the repeaters show what was
        /// saved, with new rows at their stored sequences.
        /// </summary>
        protected void btnSave_OnClick(object sender, EventArgs e)
        {
            Save();
            GetData();
            BindControls(false, 0);
        }

        /// <summary>
        /// Reads every group row and its nested section rows back from the repeaters and writes
        /// them through one context, committed by the single SaveChanges at the end. Existing
        /// groups and sections only get their text updated; Sequence is set only when a row is
        /// inserted. Guid.Parse and int.Parse throw if a row's label text is not a valid id or
        /// number.
        /// </summary>
        protected void Save()
        {
            using (var db = new PriroroContext())
            {

                var manual = db.UserManuals.SingleOrDefault(u => u.Id == designerManualGuid);
                if (manual != null) manual.Title = txtTitle.Text;

                foreach (RepeaterItem item in repeaterGroups.Items)
                {
                    var groupId = ((Label)item.FindControl("lblGroupRowId")).Text.Trim();
                    Guid groupIdGuid = Guid.Parse(groupId);
                    var txtGroupTitle = ((TextBox)item.FindControl("txtGroup")).Text.Trim();
                    int groupSequence = int.Parse(((Label)item.FindControl("lblGroupSequence")).Text.Trim());
                    var innerItems = ((Repeater)item.FindControl("repeaterSections")).Items;

                    var group = db.UserManualGroups.SingleOrDefault(u => u.UserManualId == designerManualGuid && u.Id == groupIdGuid);
                    var groupSequenceExists = db.UserManualGroups.Any(u => u.Sequence == groupSequence);
                    if (group == null)
                    {
                        if (groupSequenceExists) //Samme sekvensnummer finnes, rekken gruppene
                        {
                            // MoveGroupsUp commits through its own context at once, so stored
                            // groups have already moved before this context saves the new group at
                            // that sequence.
                            MoveGroupsUp(groupSequence);
                        }
                        var newGroup = new UserManualGroup
                        {
                            Id = groupIdGuid,
                            Title = txtGroupTitle,
                            Sequence = groupSequence,
                            UserManualId = designerManualGuid
                        };

                        db.UserManualGroups.Add(newGroup);

                        // The new entity is passed on so its sections get its id in the same save.
                        group = newGroup;
                    }
                    else {
                        group.Title = txtGroupTitle;
                    }
                    Log.Debug("Save: " + group.ToJson());
                    AddSections(innerItems, @group, db);
                }

                db.SaveChanges();
            }
        }

        /// <summary>
        /// Removes the stored group whose id equals excludeRowId and closes the gap by moving later
        /// groups down; rows not yet stored are skipped because no entity is found, and a blank
        /// excludeRowId removes nothing.
        /// </summary>
        protected void DeleteGroup(string excludeRowId)
        {
            using (var db = new PriroroContext())
            {
                foreach (RepeaterItem item in repeaterGroups.Items)
                {
                    var groupId = ((Label)item.FindControl("lblGroupRowId")).Text.Trim();
                    Guid groupIdGuid = Guid.Parse(groupId);
                    int groupSequence = int.Parse(((Label)item.FindControl("lblGroupSequence")).Text.Trim());

                    var data = db.UserManualGroups.SingleOrDefault(u => u.UserManualId == designerManualGuid && u.Id == groupIdGuid);

                    if (data != null && !string.IsNullOrWhiteSpace(excludeRowId) && groupId == excludeRowId)
                    {
                        db.UserManualGroups.Remove(data);
                        MoveGroupsDown(groupSequence);
                    }
                }

                db.SaveChanges();
            }
        }

        /// <summary>
        /// Same as DeleteGroup for one section row of the given group; the shift is limited to
        /// sections of groupId.
        /// </summary>
        protected void DeleteSection(Repeater sectionRepeater, string excludeRowId, Guid groupId)
        {
            using (var db = new PriroroContext())
            {
                foreach (RepeaterItem item in sectionRepeater.Items)
                {
                    var sectionId = ((Label)item.FindControl("lblSectionRowId")).Text.Trim();
                    Guid sectionIdGuid = Guid.Parse(sectionId);
                    int sectionSequence = int.Parse(((Label)item.FindControl("lblSectionSequence")).Text.Trim());

                    var data = db.UserManualSections.SingleOrDefault(s => s.Id == sectionIdGuid);
                    if (data != null && !string.IsNullOrWhiteSpace(excludeRowId) && sectionId == excludeRowId)
                    {
                        db.UserManualSections.Remove(data);
                        MoveSectionsDown(sectionSequence, groupId);
                    }
                }

                db.SaveChanges();
            }
        }

        /// <summary>
        /// Inserts or updates each section row of one group on the caller's context without saving;
        /// a new section whose sequence is already used in that group first shifts the group's
        /// sections at and above it up by one.
        /// </summary>
        private void AddSections(RepeaterItemCollection groupSections, UserManualGroup group, PriroroContext db)
        {
            foreach (RepeaterItem item in groupSections)
            {
                var sectionId = ((Label)item.FindControl("lblSectionRowId")).Text.Trim();
                Guid sectionIdGuid = Guid.Parse(sectionId);
                var txtSectionTitle = ((TextBox)item.FindControl("txtSectionTitle")).Text.Trim();
                int sectionSequence = int.Parse(((Label)item.FindControl("lblSectionSequence")).Text.Trim());
                var txtSectionBody = ((TextBox)item.FindControl("txtSectionBody")).Text.Trim();

                var section = db.UserManualSections.SingleOrDefault(s => s.GroupId == @group.Id && s.Id == sectionIdGuid);
                var sectionSequenceExists = db.UserManualSections.Any(u => u.Sequence == sectionSequence && u.GroupId == @group.Id);
                if (section == null)
                {
                    if (sectionSequenceExists) //Samme sekvensnummer finnes, rekken sektionene
                    {
                        MoveSectionsUp(sectionSequence, @group.Id);
                    }
                    var newSection = new UserManualSection
                    {
                        Id = sectionIdGuid,
                        Body = txtSectionBody,
                        GroupId = @group.Id,
                        Sequence = sectionSequence,
                        Title = txtSectionTitle
                    };

                    db.UserManualSections.Add(newSection);
                }
                else
                {
                    section.Title = txtSectionTitle;
                    section.Body = txtSectionBody;
                }
            }
        }

        /// <summary>
        /// Decrements Sequence of this manual's groups at or above groupSequence and commits at
        /// once; after deleting sequence 2 from 0 to 4, the groups at 3 and 4 end up at 2 and 3.
        /// </summary>
        private void MoveGroupsDown(int groupSequence)
        {
            using (var db = new PriroroContext())
            {
                var groups = db.UserManualGroups.Where(u => u.Sequence >= groupSequence && u.UserManualId == designerManualGuid);
                foreach (var grp in groups)
                {
                    if (grp != null) grp.Sequence = grp.Sequence - 1;
                }
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Section counterpart of MoveGroupsDown, limited to one group.
        /// </summary>
        private void MoveSectionsDown(int sectionSequence, Guid groupId)
        {
            using (var db = new PriroroContext())
            {
                var sections = db.UserManualSections.Where(s => s.Sequence >= sectionSequence && s.GroupId == groupId);
                foreach (var group in sections)
                {
                    if (group != null) group.Sequence = group.Sequence - 1;
                }
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Increments Sequence of this manual's groups at or above groupSequence and commits at
        /// once, freeing that number for a new group; with 0, 1, 2 and groupSequence 1, the groups
        /// become 0, 2, 3.
        /// </summary>
        private void MoveGroupsUp(int groupSequence)
        {
            using (var db = new PriroroContext())
            {
                var groups = db.UserManualGroups.Where(u => u.Sequence >= groupSequence && u.UserManualId == designerManualGuid);
                foreach (var grp in groups)
                {
                    if (grp != null) grp.Sequence = grp.Sequence + 1;
                }
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Section counterpart of MoveGroupsUp, limited to one group.
        /// </summary>
        private void MoveSectionsUp(int sectionSequence, Guid groupId)
        {
            using (var db = new PriroroContext())
            {
                var sections = db.UserManualSections.Where(s => s.Sequence >= sectionSequence && s.GroupId == groupId);
                foreach (var section in sections)
                {
                    if (section != null) section.Sequence = section.Sequence + 1;
                }
                db.SaveChanges();
            }
        }

        /// <summary>
        /// For each data row (header and footer skipped), loads that group's sections and binds the
        /// nested repeater; the group id comes from the label the row template has just bound.
        /// </summary>
        protected void repeaterGroups_OnItemDataBound(object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                Repeater repTemp = (Repeater)e.Item.FindControl("repeaterSections");
                Guid groupId = Guid.Parse(((Label)e.Item.FindControl("lblGroupRowId")).Text);
                GetSectionData(groupId);
                BindSectionControls(repTemp, false, 0, groupId);
            }
        }

        protected void repeaterSections_OnItemDataBound(object sender, RepeaterItemEventArgs e) { }

        /// <summary>
        /// Handles commands from a nested section repeater: e.Item.Parent is that repeater and its
        /// Parent is the outer group row, which supplies the group id.
        /// </summary>
        protected void repeaterSections_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            var repeaterItem = (RepeaterItem)e.Item.Parent.Parent;
            var groupId = ((Label)repeaterItem.FindControl("lblGroupRowId")).Text;
            if (groupId != null)
            {
                Guid groupIdGuid = Guid.Parse(groupId);
                var sectionId = ((Label)e.Item.FindControl("lblSectionRowId")).Text;
                var sectionRow = e.Item.ItemIndex;

                if (e.CommandName == "DeleteSection")
                {
                    // Only this group's repeater is reloaded and rebound after the delete.
                    DeleteSection(source as Repeater, sectionId, groupIdGuid); GetSectionData(groupIdGuid); BindSectionControls(source as Repeater, false, 0, groupIdGuid);
                }
                else if (e.CommandName == "AddSection")
                {
                    // Saving first stores the text typed in all rows before this repeater is
                    // rebound with a blank section after row sectionRow.
                    Save();
                    GetSectionData(groupIdGuid);
                    BindSectionControls(source as Repeater, true, sectionRow, groupIdGuid);
                }
            }
        }

        protected void repeaterGroups_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            // Delete removes the group and rebinds the whole outer repeater from a reload, which
            // also rebinds every nested section repeater.
            if (e.CommandName == "DeleteGroup")
            {
                var groupRowId = ((Label)e.Item.FindControl("lblGroupRowId")).Text;
                DeleteGroup(groupRowId);
                GetData();
                BindControls(false, 0);
            }
            else if (e.CommandName == "AddGroup")
            {
                // Pending edits are stored before the extra row is added, and _groups is reloaded
                // so the saved groups are shown.
                Save();
                GetData();
                // ItemIndex is the row's position, used as the sequence after which the blank
                // group goes; the two match while sequences run 0, 1, 2 without gaps.
                var groupRow = e.Item.ItemIndex;

                BindControls(true, groupRow);
            }
        }

        /// <summary>
        /// Creates the manual with the fixed id and an empty title, then redirects so Page_Load
        /// runs again, finds it and binds the placeholder group.
        /// </summary>
        protected void btnCreateUsermanual_OnClick(object sender, EventArgs e)
        {
            using (var db = new PriroroContext())
            {
                var manual = new UserManual
                {
                    Id = designerManualGuid,
                    Title = ""
                };
                db.UserManuals.Add(manual);
                db.SaveChanges();
            }
            Response.Redirect("UserManualDesigner.aspx");
        }
    }
}
