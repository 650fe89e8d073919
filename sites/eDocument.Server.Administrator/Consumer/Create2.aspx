<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Consumer.Create2" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<div id="divOnPremiseLicenseKey" runat="server"></div>
License Key: <asp:TextBox ID="txtLicenseKey" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtLicenseKey" ErrorMessage="*" />
Name: <asp:TextBox ID="txtName" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtName" ErrorMessage="*" />
Username: <asp:TextBox ID="txtUsername" runat="server" /><br />
<asp:RequiredFieldValidator ID="Requiredfieldvalidator2" runat="server" ControlToValidate="txtUsername" ErrorMessage="*" />
Org No: <asp:TextBox ID="txtOrgNo" runat="server" /><br />
Address1: <asp:TextBox ID="txtAddress1" runat="server" /><br />
Address2: <asp:TextBox ID="txtAddress2" runat="server" /><br />
Zip: <asp:TextBox ID="txtZip" runat="server" /><br />
City: <asp:TextBox ID="txtCity" runat="server" /><br />
Telephone: <asp:TextBox ID="txtTelephone" runat="server" /><br />
Email Address: <asp:TextBox ID="txtEmailAddress" runat="server" /><br />
Url: <asp:TextBox ID="txtUrl" runat="server" /><br />
<asp:Button ID="btnCreate" runat="server" Text="Create" OnClick="btnCreate_Click" />
<asp:Label ID="lblMessage" runat="server" />
</asp:Content>
