<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.User.ConnectOrganization" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Label ID="lblHeader" runat="server" />
<asp:Label ID="lblSentText" runat="server" />
<asp:Label ID="lblName" runat="server" />
<asp:Panel ID="pnlConnectToOrg" runat="server">
<asp:Label ID="lblInfo" runat="server" />
<asp:RadioButton ID="radioAccessOrg" runat="server" Text="Be om tilgang" GroupName="org" AutoPostBack="true" OnCheckedChanged="radioAccessOrg_OnCheckedChanged" /><br />
<asp:Label ID="lblSearchOrg" runat="server" Visible="false" />
Orgs: <asp:DropDownList ID="ddlOrgs" runat="server" DataTextField="Name" DataValueField="Id" /><br />
<asp:RadioButton ID="radioCreateOrg" runat="server" Text="Opprett ny organisasjon" GroupName="org" AutoPostBack="true" OnCheckedChanged="radioCreateOrg_OnCheckedChanged" /><br />
<asp:Button ID="btnContinue" runat="server" Text="Continue" OnClick="btnContinue_OnClick" />
</asp:Panel>
</asp:Content>
