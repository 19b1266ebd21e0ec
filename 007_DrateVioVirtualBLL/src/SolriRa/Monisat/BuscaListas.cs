using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;

namespace DrateVio.Virtual.BLL.SolriRa.Monisat
{
    /// <summary>
    /// Monisat's reference list request: the account's login (configuration) and, for tracker models, the tracker brand.
    /// </summary>
    public class BuscaListas : BaseBLL
    {
        #region Construtores
        public BuscaListas(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.SolriRa.Monisat.BuscaListas GerarBuscaListas(Configuracao pConfiguracao, string pMarcaRastreador)
        {
            return new Types.SolriRa.Monisat.BuscaListas { usuario = pConfiguracao.LoginWS.Usuario, senha = pConfiguracao.LoginWS.Senha, marcaRastreador = pMarcaRastreador };
        }
        #endregion
    }
}
