<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.WorkFlow.FlowRuleOnFlowProcessEdit" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
Name: <asp:TextBox ID="txtName" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtName" ErrorMessage="*" />
Caption: <asp:TextBox ID="txtCaption" runat="server" /><br />
Description: <asp:TextBox ID="txtDescription" runat="server" /><br />
From Status: <asp:DropDownList ID="ddlFromStatus" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="ddlFromStatus" ErrorMessage="*" />
To Flow Status: <asp:DropDownList ID="ddlToFlowStatus" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="ddlToFlowStatus" ErrorMessage="*" />
Regeltype: <asp:DropDownList ID="ddlRuleType" runat="server"><asp:ListItem Value="SAVE" Text="Lagre" /><asp:ListItem Value="SUBMIT" Text="Send inn" /><asp:ListItem Value="RESUME" Text="Gjenoppta" /><asp:ListItem Value="TIMEOUT" Text="Tidsavbrudd" /><asp:ListItem Value="CUSTOM" Text="Egendefinert" /></asp:DropDownList><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="ddlRuleType" ErrorMessage="*" />
Timeout: <asp:TextBox ID="txtTimeout" runat="server" /><br />
Rule Field: <asp:TextBox ID="txtRuleField" runat="server" /><br />
Match Models: <asp:TextBox ID="txtMatchModels" runat="server" /><br />
<asp:CheckBox ID="chkCreateInstanceTask" runat="server" Text="Create Instance Task" /><br />
<asp:CheckBox ID="checkIsMessageRequired" runat="server" Text="Melding påkrevd" /><br />
Message Prompt: <asp:TextBox ID="txtMessagePrompt" runat="server" /><br />
<asp:Button ID="btnUpdate" runat="server" Text="Update" OnClick="btnUpdate_Click" />
<asp:Label ID="lblMessage" runat="server" />
</asp:Content>
