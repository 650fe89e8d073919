<%@ WebService Language="C#" Class="eDocument.Server.CoreService, eDocument.Core" %>
