<%@ Application Inherits="TP2.MvcApplication" Language="C#" %>
