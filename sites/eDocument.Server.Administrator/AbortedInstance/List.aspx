<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.AbortedInstance.List" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>List</title></head>
<body>
<form id="form1" runat="server">
<asp:GridView ID="gridAbortedInstance" runat="server" AutoGenerateColumns="false" OnRowCommand="gridAbortedInstance_RowCommand">
  <Columns>
    <asp:BoundField DataField="ReferenceNumber" HeaderText="Referanse" />
    <asp:BoundField DataField="TemplateName" HeaderText="Skjema" />
    <asp:BoundField DataField="ConsumerName" HeaderText="Kunde" />
    <asp:BoundField DataField="AbortedOn" HeaderText="Avbrutt" />
    <asp:BoundField DataField="Message" HeaderText="Melding" />
    <asp:TemplateField><ItemTemplate><asp:Button ID="btnRun" runat="server" Text="Kjør" CommandName="Run" CommandArgument='<%# Eval("AbortedInstanceID") %>' /></ItemTemplate></asp:TemplateField>
  </Columns>
</asp:GridView>
</form>
</body>
</html>
