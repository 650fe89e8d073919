<%@ Page Language="C#" AutoEventWireup="true" Inherits="Solnozo.Administrator.ReadMore" MasterPageFile="~/Solnozo.Administrator/Kundeadministrator.Master" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
<asp:Label ID="lblTemplateName" runat="server" />
<asp:Label ID="lblMessage" runat="server" />
Link Name: <asp:TextBox ID="txtLinkName" runat="server" /><br />
<asp:Label ID="lblMissingName" runat="server" Text="Mangler navn" Visible="false" />
Url: <asp:TextBox ID="txtUrl" runat="server" /><br />
<asp:Label ID="lblInvalidUriFormat" runat="server" Text="Ugyldig URL" Visible="false" />
<asp:Label ID="lblMissingUrl" runat="server" Text="Mangler URL" Visible="false" />
<asp:LinkButton ID="lnkBtnSaveReadMoreLink" runat="server" Text="Lagre" />
<asp:DataGrid ID="dgReadMoresOnEDocumentTemplate" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundColumn DataField="Caption" HeaderText="Navn" />
    <asp:BoundColumn DataField="Url" HeaderText="URL" />
    <asp:BoundColumn DataField="Sequence" HeaderText="Nr." ReadOnly="true" />
    <asp:EditCommandColumn EditText="Endre" UpdateText="Lagre" CancelText="Avbryt" />
    <asp:ButtonColumn CommandName="MoveUp" Text="Opp" />
    <asp:ButtonColumn CommandName="MoveDown" Text="Ned" />
    <asp:ButtonColumn CommandName="Delete" Text="Slett" />
  </Columns>
</asp:DataGrid>
</asp:Content>
