<%@ WebService Language="C#" Class="DrateVio.EDIWS.InforExchange" %>
