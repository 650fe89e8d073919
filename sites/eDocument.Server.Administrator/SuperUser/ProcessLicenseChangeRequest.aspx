<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.SuperUser.ProcessLicenseChangeRequest" MasterPageFile="~/Site.Master" %>
<%@ Register Src="~/Consumer/AdditionalModules.ascx" TagPrefix="uc" TagName="AdditionalModules" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Label ID="lblCustomerName" runat="server" />
<asp:Label ID="lblAdminUserEmail" runat="server" />
<asp:Label ID="lblInstallationType" runat="server" />
<asp:Label ID="lblCreatedOn" runat="server" />
<div id="divContactType" runat="server" Visible="false"></div>
<asp:Label ID="lblContactType" runat="server" />
<asp:Label ID="lblContactValue" runat="server" />
<asp:Label ID="lblComment" runat="server" />
<asp:Label ID="lblTemplatesCurrent" runat="server" />
<asp:Label ID="lblTemplatesRequested" runat="server" />
<asp:Label ID="lblTemplatesActual" runat="server" />
Templates Granted: <asp:TextBox ID="txtTemplatesGranted" runat="server" /><br />
<asp:Label ID="lblAdminCurrent" runat="server" />
<asp:Label ID="lblAdminRequested" runat="server" />
<asp:Label ID="lblAdminActual" runat="server" />
Admin Granted: <asp:TextBox ID="txtAdminGranted" runat="server" /><br />
<asp:Label ID="lblDesignersCurrent" runat="server" />
<asp:Label ID="lblDesignersRequested" runat="server" />
<asp:Label ID="lblDesignersActual" runat="server" />
Designers Granted: <asp:TextBox ID="txtDesignersGranted" runat="server" /><br />
<asp:Label ID="lblCaseCurrent" runat="server" />
<asp:Label ID="lblCaseRequested" runat="server" />
<asp:Label ID="lblCaseActual" runat="server" />
Case Granted: <asp:TextBox ID="txtCaseGranted" runat="server" /><br />
<uc:AdditionalModules ID="modulesNow" runat="server" />
<uc:AdditionalModules ID="modulesRequested" runat="server" />
<uc:AdditionalModules ID="modulesGranted" runat="server" />
Custom Message: <asp:TextBox ID="txtCustomMessage" runat="server" /><br />
<asp:Button ID="btnReject" runat="server" Text="Reject" OnClick="btnReject_OnClick" />
<asp:Button ID="btnAcceptRequest" runat="server" Text="Accept Request" OnClick="btnAcceptRequest_OnClick" />
<asp:Button ID="btnAcceptWithAdjustments" runat="server" Text="Accept With Adjustments" OnClick="btnAcceptWithAdjustments_OnClick" />
</asp:Content>
