<%@ WebService Language="C#" Class="DrateVio.EDIWS.CotacaoEletronica" %>
