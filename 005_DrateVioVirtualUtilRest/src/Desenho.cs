using System;
using DrateVio.Virtual.Util.Structs.QRCode;
using QRCoder;

namespace DrateVio.Virtual.Util
{
    public static class Desenho
    {
        #region GerarQRCode
        /// <summary>
        /// Desenha o QR Code do texto como PNG (biblioteca QRCoder). pLargura e pAltura em pixels;
        /// zero em qualquer uma deixa 4 pixels por módulo. Uma falha volta em erro/msgErro.
        /// </summary>
        public static retQRCode GerarQRCode(string pTexto, int pLargura, int pAltura)
        {
            var lRetorno = new retQRCode();
            try
            {
                using (var lGerador = new QRCodeGenerator())
                using (QRCodeData lDados = lGerador.CreateQrCode(pTexto, QRCodeGenerator.ECCLevel.M))
                {
                    int lModulos = lDados.ModuleMatrix.Count;
                    int lPixels = pLargura > 0 && pAltura > 0 ? Math.Max(1, Math.Min(pLargura, pAltura) / lModulos) : 4;
                    lRetorno.qrCode = new PngByteQRCode(lDados).GetGraphic(lPixels);
                }
            }
            catch (Exception e)
            {
                lRetorno.erro = true;
                lRetorno.msgErro = e.Message;
            }
            return lRetorno;
        }
        #endregion
    }
}
