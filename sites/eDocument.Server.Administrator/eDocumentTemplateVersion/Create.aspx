<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.eDocumentTemplateVersion.Create" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<input type="file" id="fleDocumentBinary" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="fleDocumentBinary" ErrorMessage="*" />
Version: <asp:TextBox ID="txtVersion" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtVersion" ErrorMessage="*" />
<asp:CheckBox ID="cbUseAsCurrent" runat="server" Text="Use As Current" /><br />
Publish Date: <asp:TextBox ID="txtPublishDate" runat="server" /><br />
<asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="txtPublishDate" ErrorMessage="*" Operator="DataTypeCheck" Type="Date" />
Comment: <asp:TextBox ID="txtComment" runat="server" /><br />
<asp:Button ID="btnCreate" runat="server" Text="Create" OnClick="btnCreate_Click" />
<asp:Label ID="lblMessage" runat="server" />
</asp:Content>
