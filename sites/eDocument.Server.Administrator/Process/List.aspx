<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Process.List" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Button ID="btnCreate" runat="server" Text="Create" OnClick="btnCreate_OnClick" />
<asp:GridView ID="gridProcesses" runat="server" AutoGenerateColumns="false" OnRowDataBound="gridProcesses_OnDataBound">
  <Columns>
    <asp:HyperLinkField DataTextField="Name" DataNavigateUrlFields="ProcessID" DataNavigateUrlFormatString="~/Process/Details.aspx?ProcessID={0}" HeaderText="Prosess" />
    <asp:BoundField DataField="Comment" HeaderText="Kommentar" />
    <asp:BoundField DataField="ActionCount" HeaderText="Handlinger" />
    <asp:BoundField DataField="TotalUsageCount" HeaderText="I bruk" />
    <asp:BoundField DataField="CreatedOn" HeaderText="Opprettet" />
    <asp:TemplateField><ItemTemplate><asp:LinkButton ID="btnRemove" runat="server" Text="Slett" CommandArgument='<%# Eval("ProcessID") %>' OnCommand="btnRemove_OnCommand" /></ItemTemplate></asp:TemplateField>
  </Columns>
</asp:GridView>
<asp:Label ID="lblMessage" runat="server" />
</asp:Content>
