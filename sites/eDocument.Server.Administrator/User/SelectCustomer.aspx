<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.User.SelectCustomer" MasterPageFile="~/Anon.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Label ID="lblHeader" runat="server" Text="Velg kunde" />
<asp:Label ID="lblInfo" runat="server" />
<asp:Label ID="lblMessage" runat="server" />
<asp:ObjectDataSource ID="dsCustomers" runat="server" TypeName="eDocument.Server.Administrator.User.SelectCustomer" SelectMethod="GetData" />
<asp:GridView ID="grid" runat="server" AutoGenerateColumns="false" DataSourceID="dsCustomers">
  <Columns>
    <asp:BoundField DataField="Name" HeaderText="Kunde" />
    <asp:TemplateField>
      <ItemTemplate><asp:Button ID="btnSelectCustomer" runat="server" Text="Velg" CommandArgument='<%# Eval("Id") %>' OnCommand="btnSelectCustomer_OnCommand" /></ItemTemplate>
    </asp:TemplateField>
  </Columns>
</asp:GridView>
</asp:Content>
