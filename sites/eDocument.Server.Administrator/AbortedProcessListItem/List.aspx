<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.AbortedProcessListItem.List" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:DataGrid ID="dgAbortedProcess" runat="server" AutoGenerateColumns="false" OnItemDataBound="dgAbortedProcess_OnItemDataBound">
  <Columns>
    <asp:BoundColumn DataField="AbortedProcessID" Visible="false" />
    <asp:BoundColumn DataField="ProcessID" Visible="false" />
    <asp:HyperLinkColumn DataTextField="eDocumentInstanceReferenceNumber" DataNavigateUrlField="DetailsUrl" HeaderText="Referanse" />
    <asp:BoundColumn DataField="eDocumentTemplateName" HeaderText="Skjema" />
    <asp:BoundColumn DataField="eDocumentTemplateVersionVersion" HeaderText="Versjon" />
    <asp:BoundColumn DataField="ConsumerName" HeaderText="Kunde" />
    <asp:BoundColumn DataField="eDocumentInstanceSubmittedOn" HeaderText="Innsendt" />
    <asp:BoundColumn DataField="AbortedProcessAbortedOn" HeaderText="Avbrutt" />
    <asp:BoundColumn DataField="EventLogItemDescription" HeaderText="Feil" />
    <asp:ButtonColumn CommandName="Resume" Text="Fortsett" />
    <asp:ButtonColumn CommandName="Restart" Text="Start på nytt" />
    <asp:ButtonColumn CommandName="Cancel" Text="Avbryt" />
    <asp:ButtonColumn CommandName="CancelAndExecuteOther" Text="Avbryt og kjør annen prosess" />
  </Columns>
</asp:DataGrid>
<asp:Button ID="btnRefresh" runat="server" Text="Refresh" OnClick="btnRefresh_Click" />
<asp:Button ID="btnResumeAll" runat="server" Text="Resume All" OnClick="btnResumeAll_Click" />
<asp:Button ID="btnRestartAll" runat="server" Text="Restart All" OnClick="btnRestartAll_Click" />
<asp:Button ID="btnCancelAll" runat="server" Text="Cancel All" OnClick="btnCancelAll_Click" />
<asp:Button ID="btnCancelAndExecuteOtherForAll" runat="server" Text="Cancel And Execute Other For All" OnClick="btnCancelAndExecuteOtherForAll_Click" />
<asp:Label ID="lblMessage" runat="server" />
</asp:Content>
