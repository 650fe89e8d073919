<%@ Application Language="C#" Inherits="eDocument.Viewer.Host.MvcApplication" %>
