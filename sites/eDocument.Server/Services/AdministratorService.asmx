<%@ WebService Language="C#" Class="eDocument.Server.AdministratorService, eDocument.Core" %>
