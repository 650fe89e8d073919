<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.InstanceWithNoProcess.ExecuteRegisteredProcess" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Label ID="lblMessage" runat="server" />
</asp:Content>
