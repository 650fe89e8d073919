<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.User.Home" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<div id="dashTop" runat="server">
<asp:HyperLink ID="lnkSuperHome" runat="server" Visible="false" NavigateUrl="~/User/HomeSuperUser.aspx" Text="Superbruker" />
Søk: <asp:TextBox ID="txtSearch" runat="server" />
<asp:Button ID="btnSearch" runat="server" Text="Søk" OnClick="btnSearch_OnClick" />
<asp:Button ID="LogoutButton" runat="server" Text="Logg ut" OnClick="LogoutButton_Click" />
</div>
<asp:Panel ID="pnlVapourCol" runat="server" Visible="false"><asp:Panel ID="pnlVapour" runat="server" Visible="false"><asp:Panel ID="pnlVapourStatus" runat="server">
<h3>Mottak</h3>
<div id="divVapourError" runat="server" visible="false"><asp:Label ID="lblVapourErrorMessage" runat="server" /></div>
<div id="divVapourOk" runat="server"><asp:Label ID="lblVapourOkMessage" runat="server" /></div>
</asp:Panel></asp:Panel></asp:Panel>
<asp:Panel ID="pnlAbortedCol" runat="server" Visible="false"><asp:Panel ID="pnlAborted" runat="server" Visible="false"><asp:Panel ID="pnlAbortedStatus" runat="server">
<h3>Innsendinger med feil</h3>
<asp:Label ID="lblNoAbortedMessage" runat="server" />
<div id="divAbortedExists" runat="server" visible="false"><asp:Label ID="lblAbortedExists" runat="server" /></div>
<asp:Panel ID="lnkGotoAbortedPanel" runat="server" Visible="false"><asp:HyperLink ID="lnkGotoAborted" runat="server" NavigateUrl="~/AbortedProcess/List.aspx" Text="Innsendinger med feil" /></asp:Panel>
<asp:Panel ID="lnkGotoMissingPanel" runat="server" Visible="false"><asp:HyperLink ID="lnkGotoMissing" runat="server" NavigateUrl="~/InstanceWithNoProcess/List.aspx" Text="Mangler" /></asp:Panel>
</asp:Panel></asp:Panel></asp:Panel>
<asp:Panel ID="pnlTemplatesCol" runat="server" Visible="false"><asp:Panel ID="pnlTemplates" runat="server" Visible="false"><asp:Panel ID="pnlTemplatesStatus" runat="server">
<h3>Skjema</h3>
<asp:Panel ID="pnlHasTemplates" runat="server" Visible="false">
<asp:Label ID="lblTotalActiveTemplateCount" runat="server" />
<asp:Label ID="lblTemplateOk" runat="server" />
<div id="divTemplateMissingProcessing" runat="server" visible="false"><asp:Label ID="lblTemplatesMissingProcessingError" runat="server" /></div>
<div id="divTemplateMissingValues" runat="server" visible="false"><asp:Label ID="lblTemplatesMissingValuesError" runat="server" /></div>
</asp:Panel>
<asp:Panel ID="pnlNoTemplates" runat="server" Visible="false">Ingen skjema.
<div id="divCreateForm" runat="server"><a href="<%= ResolveUrl("~/eDocumentTemplate/Create.aspx") %>">Opprett skjema</a></div>
</asp:Panel>
<asp:Panel ID="pnlNoActiveTemplates" runat="server" Visible="false">Ingen aktiverte skjema.</asp:Panel>
</asp:Panel></asp:Panel></asp:Panel>
<asp:Panel ID="pnlGdprCol" runat="server" Visible="false"><asp:Panel ID="pnlGdpr" runat="server" Visible="false"><asp:Panel ID="pnlGdprStatus" runat="server">
<h3>GDPR</h3>
<asp:Label ID="lblGdprSaved" runat="server" /><br />
<asp:Label ID="lblGdprSubmitted" runat="server" /><br />
<asp:HyperLink ID="lnkEditDeleteProfile" runat="server" NavigateUrl="~/Consumer/UpdateConsumerDeleteProfile.aspx" Text="Endre slettereglene" />
</asp:Panel></asp:Panel></asp:Panel>
<asp:Panel ID="pnlInstancesStatCol" runat="server" Visible="false"><asp:Panel ID="pnlInstancesStat" runat="server" Visible="false"><asp:Panel ID="pnlInstancesStatStatus" runat="server">
<h3>Innsendt siste 30 dager</h3>
<asp:Label ID="lblSubmittedLastThirtyDaysCount" runat="server" />
<asp:GridView ID="gridSubmittedPerTemplate" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundField DataField="TemplateName" HeaderText="Skjema" />
    <asp:BoundField DataField="InstanceCount" HeaderText="Innsendt" />
  </Columns>
