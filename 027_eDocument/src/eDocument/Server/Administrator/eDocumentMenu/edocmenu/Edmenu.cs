/*
 * Gives the nested shape that the menu page serializes. Menu holds a RootGroup, whose Item list
 * holds labelled ItemGroups. Each ItemGroup has a GroupItem whose Item list holds labelled links.
 * Label and Href are written under the names "@Label" and "@Href". Group and RootItem keep their
 * lists as private properties, which Json.NET skips by default.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace eDocument.Server.Administrator.eDocumentMenu.edocmenu
{
    public class Menu
    {
        public RootGroup Group { get; set; }

        /// <summary>
        /// The constructor creates the RootGroup and its list, so items can be appended straight
        /// away.
        /// </summary>
        public Menu()
        {
            Group = new RootGroup();
        }
    }

    public class RootGroup //root
    {
        public IList<ItemGroup> Item { get; set; }

        public RootGroup()
        {
            Item = new List<ItemGroup>();
        }
    }

    public class Group
    {
        private IList<Item> Item { get; set; }

        public Group()
        {
            Item = new List<Item>();
        }
    }

    public class ItemGroup
    {
        [JsonProperty("@Label")]
        public string Label { get; set; }

        public GroupItem Group { get; set; }
    }

    /// <summary>
    /// Unlike RootGroup, this class never creates its Item list, so it stays null, and serializes
    /// as null, until it is assigned.
    /// </summary>
    public class GroupItem //this is your subitems
    {
        public IList<Item> Item { get; set; }
    }

    public class Item
    {
        [JsonProperty("@Label")]
        public string Label { get; set; }
        [JsonProperty("@Href")]
        public string Href { get; set; }
    }

    public class RootItem //this is your top-level parent item
    {
        private IList<ItemGroup> Item { get; set; }
    }
}
