<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.eDocumentInstance.DownloadAggregatedXmlResponse" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Download Aggregated Xml Response</title></head>
<body>
<form id="Form1" runat="server">
<asp:DataGrid ID="dgInstances" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundColumn DataField="Version" HeaderText="Versjon" />
    <asp:BoundColumn DataField="CreatedOn" HeaderText="Opprettet" />
    <asp:BoundColumn DataField="SubmittedInstanceCount" HeaderText="Innsendt" />
    <asp:HyperLinkColumn Text="XML" DataNavigateUrlField="eDocumentTemplateVersionID" DataNavigateUrlFormatString="DoDownloadAggregatedXmlResponse.aspx?eDocumentTemplateVersionID={0}" />
    <asp:HyperLinkColumn Text="Flat XML" DataNavigateUrlField="eDocumentTemplateVersionID" DataNavigateUrlFormatString="DoDownloadAggregatedFlatXmlResponse.aspx?eDocumentTemplateVersionID={0}" />
    <asp:HyperLinkColumn Text="XSD" DataNavigateUrlField="eDocumentTemplateVersionID" DataNavigateUrlFormatString="DoDownloadAggregatedXsd.aspx?eDocumentTemplateVersionID={0}" />
  </Columns>
</asp:DataGrid>
<asp:Label ID="lblMessage" runat="server" />
</form>
</body>
</html>
