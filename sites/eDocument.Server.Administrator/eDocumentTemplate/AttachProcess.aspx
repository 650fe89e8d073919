<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.eDocumentTemplate.AttachProcess" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Attach Process</title></head>
<body>
<form id="Form1" runat="server">
<asp:DataGrid ID="dgProcesses" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundColumn DataField="ProcessID" Visible="false" />
    <asp:TemplateColumn>
      <ItemTemplate>
        <asp:CheckBox ID="chkSelect" runat="server" />
      </ItemTemplate>
    </asp:TemplateColumn>
    <asp:BoundColumn DataField="Name" HeaderText="Prosess" />
    <asp:BoundColumn DataField="Comment" HeaderText="Kommentar" />
  </Columns>
</asp:DataGrid>
<asp:Label ID="lblNoProcessesMessage" runat="server" Text="Ingen prosesser." />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" />
<asp:Button ID="btnAttach" runat="server" Text="Attach" OnClick="btnAttach_Click" />
<asp:Label ID="lblMessage" runat="server" />
</form>
</body>
</html>
