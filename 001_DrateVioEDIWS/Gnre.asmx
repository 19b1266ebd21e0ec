<%@ WebService Language="C#" Class="DrateVio.EDIWS.Gnre" %>
