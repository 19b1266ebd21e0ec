<%@ WebService Language="C#" Class="DrateVio.EDIWS.Correios" %>
