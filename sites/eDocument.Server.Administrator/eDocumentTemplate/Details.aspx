<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.eDocumentTemplate.Details" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Panel ID="pnlDeleted" runat="server" Visible="false">Skjemaet er slettet.</asp:Panel>
<asp:Label ID="lblName" runat="server" />
<asp:Label ID="lblFormID" runat="server" />
<asp:CheckBox ID="checkActive" runat="server" Text="Aktiv" Enabled="false" /><br />
<asp:Label ID="lblInstanceName" runat="server" />
<asp:Label ID="lblTemplateCategory" runat="server" />
<asp:Label ID="lblBox" runat="server" />
<asp:Label ID="lblWorkflow" runat="server" />
<asp:Label ID="lblXsl" runat="server" />
<asp:Label ID="lblMail" runat="server" />
<asp:Label ID="lblSecurityLevel" runat="server" />
<asp:Label ID="lblCreated" runat="server" />
<asp:Label ID="lblComment" runat="server" />
<asp:Label ID="lblFromDate" runat="server" />
<asp:Label ID="lblToDate" runat="server" />
<asp:Label ID="lblVisibility" runat="server" />
<asp:Label ID="lblMimelioBlankett" runat="server" />
<asp:Label ID="lblFriendlyPDFResponse" runat="server" />
<asp:Label ID="lblFriendlyPDFPrint" runat="server" />
<asp:Label ID="lblUpdateSavedToCurrentVersion" runat="server" />
<asp:Label ID="lblCurrentVersion" runat="server" />
<asp:HyperLink ID="lnkCurrentBinary" runat="server" Text="Current Binary" />
<asp:HyperLink ID="lnkCurrentXml" runat="server" Text="Current Xml" />
<asp:HyperLink ID="lnkCurrentXsd" runat="server" Text="Current Xsd" />
<asp:Label ID="lblLatestVersion" runat="server" />
<asp:HyperLink ID="lnkLatestBinary" runat="server" Text="Latest Binary" />
<asp:HyperLink ID="lnkLatestXml" runat="server" Text="Latest Xml" />
<asp:HyperLink ID="lnkLatestXsd" runat="server" Text="Latest Xsd" />
<asp:Label ID="lblReturnUrlSubmit" runat="server" />
<asp:Label ID="lblReturnUrlSave" runat="server" />
<asp:Label ID="lblReturnUrlAbort" runat="server" />
<asp:Button ID="btnDelete" runat="server" Text="Delete" OnClick="btnDelete_OnClick" />
<asp:Button ID="btnEdit" runat="server" Text="Edit" OnClick="btnEdit_Click" />
<asp:DataGrid ID="dgVersions" runat="server" AutoGenerateColumns="false" AllowSorting="true">
  <Columns>
    <asp:BoundColumn DataField="eDocumentTemplateVersionID" Visible="false" />
    <asp:BoundColumn DataField="Version" HeaderText="Versjon" SortExpression="Version" />
    <asp:BoundColumn DataField="CreatedOn" HeaderText="Opprettet" SortExpression="CreatedOn" />
    <asp:BoundColumn DataField="Comment" HeaderText="Kommentar" />
    <asp:TemplateColumn HeaderText="Publiseres"><ItemTemplate><%# Eval("[PublishDate]") %></ItemTemplate></asp:TemplateColumn>
    <asp:BoundColumn DataField="IsDraft" HeaderText="Utkast" />
    <asp:HyperLinkColumn Text="XSD" DataNavigateUrlField="eDocumentTemplateVersionID" DataNavigateUrlFormatString="~/eDocumentTemplateVersion/DownloadXsd.aspx?eDocumentTemplateVersionID={0}" />
    <asp:HyperLinkColumn Text="Binær" DataNavigateUrlField="eDocumentTemplateVersionID" DataNavigateUrlFormatString="~/eDocumentTemplateVersion/DownloadEDocumentBinary.aspx?eDocumentTemplateVersionID={0}" />
    <asp:ButtonColumn CommandName="Details" Text="Detaljer" />
    <asp:ButtonColumn CommandName="Edit" Text="Endre" />
    <asp:ButtonColumn CommandName="SetAsCurrent" Text="Gjør gjeldende" />
    <asp:ButtonColumn CommandName="Delete" Text="Slett" />
  </Columns>
</asp:DataGrid>
<asp:Label ID="lblNoVersionsMessage" runat="server" Text="Ingen versjoner." />
<asp:Button ID="btnCreateVersion" runat="server" Text="Create Version" OnClick="btnCreateVersion_Click" />
<asp:DataGrid ID="dgProcesses" runat="server" Visible="false" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundColumn DataField="ProcessOnSubscriptionID" Visible="false" />
    <asp:BoundColumn DataField="ProcessID" Visible="false" />
    <asp:HyperLinkColumn DataTextField="Name" DataNavigateUrlField="ProcessID" DataNavigateUrlFormatString="~/Process/Details.aspx?ProcessID={0}" HeaderText="Prosess" />
    <asp:TemplateColumn />
    <asp:ButtonColumn CommandName="Delete" Text="Fjern" />
    <asp:ButtonColumn CommandName="MoveUp" Text="Opp" />
    <asp:ButtonColumn CommandName="MoveDown" Text="Ned" />
  </Columns>
</asp:DataGrid>
<asp:Label ID="lblNoProcessesMessage" runat="server" Text="Ingen prosesser." />
<asp:Button ID="btnAttachProcess" runat="server" Text="Attach Process" OnClick="btnAttachProcess_Click" />
<asp:Label ID="lblMessage" runat="server" />
</asp:Content>
