<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.User.Create" MasterPageFile="~/Anon.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Panel ID="registerUserPanel" runat="server">
Display Name: <asp:TextBox ID="txtDisplayName" runat="server" /><br />
Email: <asp:TextBox ID="txtEmail" runat="server" /><br />
<asp:Label ID="lblEmail" runat="server" />
Password: <asp:TextBox ID="txtPassword" runat="server" TextMode="Password" /><br />
Password Repeat: <asp:TextBox ID="txtPasswordRepeat" runat="server" TextMode="Password" /><br />
<asp:Label ID="lblPasswordError" runat="server" />
<asp:Button ID="btnCreate" runat="server" Text="Create" OnClick="btnCreate_Click" />
</asp:Panel>
<asp:Label ID="lblMessage" runat="server" />
</asp:Content>
