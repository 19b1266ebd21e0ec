<%@ WebService Language="C#" Class="DrateVio.EDIWS.BelreRen" %>
