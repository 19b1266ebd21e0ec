/*
 * Builds the Trafegus driver payload from a single query. The risk-manager driver query runs by
 * group, company, risk manager and driver, and its row is copied field by field into
 * enviarMotorista.
 */
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;

namespace DrateVio.Virtual.BLL.SolriRa.Trafegus
{
    /// <summary>The driver that Trafegus is sent (POST motorista), as the risk manager's driver query gives it (GerenciamentoRisco.SelectGerenciamentoRiscoMotorista).</summary>
    public class EnviarMotorista : BaseBLL
    {
        #region Construtores
        public EnviarMotorista(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// The cpf field is pMotorista exactly as passed, not a value read back from the query, so
        /// the same string that selected the driver is the one sent.
        /// </summary>
        public Types.SolriRa.Trafegus.enviarMotorista GerarEnviarMotorista(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pMotorista)
        {
            GerenciamentoRiscoSelectMotoristaRetorno lMotorista = new GerenciamentoRisco(this.Conexao).SelectGerenciamentoRiscoMotorista(pGrupo, pEmpresa, pIdGerenciadoraRisco, pMotorista);
            // Both dates go out as a four-digit year, two-digit month and two-digit day joined by
            // hyphens. cidade carries the city's external code. telefone is built from DDDFone1
            // with Fone1, and celular from DDDFone2 with Fone2.
            return new Types.SolriRa.Trafegus.enviarMotorista
            {
                cpf = pMotorista,
                nome = lMotorista.RazaoSocial,
                rg = lMotorista.NumeroRG,
                orgao_emissor_rg = lMotorista.OrgaoExpedidorRG,
                data_nascimento = lMotorista.DataNascimento.ToString("yyyy-MM-dd"),
                nome_mae = lMotorista.NomeMae,
                nome_pai = lMotorista.NomePai,
                cnh = lMotorista.NumeroCNH,
                categoria_cnh = lMotorista.CategoriaCNH,
                validade_cnh = lMotorista.DataVencimentoCNH.ToString("yyyy-MM-dd"),
                endereco = lMotorista.EnderecoRua,
                numero = lMotorista.EnderecoNumero,
                complemento = lMotorista.EnderecoComplemento,
                bairro = lMotorista.EnderecoBairro,
                cep = lMotorista.EnderecoCep,
                cidade = lMotorista.CodigoExternoCidade,
                uf = lMotorista.EnderecoEstado,
                telefone = lMotorista.DDDFone1 + lMotorista.Fone1,
                celular = lMotorista.DDDFone2 + lMotorista.Fone2
            };
        }
        #endregion
    }
}
