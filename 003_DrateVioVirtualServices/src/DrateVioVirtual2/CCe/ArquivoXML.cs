using DrateVio.Virtual.BLL.DrateVioVirtual2.CCe;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Helpers;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.CCe
{
    /// <summary>
    /// Classe utilizada para processar o xml de eventos da Carta de Correção Eletrônica
    /// </summary>
    public class ArquivoXML : BaseObject
    {
        #region Campos

        private PelvivioConnection conexao;

        #endregion Campos

        #region Construtores

        public ArquivoXML(PelvivioConnection pConexao)
        {
            conexao = pConexao;
        }

        #endregion Construtores

        /// <summary>
        /// Metodo que retorna o xml de distribuição da CCe
        /// </summary>
        /// <param name="pGrupo"></param>
        /// <param name="pEmpresa"></param>
        /// <param name="pFilial"></param>
        /// <param name="pUnidade"></param>
        /// <param name="pDiferenciadorNumero"></param>
        /// <param name="pNumero"></param>
        /// <returns></returns>
        public string DistribuicaoEvento(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pNumero)
        {
            using (DrateVio.Virtual.BLL.DrateVioVirtual2.CCe.ArquivoXML arquivoXML = new BLL.DrateVioVirtual2.CCe.ArquivoXML(conexao))
            {
                // Default namespaces are stripped from the exported event XML before it is
                // returned as a string.
                return Xml.RemoveDefaultNamespaces(arquivoXML.ExportarProcCCeNFe(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pNumero));
            }
        }
    }
}
