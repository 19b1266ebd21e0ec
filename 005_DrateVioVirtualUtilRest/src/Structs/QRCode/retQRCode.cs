namespace DrateVio.Virtual.Util.Structs.QRCode
{
    /// <summary>Resultado de Desenho.GerarQRCode: a imagem PNG, ou o erro que a impediu.</summary>
    public class retQRCode
    {
        #region Propriedades
        public bool erro { get; set; }
        public string msgErro { get; set; }
        public byte[] qrCode { get; set; }
        #endregion
    }
}
