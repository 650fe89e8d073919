<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.User.HomeSuperUser" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Panel ID="pnlNewCustomers" runat="server">
<asp:Label ID="lblNewCustomers" runat="server" />
<asp:HyperLink ID="lnkNewCustomers" runat="server" NavigateUrl="~/SuperUser/NewCustomers.aspx" Text="New Customers" />
</asp:Panel>
<asp:Panel ID="pnlLicenseChangeRequests" runat="server">
<asp:Label ID="lblLicenseChangeRequests" runat="server" />
<asp:HyperLink ID="lnkLicenseChangeRequests" runat="server" NavigateUrl="~/SuperUser/LicenseChangeRequests.aspx" Visible="false" Text="License Change Requests" />
</asp:Panel>
<asp:Panel ID="pnlVapour" runat="server">
<asp:Label ID="lblVapourMessage" runat="server" />
</asp:Panel>
<asp:Panel ID="pnlAborted" runat="server">
<asp:Label ID="lblAbortedMessage" runat="server" />
<asp:HyperLink ID="lnkGotoAborted" runat="server" NavigateUrl="~/AbortedProcess/List.aspx" Text="Goto Aborted" />
<asp:HyperLink ID="lnkGotoMissing" runat="server" NavigateUrl="~/InstanceWithNoProcess/List.aspx" Text="Goto Missing" />
</asp:Panel>
</asp:Content>
