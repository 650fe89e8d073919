<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Consumer.Create" %>
<%@ Register Src="~/CultureChooser.ascx" TagPrefix="uc" TagName="CultureChooser" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Create</title></head>
<body>
<form id="Form1" runat="server">
Name: <asp:TextBox ID="txtName" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtName" ErrorMessage="*" />
Org No: <asp:TextBox ID="txtOrgNo" runat="server" /><br />
Username: <asp:TextBox ID="txtUsername" runat="server" /><br />
<asp:RequiredFieldValidator ID="Requiredfieldvalidator2" runat="server" ControlToValidate="txtUsername" ErrorMessage="*" />
Password: <asp:TextBox ID="txtPassword" runat="server" TextMode="Password" /><br />
<asp:RequiredFieldValidator ID="Requiredfieldvalidator3" runat="server" ControlToValidate="txtPassword" ErrorMessage="*" />
Repeat Password: <asp:TextBox ID="txtRepeatPassword" runat="server" TextMode="Password" /><br />
<asp:RequiredFieldValidator ID="Requiredfieldvalidator4" runat="server" ControlToValidate="txtRepeatPassword" ErrorMessage="*" />
<asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="txtRepeatPassword" ErrorMessage="*" ControlToCompare="txtPassword" />
Address1: <asp:TextBox ID="txtAddress1" runat="server" /><br />
Address2: <asp:TextBox ID="txtAddress2" runat="server" /><br />
Zip: <asp:TextBox ID="txtZip" runat="server" /><br />
City: <asp:TextBox ID="txtCity" runat="server" /><br />
Telephone: <asp:TextBox ID="txtTelephone" runat="server" /><br />
Telefax: <asp:TextBox ID="txtTelefax" runat="server" /><br />
Email Address: <asp:TextBox ID="txtEmailAddress" runat="server" /><br />
<asp:Label ID="lblUrl" runat="server" />
Url: <asp:TextBox ID="txtUrl" runat="server" /><br />
<asp:Label ID="lblFrontPage" runat="server" />
Front Page: <asp:TextBox ID="txtFrontPage" runat="server" /><br />
Css Url: <asp:TextBox ID="txtCssUrl" runat="server" /><br />
Enhetsregisteret Username: <asp:TextBox ID="txtEnhetsregisteretUsername" runat="server" /><br />
Enhetsregisteret Password: <asp:TextBox ID="txtEnhetsregisteretPassword" runat="server" TextMode="Password" /><br />
Dsf Username: <asp:TextBox ID="txtDsfUsername" runat="server" /><br />
Dsf Password: <asp:TextBox ID="txtDsfPassword" runat="server" TextMode="Password" /><br />
<asp:CheckBox ID="cbDsfIsTest" runat="server" Text="Dsf Is Test" /><br />
Isi Username: <asp:TextBox ID="txtIsiUsername" runat="server" /><br />
Isi Password: <asp:TextBox ID="txtIsiPassword" runat="server" TextMode="Password" /><br />
Isi Url: <asp:TextBox ID="txtIsiUrl" runat="server" /><br />
Isi Destination System ID: <asp:TextBox ID="txtIsiDestinationSystemID" runat="server" /><br />
Oppad Username: <asp:TextBox ID="txtOppadUsername" runat="server" /><br />
Oppad Password: <asp:TextBox ID="txtOppadPassword" runat="server" TextMode="Password" /><br />
Oppad Url Get Person Data: <asp:TextBox ID="txtOppadUrlGetPersonData" runat="server" /><br />
Oppad Url Barnehage: <asp:TextBox ID="txtOppadUrlBarnehage" runat="server" /><br />
Oppad Url Barnepark: <asp:TextBox ID="txtOppadUrlBarnepark" runat="server" /><br />
Oppad Url Sfo: <asp:TextBox ID="txtOppadUrlSfo" runat="server" /><br />
Template Repository Url: <asp:TextBox ID="txtTemplateRepositoryUrl" runat="server" /><br />
Template Repository Username: <asp:TextBox ID="txtTemplateRepositoryUsername" runat="server" /><br />
Template Repository Password: <asp:TextBox ID="txtTemplateRepositoryPassword" runat="server" TextMode="Password" /><br />
Image Url: <asp:TextBox ID="txtImageUrl" runat="server" /><br />
Driftsmodell: <asp:DropDownList ID="ddlOperationModel" runat="server"><asp:ListItem Value="0" Text="A - Full ASP hosting" /><asp:ListItem Value="1" Text="A + B - Full ASP hosting og lokal viewer" /><asp:ListItem Value="2" Text="B - Lokal viewer" /><asp:ListItem Value="3" Text="C - Full lokal installasjon" /></asp:DropDownList><br />
<asp:Label ID="lblIsTest" runat="server" />
<asp:CheckBox ID="cbIsTest" runat="server" Text="Is Test" /><br />
Additional Modules: <asp:CheckBoxList ID="cblAdditionalModules" runat="server" /><br />
Comment: <asp:TextBox ID="txtComment" runat="server" /><br />
<uc:CultureChooser ID="CultureChooser1" runat="server" />
<asp:Button ID="btnCreate" runat="server" Text="Create" OnClick="btnCreate_Click" />
<asp:Label ID="lblMessage" runat="server" />
</form>
</body>
</html>
