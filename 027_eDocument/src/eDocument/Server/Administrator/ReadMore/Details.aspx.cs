/*
 * Shows one ReadMore link definition read-only, chosen by the ReadMoreID query-string value.
 * Page_Load checks the administrator session, fetches the row through the service, copies its
 * caption, target, URL and window settings into labels, and turns the numeric item mode into a
 * link-type text. Every failure, from a bad id to a missing row, ends as the bare exception
 * message in lblMessage. btnEdit_Click sends both ReadMoreID and eDocumentTemplateID on to the
 * edit page, so this page needs both in its query string for that button to work.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using eDocument.Server.Administrator.eDocument.Server.Services;

namespace eDocument.Server.Administrator.ReadMore
{
    public class Details : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.Label lblCaption;
        protected System.Web.UI.WebControls.Label Label4;
        protected System.Web.UI.WebControls.Label lblUrl;
        protected System.Web.UI.WebControls.Label Label6;
        protected System.Web.UI.WebControls.Label lblLinkType;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.Label lblTargetFrame;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.Label lblJavaScriptWindowName;
        protected System.Web.UI.WebControls.Label Label5;
        protected System.Web.UI.WebControls.Label lblJavaScriptWindowWidth;
        protected System.Web.UI.WebControls.Label Label7;
        protected System.Web.UI.WebControls.Label lblJavaScriptWindowHeight;
        protected System.Web.UI.WebControls.Label Label8;
        protected System.Web.UI.WebControls.Label lblJavaScriptWindowPositionFromLeft;
        protected System.Web.UI.WebControls.Label Label9;
        protected System.Web.UI.WebControls.Label lblJavaScriptWindowPositionFromTop;
        protected System.Web.UI.WebControls.Label Label10;
        protected System.Web.UI.WebControls.Label lblJavaScriptResizableWindow;
        protected System.Web.UI.WebControls.Label Label11;
        protected System.Web.UI.WebControls.Label lblJavaScriptShowScrollBars;
        protected System.Web.UI.WebControls.Label Label12;
        protected System.Web.UI.WebControls.Label lblJavaScriptShowFileMenuBar;
        protected System.Web.UI.WebControls.Label Label13;
        protected System.Web.UI.WebControls.Label lblJavaScriptShowToolBar;
        protected System.Web.UI.WebControls.Label Label14;
        protected System.Web.UI.WebControls.Label lblJavaScriptShowAddressBar;
        protected System.Web.UI.WebControls.Label Label15;
        protected System.Web.UI.WebControls.Label lblJavaScriptShowLinkBar;
        protected System.Web.UI.WebControls.Label Label16;
        protected System.Web.UI.WebControls.Label lblJavaScriptShowStatusBar;
        protected System.Web.UI.WebControls.Button btnEdit;
        protected System.Web.UI.WebControls.Label lblMessage;
        /// <summary>
        /// Set in Page_Load on each request; nothing else in this page reads it after that.
        /// </summary>
        private global::eDocument.Server.Administrator.eDocument.Server.Services.AdministratorService service;
        private global::eDocument.Server.Administrator.eDocument.Server.Services.eDocumentDataSet ds;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            lblMessage.Text = "";
            
            try
            {
                if (!SessionData.IsAdministratorLoggedIn)
                    Response.Redirect("~/Forbidden.aspx");

                // Throws for a missing or malformed ReadMoreID, which the catch below reports.
                Guid readMoreID = GetReadMoreID();

                service = ServiceLocator.GetService();
                ds = service.GetReadMoreByReadMoreID(readMoreID);

                // A null dataset means nothing was found; throwing routes this case to the same
                // catch as every other failure.
                if (ds == null)
                    throw new Exception("No ReadMore with given id.");

                // If the row is absent this is null, and the first label assignment below throws
                // into the catch.
                eDocumentDataSet.ReadMoreRow readMoreRow = ds.ReadMore.FindByReadMoreID(readMoreID);

                lblCaption.Text = readMoreRow.Caption;
                lblTargetFrame.Text = readMoreRow.HrefTarget;

                lblJavaScriptWindowName.Text = readMoreRow.JavaScriptWindowName;
                // Numbers and flags are shown through ToString, so the flags appear as True or
                // False.
                lblJavaScriptWindowWidth.Text = readMoreRow.JavaScriptWindowWidth.ToString();
                lblJavaScriptWindowHeight.Text = readMoreRow.JavaScriptWindowHeight.ToString();
                lblJavaScriptWindowPositionFromLeft.Text = readMoreRow.JavaScriptWindowPositionFromLeft.ToString();
                lblJavaScriptWindowPositionFromTop.Text = readMoreRow.JavaScriptWindowPositionFromTop.ToString();
                lblJavaScriptResizableWindow.Text = readMoreRow.JavaScriptResizableWindow.ToString();
                lblJavaScriptShowScrollBars.Text = readMoreRow.JavaScriptShowScrollBars.ToString();
                lblJavaScriptShowFileMenuBar.Text = readMoreRow.JavaScriptShowFileMenuBar.ToString();
                lblJavaScriptShowToolBar.Text = readMoreRow.JavaScriptShowToolBar.ToString();
                lblJavaScriptShowAddressBar.Text = readMoreRow.JavaScriptShowAddressBar.ToString();
                lblJavaScriptShowLinkBar.Text = readMoreRow.JavaScriptShowLinkBar.ToString();
                lblJavaScriptShowStatusBar.Text = readMoreRow.JavaScriptShowStatusBar.ToString();

                // Mode 1 is shown as HREF and 2 as JavaScript pop-up; any other number gets the
                // fallback text.
                if (readMoreRow.ReadMoreItemMode == 1)
                    lblLinkType.Text = "HREF";
                else if (readMoreRow.ReadMoreItemMode == 2)
                    lblLinkType.Text = "JavaScript pop-up";
                else
                    lblLinkType.Text = "[Ukjent]";

                lblUrl.Text = readMoreRow.Url;
            }
            catch (Exception ex)
            {
                // Only the exception's own message is shown, with no prefix.
                lblMessage.Text = ex.Message;
            }
        }

        /// <summary>
        /// Parses on every call; Page_Load and btnEdit_Click each read the query string again.
        /// </summary>
        private Guid GetReadMoreID()
        {
            return new Guid(Request.QueryString["ReadMoreID"]);
        }

        /// <summary>
        /// Not needed to show the record; it is read only when building the edit link, so only
        /// btnEdit_Click depends on it.
        /// </summary>
        private Guid GetEDocumentTemplateID()
        {
            return new Guid(Request.QueryString["eDocumentTemplateID"]);
        }

        #region Web Form Designer generated code
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            // InitializeComponent runs before base.OnInit, so any handlers it adds are attached
            // before the Init event is raised.
            base.OnInit(e);
        }
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {    

        }
        #endregion

        protected void btnEdit_Click(object sender, System.EventArgs e)
        {
            // Both ids are parsed and written back with Guid.ToString, so the edit page receives
            // them in the standard hyphenated form; a missing or malformed value throws here
            // instead of redirecting.
            Response.Redirect("~/ReadMore/Edit.aspx?ReadMoreID=" + GetReadMoreID().ToString() + "&eDocumentTemplateID=" + GetEDocumentTemplateID().ToString());
        }
    }
}
