<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.MailDistributionList.Details" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Label ID="lblName" runat="server" />
<asp:Label ID="lblComment" runat="server" />
<asp:Label ID="lblCreatedOn" runat="server" />
<asp:Button ID="btnEdit" runat="server" Text="Edit" OnClick="btnEdit_Click" />
<asp:Label ID="lblMessage" runat="server" />
<asp:DataGrid ID="dgMailAddresses" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundColumn DataField="MailAddressID" Visible="false" />
    <asp:BoundColumn DataField="MailDistributionListID" Visible="false" />
    <asp:BoundColumn DataField="Name" HeaderText="Navn" />
    <asp:BoundColumn DataField="MailAddress" HeaderText="Adresse" />
    <asp:BoundColumn DataField="Comment" HeaderText="Kommentar" />
    <asp:ButtonColumn CommandName="Delete" Text="Fjern" />
  </Columns>
</asp:DataGrid>
<asp:Label ID="lblNoMailAddressesMessage" runat="server" Text="Ingen e-postadresser i listen." />
<asp:Button ID="btnAttachMailAddress" runat="server" Text="Attach Mail Address" OnClick="btnAttachMailAddress_Click" />
</asp:Content>