</asp:GridView>
<asp:Label ID="lblSubmittedLastThirtyDaysClippedMessage" runat="server" Text="Bare de mest brukte skjemaene vises." />
</asp:Panel></asp:Panel></asp:Panel>
<asp:Panel ID="pnlOrganizationCol" runat="server" Visible="false"><asp:Panel ID="pnlOrganization" runat="server" Visible="false"><asp:Panel ID="pnlOrganizationStatus" runat="server">
<h3>Organisasjon og brukere</h3>
<asp:Label ID="lblActiveUsers" runat="server" />
<div id="divPendingInvitations" runat="server" visible="false"><asp:Label ID="lblPendingInvitations" runat="server" /></div>
<asp:Panel ID="lnkGotoPendingInvitationsWrapper" runat="server" Visible="false"><asp:HyperLink ID="lnkGotoPendingInvitations" runat="server" NavigateUrl="~/Consumer/PendingInvitations.aspx" Text="Invitasjoner" /></asp:Panel>
<asp:HyperLink ID="lnkGotoUsers" runat="server" NavigateUrl="~/User/List.aspx" Text="Brukere" />
<asp:HyperLink ID="lnkInviteUser" runat="server" NavigateUrl="~/User/Invite.aspx" Text="Inviter bruker" />
</asp:Panel></asp:Panel></asp:Panel>
<asp:Panel ID="pnlSettingsAndOptionsCol" runat="server" Visible="false"><asp:Panel ID="pnlSettingsAndOptions" runat="server" Visible="false"><asp:Panel ID="pnlSettingsAndOptionsStatus" runat="server">
<h3>Innstillinger og opsjoner</h3>
<div id="divSettingsAndOptionsErrorAbortedMailNotSet" runat="server" visible="false">E-post for feil ved innsending er ikke satt.</div>
<div id="divSettingsAndOptionsErrorLogoNotSet" runat="server" visible="false">Logo er ikke satt.</div>
<div id="divSettingsAndOptionsErrorSmtpNotSet" runat="server" visible="false">SMTP er ikke satt.</div>
<div id="divSettingsAndOptionsOk" runat="server" visible="false">OK</div>
<asp:HyperLink ID="HyperLink3" runat="server" NavigateUrl="~/Consumer/SettingsAndOptions.aspx" Text="Innstillinger og opsjoner" />
</asp:Panel></asp:Panel></asp:Panel>
<asp:Panel ID="pnlTemplateRepositoryCol" runat="server" Visible="false"><asp:Panel ID="pnlTemplateRepository" runat="server" Visible="false"><asp:Panel ID="pnlTemplateRepositoryStatus" runat="server">
<h3>Skjemasynkronisering</h3>
<asp:Label ID="lblTemplateRepositoryInfo" runat="server" />
<asp:Label ID="lblSyncMessage" runat="server" />
<asp:Label ID="lblSyncError" runat="server" />
<asp:LinkButton ID="lnkSync" runat="server" Text="Synkroniser" OnClick="lnkSync_OnClick" />
</asp:Panel></asp:Panel></asp:Panel>
<asp:Panel ID="pnlLicenseInfoCol" runat="server" Visible="false"><asp:Panel ID="pnlLicenseInfo" runat="server" Visible="false"><asp:Panel ID="pnlLicenseInfoStatus" runat="server">
<h3>Lisens</h3>
<asp:Label ID="lblLicenseMessage" runat="server" /><br />
<asp:Label ID="lblLicenseDetails" runat="server" />
<asp:Panel ID="pnlEnterLicenseKey" runat="server" Visible="false">
Lisensnøkkel: <asp:TextBox ID="txtEnterLicenseKey" runat="server" />
<asp:Label ID="lblEnterLicenseKeyError" runat="server" />
<asp:Button ID="btnSaveLicenseKey" runat="server" Text="Lagre" OnClick="btnSaveLicenseKey_OnClick" />
</asp:Panel>
</asp:Panel></asp:Panel></asp:Panel>
<asp:Panel ID="pnlIntegrasjoner" runat="server" />
<asp:Panel ID="pnlConfirmSync" runat="server" Visible="false">Synkronisering startet.
<asp:Button ID="btnConfirmSync" runat="server" Text="OK" OnClick="btnConfirmSync_OnClick" />
</asp:Panel>
<asp:Panel ID="pnlSyncFailed" runat="server" Visible="false">Synkronisering feilet: <asp:Label ID="lblSyncErrorMessage" runat="server" />
<asp:Button ID="btnConfirmSyncFailed" runat="server" Text="OK" OnClick="btnConfirmSyncFailed_OnClick" />
</asp:Panel>
</asp:Content>
