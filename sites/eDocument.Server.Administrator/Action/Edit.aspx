<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Action.Edit" MasterPageFile="~/Site.Master" %>
<%@ Register Src="~/Action/EditProperties.ascx" TagPrefix="uc" TagName="EditProperties" %>
<%@ Register Src="~/Action/EditResponseItems.ascx" TagPrefix="uc" TagName="EditResponseItems" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Button ID="btnCreate" runat="server" Text="Create" OnClick="btnCreate_OnClick" />
<asp:Button ID="btnAttach" runat="server" Text="Attach" OnClick="btnAttach_OnClick" />
Action Name: <asp:TextBox ID="txtActionName" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtActionName" ErrorMessage="*" />
<uc:EditProperties ID="EditProperties1" runat="server" />
<uc:EditResponseItems ID="EditResponseItems1" runat="server" />
<asp:Label ID="lblMessage" runat="server" />
<asp:Button ID="btnUpdate" runat="server" Text="Update" OnClick="btnUpdate_Click" />
</asp:Content>
