<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.ConsumerOnEDocumentTemplateCategory.Create" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Create</title></head>
<body>
<form id="Form1" runat="server">
Consumer: <asp:DropDownList ID="ddlConsumer" runat="server" DataTextField="Name" DataValueField="ConsumerID" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="ddlConsumer" ErrorMessage="*" />
Template Category: <asp:DropDownList ID="ddlTemplateCategory" runat="server" DataTextField="Name" DataValueField="eDocumentTemplateCategoryID" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="ddlTemplateCategory" ErrorMessage="*" />
Caption: <asp:TextBox ID="txtCaption" runat="server" /><br />
Image Url: <asp:TextBox ID="txtImageUrl" runat="server" /><br />
Description: <asp:TextBox ID="txtDescription" runat="server" /><br />
<asp:Button ID="btnCreate" runat="server" Text="Create" OnClick="btnCreate_Click" />
<asp:Label ID="lblMessage" runat="server" />
</form>
</body>
</html>
