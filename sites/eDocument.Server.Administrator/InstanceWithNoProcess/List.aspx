<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.InstanceWithNoProcess.List" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:GridView ID="dgInstanceWithNoProcess" runat="server" AutoGenerateColumns="false" OnRowDataBound="dgInstanceWithNoProcess_OnRowDataBound">
  <Columns>
    <asp:BoundField DataField="InstanceRefId" HeaderText="Referanse" />
    <asp:BoundField DataField="TemplateName" HeaderText="Skjema" />
    <asp:BoundField DataField="SubmittedOn" HeaderText="Innsendt" />
    <asp:HyperLinkField Text="Kjør prosess" DataNavigateUrlFields="InstanceId" DataNavigateUrlFormatString="~/InstanceWithNoProcess/ExecuteRegisteredProcess.aspx?eDocumentInstanceID={0}" />
    <asp:BoundField DataField="AbortedCount" HeaderText="Avbrutt" />
  </Columns>
</asp:GridView>
<asp:Label ID="lblMessage" runat="server" />
</asp:Content>
