<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Process.Search" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
Consumer: <asp:TextBox ID="txtConsumer" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtConsumer" ErrorMessage="*" />
<asp:Button ID="btnSearch" runat="server" Text="Søk" />
<asp:Table ID="tblProcesses" runat="server" />
<asp:Label ID="lblNoProcesses" runat="server" Text="Ingen prosesser." />
<asp:Label ID="lblMessage" runat="server" />
</asp:Content>
