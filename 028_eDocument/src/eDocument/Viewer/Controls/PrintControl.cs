/*
 * Shows a print link on the viewer's summary page, and only there. Each rebuild clears the
 * children and adds a one-row table. On the summary page, the table gets an image link and a text
 * link that both point to NavigateUrl plus the current request's query string and open in Target.
 * InitializeTable must run before CreatePrintButton, which writes into the table's first row.
 */
using System;
using System.Drawing.Printing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Viewer.Model.Context;
using eDocument.Viewer.Util;

namespace eDocument.Viewer.Controls
{
    [System.ComponentModel.Designer("eDocument.Viewer.Controls.Designers.PrintControlDesign, eDocument.Viewer")]
    public class PrintControl : ViewerWebControl, INamingContainer
    {
        #region private fields
        private string text;
        private string imageUrl;
        private string imageAlternateText;
        private string navigateUrl;
        private Table table;
        private string target;
        #endregion

        #region Public properties

        

        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("eDocument")]
        public string Target
        {
            get
            {
                // A null, empty or whitespace-only target falls back to "_blank", so the link
                // opens in a new window by default.
                if (target != null && target.Trim().Length > 0)
                {
                    return target;
                }
                else
                {
                    return "_blank";
                }
            }
            set
            {
                target = value;
            }
        }


        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("eDocument")]
        public string NavigateUrl
        {
            get { return navigateUrl; }
            set { navigateUrl = value; }
        }


        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("eDocument")]
        public string Text
        {
            get { return text; }
            set { text = value; }
        }


        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("eDocument")]
        public string ImageUrl
        {
            get { return imageUrl; }
            set { imageUrl = value; }
        }


        [System.ComponentModel.Browsable(true), System.ComponentModel.Category("eDocument")]
        public string ImageAlternateText
        {
            get
            {
                // Falls back to Text when no alternate text was set.
                if (String.IsNullOrEmpty(imageAlternateText))
                {
                    return Text;
                }
                else
                    return imageAlternateText;
            }
            set { imageAlternateText = value; }
        }
        #endregion

        #region Constructors/Init
        public PrintControl(Model.ViewerModel viewerModel)
            : base(viewerModel)
        {
        }

        public PrintControl()
        {
        }
        #endregion

        #region private methods

        protected override void CreateChildControls()
        {
            // Clearing first keeps a repeated rebuild from adding a second table.
            this.Controls.Clear();

            InitializeTable();
            
            if (ViewerContext.IsShowingSummaryPage)
            {
                CreatePrintButton();
            }            
        }

        private void CreatePrintButton()
        {
            TableCell imageCell = new TableCell();
            TableCell textCell = new TableCell();

            table.Rows[0].Cells.Add(imageCell);
            table.Rows[0].Cells.Add(textCell);

            // The image cell aligns right and the text cell left, so the two meet in the middle of
            // the row.
            imageCell.HorizontalAlign = HorizontalAlign.Right;
            textCell.HorizontalAlign = HorizontalAlign.Left;

            imageCell.VerticalAlign = VerticalAlign.Middle;
            textCell.VerticalAlign = VerticalAlign.Middle;

            Image image = new Image();
            image.ImageUrl = imageUrl;
            image.ImageAlign = ImageAlign.Middle;

            HyperLink imageLink = new HyperLink();
            imageLink.Controls.Add(image);
            // The current query string is carried over: with NavigateUrl "Print.aspx" and query
            // "id=5" the link becomes "Print.aspx?id=5", and an empty query still leaves the
            // trailing question mark.
            imageLink.NavigateUrl = navigateUrl + "?" + HttpContext.Current.Request.QueryString?.ToString();
            imageLink.Target = Target;

            imageCell.Controls.Add(imageLink);

            HyperLink textLink = new HyperLink();
            textLink.NavigateUrl = navigateUrl + "?" + HttpContext.Current.Request.QueryString?.ToString();
            textLink.Text = text;
            textLink.Target = Target;

            textCell.Controls.Add(textLink);
            // Disabling wrap keeps the link text on one line beside the image.
            textCell.Wrap = false;
        }


        private void InitializeTable()
        {
            // A new table replaces the field on each call, so CreatePrintButton writes into the
            // table just added.
            table = new Table();
            TableRow row = new TableRow();
            table.Rows.Add(row);
            this.Controls.Add(table);

            // Zero spacing and padding keep the image and the text close together.
            table.CellSpacing = 0;
            table.CellPadding = 0;
        }
        #endregion
    }
}
