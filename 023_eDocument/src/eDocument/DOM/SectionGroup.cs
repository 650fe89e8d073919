/*
 * SectionGroup is a section that holds child sections and can repeat them as groups of rows. The
 * rows are kept in the model as one pipe-delimited string of generated ids, for example "gA|gB",
 * stored under an identificator made from the container id and the group's own Id.
 * EnsureInitialGroups seeds that string the first time it is read through AddGroup or
 * GetGroupRows. AddGroup and RemoveGroup edit the string, and RemoveGroup also clears the child
 * sections' values for the removed row. GetXmlData writes one element per row, temporarily
 * switching the request's container identificator to each row id. Field lookups by id or name
 * search the child sections in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using eDocument.Controls;
using eDocument.Core;
using eDocument.Core.Model;
using eDocument.Core.Resources;
using Newtonsoft.Json.Linq;
using static System.String;
using Field = eDocument.Controls.Field;

namespace eDocument.DOM
{
    [Serializable]
    public class SectionGroup : Section, ISectionContainer, IJsonSerializableObject
    {
        [Localizable("Caption.RemoveGroup")]
        public string RemoveGroupCaption { get; set; }

        [Localizable("Caption.AddGroup")]
        public string AddGroupCaption { get; set; }

        [Localizable("Caption.Group")]
        public string GroupCaption { get; set; }

        /// <summary>
        /// Default 10 from the constructor; these limits and counts are written out by
        /// JsonSerialize, and only InitialGroupCount is used by this class.
        /// </summary>
        public int MaxGroupCount { get; set; }
        public int MinGroupCount { get; set; }
        public int InitialGroupCount { get; set; }
        public bool IsRepeatable { get; set; }
        /// <summary>
        /// Each instance gets a new random value in the constructor; GetSalt builds on it.
        /// </summary>
        internal string Salt { get; set; }

        /// <summary>
        /// Id and Salt each get a new value per instance, so two groups created this way never
        /// share an Id, while the counts start as 1 initial, 1 minimum and 10 maximum.
        /// </summary>
        public SectionGroup()
        {
            Sections = new List<Section>();
            IsRepeatable = false;
            InitialGroupCount = 1;
            MinGroupCount = 1;
            MaxGroupCount = 10;
            Caption = "New SectionGroup";
            Id = GetGuid();
            Salt = GetGuid();
        }
        public IList<Section> Sections { get; private set; }
        IEnumerable<Section> ISectionContainer.Sections => Sections;

        private string _rowName;

        /// <summary>
        /// Gets RowName for XmlNode. Defaults to Name.
        /// </summary>
        public string RowName
        {
            get
            {
                // Null, empty or whitespace-only values fall back to Name, so GetXmlData always
                // has an element name whenever Name is set.
                return string.IsNullOrWhiteSpace(_rowName) ? Name : _rowName;
            }
            set
            {
                _rowName = value;
            }
        }

        /// <summary>
        /// The result is the letter "g" followed by the 32 hex digits of a new Guid with its dashes
        /// removed, 33 characters in all. This keeps it from starting with a digit, and its hex
        /// digits never contain the '|' delimiter.
        /// </summary>
        private static string GetGuid()
        {
            string strNode = Guid.NewGuid().ToString();
            strNode = strNode.Replace("-", "");
            strNode = strNode.Insert(0, "g"); //Because id could not start with decimal digit.
            return strNode;
        }
        /// <summary>
        /// Returns the first match in the order of the child sections, or null when there are no
        /// sections or none has the id.
        /// </summary>
        public override Field GetFieldWithId(string id)
        {
            if (Sections == null) return null;
            foreach (Section s in Sections)
            {
                Field field = s.GetFieldWithId(id);
                if (field != null)
                    return field;
            }
            return null;
        }
        public void AddSection(Section section)
        {
            Sections.Add(section);
            section.ParentSectionGroup = this;
        }
        public void RemoveSection(Section section, bool removeFields = true)
        {
            if (section == null) return;
            if (Sections == null) return;
            // Only the list entry and the parent link are cleared; the removeFields argument is
            // not used here.
            Sections.Remove(section);
            section.ParentSectionGroup = null;

        }
        /// <summary>
        /// Sets a meta value on the group's value in the model, for the given container.
        /// </summary>
        public void SetMeta(string metaName, string metaValue, ICoreModel model, IFieldIdentificator container)
        {
            model.SetMeta(GetFieldIdentificator(container), metaName, metaValue);
        }

        /// <summary>
        /// The model argument does not take part: the result is Salt, followed by "|c=" and the
        /// container id when the container has a non-empty id, e.g. "gabc|c=g123".
        /// </summary>
        public string GetSalt(ICoreModel model, IFieldIdentificator container)
        {
            string salt = Salt;
            bool containerHasId = container != null && !IsNullOrEmpty(container.Id);
            if (containerHasId) salt += "|c=" + container.Id;
            return salt;
        }
        /// <summary>
        /// This only writes when the stored value is null or empty. A negative InitialGroupCount is
        /// treated as 1, and 0 writes nothing. With a count of 2, two new ids are joined with '|'
        /// after the trailing pipe is trimmed, giving "gX|gY", which is then stored for the
        /// container.
        /// </summary>
        private void EnsureInitialGroups(ICoreModel coreModel, IFieldIdentificator containerIdentificator)
        {
            string data = GetStringValue(coreModel, containerIdentificator);
            if (IsNullOrEmpty(data))
            {
                int? num = InitialGroupCount;
                if (!num.HasValue || (num.GetValueOrDefault() < 0))
                {
                    num = 1;
                }
                if (num.GetValueOrDefault() > 0)
                {
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < num.GetValueOrDefault(); i++)
                    {
                        string id = GetGuid();
                        sb.Append(id);
                        sb.Append("|");
                        InitializeGroup(coreModel, FieldIdentificator.Create(id));
                    }
                    //Remove the unnecessary '|'
                    sb.Remove(sb.Length - 1, 1);
                    SetStringValue(sb.ToString(), coreModel, containerIdentificator);
                }

            }
        }
        private void InitializeGroup(ICoreModel coreModel, IFieldIdentificator groupId)
        {

        }
        /// <summary>
        /// Gets data as string array. Elements are delimited with '|'.
        /// </summary>
        /// <param name="containerIdentificator"></param>
        /// <returns></returns>
        public string GetStringValue(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            if (model == null) throw new ArgumentNullException("model");
            string value = null;
            IFieldIdentificator
                identificator = GetFieldIdentificator(containerIdentificator);

            // A missing field or a field with a null Value both give null, which callers treat
            // like an empty group list.
            var field = model.GetField(identificator);
            if (field != null && field.Value != null)
            {
                value = field.Value;
            }

            return value;
        }
        /// <summary>
        /// Sets data as string array. Elements are delimited with '|'.
        /// </summary>
        /// <param name="containerIdentificator"></param>
        /// <returns></returns>
        public virtual void SetStringValue(string value, ICoreModel model, IFieldIdentificator containerIdentificator, bool setEmpty = false)
        {
            if (model == null) throw new ArgumentNullException("model");
            IFieldIdentificator identificator = GetFieldIdentificator(containerIdentificator);
            // The whole delimited string is written as one model field under the group's own
            // identificator for this container.
            model.SetField(new eDocument.Core.Model.Field(identificator, value, true, setEmpty));
        }

        /// <summary>
        /// Without a container, the key is just Id; inside one, it is the container id, an
        /// underscore, then Id, e.g. "g1_g2". This lets the same group keep separate row lists per
        /// container.
        /// </summary>
        private IFieldIdentificator GetFieldIdentificator(IFieldIdentificator containerIdentificator)
        {
            if (containerIdentificator == null) return new FieldIdentificator(Id);
            else
            {
                return new FieldIdentificator(containerIdentificator.Id + "_" + Id);
            }
        }

        /// <summary>
        /// Adds new group and returns id of group
        /// </summary>
        /// <param name="containerIdentificator"></param>
        /// <returns></returns>
        public string AddGroup(ICoreModel model, IFieldIdentificator containerIdentificator = null)
        {
            // Seeding first means the new id is appended after the initial rows. With
            // InitialGroupCount 1 and an empty model, the first call leaves two ids, "gA|gB", and
            // returns gB.
            EnsureInitialGroups(model, containerIdentificator);

            string id = GetGuid();
            string groupIds = GetStringValue(model, containerIdentificator);

            if (!IsNullOrEmpty(groupIds))
            {
                groupIds += "|" + id; //No need to include empty string, because we have EnsureInitialGroups-method.
                SetStringValue(groupIds, model, containerIdentificator);
            }
            else
            {
                //EnsureInitialGroups-method should not return null because it populates SectionGroup only with one empty element, but just in case ...
                SetStringValue(id, model, containerIdentificator);
            }

            InitializeGroup(model, new FieldIdentificator(id));
            return id;
        }

        /// <summary>
        /// Gets unique rows. Before calling this method after adding groups, new groups will not be visible.
        /// </summary>
        /// <param name="model"></param>
        /// <param name="containerIdentificator"></param>
        /// <returns></returns>
        public List<string> GetGroupRows(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            // This call can write to the model: on first read with an empty value it stores the
            // initial ids, so the list returned then already holds InitialGroupCount rows.
            EnsureInitialGroups(model, containerIdentificator);

            List<string> ids = new List<string>();
            string groupIds = GetStringValue(model, containerIdentificator);

            if (!IsNullOrEmpty(groupIds))
            {
                // Each piece between pipes becomes one row id, in stored order; a stored value of
                // "gA|gB" yields ["gA", "gB"].
                string[] temp = groupIds.Split(new[] { '|' });
                if (temp != null && temp.Length > 0)
                {
                    for (int i = 0; i < temp.Length; i++)
                    {
                        ids.Add(temp[i]);
                    }
                }
            }
            return ids;
        }
        public override bool ContainsField(Field field)
        {
            // An empty group contains no fields, so the check ends at once.
            if (Sections.Count == 0) return false;
            foreach (Section s in Sections)
            {
                if (s.ContainsField(field)) return true;
            }
            return false;
        }
        public override JObject JsonSerialize(JsonSerializeContext context)
        {
            JObject o = base.JsonSerialize(context);

            JArray sectionsArray = new JArray();
            // The child sections are written under the "pages" key, each in its own JSON form,
            // with isGroup set to mark this object as a group.
            o["isGroup"] = true;
            o["pages"] = sectionsArray;
            o["groupCaption"] = GroupCaption;
            o["isRepeatable"] = IsRepeatable;
            o["initialGroupCount"] = InitialGroupCount;
            o["minGroupCount"] = MinGroupCount;
            o["maxGroupCount"] = MaxGroupCount;
            o["addGroupCaption"] = AddGroupCaption;
            o["removeGroupCaption"] = RemoveGroupCaption;

            if (Sections.Count > 0)
            {
                foreach (Section s in Sections)
                {
                    JObject jsonSection = s.JsonSerialize(context);
                    sectionsArray.Add(jsonSection);
                }
            }
            return o;
        }
        /// <summary>
        /// The id is found by substring search and cut out, and then one adjacent pipe is removed.
        /// Removing "gB" from "gA|gB|gC" first gives "gA||gC" and then "gA|gC", while removing "gA"
        /// drops the pipe after it. Removing the only id leaves an empty string. The method returns
        /// false, and changes nothing, when the id is absent or the stored value is empty.
        /// </summary>
        public bool RemoveGroup(ICoreModel model, string groupId, IFieldIdentificator container)
        {
            bool removed = false;
            string allGroups = GetStringValue(model, container);
            if (!IsNullOrEmpty(allGroups))
            {
                int index = allGroups.IndexOf(groupId);
                if (index != -1)
                {
                    allGroups = allGroups.Remove(index, groupId.Length); //Remove group-id.

                    if (allGroups.Length > 0)
                    {
                        //Remove pipe-character '|'.

                        if (index == 0)
                        {
                            allGroups = allGroups.Remove(0, 1);
                        }
                        else
                        {
                            allGroups = allGroups.Remove(index - 1, 1);
                        }
                    }
                    
                    // The edited list is written back before the row's child values are cleared.
                    SetStringValue(allGroups, model, container, false);

                    foreach (Section s in Sections)
                    {
                        // Each child section clears its value for the row, keyed by the bare group
                        // id, which is the same key GetXmlData uses for row contents.
                        s.ClearValue(model, new FieldIdentificator(groupId));
                    }
                    removed = true;
                }

            }
            return removed;
        }
        /// <summary>
        /// The result is an element named Name, with one RowName child for each row id. Each child
        /// holds the XML of every child section that is visible for that row. Because GetGroupRows
        /// is called here, building XML can seed the initial rows into the model.
        /// </summary>
        public override XmlElement GetXmlData(GetXMLDataRequest request)
        {
            XmlElement e = request.XmlDocument.CreateElement(Name);
            if (Sections != null)
            {
                List<string> rows = GetGroupRows(request.Model, request.ContainerIdentificator);
                if (rows != null)
                {
                    IFieldIdentificator formerIdentificator = request.ContainerIdentificator;
                    foreach (string row in rows)
                    {
                        XmlElement child = request.XmlDocument.CreateElement(RowName);
                        e.AppendChild(child);
                        foreach (Section s in Sections)
                        {
                            // Child sections read their values through the request, so the row id
                            // replaces the container for the duration of each section's
                            // serialization.
                            request.ContainerIdentificator = new FieldIdentificator(row);

                            if (!s.EvaluateVisible(request.Model, request.ContainerIdentificator, true, true))
                            {
                                //Do not include hidden elements.
                                continue;
                            }

                            XmlElement serialized = s.GetXmlData(request);
                            if (serialized!=null) child.AppendChild(serialized);
                        }
                    }
                    // The caller's container identificator is restored once all rows are written,
                    // because the same request object is shared with the caller.
                    request.ContainerIdentificator = formerIdentificator;
                }

            }
            return e;
        }
        /// <summary>
        /// Same search order as GetFieldWithId: the first child section that has a field with this
        /// name wins.
        /// </summary>
        public override Field GetFieldWithName(string fieldName)
        {
            if (Sections == null) return null;
            foreach (Section s in Sections)
            {
                Field field = s.GetFieldWithName(fieldName);
                if (field != null)
                    return field;
            }
            return null;
        }
    }
}
