<%@ WebService Language="C#" Class="eDocument.Api.Core.WebServices.DesignerService, eDocument.Core" %>
