<%@ Application Codebehind="Global.asax.cs" Inherits="EVRIVIA.MvcApplication" Language="C#" %>
