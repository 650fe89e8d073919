<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.eDocumentInstance.Search" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Search</title></head>
<body>
<form id="Form1" runat="server">
Consumer: <asp:ListBox ID="lbConsumer" runat="server" DataTextField="Name" DataValueField="ConsumerID" /><br />
Innsendt: <asp:ListBox ID="lbIsSubmitted" runat="server" Rows="3"><asp:ListItem Value="All" Text="[Alle]" Selected="True" /><asp:ListItem Value="true" Text="Ja" /><asp:ListItem Value="false" Text="Nei" /></asp:ListBox><br />
Lagret: <asp:ListBox ID="lbIsSaved" runat="server" Rows="3"><asp:ListItem Value="All" Text="[Alle]" Selected="True" /><asp:ListItem Value="true" Text="Ja" /><asp:ListItem Value="false" Text="Nei" /></asp:ListBox><br />
EDocument Template: <asp:ListBox ID="lbEDocumentTemplate" runat="server" /><br />
<asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
<asp:DataGrid ID="dgInstances" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundColumn DataField="ReferenceNumber" HeaderText="Referanse" />
    <asp:BoundColumn DataField="CreatedOn" HeaderText="Opprettet" />
    <asp:BoundColumn DataField="IsSubmitted" HeaderText="Innsendt" />
    <asp:BoundColumn DataField="SubmittedOn" HeaderText="Innsendt dato" />
    <asp:BoundColumn DataField="IsSaved" HeaderText="Lagret" />
    <asp:HyperLinkColumn Text="Prosesser" DataNavigateUrlField="eDocumentInstanceID" DataNavigateUrlFormatString="ExecutedProcess.aspx?eDocumentInstanceID={0}" />
  </Columns>
</asp:DataGrid>
<asp:Label ID="lblMessage" runat="server" />
<asp:Label ID="lblCount" runat="server" />
<asp:Button ID="btnExecuteProcess" runat="server" Text="Execute Process" OnClick="btnExecuteProcess_Click" />
From: <asp:TextBox ID="txtFrom" runat="server" /><br />
To: <asp:TextBox ID="txtTo" runat="server" /><br />
<asp:Label ID="lblInvalidFrom" runat="server" />
<asp:Label ID="lblInvalidTo" runat="server" />
<asp:Button ID="btnConnectToWorkflow" runat="server" Text="Connect To Workflow" OnClick="btnConnectToWorkflow_Click" />
</form>
</body>
</html>
