<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Consumer.CreateAdConsumer" MasterPageFile="~/Site.Master" %>
<%@ Register Src="~/Consumer/AdditionalModules.ascx" TagPrefix="uc" TagName="AdditionalModules" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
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
Front Page: <asp:TextBox ID="txtFrontPage" runat="server" /><br />
Enhetsregisteret Username: <asp:TextBox ID="txtEnhetsregisteretUsername" runat="server" /><br />
Enhetsregisteret Password: <asp:TextBox ID="txtEnhetsregisteretPassword" runat="server" TextMode="Password" /><br />
Dsf Username: <asp:TextBox ID="txtDsfUsername" runat="server" /><br />
Dsf Password: <asp:TextBox ID="txtDsfPassword" runat="server" TextMode="Password" /><br />
<asp:CheckBox ID="cbDsfIsTest" runat="server" Text="Dsf Is Test" /><br />
Comment: <asp:TextBox ID="txtComment" runat="server" /><br />
<uc:AdditionalModules ID="additionalModules" runat="server" />
<asp:Button ID="btnCreate" runat="server" Text="Opprett" OnClick="btnCreate_Click" />
<asp:Label ID="lblMessage" runat="server" />
</asp:Content>
