<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.WorkFlow.List" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Button ID="btnCreate" runat="server" Text="Create" OnClick="btnCreate_OnClick" />
<asp:GridView ID="gridFlowProcesses" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:HyperLinkField DataTextField="Name" DataNavigateUrlFields="Id" DataNavigateUrlFormatString="~/WorkFlow/Details.aspx?FlowProcessID={0}" HeaderText="Arbeidsflyt" />
    <asp:BoundField DataField="Caption" HeaderText="Tittel" />
    <asp:BoundField DataField="Description" HeaderText="Beskrivelse" />
  </Columns>
</asp:GridView>
<asp:Label ID="lblMessage" runat="server" />
</asp:Content>
