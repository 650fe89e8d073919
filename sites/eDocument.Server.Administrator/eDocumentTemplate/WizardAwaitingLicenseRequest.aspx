<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.eDocumentTemplate.WizardAwaitingLicenseRequest" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Button ID="btnEdit" runat="server" Text="Edit" OnClick="btnEdit_OnClick" />
</asp:Content>
