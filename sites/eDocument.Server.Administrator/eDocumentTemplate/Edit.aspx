<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.eDocumentTemplate.Edit" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
Name: <asp:TextBox ID="txtName" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtName" ErrorMessage="*" />
Instance Name: <asp:TextBox ID="txtInstanceName" runat="server" /><br />
Comment: <asp:TextBox ID="txtComment" runat="server" TextMode="MultiLine" /><br />
Template Category: <asp:DropDownList ID="ddlTemplateCategory" runat="server" DataTextField="Caption" DataValueField="Id" /><br />
<asp:CheckBox ID="checkActive" runat="server" Text="Aktiv" /><br />
<asp:Button ID="btnUpdate" runat="server" Text="Update" OnClick="btnUpdate_Click" />
<asp:Label ID="lblMessage" runat="server" />
</asp:Content>
