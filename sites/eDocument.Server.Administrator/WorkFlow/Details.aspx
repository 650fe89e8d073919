<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.WorkFlow.Details" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Label ID="lblName" runat="server" />
<asp:Label ID="lblCaption" runat="server" />
<asp:Label ID="lblDescription" runat="server" />
<asp:GridView ID="gridStatuses" runat="server" AutoGenerateColumns="false" EmptyDataText="Ingen statuser.">
  <Columns>
    <asp:BoundField DataField="Name" HeaderText="Status" />
  </Columns>
</asp:GridView>
<asp:GridView ID="gridRules" runat="server" AutoGenerateColumns="false" EmptyDataText="Ingen regler.">
  <Columns>
    <asp:HyperLinkField DataTextField="Name" DataNavigateUrlFields="Id" DataNavigateUrlFormatString="~/WorkFlow/FlowRuleOnFlowProcessEdit.aspx?FlowRuleID={0}" HeaderText="Regel" />
    <asp:BoundField DataField="Description" HeaderText="Beskrivelse" />
  </Columns>
</asp:GridView>
<asp:Label ID="lblMessage" runat="server" />
</asp:Content>
