<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.SuperUser.Licenses" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<%-- The customers' licences as the licence pages read and write them (Consumer's License* columns). --%>
<asp:SqlDataSource ID="dsLicenses" runat="server" ConnectionString="<%$ ConnectionStrings:eDocumentConnectionString %>"
  SelectCommand="SELECT [Name], [IsLicenseActive], [LicenseKey], [LicenseKeyActivatedOnMachineName], [LicenseMaxActiveFormsCount], [LicenseMaxAdminUserCount], [LicenseMaxDesignerAdminUserCount], [LicenseMaxDesigner2AdminUserCount], [LicenseMaxPriroroCaseAdminUserCount], [LicenseMaxCustomerCount] FROM [dbo].[Consumer] WHERE [IsDeleted] = 0 ORDER BY [Name]" />
<asp:GridView ID="grid" runat="server" AutoGenerateColumns="false" DataSourceID="dsLicenses">
  <Columns>
    <asp:BoundField DataField="Name" HeaderText="Organisasjon" />
    <asp:CheckBoxField DataField="IsLicenseActive" HeaderText="Aktiv" />
    <asp:BoundField DataField="LicenseKey" HeaderText="Lisensnøkkel" />
    <asp:BoundField DataField="LicenseKeyActivatedOnMachineName" HeaderText="Maskin" />
    <asp:BoundField DataField="LicenseMaxActiveFormsCount" HeaderText="Skjema" />
    <asp:BoundField DataField="LicenseMaxAdminUserCount" HeaderText="Administratorer" />
    <asp:BoundField DataField="LicenseMaxDesignerAdminUserCount" HeaderText="Designere" />
    <asp:BoundField DataField="LicenseMaxDesigner2AdminUserCount" HeaderText="Designere (ny)" />
    <asp:BoundField DataField="LicenseMaxPriroroCaseAdminUserCount" HeaderText="Saksbehandlere" />
    <asp:BoundField DataField="LicenseMaxCustomerCount" HeaderText="Organisasjoner" />
  </Columns>
</asp:GridView>
</asp:Content>
