<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Subscription.AttachProcess" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:DataGrid ID="dgProcesses" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundColumn DataField="Id" Visible="false" />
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
</asp:Content>
