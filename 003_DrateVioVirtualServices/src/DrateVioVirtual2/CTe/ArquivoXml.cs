/*
 * Exposes two CT-e XML exports keyed by access key, each handled by a short-lived business-layer
 * ArquivoXml on the connection held by BaseBLL.
 */
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.DrateVioVirtual2.CTe;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.CTe
{
    /// <summary>
    /// Classe utilizada para processar o xml de distribuição do CT-e
    /// </summary>
    public class ArquivoXml : BaseBLL
    {
        #region Construtores

        public ArquivoXml(PelvivioConnection pConexao) : base(pConexao)
        { 
        }

        #endregion

        public string ExportXml(string pChaveAcessoDocumento)
        {
            // The business-layer object is created per call and disposed on return, and its string
            // comes back unchanged.
            using (var arquivoXml = new DrateVio.Virtual.BLL.DrateVioVirtual2.CTe.ArquivoXml(base.Conexao))
            {
                return arquivoXml.ExportarCTeProc(pChaveAcessoDocumento);
            }
        }
        
        public string ExportXmlCancelamento(string pChaveAcessoDocumento)
        {
            using (var arquivoXml = new DrateVio.Virtual.BLL.DrateVioVirtual2.CTe.ArquivoXml(base.Conexao))
            {
                return arquivoXml.ExportarProcEventoCancCTE(pChaveAcessoDocumento);
            }
        }
    }
}
