<%@ Page Language="C#" AutoEventWireup="true" Inherits="Solnozo.Administrator.ShowFieldRelation" MasterPageFile="~/Solnozo.Administrator/Kundeadministrator.Master" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
<asp:Label ID="lblFieldRelationCaption" runat="server" />
<asp:Label ID="lblParentKeyValueCaption" runat="server" />
<asp:Label ID="lblMessage" runat="server" />
<asp:PlaceHolder ID="phFieldRelation" runat="server" />
</asp:Content>
