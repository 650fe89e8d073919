<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Consumer.CustomerAdministration" MasterPageFile="~/Site.Master" %>
<%@ Register Src="~/Consumer/AdditionalModules.ascx" TagPrefix="uc" TagName="AdditionalModules" %>
<%@ Register Src="~/CultureChooser.ascx" TagPrefix="uc" TagName="CultureChooser" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Label ID="lblCustomerName" runat="server" />
Installation Type: <asp:RadioButtonList ID="rblInstallationType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblInstallationType_OnSelectedIndexChanged" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="rblInstallationType" ErrorMessage="*" />
<uc:CultureChooser ID="CultureChooser1" runat="server" />
<uc:AdditionalModules ID="additionalModules" runat="server" />
<asp:CheckBox ID="checkIsActiveLicense" runat="server" Text="Aktiv lisens" /><br />
<div id="divLicenseKey" runat="server"></div>
License Key: <asp:TextBox ID="txtLicenseKey" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtLicenseKey" ErrorMessage="*" />
<div id="divMachineName" runat="server"></div>
Machine Name: <asp:TextBox ID="txtMachineName" runat="server" /><br />
<asp:Button ID="btnClearLicenseMachineName" runat="server" Text="Clear License Machine Name" OnClick="btnClearLicenseMachineName_OnClick" />
<div id="divMaxDesigners2" runat="server"></div>
License Max Designer2Admin User Count: <asp:TextBox ID="txtLicenseMaxDesigner2AdminUserCount" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtLicenseMaxDesigner2AdminUserCount" ErrorMessage="*" />
License Max Organization Count: <asp:TextBox ID="txtLicenseMaxOrganizationCount" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="txtLicenseMaxOrganizationCount" ErrorMessage="*" />
License Max Admin User Count: <asp:TextBox ID="txtLicenseMaxAdminUserCount" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="txtLicenseMaxAdminUserCount" ErrorMessage="*" />
License Max Designer Admin User Count: <asp:TextBox ID="txtLicenseMaxDesignerAdminUserCount" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator8" runat="server" ControlToValidate="txtLicenseMaxDesignerAdminUserCount" ErrorMessage="*" />
License Max Priroro Case Admin User Count: <asp:TextBox ID="txtLicenseMaxPriroroCaseAdminUserCount" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator9" runat="server" ControlToValidate="txtLicenseMaxPriroroCaseAdminUserCount" ErrorMessage="*" />
License Max Active Forms Count: <asp:TextBox ID="txtLicenseMaxActiveFormsCount" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator7" runat="server" ControlToValidate="txtLicenseMaxActiveFormsCount" ErrorMessage="*" />
<asp:CheckBox ID="checkIsPrivate" runat="server" Text="Privat" /><br />
<asp:GridView ID="gvCatalogList" runat="server" Visible="false" AutoGenerateColumns="false" OnRowDataBound="gvCatalogList_OnRowDataBound">
  <Columns>
    <asp:BoundField DataField="Id" HeaderText="Id" />
    <asp:TemplateField><ItemTemplate><asp:CheckBox ID="chkRow" runat="server" /></ItemTemplate></asp:TemplateField>
    <asp:BoundField DataField="Name" HeaderText="Katalog" />
  </Columns>
</asp:GridView>
<asp:Panel ID="pnlWarn" runat="server">
<asp:Button ID="btnAbortSave" runat="server" Text="Abort Save" OnClick="btnAbortSave_OnClick" />
<asp:Button ID="btnConfirmSave" runat="server" Text="Confirm Save" OnClick="btnConfirmSave_OnClick" />
</asp:Panel>
<asp:Panel ID="pnlConfirmSave" runat="server" Visible="false">
<asp:Button ID="btnOk" runat="server" Text="Ok" OnClick="btnOk_OnClick" />
</asp:Panel>
<asp:Label ID="lblMessage" runat="server" />
<asp:Panel ID="pnlAddTemplatesModalPopup" runat="server">
<asp:GridView ID="gvTemplateListPopup" runat="server" AutoGenerateColumns="false" OnRowDataBound="gvTemplateListPopup_OnRowDataBound">
  <Columns>
    <asp:BoundField DataField="templateId" HeaderText="Id" />
    <asp:TemplateField><ItemTemplate><asp:CheckBox ID="chkRow" runat="server" /><asp:HiddenField ID="category" runat="server" Value='<%# Eval("categoryName") %>' /></ItemTemplate></asp:TemplateField>
    <asp:BoundField DataField="templateName" HeaderText="Skjema" />
    <asp:BoundField DataField="formId" HeaderText="Skjema-ID" />
    <asp:BoundField DataField="categoryName" HeaderText="Kategori" />
    <asp:TemplateField />
  </Columns>
</asp:GridView>
<asp:Button ID="btnAddTemplatesSave" runat="server" Text="Add Templates Save" OnClick="btnAddTemplatesSave_OnClick" />
</asp:Panel>
<asp:Repeater ID="repeaterSingleSubscriptions" runat="server">
  <ItemTemplate><%# Eval("templateName") %> <asp:LinkButton ID="btnDeleteSubscription" runat="server" Text="Fjern" CommandArgument='<%# Eval("templateId") %>' OnClick="btnDeleteSubscription_OnClick" /><br /></ItemTemplate>
</asp:Repeater>
<asp:LinkButton ID="btnEditSingleTemplates" runat="server" Text="Edit Single Templates" OnClick="btnEditSingleTemplates_Click" />
<asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_OnClick" />
</asp:Content>
