<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.MailAddress.Edit" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
Name: <asp:TextBox ID="txtName" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtName" ErrorMessage="*" />
Address: <asp:TextBox ID="txtAddress" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtAddress" ErrorMessage="*" />
Comment: <asp:TextBox ID="txtComment" runat="server" /><br />
<asp:Button ID="btnUpdate" runat="server" Text="Update" OnClick="btnUpdate_Click" />
<asp:Label ID="lblMessage" runat="server" />
</asp:Content>
