<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Consumer.Update" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Label ID="lblMessage" runat="server" />
<div id="divLicenseKey" runat="server"></div>
License Key: <asp:TextBox ID="txtLicenseKey" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtLicenseKey" ErrorMessage="*" />
Name: <asp:TextBox ID="txtName" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtName" ErrorMessage="*" />
Username: <asp:TextBox ID="txtUsername" runat="server" /><br />
Org No: <asp:TextBox ID="txtOrgNo" runat="server" /><br />
Address1: <asp:TextBox ID="txtAddress1" runat="server" /><br />
Address2: <asp:TextBox ID="txtAddress2" runat="server" /><br />
Zip: <asp:TextBox ID="txtZip" runat="server" /><br />
City: <asp:TextBox ID="txtCity" runat="server" /><br />
Telephone: <asp:TextBox ID="txtTelephone" runat="server" /><br />
Email Address: <asp:TextBox ID="txtEmailAddress" runat="server" /><br />
<asp:Label ID="lblUrl" runat="server" />
Url: <asp:TextBox ID="txtUrl" runat="server" /><br />
<asp:Button ID="btnUpdate" runat="server" Text="Update" OnClick="btnUpdate_Click" />
</asp:Content>
