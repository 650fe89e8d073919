<%@ Control Language="C#" AutoEventWireup="true" Inherits="Solnozo.Administrator.SearchTemplateResult" %>
<asp:LinkButton ID="lnkTemplatesCsv" runat="server" Text="Last ned CSV" OnClick="lnkTemplatesCsv_Click" />
<asp:GridView ID="gridCountPerTemplate" runat="server" AutoGenerateColumns="false" ShowFooter="true" OnRowDataBound="gridCountPerTemplate_RowBound">
  <Columns>
    <asp:BoundField DataField="TemplateName" HeaderText="Skjema" />
    <asp:BoundField DataField="TemplateFormID" HeaderText="Skjema-ID" />
    <asp:TemplateField HeaderText="Behandlet" />
    <asp:BoundField DataField="AbortedCount" HeaderText="Avbrutt eller mangler" />
    <asp:BoundField DataField="SubmittedCount" HeaderText="Innsendt" />
    <asp:TemplateField>
      <ItemTemplate>
        <asp:LinkButton ID="lnkDownloadCsvData" runat="server" Text="Data" CommandArgument='<%# Eval("TemplateID") %>' OnClick="lnkDownloadCsvData_OnClick" />
      </ItemTemplate>
    </asp:TemplateField>
  </Columns>
</asp:GridView>
<asp:Label ID="lblMessage" runat="server" />
<asp:Panel ID="pnlMessage" runat="server" Visible="false"><asp:Label ID="lblModalMessage" runat="server" /></asp:Panel>
