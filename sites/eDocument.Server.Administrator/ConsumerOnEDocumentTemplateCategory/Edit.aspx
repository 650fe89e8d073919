<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.ConsumerOnEDocumentTemplateCategory.Edit" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Edit</title></head>
<body>
<form id="Form1" runat="server">
Consumer: <asp:DropDownList ID="ddlConsumer" runat="server" DataTextField="Name" DataValueField="ConsumerID" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="ddlConsumer" ErrorMessage="*" />
Template Category: <asp:DropDownList ID="ddlTemplateCategory" runat="server" DataTextField="Name" DataValueField="eDocumentTemplateCategoryID" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="ddlTemplateCategory" ErrorMessage="*" />
Caption: <asp:TextBox ID="txtCaption" runat="server" /><br />
Image Url: <asp:TextBox ID="txtImageUrl" runat="server" /><br />
<asp:Label ID="Comment" runat="server" />
Comment: <asp:TextBox ID="txtComment" runat="server" /><br />
<asp:Button ID="btnUpdate" runat="server" Text="Update" OnClick="btnUpdate_Click" />
<asp:Label ID="lblMessage" runat="server" />
</form>
</body>
</html>
