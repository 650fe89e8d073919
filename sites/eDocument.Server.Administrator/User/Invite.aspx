<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.User.Invite" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<div id="divMaxUsers" runat="server" Visible="false"></div>
<asp:Label ID="lblMaxAdminUsersReached" runat="server" />
<asp:Label ID="lblMaxUserCount" runat="server" />
Email: <asp:TextBox ID="txtEmail" runat="server" /><br />
<asp:RequiredFieldValidator ID="Requiredfieldvalidator10" runat="server" ControlToValidate="txtEmail" ErrorMessage="*" />
<asp:CheckBox ID="chkSuper" runat="server" Text="Super" /><br />
<asp:CheckBox ID="chkDesigner" runat="server" Text="Designer" /><br />
<asp:CheckBox ID="chkDesigner2" runat="server" Text="Designer2" /><br />
<asp:CheckBox ID="chkIntegration" runat="server" Text="Integration" /><br />
<asp:CheckBox ID="chkCase" runat="server" Text="Case" /><br />
<asp:CheckBox ID="chkVault" runat="server" Text="Vault" /><br />
<asp:Button ID="btnInvite" runat="server" Text="Invite" OnClick="btnInvite_Click" />
<asp:Label ID="lblInviteStatus" runat="server" />
</asp:Content>
