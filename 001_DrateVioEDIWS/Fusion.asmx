<%@ WebService Language="C#" Class="DrateVio.EDIWS.Fusion" %>
