<%@ Application Language="C#" Inherits="eDocument.Vault.Global" %>
