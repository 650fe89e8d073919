<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.AbortedProcess.List" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:GridView ID="dgAbortedProcess" runat="server" AutoGenerateColumns="false" OnRowDataBound="dgAbortedProcess_OnRowDataBound">
  <Columns>
    <asp:BoundField DataField="Count" HeaderText="Antall" />
    <asp:HyperLinkField DataTextField="ProcessName" DataNavigateUrlFields="ProcessId" DataNavigateUrlFormatString="~/AbortedProcess/Details.aspx?ProcessID={0}" HeaderText="Prosess" />
  </Columns>
</asp:GridView>
<asp:Label ID="lblNoAbortedProcessMessage" runat="server" Text="Ingen innsendinger med feil." />
<asp:Label ID="lblMessage" runat="server" />
<asp:Button ID="btnRefresh" runat="server" Text="Refresh" OnClick="btnRefresh_Click" />
</asp:Content>
