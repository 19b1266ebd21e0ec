/*
 * Builds Monisat's semitrailer lookup request from the configuration's login user and password and
 * the given plate; no query runs.
 */
using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;

namespace DrateVio.Virtual.BLL.SolriRa.Monisat
{
    /// <summary>
    /// Monisat's semitrailer lookup: the account's login (configuration) and the plate.
    /// </summary>
    public class BuscaSemiReboque : BaseBLL
    {
        #region Construtores
        public BuscaSemiReboque(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.SolriRa.Monisat.BuscaSemiReboque GerarBuscaSemiReboque(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pVeiculo)
        {
            // pConfiguracao and its LoginWS must be non-null, or reading Usuario throws a
            // NullReferenceException.
            return new Types.SolriRa.Monisat.BuscaSemiReboque { usuario = pConfiguracao.LoginWS.Usuario, senha = pConfiguracao.LoginWS.Senha, placa = pVeiculo };
        }
        #endregion
    }
}
