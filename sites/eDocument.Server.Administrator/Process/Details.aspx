<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Process.Details" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Label ID="lblName" runat="server" />
<asp:Label ID="lblComment" runat="server" />
<asp:Label ID="lblRestartAbortedProcessInterval" runat="server" />
<asp:Label ID="lblCreated" runat="server" />
<asp:Label ID="lblCustomerName" runat="server" />
<asp:Button ID="btnShowProcessOnSubscription" runat="server" Text="Show Process On Subscription" OnClick="btnShowProcessOnSubscription_OnClick" />
<asp:Button ID="btnEdit" runat="server" Text="Edit" OnClick="btnEdit_Click" />
<asp:GridView ID="dgActions" runat="server" AutoGenerateColumns="false" OnRowDataBound="dgActions_ItemDataBound">
  <Columns>
    <asp:BoundField DataField="Sequence" HeaderText="Nr." />
    <asp:BoundField DataField="IsAsync" HeaderText="Asynkron" />
    <asp:TemplateField HeaderText="Handling" />
    <asp:BoundField DataField="Comment" HeaderText="Kommentar" />
    <asp:TemplateField HeaderText="Type" />
    <asp:TemplateField><ItemTemplate><asp:LinkButton ID="btnMoveUp" runat="server" Text="Opp" CommandArgument='<%# Eval("Id") %>' OnCommand="btnMoveUp_OnCommand" /></ItemTemplate></asp:TemplateField>
    <asp:TemplateField><ItemTemplate><asp:LinkButton ID="btnMoveDown" runat="server" Text="Ned" CommandArgument='<%# Eval("Id") %>' OnCommand="btnMoveDown_OnCommand" /></ItemTemplate></asp:TemplateField>
    <asp:TemplateField><ItemTemplate><asp:LinkButton ID="btnRemove" runat="server" Text="Fjern" CommandArgument='<%# Eval("Id") %>' OnCommand="btnRemove_OnCommand" /></ItemTemplate></asp:TemplateField>
  </Columns>
</asp:GridView>
<asp:Label ID="lblNoActionsMessage" runat="server" Text="Ingen handlinger." />
<asp:Button ID="btnAttach" runat="server" Text="Legg til handling" OnClick="btnAttatch_Click" />
<div id="headerTemlates" runat="server">Skjema</div>
<asp:GridView ID="gridTemplates" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:HyperLinkField DataTextField="Name" DataNavigateUrlFields="Id" DataNavigateUrlFormatString="~/eDocumentTemplate/Details.aspx?eDocumentTemplateID={0}" HeaderText="Skjema" />
    <asp:BoundField DataField="FormId" HeaderText="Skjema-ID" />
  </Columns>
</asp:GridView>
<div id="headerSystems" runat="server">Systemer</div>
<asp:GridView ID="gridSystem" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundField DataField="Name" HeaderText="System" />
  </Columns>
</asp:GridView>
<asp:Label ID="lblMessage" runat="server" />
</asp:Content>
