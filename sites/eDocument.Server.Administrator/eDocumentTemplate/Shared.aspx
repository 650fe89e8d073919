<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.eDocumentTemplate.Shared" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Button ID="btnSearch" runat="server" Text="Oppdater" OnClick="btnSearch_OnClick" CausesValidation="false" />
<asp:GridView ID="gvSharedTemplates" runat="server" AutoGenerateColumns="false" OnRowDataBound="gvSharedTemplates_OnRowDataBound">
  <Columns>
    <asp:BoundField DataField="Name" HeaderText="Skjema" />
    <asp:BoundField DataField="FormId" HeaderText="Skjema-ID" />
    <asp:BoundField DataField="CustomerName" HeaderText="Organisasjon" />
    <asp:BoundField DataField="UpdatedOn" HeaderText="Oppdatert" />
    <asp:TemplateField><ItemTemplate><asp:HyperLink ID="lnkPreview" runat="server" Text="Forhåndsvis" Target="_blank" /></ItemTemplate></asp:TemplateField>
    <asp:TemplateField><ItemTemplate><asp:LinkButton ID="btnCreateCopy" runat="server" Text="Kopier" CommandArgument='<%# Eval("TemplateVersionId") %>' OnClick="btnCreateCopy_OnClick" CausesValidation="false" /></ItemTemplate></asp:TemplateField>
  </Columns>
</asp:GridView>
<asp:Panel ID="pnlCopy" runat="server">
<asp:HiddenField ID="hiddenCopyTemplateVersionId" runat="server" />
Name: <asp:TextBox ID="txtName" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtName" ErrorMessage="*" />
Form ID: <asp:TextBox ID="txtFormID" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtFormID" ErrorMessage="*" />
Template Category: <asp:DropDownList ID="ddlTemplateCategory" runat="server" DataTextField="Caption" DataValueField="Id" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="ddlTemplateCategory" ErrorMessage="*" />
Category Input: <asp:TextBox ID="txtCategoryInput" runat="server" /><br />
Sikkerhetsnivå: <asp:DropDownList ID="ddlSecurityLevel" runat="server"><asp:ListItem Value="" Text="---" /><asp:ListItem Value="1" /><asp:ListItem Value="2" /><asp:ListItem Value="3" /><asp:ListItem Value="4" /></asp:DropDownList><br />
<asp:Button ID="btnCreate" runat="server" Text="Create" OnClick="btnCreate_OnClick" />
<asp:Label ID="lblCreateMessage" runat="server" />
</asp:Panel>
<asp:Panel ID="pnlConfirm" runat="server">
<asp:Label ID="lblFormId" runat="server" />
<asp:Label ID="lblFormName" runat="server" />
<span id="spanIsDesignerEditable" runat="server"></span>
<div id="divDesignerEditLink" runat="server">
<asp:HyperLink ID="lnkFormDesigner" runat="server" Text="Form Designer" />
</div>
<asp:HyperLink ID="lnkFormAdmin" runat="server" Text="Form Admin" />
</asp:Panel>
<asp:Panel ID="pnlError" runat="server" Visible="false">
<asp:Label ID="lblCreateTitleDialog" runat="server" />
<asp:Label ID="lblCreateMessageDialog" runat="server" />
</asp:Panel>
</asp:Content>
