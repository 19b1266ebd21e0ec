<%@ WebService Language="C#" Class="DrateVio.EDIWS.NFSe" %>
