<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.FileSystemDirectory.List" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>List</title></head>
<body>
<form id="Form1" runat="server">
<asp:DataGrid ID="dgFileSystemDirectories" runat="server" AutoGenerateColumns="false" AllowSorting="true">
  <Columns>
    <asp:BoundColumn DataField="FileSystemDirectoryID" Visible="false" />
    <asp:BoundColumn DataField="Name" HeaderText="Navn" SortExpression="Name" />
    <asp:BoundColumn DataField="Comment" HeaderText="Kommentar" />
    <asp:BoundColumn DataField="Path" HeaderText="Relativ sti" SortExpression="Path" />
    <asp:TemplateColumn HeaderText="Sti" />
    <asp:ButtonColumn CommandName="Details" Text="Detaljer" />
    <asp:ButtonColumn CommandName="Edit" Text="Endre" />
    <asp:ButtonColumn CommandName="Delete" Text="Slett" />
  </Columns>
</asp:DataGrid>
<asp:Label ID="lblMessage" runat="server" />
</form>
</body>
</html>
