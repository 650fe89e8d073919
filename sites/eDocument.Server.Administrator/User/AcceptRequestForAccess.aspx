<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.User.AcceptRequestForAccess" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<div id="divMaxUsers" runat="server" Visible="false"></div>
<asp:Label ID="lblMaxUserCount" runat="server" />
<asp:Label ID="lblEmail" runat="server" />
<asp:CheckBox ID="chkSuper" runat="server" Text="Super" /><br />
<asp:CheckBox ID="chkDesigner" runat="server" Text="Designer" /><br />
<asp:CheckBox ID="chkFeltverdier" runat="server" Text="Feltverdier" /><br />
<asp:CheckBox ID="chkIntegration" runat="server" Text="Integration" /><br />
<asp:CheckBox ID="chkCase" runat="server" Text="Case" /><br />
<asp:Label ID="lblRequireChecks" runat="server" />
<asp:Button ID="btnReject" runat="server" Text="Reject" OnClick="btnReject_Click" />
<asp:Button ID="btnAccept" runat="server" Text="Accept" OnClick="btnAccept_Click" />
<asp:Label ID="lblInviteStatus" runat="server" />
</asp:Content>
