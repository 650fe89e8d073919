<%@ Control Language="C#" AutoEventWireup="true" Inherits="Solnozo.Administrator.SearchInstanceResult" %>
<asp:GridView ID="gridInstances" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundField DataField="ReferenceNumber" HeaderText="Referanse" />
    <asp:BoundField DataField="CreatedOn" HeaderText="Opprettet" />
    <asp:BoundField DataField="SubmittedOn" HeaderText="Innsendt" />
    <asp:BoundField DataField="IsSaved" HeaderText="Lagret" />
  </Columns>
</asp:GridView>
<asp:Panel ID="PnlWarn" runat="server" Visible="false"><asp:Label ID="lblWarn" runat="server" /></asp:Panel>
