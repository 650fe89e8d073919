<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.eDocumentTemplateCategory.Edit" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
Name: <asp:TextBox ID="txtName" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtName" ErrorMessage="*" />
Code: <asp:TextBox ID="txtCode" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtCode" ErrorMessage="*" />
Caption: <asp:TextBox ID="txtCaption" runat="server" /><br />
<asp:RequiredFieldValidator ID="Requiredfieldvalidator3" runat="server" ControlToValidate="txtCaption" ErrorMessage="*" />
Image Url: <asp:TextBox ID="txtImageUrl" runat="server" /><br />
Description: <asp:TextBox ID="txtDescription" runat="server" /><br />
<asp:Button ID="btnUpdate" runat="server" Text="Update" OnClick="btnUpdate_Click" />
<asp:Label ID="lblMessage" runat="server" />
</asp:Content>
