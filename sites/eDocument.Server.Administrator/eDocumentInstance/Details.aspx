<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.eDocumentInstance.Details" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Details</title></head>
<body>
<form id="Form1" runat="server">
<asp:Label ID="lblEDocumentTemplateName" runat="server" />
<asp:DataGrid ID="dgInstances" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundColumn DataField="eDocumentInstanceID" Visible="false" />
    <asp:BoundColumn DataField="eDocumentTemplateVersion" HeaderText="Versjon" />
    <asp:BoundColumn DataField="SubmittedByConsumerName" HeaderText="Innsendt av" />
    <asp:BoundColumn DataField="SubmitUserUsername" HeaderText="Bruker" />
    <asp:BoundColumn DataField="SubmittedOn" HeaderText="Innsendt" />
    <asp:HyperLinkColumn Text="XML" DataNavigateUrlField="eDocumentInstanceID" DataNavigateUrlFormatString="DownloadXmlResponse.aspx?eDocumentInstanceID={0}" />
    <asp:HyperLinkColumn Text="PDF" DataNavigateUrlField="eDocumentInstanceID" DataNavigateUrlFormatString="DownloadPdfResponse.aspx?eDocumentInstanceID={0}" />
    <asp:ButtonColumn CommandName="ProcessDetails" Text="Prosesser" />
  </Columns>
</asp:DataGrid>
<asp:Label ID="lblMessage" runat="server" />
</form>
</body>
</html>
