<%@ WebService Language="C#" Class="DrateVio.EDIWS.Interno" %>
