<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.VapourClients.Create" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
Name: <asp:TextBox ID="txtName" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtName" ErrorMessage="*" />
<asp:Button ID="btnCreate" runat="server" Text="Create" OnClick="btnCreate_OnClick" />
</asp:Content>
