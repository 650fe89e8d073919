<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.eDocumentTemplate.List" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
Filter Status: <asp:DropDownList ID="ddlFilterStatus" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlFilterStatus_OnSelectedIndexChanged" /><br />
Filter Katalog: <asp:DropDownList ID="ddlFilterKatalog" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlFilterKatalog_SelectedIndexChanged" /><br />
Bulk Change: <asp:DropDownList ID="ddlBulkChange" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlBulkChange_OnSelectedIndexChanged" /><br />
<asp:GridView ID="gvMyTemplates" runat="server" AutoGenerateColumns="false" OnRowDataBound="gvMyTemplates_OnRowDataBound">
  <Columns>
    <asp:BoundField DataField="TemplateId" HeaderText="Id" />
    <asp:BoundField DataField="SubscriptionId" HeaderText="Abonnement" />
    <asp:TemplateField HeaderText="Skjema"><ItemTemplate><asp:CheckBox ID="gvMyTemplates_chkRow" runat="server" /> <%# Eval("Name") %></ItemTemplate></asp:TemplateField>
    <asp:BoundField DataField="FormId" HeaderText="Skjema-ID" />
    <asp:TemplateField HeaderText="Status"><ItemTemplate><asp:Panel ID="activeIcon" runat="server" /><asp:Panel ID="errorIcon" runat="server" Visible="false">!</asp:Panel><asp:Label ID="lblStatus" runat="server" /></ItemTemplate></asp:TemplateField>
    <asp:TemplateField HeaderText="Tidsbestemt">
      <ItemTemplate>
        <asp:LinkButton ID="gvMyTemplates_calendar" runat="server" Text="Tidsbestemt" OnClick="gvMyTemplates_calendar_onClick" />
      </ItemTemplate>
    </asp:TemplateField>
    <asp:BoundField DataField="Version" HeaderText="Versjon" />
    <asp:TemplateField HeaderText="Feltverdier"><ItemTemplate><asp:HyperLink ID="lnkFieldRelation" runat="server" Text="Feltverdier" NavigateUrl='<%# "~/Solnozo.Administrator/SelectFieldRelation.aspx?eDocumentTemplateID=" + Eval("TemplateId") + "&SubscriptionID=" + Eval("SubscriptionId") + "&Name=" + Server.UrlEncode((string)Eval("Name")) %>' /></ItemTemplate></asp:TemplateField>
    <asp:TemplateField><ItemTemplate><asp:Panel ID="panelOfToggles" runat="server" /><asp:LinkButton ID="gvMyTemplates_toggleActivate" runat="server" Text="Oppdater" OnClick="gvMyTemplates_toggleActivate_OnClickChanged" /></ItemTemplate></asp:TemplateField>
  </Columns>
</asp:GridView>
<asp:Label ID="lblMessage" runat="server" />
<asp:Panel ID="pnlSetDate" runat="server" Visible="false">
<asp:Label ID="lblInfo" runat="server" />
From Date: <asp:TextBox ID="txtFromDate" runat="server" /><br />
<asp:CompareValidator ID="CompareValidatorFromDate" runat="server" ControlToValidate="txtFromDate" ErrorMessage="*" Operator="DataTypeCheck" Type="Date" />
To Date: <asp:TextBox ID="txtToDate" runat="server" /><br />
<asp:CompareValidator ID="CompareValidatorToDate" runat="server" ControlToValidate="txtToDate" ErrorMessage="*" ControlToCompare="txtFromDate" Operator="GreaterThanEqual" Type="Date" />
<asp:Button ID="btnSetDate" runat="server" Text="Set Date" OnClick="btnSetDate_OnClick" />
</asp:Panel>
<asp:LinkButton ID="btnSync" runat="server" Text="Oppdater" OnClick="btnSync_OnClick" />
</asp:Content>
