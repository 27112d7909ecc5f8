<%@ Application Inherits="Sehir_Tanitim.MvcApplication" Language="C#" %>
