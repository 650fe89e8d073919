<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Subscription.SubscriberDetails" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Label ID="lblTemplate" runat="server" />
<asp:Label ID="lblVersionNumber" runat="server" />
<asp:CheckBox ID="checkActive" runat="server" Text="Aktiv" Enabled="false" /><br />
<asp:Label ID="lblTemplateCategory" runat="server" />
<asp:Label ID="lblBox" runat="server" />
<asp:Label ID="lblXsl" runat="server" />
<asp:Label ID="lblMail" runat="server" />
<asp:Label ID="lblSecurityLevel" runat="server" />
<asp:Label ID="lblMimelioBlankett" runat="server" />
<asp:Label ID="lblFromDate" runat="server" />
<asp:Label ID="lblToDate" runat="server" />
<asp:HyperLink ID="lnkCurrentXsd" runat="server" NavigateUrl="~/eDocumentTemplateVersion/DownloadXsd.aspx?eDocumentTemplateVersionID=" Text="XSD" />
Property Bag: <asp:TextBox ID="txtPropertyBag" runat="server" /><br />
<asp:Button ID="btnEdit" runat="server" Text="Edit" OnClick="btnEdit_Click" />
<asp:Label ID="lblReturnUrlSubmit" runat="server" />
<asp:Label ID="lblReturnUrlSave" runat="server" />
<asp:Label ID="lblReturnUrlAbort" runat="server" />
<asp:DataGrid ID="dgProcesses" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundColumn DataField="ProcessOnSubscriptionID" Visible="false" />
    <asp:BoundColumn DataField="ProcessID" Visible="false" />
    <asp:TemplateColumn HeaderText="Prosess" />
    <asp:BoundColumn DataField="Comment" HeaderText="Kommentar" />
    <asp:BoundColumn DataField="IsAsync" HeaderText="Asynkron" />
    <asp:BoundColumn DataField="Sequence" HeaderText="Nr." />
    <asp:ButtonColumn CommandName="Delete" Text="Fjern" />
    <asp:ButtonColumn CommandName="MoveUp" Text="Opp" />
    <asp:ButtonColumn CommandName="MoveDown" Text="Ned" />
  </Columns>
</asp:DataGrid>
<asp:Label ID="lblNoProcessesMessage" runat="server" Text="Ingen prosesser." />
<asp:Button ID="btnAttachProcess" runat="server" Text="Attach Process" OnClick="btnAttachProcess_Click" />
<asp:Label ID="lblMessage" runat="server" />
</asp:Content>
