<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.priroro_designer.Designer" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<div id="divNoLicense" runat="server">Lisensen omfatter ikke designer.</div>
<link rel="stylesheet" href="<%= GetCssUrl() %>" />
<div id="designer" data-api-url="<%= ApiUrl %>" data-host-url="<%= HostUrl %>" data-customer="<%= CustomerUsername %>" data-administrator="<%= CurrentAdministratorId %>"></div>
<script src="<%= GetJsUrl() %>"></script>
</asp:Content>
