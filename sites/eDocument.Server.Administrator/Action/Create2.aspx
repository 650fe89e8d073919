<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Action.Create2" MasterPageFile="~/Site.Master" %>
<%@ Register Src="~/Action/EditProperties.ascx" TagPrefix="uc" TagName="EditProperties" %>
<%@ Register Src="~/Action/EditResponseItems.ascx" TagPrefix="uc" TagName="EditResponseItems" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<uc:EditProperties ID="EditProperties1" runat="server" />
<uc:EditResponseItems ID="EditResponseItems1" runat="server" />
<asp:Button ID="btnCreate" runat="server" Text="Create" OnClick="btnCreate_Click" />
<asp:Label ID="lblMessage" runat="server" />
</asp:Content>
