<%@ Page Language="C#" AutoEventWireup="false" Inherits="Solnozo.Administrator.EditConsumerProfile" MasterPageFile="~/Solnozo.Administrator/Kundeadministrator.Master" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
<asp:Label ID="lblMessage" runat="server" />
Return Url Send: <asp:TextBox ID="txtReturnUrlSend" runat="server" /><br />
<asp:CustomValidator ID="returnUrlSendValidator" runat="server" ControlToValidate="txtReturnUrlSend" OnServerValidate="CheckSendUrl" ErrorMessage="Ugyldig URL" />
Return Url Abort: <asp:TextBox ID="txtReturnUrlAbort" runat="server" /><br />
<asp:CustomValidator ID="returnUrlAbortValidator" runat="server" ControlToValidate="txtReturnUrlAbort" OnServerValidate="CheckAbortUrl" ErrorMessage="Ugyldig URL" />
Return Url Save: <asp:TextBox ID="txtReturnUrlSave" runat="server" /><br />
<asp:CustomValidator ID="returnUrlSaveValidator" runat="server" ControlToValidate="txtReturnUrlSave" OnServerValidate="CheckSaveUrl" ErrorMessage="Ugyldig URL" />
<asp:LinkButton ID="lnkBtnSave" runat="server" Text="Lagre" />
</asp:Content>
