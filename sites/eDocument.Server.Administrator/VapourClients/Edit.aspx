<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.VapourClients.Edit" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
Name: <asp:TextBox ID="txtName" runat="server" /><br />
<asp:Button ID="btnUpdate" runat="server" Text="Update" OnClick="btnUpdate_OnClick" />
</asp:Content>
