<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.priroro_sak.Viewer" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">

<div id="priroro-sak" data-api-url="<%= ApiUrl %>" data-customer="<%= CustomerUsername %>" data-install-url="<%= InstallUrl %>" data-install-path="<%= InstallPath %>" data-admin-path="<%= AdminPath %>" data-version="<%= PriroroVersion %>"></div>
</asp:Content>
