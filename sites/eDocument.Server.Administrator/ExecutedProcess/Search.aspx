<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.ExecutedProcess.Search" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
Referanse-ID: <asp:TextBox ID="txtReferenceNumber" runat="server" />
<asp:Button ID="btnSearch" runat="server" Text="Søk" OnClick="btnSearch_Click" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtReferenceNumber" ErrorMessage="*" />
<asp:Label ID="lblMessage" runat="server" />
<div id="details" runat="server">
Organisasjon: <asp:Label ID="lblConsumer" runat="server" /><br />
Skjema: <asp:Label ID="lblTemplate" runat="server" /><br />
Opprettet: <asp:Label ID="lblCreated" runat="server" /><br />
Innsendt: <asp:Label ID="lblSubmitted" runat="server" /><br />
<div id="divExecuted" runat="server">
<h3>Utførte prosesser</h3>
<asp:DataGrid ID="dgExecutedProcess" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundColumn DataField="ExecutedProcessID" Visible="false" />
    <asp:BoundColumn DataField="ProcessName" HeaderText="Prosess" />
    <asp:BoundColumn DataField="eDocumentInstanceReferenceNumber" HeaderText="Referanse" />
    <asp:BoundColumn DataField="ProcessStartedOn" HeaderText="Startet" />
    <asp:BoundColumn DataField="ProcessEndedOn" HeaderText="Avsluttet" />
    <asp:BoundColumn DataField="Text" HeaderText="Tekst" />
    <asp:ButtonColumn CommandName="Restart" Text="Send på nytt" />
  </Columns>
</asp:DataGrid>
</div>
<div id="divAborted" runat="server">
<h3>Avbrutte prosesser</h3>
<asp:DataGrid ID="dgAborted" runat="server" AutoGenerateColumns="false" OnItemCommand="dgAborted_OnItemCommand">
  <Columns>
    <asp:BoundColumn DataField="Id" Visible="false" />
    <asp:BoundColumn DataField="InstanceId" Visible="false" />
    <asp:BoundColumn DataField="ProcessName" HeaderText="Prosess" />
    <asp:BoundColumn DataField="AbortedOn" HeaderText="Avbrutt" />
    <asp:BoundColumn DataField="Description" HeaderText="Feil" />
    <asp:ButtonColumn CommandName="Restart" Text="Start på nytt" />
    <asp:ButtonColumn CommandName="Remove" Text="Fjern" />
  </Columns>
</asp:DataGrid>
</div>
</div>
<asp:Button ID="btnExecuteProcess" runat="server" Text="Kjør prosess" OnClick="btnExecuteProcess_Click" />
<asp:Button ID="btnDelete" runat="server" Text="Slett innsending" OnClick="btnDelete_Click" />
<asp:Panel ID="pnlAbortedRestarted" runat="server" Visible="false">Prosessen er startet på nytt.
<asp:Button ID="btnConfirmAbortedRestarted" runat="server" Text="OK" OnClick="btnConfirmAbortedRestarted_OnClick" />
</asp:Panel>
<asp:Panel ID="pnlExecutedRestarted" runat="server" Visible="false">Prosessen er sendt på nytt.
<asp:Button ID="btnConfirmExecutedRestarted" runat="server" Text="OK" OnClick="btnConfirmExecutedRestarted_OnClick" />
</asp:Panel>
<asp:Panel ID="pnlConfirmDelete" runat="server" Visible="false">Slette innsendingen?
<asp:Label ID="lblDeleteInstanceErrorMessage" runat="server" />
<asp:Button ID="btnConfirmDelete" runat="server" Text="Slett" OnClick="btnConfirmDelete_OnClick" />
<asp:Button ID="btnCancelDelete" runat="server" Text="Avbryt" OnClick="btnCancelDelete_OnClick" />
</asp:Panel>
<asp:Panel ID="pnlDeleted" runat="server" Visible="false">Innsendingen er slettet.
<asp:Button ID="btnDeletedStatusOk" runat="server" Text="OK" OnClick="btnDeletedStatusOk_OnClick" />
</asp:Panel>
<asp:Panel ID="pnlAbortedCanceled" runat="server" Visible="false">Prosessen er fjernet.
<asp:Button ID="btnConfirmAborteCanceled" runat="server" Text="OK" OnClick="btnConfirmAborteCanceled_OnClick" />
</asp:Panel>
</asp:Content>
