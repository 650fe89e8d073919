<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Resources.SystemTextEdit" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Label ID="lblHeader" runat="server" />
<asp:Label ID="lblMessage" runat="server" />
Språk: <asp:DropDownList ID="ddlCultures" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCultures_OnSelectedIndexChanged" /><br />
<asp:GridView ID="gvResourceKeys" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundField DataField="Key" HeaderText="Nøkkel" />
    <asp:BoundField DataField="BaseValue" HeaderText="Bokmål" />
    <asp:TemplateField HeaderText="Tekst">
      <ItemTemplate><textarea data-key='<%# Eval("ResourceKeyId") %>' onchange="setValue(this)"><%# Server.HtmlEncode((string)Eval("CultureValue") ?? "") %></textarea></ItemTemplate>
    </asp:TemplateField>
  </Columns>
</asp:GridView>
<div id="divNewText" runat="server" visible="false"><asp:LinkButton ID="btnNewText" runat="server" Text="Ny tekst" OnClick="btnOpenModalNewText_Click" CausesValidation="false" /></div>
<asp:Panel ID="pnlNewText" runat="server" Visible="false">
<asp:Label ID="lblNewTextInfo" runat="server" />
Nøkkel: <asp:TextBox ID="txtResourceKey" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredfieldvalidatorKey" runat="server" ControlToValidate="txtResourceKey" ErrorMessage="*" />
Tekst (bokmål): <asp:TextBox ID="txtResourceValue" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredfieldvalidatorValue" runat="server" ControlToValidate="txtResourceValue" ErrorMessage="*" />
<asp:Button ID="btnSetNewText" runat="server" Text="Lagre" OnClick="btnSetNewText_OnClick" />
</asp:Panel>
<script>
// Saves an edited text through the page's SetValue method.
function setValue(box) {
  var culture = document.getElementById('<%= ddlCultures.ClientID %>').value;
  fetch('SystemTextEdit.aspx/SetValue', { method: 'POST', credentials: 'same-origin', headers: { 'Content-Type': 'application/json; charset=utf-8' },
    body: JSON.stringify({ keyId: box.getAttribute('data-key'), editBaseValue: box.value, cultureId: culture }) });
}
</script>
</asp:Content>
