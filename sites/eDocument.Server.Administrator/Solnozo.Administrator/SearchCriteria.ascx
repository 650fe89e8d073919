<%@ Control Language="C#" AutoEventWireup="true" Inherits="Solnozo.Administrator.SearchCriteria" %>
Fra dato: <asp:TextBox ID="txtStartDate" runat="server" /><br />
Til dato: <asp:TextBox ID="txtEndDate" runat="server" /><br />
Status: <asp:DropDownList ID="ddlStatus" runat="server">
  <asp:ListItem Value="All" Text="Alle" />
  <asp:ListItem Value="Executed" Text="Behandlet" />
  <asp:ListItem Value="AbortedOrMissing" Text="Avbrutt eller mangler" />
</asp:DropDownList><br />
Referanse: <asp:TextBox ID="txtReferenceNumber" runat="server" /><br />
<asp:Button ID="btnSearch" runat="server" Text="Søk" OnClick="btnSearch_Click" />
<asp:Label ID="lblMessage" runat="server" />
