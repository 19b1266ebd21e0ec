<%@ WebService Language="C#" Class="DrateVio.EDIWS.PelvivioImportacao" %>
