<%@ WebService Language="C#" Class="DrateVio.EDIWS.Averbacao" %>
