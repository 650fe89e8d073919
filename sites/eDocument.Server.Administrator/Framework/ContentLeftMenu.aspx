<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Framework.ContentLeftMenu" %>
