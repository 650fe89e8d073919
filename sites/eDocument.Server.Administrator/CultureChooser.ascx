<%@ Control Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.CultureChooser" %>
list Available Cultures: <asp:ListBox ID="listAvailableCultures" runat="server" /><br />
<asp:Button ID="btnAddCulture" runat="server" Text="Add Culture" OnClick="btnAddCulture_Click" />
<asp:Button ID="btnRemoveCulture" runat="server" Text="Remove Culture" OnClick="btnRemoveCulture_Click" />
list Selected Cultures: <asp:ListBox ID="listSelectedCultures" runat="server" /><br />
