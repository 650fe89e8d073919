<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Process.AttachAction" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:DataGrid ID="dgActions" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundColumn DataField="Id" Visible="false" />
    <asp:TemplateColumn>
      <ItemTemplate>
        <asp:CheckBox ID="chkSelect" runat="server" />
      </ItemTemplate>
    </asp:TemplateColumn>
    <asp:BoundColumn DataField="Name" HeaderText="Handling" />
    <asp:BoundColumn DataField="Comment" HeaderText="Kommentar" />
  </Columns>
</asp:DataGrid>
<asp:Label ID="lblNoActionsMessage" runat="server" Text="Ingen handlinger." />
<asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" />
<asp:Button ID="btnAttach" runat="server" Text="Attach" OnClick="btnAttach_Click" />
<asp:Label ID="lblMessage" runat="server" />
</asp:Content>
