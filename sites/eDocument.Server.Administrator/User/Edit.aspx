<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.User.Edit" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Label ID="lblUsername" runat="server" />
<asp:Label ID="lblEmail" runat="server" /><br />
<asp:CheckBox ID="chkSuper" runat="server" Text="Super" /><br />
<asp:CheckBox ID="chkDesigner" runat="server" Text="Designer" /><br />
<asp:CheckBox ID="chkDesigner2" runat="server" Text="Designer2" /><br />
<asp:CheckBox ID="chkIntegration" runat="server" Text="Integration" /><br />
<asp:CheckBox ID="chkCase" runat="server" Text="Case" /><br />
<asp:CheckBox ID="chkVault" runat="server" Text="Vault" /><br />
<asp:Button ID="btnUpdate" runat="server" Text="Update" OnClick="btnUpdate_Click" />
<asp:Label ID="lblMessage" runat="server" />
</asp:Content>
