<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Subscription.Search" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Search</title></head>
<body>
<form id="Form1" runat="server">
Consumer: <asp:TextBox ID="txtConsumer" runat="server" /><br />
<asp:Button ID="btnSearch" runat="server" Text="Search" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtConsumer" ErrorMessage="*" />
<asp:DataGrid ID="dgSubscribed" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundColumn DataField="SubscriptionID" Visible="false" />
    <asp:BoundColumn DataField="eDocumentTemplateName" HeaderText="Skjema" />
    <asp:BoundColumn DataField="SubscribedByConsumerName" HeaderText="Abonnent" />
    <asp:BoundColumn DataField="CreatedByConsumerName" HeaderText="Eier" />
    <asp:BoundColumn DataField="IsActive" HeaderText="Aktiv" />
    <asp:ButtonColumn CommandName="Details" Text="Detaljer" />
    <asp:ButtonColumn CommandName="Edit" Text="Endre" />
    <asp:ButtonColumn CommandName="Delete" Text="Slett" />
  </Columns>
</asp:DataGrid>
<asp:Label ID="lblNoSubscribed" runat="server" Text="Ingen abonnement." />
<asp:Label ID="lblMessage" runat="server" />
</form>
</body>
</html>
