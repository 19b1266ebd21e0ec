using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;

namespace DrateVio.Virtual.BLL.SolriRa.Trafegus
{
    /// <summary>The transporter, or a vehicle's owner, that Trafegus is sent (POST transportador): its record in cadastro by CNPJ/CPF.</summary>
    public class EnviarTransportador : BaseBLL
    {
        #region Construtores
        public EnviarTransportador(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The transporter pTransportador as it stands in cadastro (a person when its document has 11 digits); an unknown one is refused.</summary>
        public Types.SolriRa.Trafegus.enviarTransportador GerarEnviarTransportador(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pTransportador)
        {
            Types.Cadastro lCadastro;
            Types.SolriRa.Trafegus.enviarTransportador lEnvio = EnviarEmbarcador.Pessoa<Types.SolriRa.Trafegus.enviarTransportador>(this.Conexao, pTransportador, "Transportador", out lCadastro);
            lEnvio.documento = pTransportador;
            lEnvio.tipo_pessoa = pTransportador.Length == 11 ? "F" : "J";
            lEnvio.rntrc = lCadastro.NumeroRntrc;
            return lEnvio;
        }
        #endregion
    }
}
