<%@ Application Language="C#" Inherits="eDocument.Server.Administrator.Global" %>
