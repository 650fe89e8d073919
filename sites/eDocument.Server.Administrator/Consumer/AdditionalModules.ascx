<%@ Control Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Consumer.AdditionalModules" %>
Additional Modules: <asp:CheckBoxList ID="cblAdditionalModules" runat="server" /><br />
