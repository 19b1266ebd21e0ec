<%@ WebService Language="C#" Class="DrateVio.EDIWS.DrateVioVirtual2" %>
