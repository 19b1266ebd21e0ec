<%@ Application Codebehind="src/Global.asax.cs" Inherits="DrateVio.EDIWS.Global" Language="C#" %>
