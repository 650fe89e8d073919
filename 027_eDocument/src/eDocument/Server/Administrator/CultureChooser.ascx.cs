/*
 * Lets a user move cultures between an available list box and a selected list box. The selection
 * is kept in view state as a comma-terminated string of culture names. On first load and after
 * each add or remove click, both lists are rebuilt from that string through GetExistingCultures.
 * Each button is enabled only when its source list has items.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace eDocument.Server.Administrator
{
    /// <summary>
    /// UserControl for managing multiple cultures
    /// </summary>
    public class CultureChooser : UserControl
    {
        protected ListBox listAvailableCultures;
        protected Button btnAddCulture;
        protected Button btnRemoveCulture;
        protected ListBox listSelectedCultures;

        /// <summary>
        /// Orders cultures by display name for both the non-generic and generic sort interfaces.
        /// Inside this class the name shadows System.StringComparer.
        /// </summary>
        private class StringComparer : System.Collections.IComparer, IComparer<CultureInfo>
        {
            public int Compare(object o1, object o2)
            {
                return string.Compare(((CultureInfo)o1).DisplayName, ((CultureInfo)o2).DisplayName);
            }

            public int Compare(CultureInfo x, CultureInfo y)
            {
                return string.Compare(x.DisplayName, y.DisplayName);
            }
        }

        /// <summary>
        /// we handle cultures with format <code>"en-US,se-SE,"</code> internally
        /// </summary>
        public string SelectedCultures
        {
            // Missing view state yields an empty string, never null; after adding en-US and then
            // sv-SE the value is "en-US,sv-SE,".
            get { return ViewState["selectedCultures"] as string ?? string.Empty; }
            set { ViewState["selectedCultures"] = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if ( ! IsPostBack )
            {
                PopulateExisting();
                PopulateAvailable();
                UpdateButtons();
            }
        }

        private void UpdateButtons()
        {
            btnAddCulture.Enabled = 0 < listAvailableCultures.Items.Count;
            btnRemoveCulture.Enabled = 0 < listSelectedCultures.Items.Count;
        }

        private void PopulateAvailable()
        {
            listAvailableCultures.Items.Clear();
            // Starts from every neutral and specific culture the runtime knows, which can include
            // the invariant culture that is skipped below.
            List<CultureInfo> cultures = new List<CultureInfo>(CultureInfo.GetCultures(CultureTypes.NeutralCultures | CultureTypes.SpecificCultures));

            // remove allready selected
            List<CultureInfo> selected = GetExistingCultures();
            if ( null != selected )
            {
                foreach (CultureInfo ci in selected)
                {
                    // Remove matches by CultureInfo equality, so each culture already selected
                    // drops out of the available list.
                    cultures.Remove(ci);
                }
            }

            cultures.Sort(new StringComparer());

            foreach (CultureInfo ci in cultures)
            {
                if ( ci.Equals(CultureInfo.InvariantCulture) ) continue; // skip the invariant culture
                listAvailableCultures.Items.Add(new ListItem(ci.DisplayName, ci.Name));
            }
        }

        private void PopulateExisting()
        {
            listSelectedCultures.Items.Clear();
            List<CultureInfo> selected = GetExistingCultures();
            if ( null != selected )
            {
                selected.Sort(new StringComparer());
                foreach (CultureInfo ci in selected)
                {
                    listSelectedCultures.Items.Add(new ListItem(ci.DisplayName, ci.Name));
                }
            }
        }

        private List<CultureInfo> GetExistingCultures()
        {
            List<CultureInfo> selected = null;
            if (!String.IsNullOrEmpty(SelectedCultures))
            {
                // RemoveEmptyEntries discards the empty piece after the trailing comma, so
                // "en-US," gives one culture. The CultureInfo constructor throws for a name the
                // runtime does not recognize.
                string[] cultures = SelectedCultures.Split(new char[] {','}, StringSplitOptions.RemoveEmptyEntries);
                if (0 < cultures.Length)
                {
                    selected = new List<CultureInfo>(cultures.Length);
                    foreach (string culture in cultures)
                    {
                        selected.Add(new CultureInfo(culture));
                    }
                }
            }
            // Returns null rather than an empty list when nothing is selected, which is why both
            // callers check for null.
            return selected;
        }

        protected void btnAddCulture_Click(object sender, EventArgs e)
        {
            // Each pass appends the current selected item and clears its selection, so
            // SelectedItem moves on to the next selected entry. The loop ends when none remain,
            // which handles multi-select.
            while(0 < listAvailableCultures.Items.Count && null != listAvailableCultures.SelectedItem)
            {
                ListItem li = listAvailableCultures.SelectedItem;
                SelectedCultures += li.Value + ",";
                li.Selected = false;
            }

            // PopulateExisting runs first, then PopulateAvailable removes everything now selected,
            // so both lists reflect the updated string.
            PopulateExisting();
            PopulateAvailable();
            UpdateButtons();
        }

        protected void btnRemoveCulture_Click(object sender, EventArgs e)
        {
            while(0 < listSelectedCultures.Items.Count && null != listSelectedCultures.SelectedItem)
            {
                if ( !String.IsNullOrEmpty(SelectedCultures) )
                {
                    ListItem li = listSelectedCultures.SelectedItem;
                    // Prefixing a comma lets the first entry match the ",name," pattern too. For
                    // example, "en-US,sv-SE," becomes ",en-US,sv-SE,", removing sv-SE leaves
                    // ",en-US,", and Substring(1) gives "en-US,".
                    SelectedCultures = ("," + SelectedCultures).Replace("," + li.Value + ",", ",").Substring(1);
                    li.Selected = false;
                }
            }

            PopulateExisting();
            PopulateAvailable();
            UpdateButtons();
        }
    }
}
