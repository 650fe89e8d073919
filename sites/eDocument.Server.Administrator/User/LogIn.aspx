<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.User.LogIn" MasterPageFile="~/Anon.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
Brukernavn: <asp:TextBox ID="txtUsername" runat="server" /><br />
Passord: <asp:TextBox ID="txtPassword" runat="server" TextMode="Password" /><br />
<asp:Button ID="btnLogIn" runat="server" Text="Logg inn" OnClick="btnLogIn_Click" />
<asp:Label ID="lblMessage" runat="server" />
</asp:Content>
