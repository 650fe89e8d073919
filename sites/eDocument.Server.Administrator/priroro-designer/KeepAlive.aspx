<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.priroro_designer.KeepAlive" %>
