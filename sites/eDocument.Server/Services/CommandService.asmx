<%@ WebService Language="C#" Class="eDocument.Server.CommandService, eDocument.Core" %>
