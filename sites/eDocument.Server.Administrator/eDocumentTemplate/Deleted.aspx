<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.eDocumentTemplate.Deleted" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:DataGrid ID="dgTemplates" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:HyperLinkColumn DataTextField="Name" DataNavigateUrlField="Id" DataNavigateUrlFormatString="~/eDocumentTemplate/Details.aspx?eDocumentTemplateID={0}" HeaderText="Skjema" />
    <asp:BoundColumn DataField="FormId" HeaderText="Skjema-ID" />
    <asp:HyperLinkColumn Text="Gjenopprett" DataNavigateUrlField="Id" DataNavigateUrlFormatString="~/eDocumentTemplate/Restore.aspx?eDocumentTemplateID={0}&amp;return=Deleted.aspx" />
  </Columns>
</asp:DataGrid>
</asp:Content>
