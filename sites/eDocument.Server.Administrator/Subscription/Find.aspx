<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Subscription.Find" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<div id="divMaxTemplateCountReached" runat="server" Visible="false">Lisensen tillater ikke flere aktive skjema (<asp:Label ID="lblMaxTemplateCount" runat="server" />).</div>
<asp:ObjectDataSource ID="dsTemplates" runat="server" TypeName="eDocument.Server.Administrator.Subscription.Find" SelectMethod="GetData" />
<asp:GridView ID="grid" runat="server" AutoGenerateColumns="false" DataSourceID="dsTemplates">
  <Columns>
    <asp:BoundField DataField="TemplateName" HeaderText="Skjema" />
    <asp:BoundField DataField="CustomerName" HeaderText="Organisasjon" />
    <asp:TemplateField><ItemTemplate><asp:LinkButton ID="btnSubscribe" runat="server" Text="Abonner" CommandArgument='<%# Eval("Id") %>' OnCommand="btnSubscribe_OnClick" /></ItemTemplate></asp:TemplateField>
  </Columns>
</asp:GridView>
<asp:Label ID="lblMessage" runat="server" />
</asp:Content>
