<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.AbortedProcess.Details" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Label ID="lblProcessName" runat="server" />
<asp:DataGrid ID="dgAbortedProcess" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundColumn DataField="Id" Visible="false" />
    <asp:BoundColumn DataField="ProcessId" Visible="false" />
    <asp:BoundColumn DataField="InstanceId" Visible="false" />
    <asp:BoundColumn DataField="EventLogItemId" Visible="false" />
    <asp:BoundColumn DataField="LastSuccessfulActionId" Visible="false" />
    <asp:BoundColumn DataField="LastSuccessfulActionIndex" Visible="false" />
    <asp:TemplateColumn HeaderText="Prosess" />
    <asp:TemplateColumn HeaderText="Skjema" />
    <asp:TemplateColumn HeaderText="Melding" />
    <asp:TemplateColumn HeaderText="Siste vellykkede handling" />
    <asp:BoundColumn DataField="AbortedOn" HeaderText="Avbrutt" />
    <asp:BoundColumn DataField="Description" HeaderText="Feil" />
    <asp:TemplateColumn>
      <ItemTemplate>
        <asp:ImageButton ID="btnResume" runat="server" CommandName="Resume" AlternateText="Fortsett" />
      </ItemTemplate>
    </asp:TemplateColumn>
    <asp:ButtonColumn CommandName="Restart" Text="Start på nytt" />
    <asp:ButtonColumn CommandName="Cancel" Text="Avbryt" />
    <asp:BoundColumn DataField="EndpointName" HeaderText="Mottak" />
    <asp:BoundColumn DataField="ExecutedActions" HeaderText="Utførte handlinger" />
    <asp:TemplateColumn HeaderText="Referanse" />
  </Columns>
</asp:DataGrid>
<asp:Label ID="lblNoAbortedProcessMessage" runat="server" Text="Ingen innsendinger med feil." />
<asp:Label ID="lblAbortedProcessCount" runat="server" />
<asp:Label ID="lblMessage" runat="server" />
<asp:Button ID="btnRefresh" runat="server" Text="Refresh" OnClick="btnRefresh_Click" />
<asp:Button ID="btnResumeAll" runat="server" Text="Resume All" OnClick="btnResumeAll_Click" />
<asp:Button ID="btnRestartAll" runat="server" Text="Restart All" OnClick="btnRestartAll_Click" />
<asp:Button ID="btnCancelAll" runat="server" Text="Cancel All" OnClick="btnCancelAll_Click" />
</asp:Content>
