<%@ WebService Language="C#" Class="DrateVio.EDIWS.SimConsulta" %>
