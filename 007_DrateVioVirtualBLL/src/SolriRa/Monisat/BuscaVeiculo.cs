/*
 * Builds Monisat's tractor lookup request from the configuration's login user and password and the
 * given plate, without any query.
 */
using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;

namespace DrateVio.Virtual.BLL.SolriRa.Monisat
{
    /// <summary>
    /// Monisat's tractor lookup: the account's login (configuration) and the plate.
    /// </summary>
    public class BuscaVeiculo : BaseBLL
    {
        #region Construtores
        public BuscaVeiculo(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.SolriRa.Monisat.BuscaVeiculo GerarBuscaVeiculo(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pVeiculo)
        {
            // A null configuration or a null LoginWS makes this line throw a
            // NullReferenceException.
            return new Types.SolriRa.Monisat.BuscaVeiculo { usuario = pConfiguracao.LoginWS.Usuario, senha = pConfiguracao.LoginWS.Senha, placa = pVeiculo };
        }
        #endregion
    }
}
