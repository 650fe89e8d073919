<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.MailReceipts.List" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:GridView ID="gridMailReceipts" runat="server" AutoGenerateColumns="false" EmptyDataText="Ingen e-postkvitteringer.">
  <Columns>
    <asp:BoundField DataField="Name" HeaderText="Navn" />
    <asp:BoundField DataField="FromAddress" HeaderText="Fra" />
    <asp:BoundField DataField="ToAddress" HeaderText="Til" />
    <asp:CheckBoxField DataField="IsDefault" HeaderText="Standard" />
  </Columns>
</asp:GridView>
</asp:Content>
