<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.SuperUser.Licenses" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:GridView ID="grid" runat="server" />
</asp:Content>
