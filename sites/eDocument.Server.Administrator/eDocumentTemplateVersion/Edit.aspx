<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.eDocumentTemplateVersion.Edit" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
Version: <asp:TextBox ID="txtVersion" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtVersion" ErrorMessage="*" />
Publish Date: <asp:TextBox ID="txtPublishDate" runat="server" /><br />
<asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="txtPublishDate" ErrorMessage="*" Operator="DataTypeCheck" Type="Date" />
Comment: <asp:TextBox ID="txtComment" runat="server" /><br />
<asp:Button ID="btnUpdate" runat="server" Text="Update" OnClick="btnUpdate_Click" />
<asp:Label ID="lblMessage" runat="server" />
</asp:Content>
