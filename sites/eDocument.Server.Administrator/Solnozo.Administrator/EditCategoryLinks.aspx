<%@ Page Language="C#" AutoEventWireup="true" Inherits="Solnozo.Administrator.EditCategoryLinks" MasterPageFile="~/Solnozo.Administrator/Kundeadministrator.Master" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
<asp:Label ID="lblMessage" runat="server" />
Link Name: <asp:TextBox ID="txtLinkName" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtLinkName" ErrorMessage="*" />
Url: <asp:TextBox ID="txtUrl" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtUrl" ErrorMessage="*" />
<asp:CustomValidator ID="urlValidator" runat="server" ControlToValidate="txtUrl" OnServerValidate="CheckUrl" ErrorMessage="Ugyldig URL" />
<asp:CheckBox ID="chkTarget_blank" runat="server" Text="Target blank" /><br />
Type: <asp:DropDownList ID="ddlLinkType" runat="server"><asp:ListItem Value="html" Text="Nettside" /><asp:ListItem Value="pdf" Text="PDF" /></asp:DropDownList><br />
Comment: <asp:TextBox ID="txtComment" runat="server" /><br />
<asp:LinkButton ID="lnkBtnSave" runat="server" Text="Lagre" OnClick="lnkBtnSave_Click" />
<asp:Label ID="lblDgMessage" runat="server" />
<asp:DataGrid ID="dgLinks" runat="server" AutoGenerateColumns="false" DataKeyField="KommuneSkjemaID">
  <Columns>
    <asp:TemplateColumn HeaderText="Navn">
      <ItemTemplate><%# Eval("Name") %></ItemTemplate>
      <EditItemTemplate><asp:TextBox ID="dgTxtLinkName" runat="server" Text='<%# Eval("Name") %>' /></EditItemTemplate>
    </asp:TemplateColumn>
    <asp:TemplateColumn HeaderText="URL">
      <ItemTemplate><%# Eval("Url") %></ItemTemplate>
      <EditItemTemplate><asp:TextBox ID="dgTxtUrl" runat="server" Text='<%# Eval("Url") %>' /><asp:CustomValidator ID="dgUrlValidator" runat="server" ControlToValidate="dgTxtUrl" OnServerValidate="CheckUrlOnUpdate" ErrorMessage="Ugyldig URL" /></EditItemTemplate>
    </asp:TemplateColumn>
    <asp:TemplateColumn HeaderText="Nytt vindu">
      <ItemTemplate><%# Eval("OpenInNewWindow") %></ItemTemplate>
      <EditItemTemplate><asp:CheckBox ID="dgChkTarget_blank" runat="server" Checked='<%# Eval("OpenInNewWindow") is bool && (bool)Eval("OpenInNewWindow") %>' /></EditItemTemplate>
    </asp:TemplateColumn>
    <asp:TemplateColumn HeaderText="Type">
      <ItemTemplate><%# Eval("FileType") %></ItemTemplate>
      <EditItemTemplate><asp:DropDownList ID="dgDdlLinkType" runat="server"><asp:ListItem Value="html" Text="Nettside" /><asp:ListItem Value="pdf" Text="PDF" /></asp:DropDownList></EditItemTemplate>
    </asp:TemplateColumn>
    <asp:TemplateColumn HeaderText="Kommentar">
      <ItemTemplate><%# Eval("Comment") %></ItemTemplate>
      <EditItemTemplate><asp:TextBox ID="dgTxtComment" runat="server" Text='<%# Eval("Comment") %>' /></EditItemTemplate>
    </asp:TemplateColumn>
    <asp:EditCommandColumn EditText="Endre" UpdateText="Lagre" CancelText="Avbryt" />
    <asp:TemplateColumn>
      <ItemTemplate><asp:LinkButton ID="lnkDelete" runat="server" Text="Slett" CommandArgument='<%# Eval("KommuneSkjemaID") %>' OnCommand="lnkDelete_Click" CausesValidation="false" /></ItemTemplate>
    </asp:TemplateColumn>
  </Columns>
</asp:DataGrid>
</asp:Content>
