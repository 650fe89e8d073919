<%@ WebService Language="C#" Class="eDocument.Server.ViewerService, eDocument.Core" %>
