<%@ WebService Language="C#" Class="eDocument.Api.Core.WebServices.AdministratorService, eDocument.Core" %>
