<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.eDocumentInstance.SearchContent" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Search Content</title></head>
<body>
<form id="form1" runat="server">
1: <asp:TextBox ID="txt1" runat="server" /><br />
Key1: <asp:TextBox ID="txtKey1" runat="server" /><br />
2: <asp:TextBox ID="txt2" runat="server" /><br />
Key2: <asp:TextBox ID="txtKey2" runat="server" /><br />
3: <asp:TextBox ID="txt3" runat="server" /><br />
Key3: <asp:TextBox ID="txtKey3" runat="server" /><br />
4: <asp:TextBox ID="txt4" runat="server" /><br />
Key4: <asp:TextBox ID="txtKey4" runat="server" /><br />
<asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
<asp:DataGrid ID="dgInstances" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundColumn DataField="ReferenceNumber" HeaderText="Referanse" />
    <asp:BoundColumn DataField="TemplateName" HeaderText="Skjema" />
    <asp:BoundColumn DataField="ConsumerName" HeaderText="Kunde" />
    <asp:BoundColumn DataField="SubmittedOn" HeaderText="Innsendt" />
    <asp:HyperLinkColumn Text="Prosesser" DataNavigateUrlField="InstanceID" DataNavigateUrlFormatString="ExecutedProcess.aspx?eDocumentInstanceID={0}" />
  </Columns>
</asp:DataGrid>
</form>
</body>
</html>
