<%@ WebHandler Language="C#" Class="eDocument.Server.Administrator.User.AzureAdAuthHandler" %>
