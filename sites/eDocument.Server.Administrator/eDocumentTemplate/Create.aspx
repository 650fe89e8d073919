<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.eDocumentTemplate.Create" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<div id="divMaxTemplateCountReached" runat="server" Visible="false">Lisensen tillater ikke flere aktive skjema (<asp:Label ID="lblMaxTemplateCount" runat="server" />).</div>
Name: <asp:TextBox ID="txtName" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="txtName" ErrorMessage="*" />
Form ID: <asp:TextBox ID="txtFormID" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txtFormID" ErrorMessage="*" />
<asp:CheckBox ID="checkActive" runat="server" Text="Aktiv" /><br />
<input type="file" id="fleDocumentBinary" runat="server" />
<asp:RequiredFieldValidator ID="Requiredfieldvalidator3" runat="server" ControlToValidate="fleDocumentBinary" ErrorMessage="*" />
Template Category: <asp:DropDownList ID="ddlTemplateCategory" runat="server" DataTextField="Caption" DataValueField="Id" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="ddlTemplateCategory" ErrorMessage="*" />
<div id="divBox" runat="server">
<asp:Label ID="lblBoxAsterisk" runat="server" />
Box: <asp:DropDownList ID="ddlBox" runat="server" /><br />
<asp:RequiredFieldValidator ID="requiredBox" runat="server" ControlToValidate="ddlBox" ErrorMessage="*" />
</div>
Sikkerhetsnivå: <asp:DropDownList ID="ddlSecurityLevel" runat="server"><asp:ListItem Value="" Text="---" /><asp:ListItem Value="1" /><asp:ListItem Value="2" /><asp:ListItem Value="3" /><asp:ListItem Value="4" /></asp:DropDownList><br />
Instance Name: <asp:TextBox ID="txtInstanceName" runat="server" /><br />
From Date: <asp:TextBox ID="txtFromDate" runat="server" /><br />
<asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="txtFromDate" ErrorMessage="*" Operator="DataTypeCheck" Type="Date" />
To Date: <asp:TextBox ID="txtToDate" runat="server" /><br />
<asp:CompareValidator ID="CompareValidator2" runat="server" ControlToValidate="txtToDate" ErrorMessage="*" ControlToCompare="txtFromDate" Operator="GreaterThanEqual" Type="Date" />
Synlighet: <asp:DropDownList ID="ddlVisibility" runat="server"><asp:ListItem Value="0" Text="Privat" /><asp:ListItem Value="1" Text="Tilknyttede" /><asp:ListItem Value="2" Text="Alle" /></asp:DropDownList><br />
Mimelio Blankett: <asp:DropDownList ID="ddlMimelioBlankett" runat="server" DataTextField="Name" DataValueField="Id" /><br />
Comment: <asp:TextBox ID="txtComment" runat="server" /><br />
Return Url Submit: <asp:TextBox ID="txtReturnUrlSubmit" runat="server" /><br />
Return Url Save: <asp:TextBox ID="txtReturnUrlSave" runat="server" /><br />
Return Url Abort: <asp:TextBox ID="txtReturnUrlAbort" runat="server" /><br />
<asp:Button ID="btnCreate" runat="server" Text="Create" OnClick="btnCreate_Click" />
<asp:Label ID="lblMessage" runat="server" />
</asp:Content>
