/*
 * Builds Monisat's driver lookup request by copying the configuration's login user and password
 * together with the given CPF; no query runs.
 */
using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;

namespace DrateVio.Virtual.BLL.SolriRa.Monisat
{
    /// <summary>
    /// Monisat's driver lookup: the account's login (configuration) and the driver's CPF.
    /// </summary>
    public class BuscaMotorista : BaseBLL
    {
        #region Construtores
        public BuscaMotorista(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.SolriRa.Monisat.BuscaMotorista GerarBuscaMotorista(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pMotorista)
        {
            // Reading LoginWS requires a non-null configuration that has a login, or a
            // NullReferenceException is thrown.
            return new Types.SolriRa.Monisat.BuscaMotorista { usuario = pConfiguracao.LoginWS.Usuario, senha = pConfiguracao.LoginWS.Senha, cpf = pMotorista };
        }
        #endregion
    }
}
