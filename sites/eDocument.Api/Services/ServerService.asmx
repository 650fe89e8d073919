<%@ WebService Language="C#" Class="eDocument.Api.Core.WebServices.ServerService, eDocument.Core" %>
