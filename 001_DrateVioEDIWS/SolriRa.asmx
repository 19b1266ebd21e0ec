<%@ WebService Language="C#" Class="DrateVio.EDIWS.SolriRa" %>
