<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Consumer.ConsumerWithHttpPostUrl" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Consumer With Http Post Url</title></head>
<body>
<form id="form1" runat="server">
Feilet: <asp:Label ID="lblFailedCount" runat="server" />, OK: <asp:Label ID="lblOkCount" runat="server" />, alle: <asp:Label ID="lblAllCount" runat="server" />
<asp:GridView ID="gridFailures" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundField DataField="Username" HeaderText="Brukernavn" />
    <asp:BoundField DataField="Name" HeaderText="Navn" />
    <asp:BoundField DataField="Url" HeaderText="URL" />
    <asp:BoundField DataField="CurrentVersion" HeaderText="Versjon" />
  </Columns>
</asp:GridView>
<a href='UpdateHttpPost.aspx?ConsumerID=<%# FailedIds %>'>Oppdater feilede</a>
<a href='UpdateHttpPost.aspx?ConsumerID=<%# OkIds %>'>Oppdater OK</a><br />
<asp:GridView ID="gridSuccess" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundField DataField="Username" HeaderText="Brukernavn" />
    <asp:BoundField DataField="Name" HeaderText="Navn" />
    <asp:BoundField DataField="Url" HeaderText="URL" />
    <asp:BoundField DataField="CurrentVersion" HeaderText="Versjon" />
  </Columns>
</asp:GridView>
</form>
</body>
</html>
