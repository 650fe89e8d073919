<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.ConsumerOnEDocumentTemplateCategory.Details" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Details</title></head>
<body>
<form id="Form1" runat="server">
Caption: <asp:Label ID="lblCaption" runat="server" /><br />
Consumer: <asp:Label ID="lblConsumer" runat="server" /><br />
Template Category: <asp:Label ID="lblTemplateCategory" runat="server" /><br />
Image Url: <asp:Label ID="lblImageUrl" runat="server" /><br />
Comment: <asp:Label ID="lblComment" runat="server" /><br />
Created: <asp:Label ID="lblCreatedOn" runat="server" /><br />
<asp:Button ID="btnEdit" runat="server" Text="Edit" OnClick="btnEdit_Click" />
<asp:Label ID="lblMessage" runat="server" />
</form>
</body>
</html>
