<%@ WebService Language="C#" Class="DrateVio.EDIWS.PointSystem" %>
