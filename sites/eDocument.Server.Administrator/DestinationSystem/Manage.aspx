<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.DestinationSystem.Manage" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
Destination System Name: <asp:TextBox ID="txtDestinationSystemName" runat="server" /><br />
<asp:RequiredFieldValidator ID="requiredName" runat="server" ControlToValidate="txtDestinationSystemName" ErrorMessage="*" />
Destionation System Description: <asp:TextBox ID="txtDestionationSystemDescription" runat="server" /><br />
<asp:Button ID="btnCreateDestinationSystem" runat="server" Text="Create Destination System" OnClick="btnCreateDestinationSystem_Click" />
<asp:GridView ID="gridDestionationSystems" runat="server" AutoGenerateColumns="false" OnRowDeleting="gridDestionationSystems_RowDeleting" DataKeyNames="Id">
  <Columns>
    <asp:HyperLinkField DataTextField="Name" DataNavigateUrlFields="Id" DataNavigateUrlFormatString="~/DestinationSystem/Edit.aspx?DestinationSystemID={0}" HeaderText="System" />
    <asp:BoundField DataField="Description" HeaderText="Beskrivelse" />
    <asp:BoundField DataField="IsGlobal" HeaderText="Global" />
    <asp:CommandField ShowDeleteButton="true" DeleteText="Slett" />
  </Columns>
</asp:GridView>
</asp:Content>
