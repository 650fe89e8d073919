<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.UserManuals.UserManualDesigner" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Label ID="lblMessage" runat="server" Visible="false" />
<asp:Button ID="btnSaveTop" runat="server" Text="Lagre" OnClick="btnSave_OnClick" />
<asp:LinkButton ID="btnCreateUsermanual" runat="server" Visible="false" Text="Create Usermanual" OnClick="btnCreateUsermanual_OnClick" />
<span id="lblTitle" runat="server"></span>
Title: <asp:TextBox ID="txtTitle" runat="server" /><br />
<asp:Repeater ID="repeaterGroups" runat="server" OnItemDataBound="repeaterGroups_OnItemDataBound" OnItemCommand="repeaterGroups_ItemCommand">
  <ItemTemplate>
    <asp:Label ID="lblGroupRowId" runat="server" Visible="false" Text='<%# Eval("GroupId") %>' />
    <asp:Label ID="lblGroupSequence" runat="server" Visible="false" Text='<%# Eval("GroupSequence") %>' />
    Gruppe: <asp:TextBox ID="txtGroup" runat="server" Text='<%# Eval("GroupTitle") %>' />
    <asp:LinkButton ID="btnDeleteGroup" runat="server" CommandName="DeleteGroup" Text="Slett gruppe" />
    <asp:LinkButton ID="btnAddGroup" runat="server" CommandName="AddGroup" Text="Ny gruppe" /><br />
    <asp:Repeater ID="repeaterSections" runat="server" OnItemDataBound="repeaterSections_OnItemDataBound" OnItemCommand="repeaterSections_ItemCommand">
      <ItemTemplate>
        <asp:Label ID="lblSectionRowId" runat="server" Visible="false" Text='<%# Eval("SectionId") %>' />
        <asp:Label ID="lblSectionSequence" runat="server" Visible="false" Text='<%# Eval("SectionSequence") %>' />
        Avsnitt: <asp:TextBox ID="txtSectionTitle" runat="server" Text='<%# Eval("SectionTitle") %>' /><br />
        <asp:TextBox ID="txtSectionBody" runat="server" TextMode="MultiLine" Text='<%# Eval("SectionBody") %>' />
        <asp:LinkButton ID="btnDeleteSection" runat="server" CommandName="DeleteSection" Text="Slett avsnitt" />
        <asp:LinkButton ID="btnAddSection" runat="server" CommandName="AddSection" Text="Nytt avsnitt" /><br />
      </ItemTemplate>
    </asp:Repeater>
  </ItemTemplate>
</asp:Repeater>
<asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_OnClick" />
</asp:Content>
