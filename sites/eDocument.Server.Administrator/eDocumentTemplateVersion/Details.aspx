<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.eDocumentTemplateVersion.Details" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Label ID="lblVersion" runat="server" />
<asp:Label ID="lblComment" runat="server" />
<asp:Label ID="lblCreated" runat="server" />
<asp:Label ID="lblPublishDate" runat="server" />
<asp:HyperLink ID="lnkEDocumentTemplate" runat="server" Text="EDocument Template" />
<asp:Button ID="btnEdit" runat="server" Text="Edit" OnClick="btnEdit_Click" />
<asp:Label ID="lblMessage" runat="server" />
<asp:HyperLink ID="lnkPriroroBinary" runat="server" Text="Priroro Binary" />
<asp:HyperLink ID="lnkXsd" runat="server" Text="Xsd" />
</asp:Content>
