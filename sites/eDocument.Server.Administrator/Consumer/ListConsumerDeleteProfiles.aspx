<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Consumer.ListConsumerDeleteProfiles" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>List Consumer Delete Profiles</title></head>
<body>
<form id="form1" runat="server">
<a href="CreateConsumerDeleteProfile.aspx">Opprett</a>
<asp:DataGrid ID="dgDeleteProfiles" runat="server" AutoGenerateColumns="false" OnItemCommand="dgDeleteProfiles_ItemCommand">
  <Columns>
    <asp:BoundColumn DataField="ConsumerDeleteProfileID" Visible="false" />
    <asp:BoundColumn DataField="ConsumerName" HeaderText="Kunde" />
    <asp:BoundColumn DataField="LoggedIn_DeleteSaved" HeaderText="Lagrede (innlogget)" />
    <asp:BoundColumn DataField="LoggedIn_DeleteSubmitted" HeaderText="Innsendte (innlogget)" />
    <asp:BoundColumn DataField="Anonymous_DeleteSubmitted" HeaderText="Innsendte (anonym)" />
    <asp:ButtonColumn CommandName="Edit" Text="Endre" />
    <asp:ButtonColumn CommandName="Delete" Text="Slett" />
  </Columns>
</asp:DataGrid>
</form>
</body>
</html>
