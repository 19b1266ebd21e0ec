/*
 * Builds the AtlasConnect driver payload (parametrosMotorista) from the driver's risk-management
 * record, which is loaded through BLL.GerenciamentoRisco using the CPF passed in. The connection
 * given to the constructor is used for that lookup on every call. Empty record fields are replaced
 * with fixed placeholders such as "NSA", "0" or "CNH0000000000", so most string fields in the
 * payload are never empty. The configuration decides only the production or homologation flag.
 */
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.SolriRa.V2.AtlasConnect;
using DrateVio.Virtual.Services.WS.SolriRa.V2.AtlasConnect.Enum;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.SolriRa;

namespace DrateVio.Virtual.Services.SolriRa.AtlasConnectXml
{
    public class SendMotorista
    {
        private PelvivioConnection conexao;
        public SendMotorista(PelvivioConnection pConexao)
        {
            conexao = pConexao;
        }

        /// <summary>
        /// The record is fetched by grupo, empresa, risk-manager id and driver CPF, and the fields
        /// are then copied with defaults.
        /// </summary>
        public parametrosMotorista GerarSendMotorista(
            Configuracao pConfiguracao,
            int pGrupo,
            int pEmpresa,
            int pIdGerenciadoraRisco,
            string pMotorista)
        {
            parametrosMotorista mot = new parametrosMotorista();
            GerenciamentoRiscoSelectMotoristaRetorno gerenciamentoRisco = new BLL.GerenciamentoRisco(conexao).SelectGerenciamentoRiscoMotorista(pGrupo, pEmpresa, pIdGerenciadoraRisco, pMotorista);

            // Only Ambiente.Producao sends "P"; every other environment sends "H".
            if (pConfiguracao.AmbienteIntegracao == Types.Enums.Ambiente.Producao)
                mot.prod_homolog = ProdHomologEnum.P.ToString();
            else
                mot.prod_homolog = ProdHomologEnum.H.ToString();
            // cod_operacao is assigned only when the external operation code parses as an int. A
            // value such as "A1" leaves the field at whatever the new parametrosMotorista holds.
            if (int.TryParse(gerenciamentoRisco.CodigoExternoOperacao, out int i))
                mot.cod_operacao = i;
            // The CPF comes from the caller's argument, not from the loaded record.
            mot.cpf = pMotorista;
            mot.nome = gerenciamentoRisco.RazaoSocial;
            mot.cod_vinculo_contratual = gerenciamentoRisco.CodigoExternoPerfilProfissional;
            // A null or empty string falls back to the placeholder. For example, a missing RG
            // becomes "NSA" and a missing CEP becomes "00000000".
            mot.rg = !string.IsNullOrEmpty(gerenciamentoRisco.NumeroRG) ? gerenciamentoRisco.NumeroRG : "NSA";
            mot.cnh = !string.IsNullOrEmpty(gerenciamentoRisco.NumeroCNH) ? gerenciamentoRisco.NumeroCNH : "CNH0000000000";
            mot.cep = !string.IsNullOrEmpty(gerenciamentoRisco.EnderecoCep) ? gerenciamentoRisco.EnderecoCep : "00000000";
            mot.uf = gerenciamentoRisco.EnderecoEstado;
            // A null IBGE city code is sent as "0"; otherwise its integer text is sent.
            mot.cod_ibge = gerenciamentoRisco.EnderecoCidadeCodigoIBGE.HasValue ? gerenciamentoRisco.EnderecoCidadeCodigoIBGE.ToString() : "0";
            // logradouro carries the external address-type code, not the street, which goes to
            // endereco below.
            mot.logradouro = !string.IsNullOrEmpty(gerenciamentoRisco.CodigoExternoTipoEndereco) ? gerenciamentoRisco.CodigoExternoTipoEndereco : "0";
            mot.endereco = gerenciamentoRisco.EnderecoRua;
            mot.numero = !string.IsNullOrEmpty(gerenciamentoRisco.EnderecoNumero) ? gerenciamentoRisco.EnderecoNumero : "NSA";
            mot.complemento = !string.IsNullOrEmpty(gerenciamentoRisco.EnderecoComplemento) ? gerenciamentoRisco.EnderecoComplemento : "NSA";
            mot.bairro = !string.IsNullOrEmpty(gerenciamentoRisco.EnderecoBairro) ? gerenciamentoRisco.EnderecoBairro : "NSA";
            // The second phone wins whenever Fone2 is non-empty, and DDD and number are always
            // taken from the same pair. For example, Fone2 "" and Fone1 "33334444" with DDDFone1
            // "11" give ddd "11" and fone_cel "33334444". If both phones are empty, both fields
            // become "0".
            if (!string.IsNullOrEmpty(gerenciamentoRisco.Fone2))
            {
                mot.ddd = !string.IsNullOrEmpty(gerenciamentoRisco.DDDFone2) ? gerenciamentoRisco.DDDFone2 : "0";
                mot.fone_cel = !string.IsNullOrEmpty(gerenciamentoRisco.Fone2) ? gerenciamentoRisco.Fone2 : "0";
            }
            else
            {
                mot.ddd = !string.IsNullOrEmpty(gerenciamentoRisco.DDDFone1) ? gerenciamentoRisco.DDDFone1 : "0";
                mot.fone_cel = !string.IsNullOrEmpty(gerenciamentoRisco.Fone1) ? gerenciamentoRisco.Fone1 : "0";
            }
            // The three consultation fields are always the same fixed values and are not read from
            // the record.
            mot.cod_empresa_consulta = "0";
            mot.data_consulta = "01/01/1900";
            mot.num_autorizacao_consulta = "NSA";

            return mot;
        }
    }
}
