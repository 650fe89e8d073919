<%@ Page Language="C#" UICulture="auto" Culture="auto" %>
<%@ Register TagPrefix="viewer" Namespace="eDocument.Viewer.Model" Assembly="eDocument.Viewer" %>
<%@ Register TagPrefix="viewer" Namespace="eDocument.Viewer.Controls" Assembly="eDocument.Viewer" %>
<%-- The viewer's page: a form of the server (Default.aspx?ShortName=<form id>, ?eDocumentTemplateID=<id> or, for a saved
     instance, ?eDocumentInstanceID=<id>) shown one page at a time by the ViewerModel, with the page's errors and the
     buttons to move between pages, save and submit. The site has no sign-in of its own: ?User=<name> names the signed-in
     user, whose drafts the server keeps (saving and reopening a draft need one). --%>
<script runat="server">
    protected void Page_Init(object sender, EventArgs e)
    {
        viewer.ViewerSectionErrors = errors;
        if (!string.IsNullOrEmpty(Request.QueryString["User"])) viewer.SubmitUserUsername = Request.QueryString["User"];
    }

    protected void Viewer_Submitted(object sender, eDocument.Viewer.Events.SubmittedEventArgs e)
    {
        receipt.Text = "<p>" + Server.HtmlEncode(e.TemplateName + " " + e.ReferenceNumber) + "</p>" + e.ReceiptText;
    }
</script>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>eDocument</title>
</head>
<body>
    <form id="form" runat="server">
        <viewer:ViewerModel ID="viewer" runat="server" OnSubmitted="Viewer_Submitted" />
        <asp:Literal ID="receipt" runat="server" />
        <h1><viewer:DocumentTitle ID="title" runat="server" /></h1>
        <h2><viewer:PageTitle ID="pageTitle" runat="server" /></h2>
        <viewer:SectionErrors ID="errors" runat="server" />
        <viewer:Section ID="section" runat="server" />
        <viewer:NavigatorButton ID="previous" runat="server" ButtonAction="MovePrevious" />
        <viewer:NavigatorButton ID="next" runat="server" ButtonAction="MoveNext" />
        <viewer:NavigatorButton ID="save" runat="server" ButtonAction="SaveAndContinue" />
        <viewer:NavigatorButton ID="submit" runat="server" ButtonAction="Submit" />
    </form>
</body>
</html>
