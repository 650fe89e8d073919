<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Subscription.SubscriberEdit" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:CheckBox ID="checkActive" runat="server" Text="Aktiv" /><br />
Template Category: <asp:DropDownList ID="ddlTemplateCategory" runat="server" DataTextField="Caption" DataValueField="Id" /><br />
Property Bag: <asp:TextBox ID="txtPropertyBag" runat="server" TextMode="MultiLine" /><br />
<asp:Button ID="btnUpdate" runat="server" Text="Update" OnClick="btnUpdate_Click" />
<asp:Label ID="lblMessage" runat="server" />
</asp:Content>
