<%@ WebService Language="C#" Class="DrateVio.EDIWS.PEF" %>
