<%@ WebService Language="C#" Class="eDocument.Server.ConsumerService, eDocument.Core" %>
