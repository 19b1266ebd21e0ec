<%@ WebService Language="C#" Class="DrateVio.EDIWS.WebRPT" %>
