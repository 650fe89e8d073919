<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.MimelioBlankett.Details" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Label ID="lblName" runat="server" />
<asp:Label ID="lblComment" runat="server" />
<asp:Label ID="lblCreatedOn" runat="server" />
<asp:Button ID="btnEdit" runat="server" Text="Edit" OnClick="btnEdit_Click" />
<asp:HyperLink ID="lnkXft" runat="server" Text="Xft" />
<asp:Label ID="lblMessage" runat="server" />
</asp:Content>
