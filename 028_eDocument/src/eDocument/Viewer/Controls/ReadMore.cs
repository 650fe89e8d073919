/*
 * Renders a panel of "read more" links as a table, one row per link with an optional leading
 * image. Links come from three sources in order: the current document, the current section unless
 * the summary page is showing, and the subscription context. CreateChildControls clears the panel
 * and applies overflow and size styles. It then re-adds the one table created in the constructor
 * and empties its rows before PopulateItems refills it through AddItem. UpdateChildControls lets
 * code in the assembly rebuild the list on demand, and ContainsItems reports whether a link was
 * added.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Common.Logging;
using eDocument.DOM;
using eDocument.Viewer.Util;

namespace eDocument.Viewer.Controls
{
    [System.ComponentModel.Designer("eDocument.Viewer.Controls.Designers.ReadMoreDesign, eDocument.Viewer")]
	[Obsolete("Use LinkList instead of ReadMore; it renders 'cleaner' HTML.")]
    public class ReadMore : ViewerPanel, INamingContainer
    {
        private static global::Common.Logging.ILog log = LogManager.GetLogger(typeof (ReadMore).FullName);

        #region private fields

        private Table table;
        private string imageUrl;
        private bool _containsItems = false;

        #endregion

        #region Public properties

        /// <summary>
        /// Set to true by AddItem when a link is added; hidden from the designer's property grid.
        /// </summary>
        [Browsable(false)]
        public bool ContainsItems
        {
            get { return _containsItems; }
        }

        [Category("eDocument")]
        [Browsable(true)]
        [Description("The url to the image that is displayed together with the read more link.")]
        public string ImageUrl
        {
            get { return imageUrl; }
            set { imageUrl = value; }
        }

        #endregion

        #region Constructors/Init

        public ReadMore()
        {
            // The table is created once per instance and re-added on each rebuild. Its rows are
            // cleared on each rebuild before the links are added again.
            table = new Table();
        }

        public ReadMore(Model.ViewerModel viewerModel) : base(viewerModel)
        {
            table = new Table();
        }

        #endregion

        #region public/internal methods

        /// <summary>
        /// Rebuilds the list by rerunning CreateChildControls, which clears and refills the table.
        /// </summary>
        internal void UpdateChildControls()
        {
            CreateChildControls();
        }

        #endregion

        #region private methods

        protected override void CreateChildControls()
        {
            try
            {
                // When the model is in error, the existing children are left as they are and
                // nothing is rebuilt.
                if (!ViewerModel.IsError)
                {
                    this.Controls.Clear();


                    // A nonzero OverflowMode is written into the OVERFLOW style as its enum name.
                    if (OverflowMode != 0)
                    {
                        this.Style.Add("OVERFLOW", this.OverflowMode.ToString());
                    }


                    // Sizes are written in pixels from the unit's numeric value, so a Height of
                    // 200 gives a HEIGHT of "200px".
                    if (this.Height.Value != 0)
                        this.Style.Add("HEIGHT", this.Height.Value.ToString() + "px");


                    if (this.Width.Value != 0)
                        this.Style.Add("WIDTH", this.Width.Value.ToString() + "px");


                    // The table is re-added after the clear and its rows are emptied, so a rebuild
                    // shows each link only once.
                    this.Controls.Add(table);
                    table.Rows.Clear();
                    PopulateItems();
                }
            }
            catch
            {
                RegisterException();
                throw;
            }
        }

        private void PopulateItems()
        {
            if (ViewerModel != null)
            {
                if (ViewerModel.ViewerContext.Iterator.Document != null)
                {
                    if (ViewerModel.ViewerContext.Iterator.Document.ReadMoreControl != null)
                    {
                        if (ViewerModel.ViewerContext.Iterator.Document.ReadMoreControl.ReadMoreItems != null)
                        {
                            foreach (ReadMoreItem readMoreItem in
                                ViewerModel.ViewerContext.Iterator.Document.ReadMoreControl.ReadMoreItems)
                            {
                                HyperLink hyperLink = CreateReadMoreItemHyperLink(readMoreItem, ViewerModel);
                                AddItem(hyperLink);
                            }
                        }
                    }
                }
            }

            // Section links are skipped while the summary page is showing.
            if (!Model.Context.ViewerContext.IsShowingSummaryPage)
            {
                foreach (ReadMoreItem readMoreItem in ViewerModel.ViewerContext.Iterator.CurrentSection.ReadMoreControl.ReadMoreItems)
                {
                    HyperLink hyperLink = CreateReadMoreItemHyperLink(readMoreItem, ViewerModel);
                    AddItem(hyperLink);
                }
            }

            if (ViewerModel.ViewerContext.SubscriptionContext != null)
            {
                if (ViewerModel.ViewerContext.SubscriptionContext.ReadMoreItems != null)
                {
                    foreach (Services.ReadMore readMoreItem in ViewerModel.ViewerContext.SubscriptionContext.ReadMoreItems)
                    {
                        HyperLink hyperLink = CreateReadMoreItemHyperLink(readMoreItem, ViewerModel);
                        AddItem(hyperLink);
                    }
                }
            }
        }

        private static HyperLink CreateReadMoreItemHyperLink(ReadMoreItem readMoreItem, Model.ViewerModel model)
        {
            HyperLink hyperLink = new HyperLink();

            // Href items use their URL and target; JavaScript items put the generated script into
            // NavigateUrl with no target; any other mode yields a link with text only.
            if (readMoreItem.ReadMoreItemMode == ReadMoreItemModes.Href)
            {
                hyperLink.NavigateUrl = readMoreItem.Url;
                hyperLink.Target = readMoreItem.Target;
            }
            else if (readMoreItem.ReadMoreItemMode == ReadMoreItemModes.JavaScript)
            {
                hyperLink.NavigateUrl = readMoreItem.GetJavaScriptEvent();
            }

            hyperLink.Text = readMoreItem.Caption;

            return hyperLink;
        }

        /// <summary>
        /// Subscription items are always treated as plain links, using their URL and HrefTarget.
        /// </summary>
        private static HyperLink CreateReadMoreItemHyperLink(Services.ReadMore readMoreItem, Model.ViewerModel model)
        {
            HyperLink hyperLink = new HyperLink();

            hyperLink.NavigateUrl = readMoreItem.Url;
            hyperLink.Target = readMoreItem.HrefTarget;

            hyperLink.Text = readMoreItem.Caption;

            return hyperLink;
        }

        /// <summary>
        /// Each link becomes its own row, appended after the existing ones, so the source order is
        /// kept.
        /// </summary>
        private void AddItem(HyperLink hyperLink)
        {
            _containsItems = true;

            TableRow row = new TableRow();

            // The image cell is added only when ImageUrl is non-blank, so a row has one or two
            // cells.
            if (imageUrl != null && imageUrl.Trim().Length > 0)
            {
                TableCell imageCell = new TableCell();
                Image image = new Image();
                image.ImageUrl = imageUrl;
                imageCell.Controls.Add(image);
                row.Cells.Add(imageCell);
            }

            TableCell textCell = new TableCell();
            textCell.Controls.Add(hyperLink);
            row.Cells.Add(textCell);


            table.Rows.Add(row);
        }

        #endregion
    }
}
