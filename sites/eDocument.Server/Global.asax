<%@ Application Language="C#" Inherits="eDocument.Server.Global" %>
