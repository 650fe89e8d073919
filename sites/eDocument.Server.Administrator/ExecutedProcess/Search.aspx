<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.ExecutedProcess.Search" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
Reference Number: <asp:TextBox ID="txtReferenceNumber" runat="server" /><br />
<asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtReferenceNumber" ErrorMessage="*" />
<div id="details" runat="server"></div>
<asp:Label ID="lblConsumer" runat="server" />
<asp:Label ID="lblTemplate" runat="server" />
<asp:Label ID="lblCreated" runat="server" />
<asp:Label ID="lblSubmitted" runat="server" />
<div id="divExecuted" runat="server"></div>
<asp:DataGrid ID="dgExecutedProcess" runat="server" AutoGenerateColumns="false">
  <Columns>
    TODO
  </Columns>
</asp:DataGrid>
<div id="divAborted" runat="server"></div>
<asp:DataGrid ID="dgAborted" runat="server" AutoGenerateColumns="false" OnItemCommand="dgAborted_OnItemCommand">
  <Columns>
    TODO
  </Columns>
</asp:DataGrid>
<asp:Button ID="btnExecuteProcess" runat="server" Text="Execute Process" OnClick="btnExecuteProcess_Click" />
<asp:Button ID="btnDelete" runat="server" Text="Delete" OnClick="btnDelete_Click" />
<asp:Label ID="lblMessage" runat="server" Visible="false" />
<asp:Panel ID="pnlAbortedRestarted" runat="server">
</asp:Panel>
<asp:Button ID="btnConfirmAbortedRestarted" runat="server" Text="Confirm Aborted Restarted" OnClick="btnConfirmAbortedRestarted_OnClick" />
<asp:Panel ID="pnlExecutedRestarted" runat="server">
</asp:Panel>
<asp:Button ID="btnConfirmExecutedRestarted" runat="server" Text="Confirm Executed Restarted" OnClick="btnConfirmExecutedRestarted_OnClick" />
<asp:Panel ID="pnlConfirmDelete" runat="server">
</asp:Panel>
<asp:Label ID="lblDeleteInstanceErrorMessage" runat="server" />
<asp:Button ID="btnConfirmDelete" runat="server" Text="Confirm Delete" OnClick="btnConfirmDelete_OnClick" />
<asp:Button ID="btnCancelDelete" runat="server" Text="Cancel Delete" OnClick="btnCancelDelete_OnClick" />
<asp:Panel ID="pnlDeleted" runat="server">
</asp:Panel>
<asp:Button ID="btnDeletedStatusOk" runat="server" Text="Deleted Status Ok" OnClick="btnDeletedStatusOk_OnClick" />
<asp:Panel ID="pnlAbortedCanceled" runat="server" Visible="false">
</asp:Panel>
<asp:Button ID="btnConfirmAborteCanceled" runat="server" Text="Confirm Aborte Canceled" OnClick="btnConfirmAborteCanceled_OnClick" />
</asp:Content>
