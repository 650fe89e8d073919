<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.eDocumentInstance.ExecutedProcess" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Executed Process</title></head>
<body>
<form id="Form1" runat="server">
<asp:DataGrid ID="dgExecutedProcess" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundColumn DataField="ExecutedProcessID" Visible="false" />
    <asp:BoundColumn DataField="ProcessID" Visible="false" />
    <asp:TemplateColumn HeaderText="Prosess" />
    <asp:BoundColumn DataField="ProcessStartedOn" HeaderText="Startet" />
    <asp:BoundColumn DataField="ProcessEndedOn" HeaderText="Avsluttet" />
    <asp:BoundColumn DataField="EndpointName" HeaderText="Mottak" />
    <asp:BoundColumn DataField="Text" HeaderText="Tekst" />
  </Columns>
</asp:DataGrid>
<asp:Label ID="lblMessage" runat="server" />
</form>
</body>
</html>
