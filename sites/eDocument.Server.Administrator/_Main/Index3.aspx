<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator._Main.Index3" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">

</asp:Content>
