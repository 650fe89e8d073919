<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.eDocumentInstance.ExportInstances" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Export Instances</title></head>
<body>
<form id="form1" runat="server">
Templates: <asp:DropDownList ID="ddlTemplates" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="ddlTemplates" ErrorMessage="*" />
From Date: <asp:TextBox ID="txtFromDate" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtFromDate" ErrorMessage="*" />
<asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="txtFromDate" ErrorMessage="*" Operator="DataTypeCheck" Type="Date" />
To Date: <asp:TextBox ID="txtToDate" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtToDate" ErrorMessage="*" />
<asp:CompareValidator ID="CompareValidator2" runat="server" ControlToValidate="txtToDate" ErrorMessage="*" ControlToCompare="txtFromDate" Operator="GreaterThanEqual" Type="Date" />
<asp:Label ID="lblError" runat="server" />
<asp:Button ID="btnGetCsv" runat="server" Text="Hent CSV" OnClick="BtnGetCsv_Click" />
</form>
</body>
</html>
