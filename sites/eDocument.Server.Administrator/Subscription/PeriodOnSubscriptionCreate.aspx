<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Subscription.PeriodOnSubscriptionCreate" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
Name: <asp:TextBox ID="txtName" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtName" ErrorMessage="*" />
Start Date: <asp:TextBox ID="txtStartDate" runat="server" /><br />
<asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="txtStartDate" ErrorMessage="*" Operator="DataTypeCheck" Type="Date" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtStartDate" ErrorMessage="*" />
Stop Date: <asp:TextBox ID="txtStopDate" runat="server" /><br />
<asp:CompareValidator ID="CompareValidator2" runat="server" ControlToValidate="txtStopDate" ErrorMessage="*" ControlToCompare="txtStartDate" Operator="GreaterThanEqual" Type="Date" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtStopDate" ErrorMessage="*" />
Before Start Message: <asp:TextBox ID="txtBeforeStartMessage" runat="server" /><br />
After Stop Message: <asp:TextBox ID="txtAfterStopMessage" runat="server" /><br />
Reminder Message: <asp:TextBox ID="txtReminderMessage" runat="server" /><br />
Reminder Days Before Stop Date: <asp:TextBox ID="txtReminderDaysBeforeStopDate" runat="server" /><br />
<asp:Button ID="btnCreate" runat="server" Text="Create" OnClick="btnCreate_Click" />
<asp:Label ID="lblMessage" runat="server" />
</asp:Content>
