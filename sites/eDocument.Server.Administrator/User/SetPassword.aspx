<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.User.SetPassword" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
Existing Password: <asp:TextBox ID="txtExistingPassword" runat="server" TextMode="Password" /><br />
Password: <asp:TextBox ID="txtPassword" runat="server" TextMode="Password" /><br />
<asp:Button ID="btnUpdate" runat="server" Text="Update" OnClick="btnUpdate_Click" />
<asp:Label ID="lblErrorMessage" runat="server" />
<asp:Label ID="lblOkMessage" runat="server" />
</asp:Content>
