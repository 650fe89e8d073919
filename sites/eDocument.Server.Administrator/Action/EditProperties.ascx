<%@ Control Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Action.EditProperties" %>

