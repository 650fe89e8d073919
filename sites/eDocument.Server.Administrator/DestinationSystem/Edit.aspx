<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.DestinationSystem.Edit" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Label ID="lblSystemName" runat="server" />
Name: <asp:TextBox ID="txtName" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtName" ErrorMessage="*" />
<asp:CheckBox ID="chkIsGlobal" runat="server" Text="Is Global" /><br />
<asp:Button ID="btnUpdate" runat="server" Text="Update" OnClick="btnUpdate_Click" />
Process: <asp:DropDownList ID="ddlProcess" runat="server" /><br />
<asp:Button ID="btnAddProcess" runat="server" Text="Add Process" OnClick="btnAddProcess_Click" />
<asp:GridView ID="gridProcess" runat="server" AutoGenerateColumns="false" OnRowDeleting="gridProcess_RowDeleting" DataKeyNames="Id">
  <Columns>
    <asp:BoundField DataField="Name" HeaderText="Navn" />
    <asp:CommandField ShowDeleteButton="true" DeleteText="Fjern" />
  </Columns>
</asp:GridView>
Xsl: <asp:DropDownList ID="ddlXsl" runat="server" /><br />
<asp:Button ID="btnAddXsl" runat="server" Text="Add Xsl" OnClick="btnAddXsl_Click" />
<asp:GridView ID="gridXsl" runat="server" AutoGenerateColumns="false" OnRowDeleting="gridXsl_RowDeleting" DataKeyNames="Id">
  <Columns>
    <asp:BoundField DataField="Name" HeaderText="Navn" />
    <asp:CommandField ShowDeleteButton="true" DeleteText="Fjern" />
  </Columns>
</asp:GridView>
</asp:Content>
