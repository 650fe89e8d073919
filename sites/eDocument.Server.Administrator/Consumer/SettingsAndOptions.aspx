<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Consumer.SettingsAndOptions" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Button ID="btnSaveTop" runat="server" Text="Lagre" OnClick="btnSave_OnClick" />
<asp:Label ID="lblCustomerName" runat="server" />
<asp:Label ID="lblAdminLicenseCount" runat="server" />
<asp:Label ID="lblDesignerLicenseCount" runat="server" />
Culture: <asp:RadioButtonList ID="rblCulture" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblCulture_OnSelectedIndexChanged" /><br />
Destination System: <asp:RadioButtonList ID="rblDestinationSystem" runat="server" DataTextField="Name" DataValueField="Id" AutoPostBack="true" OnSelectedIndexChanged="rblDestinationSystem_OnSelectedIndexChanged" /><br />
<div id="divP360" runat="server"></div>
<asp:LinkButton ID="btnAddSystemParamsOnCustomer" runat="server" Text="Add System Params On Customer" OnClick="btnAddSystemParamsOnCustomer_Click" />
<asp:CheckBox ID="chkPdfPreview" runat="server" Text="Pdf Preview" /><br />
<asp:Panel ID="pnlLogoExists" runat="server">
</asp:Panel>
<asp:Image ID="imgLogo" runat="server" />
<asp:Label ID="lblLogo" runat="server" />
<asp:Label ID="lblLogoError" runat="server" />
<asp:LinkButton ID="linkBtnDeleteLogo" runat="server" Text="Slett logo" OnClick="btnDeleteLogo_Click" />
<asp:Button ID="btnDeleteLogo" runat="server" Text="Delete Logo" OnClick="btnDeleteLogo_Click" />
<asp:FileUpload ID="fileUploadLogo" runat="server" /><br />
<asp:Label ID="lblMessage" runat="server" />
Smtp: <asp:TextBox ID="txtSmtp" runat="server" /><br />
Smtp Username: <asp:TextBox ID="txtSmtpUsername" runat="server" /><br />
Smtp Password: <asp:TextBox ID="txtSmtpPassword" runat="server" TextMode="Password" /><br />
Smtp Port: <asp:TextBox ID="txtSmtpPort" runat="server" /><br />
<asp:CheckBox ID="chkSmtpSsl" runat="server" Text="Smtp Ssl" /><br />
From: <asp:TextBox ID="txtFrom" runat="server" /><br />
Email Address Aborted Process: <asp:TextBox ID="txtEmailAddressAbortedProcess" runat="server" /><br />
Tilgjengelighets Erklaring: <asp:TextBox ID="txtTilgjengelighetsErklaring" runat="server" /><br />
<asp:CheckBox ID="checkIsPrivate" runat="server" Text="check Is Private" /><br />
<div id="divValnoTec" runat="server"></div>
Enhetsregisteret Username: <asp:TextBox ID="txtEnhetsregisteretUsername" runat="server" /><br />
Enhetsregisteret Password: <asp:TextBox ID="txtEnhetsregisteretPassword" runat="server" TextMode="Password" /><br />
<div id="divDsf" runat="server"></div>
Dsf Username: <asp:TextBox ID="txtDsfUsername" runat="server" /><br />
Dsf Password: <asp:TextBox ID="txtDsfPassword" runat="server" TextMode="Password" /><br />
<asp:CheckBox ID="cbDsfIsTest" runat="server" Text="Dsf Is Test" /><br />
Dibs Easy Auth Key: <asp:TextBox ID="DibsEasyAuthKey" runat="server" /><br />
Dibs Easy Checkout Key: <asp:TextBox ID="DibsEasyCheckoutKey" runat="server" /><br />
Dibs Easy Terms Url: <asp:TextBox ID="DibsEasyTermsUrl" runat="server" /><br />
Dibs Easy Currency: <asp:TextBox ID="DibsEasyCurrency" runat="server" /><br />
Fs Url: <asp:TextBox ID="txtFsUrl" runat="server" /><br />
Fs Username: <asp:TextBox ID="txtFsUsername" runat="server" /><br />
Fs Password: <asp:TextBox ID="txtFsPassword" runat="server" TextMode="Password" /><br />
<asp:CheckBox ID="cbKsMinSide" runat="server" Text="Ks Min Side" /><br />
Fiks Org Id: <asp:TextBox ID="txtFiksOrgId" runat="server" /><br />
Integrasjon ID: <asp:TextBox ID="txtIntegrasjonID" runat="server" /><br />
Integrasjon Pwd: <asp:TextBox ID="txtIntegrasjonPwd" runat="server" TextMode="Password" /><br />
Matrikkel Url: <asp:TextBox ID="txtMatrikkelUrl" runat="server" /><br />
Matrikkel Username: <asp:TextBox ID="txtMatrikkelUsername" runat="server" /><br />
Matrikkel Pwd: <asp:TextBox ID="txtMatrikkelPwd" runat="server" TextMode="Password" /><br />
Dpi Integrasjonspunkt Url: <asp:TextBox ID="txtDpiIntegrasjonspunktUrl" runat="server" /><br />
Dpi Integrasjonspunkt Username: <asp:TextBox ID="txtDpiIntegrasjonspunktUsername" runat="server" /><br />
Dpi Integrasjonspunkt Passord: <asp:TextBox ID="txtDpiIntegrasjonspunktPassord" runat="server" TextMode="Password" /><br />
Return Url Submit: <asp:TextBox ID="txtReturnUrlSubmit" runat="server" /><br />
Return Url Save: <asp:TextBox ID="txtReturnUrlSave" runat="server" /><br />
Return Url Abort: <asp:TextBox ID="txtReturnUrlAbort" runat="server" /><br />
Url Logo: <asp:TextBox ID="txtUrlLogo" runat="server" /><br />
Url Form Overview Menu: <asp:TextBox ID="txtUrlFormOverviewMenu" runat="server" /><br />
Url Receipt Goto Start: <asp:TextBox ID="txtUrlReceiptGotoStart" runat="server" /><br />
Azure ADTenant Id: <asp:TextBox ID="txtAzureADTenantId" runat="server" /><br />
<asp:Panel ID="pnlConfirmSave" runat="server">
</asp:Panel>
<asp:Button ID="btnOk" runat="server" Text="Ok" OnClick="btnOk_OnClick" />
<asp:Panel ID="pnlConfirmDelete" runat="server">
</asp:Panel>
<asp:Label ID="lblConsumerUsername" runat="server" />
Confirm Customer Username Delete: <asp:TextBox ID="txtConfirmCustomerUsernameDelete" runat="server" /><br />
<asp:Label ID="lblDeleteCustomerErrorMessage" runat="server" />
<asp:CheckBox ID="checkDeleteInstances" runat="server" Text="check Delete Instances" /><br />
<asp:Button ID="btnCancelDelete" runat="server" Text="Cancel Delete" OnClick="btnCancelDelete_OnClick" />
<asp:Button ID="btnConfirmDelete" runat="server" Text="Confirm Delete" OnClick="btnConfirmDelete_OnClick" />
<asp:Panel ID="pnlCustomerDeleted" runat="server" Visible="false">
</asp:Panel>
<div id="divDeleteCustomer" runat="server"></div>
<asp:Button ID="btnDeleteCustomer" runat="server" Text="Delete Customer" OnClick="btnDeleteCustomer_OnClick" />
<asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_OnClick" />
</asp:Content>
