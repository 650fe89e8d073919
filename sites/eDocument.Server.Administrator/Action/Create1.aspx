<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Action.Create1" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
Action Type: <asp:DropDownList ID="ddlActionType" runat="server" /><br />
Name: <asp:TextBox ID="txtName" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtName" ErrorMessage="*" />
Comment: <asp:TextBox ID="txtComment" runat="server" /><br />
<asp:Button ID="btnNext" runat="server" Text="Next" OnClick="btnNext_Click" />
<asp:Label ID="lblMessage" runat="server" />
</asp:Content>
