<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator._Main.Forbidden" MasterPageFile="~/Anon.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<p>Ingen tilgang.</p>
<asp:Panel ID="pnlLoggedIn" runat="server">
<asp:Label ID="lblResource" runat="server" /><br />
<asp:Label ID="lblUser" runat="server" /><br />
<asp:Label ID="lblCustomer" runat="server" /><br />
<asp:Label ID="lblRoles" runat="server" />
</asp:Panel>
<asp:Panel ID="pnlAnon" runat="server">
<asp:Label ID="lblResourceAnon" runat="server" />
<asp:HyperLink ID="lnkLogin" runat="server" NavigateUrl="~/User/LogIn.aspx" Text="Logg inn" />
</asp:Panel>
</asp:Content>
