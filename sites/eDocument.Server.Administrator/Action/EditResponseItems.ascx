<%@ Control Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Action.EditResponseItems" %>
Items: <asp:CheckBoxList ID="cblItems" runat="server" /><br />
Response Items: <asp:DropDownList ID="ddlResponseItems" runat="server" /><br />
