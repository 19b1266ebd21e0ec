<%@ WebService Language="C#" Class="DrateVio.EDIWS.DMSe" %>
