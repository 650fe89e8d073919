<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Subscription.Details" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:HyperLink ID="lnkConsumer" runat="server" Text="Consumer" />
<asp:HyperLink ID="lnkTemplate" runat="server" Text="Template" />
<asp:CheckBox ID="checkActive" runat="server" Text="Aktiv" Enabled="false" /><br />
<asp:Label ID="lblXsl" runat="server" />
<asp:Label ID="lblSecurityLevel" runat="server" />
<asp:Label ID="lblMimelioBlankett" runat="server" />
<asp:Label ID="lblComment" runat="server" />
<asp:Label ID="lblPropertyBag" runat="server" />
<asp:Label ID="lblCultures" runat="server" />
<asp:Label ID="lblFromDate" runat="server" />
<asp:Label ID="lblToDate" runat="server" />
<asp:Button ID="btnEdit" runat="server" Text="Edit" OnClick="btnEdit_Click" />
<asp:DataGrid ID="dgProcesses" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundColumn DataField="ProcessOnSubscriptionID" Visible="false" />
    <asp:BoundColumn DataField="ProcessID" Visible="false" />
    <asp:TemplateColumn HeaderText="Prosess" />
    <asp:BoundColumn DataField="Comment" HeaderText="Kommentar" />
    <asp:BoundColumn DataField="IsAsync" HeaderText="Asynkron" />
    <asp:BoundColumn DataField="Sequence" HeaderText="Nr." />
    <asp:ButtonColumn CommandName="Delete" Text="Fjern" />
    <asp:ButtonColumn CommandName="MoveUp" Text="Opp" />
    <asp:ButtonColumn CommandName="MoveDown" Text="Ned" />
  </Columns>
</asp:DataGrid>
<asp:Label ID="lblNoProcessesMessage" runat="server" Text="Ingen prosesser." />
<asp:Button ID="btnAttachProcess" runat="server" Text="Attach Process" OnClick="btnAttachProcess_Click" />
<asp:DataGrid ID="dgPeriodOnSubscription" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundColumn DataField="Id" Visible="false" />
    <asp:BoundColumn DataField="Name" HeaderText="Periode" />
    <asp:BoundColumn DataField="StartDate" HeaderText="Fra" />
    <asp:BoundColumn DataField="StopDate" HeaderText="Til" />
    <asp:ButtonColumn CommandName="Edit" Text="Endre" />
    <asp:ButtonColumn CommandName="Delete" Text="Slett" />
  </Columns>
</asp:DataGrid>
<asp:Label ID="lblNoPeriodOnSubscription" runat="server" Text="Ingen perioder." />
<asp:Button ID="btnNewPeriodOnSubscription" runat="server" Text="New Period On Subscription" OnClick="btnNewPeriodOnSubscription_OnClick" />
<asp:Label ID="lblMessage" runat="server" />
</asp:Content>
