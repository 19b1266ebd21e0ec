<%@ WebService Language="C#" Class="DrateVio.EDIWS.ValePedagio" %>
