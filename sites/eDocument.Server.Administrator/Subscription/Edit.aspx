<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Subscription.Edit" %>
<%@ Register Src="~/CultureChooser.ascx" TagPrefix="uc" TagName="CultureChooser" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Edit</title></head>
<body>
<form id="Form1" runat="server">
Consumer: <asp:DropDownList ID="ddlConsumer" runat="server" DataTextField="Name" DataValueField="ConsumerID" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="ddlConsumer" ErrorMessage="*" />
EDocument Template: <asp:DropDownList ID="ddlEDocumentTemplate" runat="server" DataTextField="ShortNameWithName" DataValueField="eDocumentTemplateID" /><br />
<asp:RequiredFieldValidator ID="Requiredfieldvalidator3" runat="server" ControlToValidate="ddlEDocumentTemplate" ErrorMessage="*" />
Destination System: <asp:DropDownList ID="ddlDestinationSystem" runat="server" DataTextField="Name" DataValueField="DestinationSystemID" /><br />
Sikkerhetsnivå: <asp:DropDownList ID="ddlSecurityLevel" runat="server"><asp:ListItem Value="---" Text="---" /><asp:ListItem Value="1" /><asp:ListItem Value="2" /><asp:ListItem Value="3" /><asp:ListItem Value="4" /></asp:DropDownList><br />
<asp:CheckBox ID="cbDifiSign" runat="server" Text="Difi Sign" /><br />
Driftsmodell: <asp:DropDownList ID="ddlOperationModel" runat="server"><asp:ListItem Value="" Text="Udefinert" /><asp:ListItem Value="0" Text="A - Full ASP hosting" /><asp:ListItem Value="1" Text="A + B - Full ASP hosting og lokal viewer" /><asp:ListItem Value="2" Text="B - Lokal viewer" /><asp:ListItem Value="3" Text="C - Full lokal installasjon" /></asp:DropDownList><br />
Kryptering: <asp:DropDownList ID="ddlEncryptionMode" runat="server"><asp:ListItem Value="-1" Text="Udefinert" /><asp:ListItem Value="0" Text="Nothing" /><asp:ListItem Value="1" Text="Attachments" /><asp:ListItem Value="2" Text="All" /><asp:ListItem Value="3" Text="Model" /></asp:DropDownList><br />
<asp:Label ID="lblMimelioBlankett" runat="server" />
Mimelio Blankett: <asp:DropDownList ID="ddlMimelioBlankett" runat="server" DataTextField="Name" DataValueField="MimelioBlankettID" /><br />
Prosessmodus: <asp:DropDownList ID="ddlProcessMode" runat="server"><asp:ListItem Value="0" Text="Isteden for" /><asp:ListItem Value="1" Text="Før" /><asp:ListItem Value="2" Text="Etter" /></asp:DropDownList><br />
Validering fremover: <asp:DropDownList ID="ddlForwardValidationMode" runat="server"><asp:ListItem Value="-1" Text="Undefined" /><asp:ListItem Value="1" Text="Elmer" /><asp:ListItem Value="3" Text="Mandatory" /><asp:ListItem Value="0" Text="Strict" /><asp:ListItem Value="2" Text="None" /></asp:DropDownList><br />
Validering bakover: <asp:DropDownList ID="ddlBackwardValidationMode" runat="server"><asp:ListItem Value="-1" Text="Undefined" /><asp:ListItem Value="1" Text="Elmer" /><asp:ListItem Value="3" Text="Mandatory" /><asp:ListItem Value="0" Text="Strict" /><asp:ListItem Value="2" Text="None" /></asp:DropDownList><br />
Comment: <asp:TextBox ID="txtComment" runat="server" /><br />
Property Bag: <asp:TextBox ID="txtPropertyBag" runat="server" /><br />
<uc:CultureChooser ID="CultureChooser1" runat="server" />
From Date: <asp:TextBox ID="txtFromDate" runat="server" /><br />
<asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="txtFromDate" ErrorMessage="*" Operator="DataTypeCheck" Type="Date" />
To Date: <asp:TextBox ID="txtToDate" runat="server" /><br />
<asp:CompareValidator ID="CompareValidator2" runat="server" ControlToValidate="txtToDate" ErrorMessage="*" ControlToCompare="txtFromDate" Operator="GreaterThanEqual" Type="Date" />
<asp:Button ID="btnUpdate" runat="server" Text="Update" OnClick="btnUpdate_Click" />
<asp:Label ID="lblMessage" runat="server" />
</form>
</body>
</html>
