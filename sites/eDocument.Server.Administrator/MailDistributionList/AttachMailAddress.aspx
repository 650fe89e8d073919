<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.MailDistributionList.AttachMailAddress" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:DataGrid ID="dgMailAddresses" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundColumn DataField="MailAddressID" Visible="false" />
    <asp:TemplateColumn>
      <ItemTemplate>
        <asp:CheckBox ID="chkSelect" runat="server" />
      </ItemTemplate>
    </asp:TemplateColumn>
    <asp:BoundColumn DataField="Name" HeaderText="Navn" />
    <asp:BoundColumn DataField="Address" HeaderText="Adresse" />
    <asp:BoundColumn DataField="Comment" HeaderText="Kommentar" />
  </Columns>
</asp:DataGrid>
<asp:Label ID="lblNoMailAddressesMessage" runat="server" Text="Ingen e-postadresser." />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" />
<asp:Button ID="btnAttach" runat="server" Text="Attach" OnClick="btnAttach_Click" />
<asp:Label ID="lblMessage" runat="server" />
</asp:Content>
