using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2.CTe
{
    /// <summary>XML de distribuição do CT-e: cteProc e procEventoCTe do cancelamento (ArquivoXmlProc).</summary>
    public class ArquivoXml : ArquivoXmlProc
    {
        #region Construtores
        public ArquivoXml(PelvivioConnection pConexao) : base(pConexao, "CTe", "infCte", "CTe")
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>O cteProc do CT-e pChaveAcesso; vazio quando nenhum lote trouxe protocolo para a chave.</summary>
        public string ExportarCTeProc(string pChaveAcesso)
        {
            return this.ExportarProc(pChaveAcesso);
        }

        /// <summary>O procEventoCTe do cancelamento do CT-e pChaveAcesso; vazio quando o CT-e não foi cancelado.</summary>
        public string ExportarProcEventoCancCTE(string pChaveAcesso)
        {
            return this.ExportarProcEventoCanc(pChaveAcesso);
        }
        #endregion
    }
}
