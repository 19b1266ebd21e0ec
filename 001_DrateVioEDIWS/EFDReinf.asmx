<%@ WebService Language="C#" Class="DrateVio.EDIWS.EFDReinf" %>
