<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Consumer.UpdateHttpPost" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Update Http Post</title></head>
<body>
<form id="form1" runat="server">
<asp:GridView ID="gridResults" runat="server" AutoGenerateColumns="false" OnRowDataBound="gridResults_OnDataBound">
  <Columns>
    <asp:BoundField DataField="Username" HeaderText="Brukernavn" />
    <asp:BoundField DataField="Name" HeaderText="Navn" />
    <asp:BoundField DataField="IsSuccess" HeaderText="OK" />
  </Columns>
</asp:GridView>
</form>
</body>
</html>
