using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2.NFe
{
    /// <summary>XML de distribuição da NF-e: nfeProc e procEventoNFe do cancelamento (ArquivoXmlProc).</summary>
    public class ArquivoXml : ArquivoXmlProc
    {
        #region Construtores
        public ArquivoXml(PelvivioConnection pConexao) : base(pConexao, "NFe", "infNFe", "")
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>O nfeProc da NF-e pChaveAcesso; vazio quando nenhum lote trouxe protocolo para a chave.</summary>
        public string ExportarNFeProc(string pChaveAcesso)
        {
            return this.ExportarProc(pChaveAcesso);
        }

        /// <summary>O procEventoNFe do cancelamento da NF-e pChaveAcesso; vazio quando a NF-e não foi cancelada.</summary>
        public string ExportarProcEventoCancNFe(string pChaveAcesso)
        {
            return this.ExportarProcEventoCanc(pChaveAcesso);
        }
        #endregion
    }
}
