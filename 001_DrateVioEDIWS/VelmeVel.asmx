<%@ WebService Language="C#" Class="DrateVio.EDIWS.VelmeVel" %>
