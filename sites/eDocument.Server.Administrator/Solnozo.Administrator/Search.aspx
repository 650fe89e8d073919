<%@ Page Language="C#" AutoEventWireup="true" Inherits="Solnozo.Administrator.Search" MasterPageFile="~/Solnozo.Administrator/Kundeadministrator.Master" %>
<%@ Register Src="~/Solnozo.Administrator/SearchCriteria.ascx" TagPrefix="uc" TagName="SearchCriteria" %>
<%@ Register Src="~/Solnozo.Administrator/SearchInstanceResult.ascx" TagPrefix="uc" TagName="SearchInstanceResult" %>
<%@ Register Src="~/Solnozo.Administrator/SearchTemplateResult.ascx" TagPrefix="uc" TagName="SearchTemplateResult" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
<uc:SearchCriteria ID="SearchCriteria1" runat="server" OnUpdated="SearchCriteria1_Updated" />
<uc:SearchTemplateResult ID="SearchTemplateResult1" runat="server" />
<uc:SearchInstanceResult ID="SearchInstanceResult1" runat="server" />
</asp:Content>
