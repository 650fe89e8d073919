<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.eDocumentTemplateCategory.Details" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Label ID="lblName" runat="server" />
<asp:Label ID="lblCode" runat="server" />
<asp:Label ID="lblCaption" runat="server" />
<asp:Label ID="lblImageUrl" runat="server" />
<asp:Label ID="lblDescription" runat="server" />
<asp:Label ID="lblCreatedOn" runat="server" />
<asp:Button ID="btnEdit" runat="server" Text="Edit" OnClick="btnEdit_Click" />
<asp:Label ID="lblMessage" runat="server" />
<asp:DataGrid ID="dgTemplates" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundColumn DataField="Id" Visible="false" />
    <asp:BoundColumn DataField="Name" HeaderText="Skjema" />
    <asp:BoundColumn DataField="FormId" HeaderText="Skjema-ID" />
    <asp:BoundColumn DataField="CreatedOn" HeaderText="Opprettet" />
    <asp:BoundColumn DataField="CustomerId" Visible="false" />
    <asp:TemplateColumn />
    <asp:TemplateColumn />
    <asp:ButtonColumn CommandName="Details" Text="Detaljer" />
    <asp:ButtonColumn CommandName="Edit" Text="Endre" />
    <asp:ButtonColumn CommandName="Delete" Text="Slett" />
  </Columns>
</asp:DataGrid>
<asp:Label ID="lblNoEDocumentTemplatesMessage" runat="server" Text="Ingen skjema." />
</asp:Content>
