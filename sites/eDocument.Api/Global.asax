<%@ Application Language="C#" Inherits="eDocument.Api.WebApiApplication" %>
