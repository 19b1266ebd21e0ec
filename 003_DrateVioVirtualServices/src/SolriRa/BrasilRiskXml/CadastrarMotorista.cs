/*
 * Builds the BrasilRisk profile-analysis Motorista object from the driver's risk-management
 * record, which is loaded through BLL.GerenciamentoRisco on the connection stored at construction.
 * Most fields are copied straight across without placeholder defaults. Only the role, CPF, house
 * number, phones and hiring date are transformed or set conditionally.
 */
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.SolriRa.BrasilRisk.AnalisePerfil;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.SolriRa;
using System;

namespace DrateVio.Virtual.Services.SolriRa.BrasilRiskXml
{
    public class CadastrarMotorista
    {
        private PelvivioConnection conexao;
        public CadastrarMotorista(PelvivioConnection pConexao)
        {
            conexao = pConexao;
        }

        public Motorista GerarCadastrarMotorista(Configuracao pConfiguracao,
            int pGrupo,
            int pEmpresa,
            int pIdGerenciadoraRisco,
            string pMotorista)
        {
            Motorista mot = new Motorista();
            GerenciamentoRiscoSelectMotoristaRetorno gerenciamentoRisco = new BLL.GerenciamentoRisco(conexao).SelectGerenciamentoRiscoMotorista(pGrupo, pEmpresa, pIdGerenciadoraRisco, pMotorista);

            // The role is always "M".
            mot.Funcao = "M";

            //DADOS WORKFLOW
            mot.Perfil = gerenciamentoRisco.CodigoExternoPerfilProfissional;
            // DataCriacao is set only when a hiring date exists; otherwise it keeps the new
            // object's initial value.
            if (gerenciamentoRisco.DataContratacao != null)
                mot.DataCriacao = (DateTime)gerenciamentoRisco.DataContratacao;

            mot.Nome = gerenciamentoRisco.RazaoSocial;
            mot.CPF = Convert.ToDouble(gerenciamentoRisco.NumeroCPF);

            //DADOS (RG, DATAS E MÃE)
            mot.RG = gerenciamentoRisco.NumeroRG;
            mot.OrgaoExp = gerenciamentoRisco.OrgaoExpedidorRG;
            mot.DataEmissao = gerenciamentoRisco.DataEmissaoDocumento;
            mot.DataNascimento = gerenciamentoRisco.DataNascimento;
            mot.NomePai = gerenciamentoRisco.NomePai;
            mot.NomeMae = gerenciamentoRisco.NomeMae;

            //ENDEREÇO
            mot.Endereco = gerenciamentoRisco.EnderecoRua;
            int numero;
            // Numero is set only for integer text. For example, "120" gives 120, while "120A" or
            // an empty string leaves Numero unset.
            if (!string.IsNullOrEmpty(gerenciamentoRisco.EnderecoNumero) && int.TryParse(gerenciamentoRisco.EnderecoNumero, out numero))
                mot.Numero = numero;
            mot.Complemento = gerenciamentoRisco.EnderecoComplemento;
            mot.Bairro = gerenciamentoRisco.EnderecoBairro;
            mot.CEP = gerenciamentoRisco.EnderecoCep;

            // Area code and number are concatenated, and C# treats a null operand as empty. For
            // example, "11" + "33334444" gives "1133334444", and a null DDD gives just the number.
            mot.Telefone = gerenciamentoRisco.DDDFone1 +
                            gerenciamentoRisco.Fone1;
            mot.Celular = gerenciamentoRisco.DDDFone2 +
                            gerenciamentoRisco.Fone2;


            mot.CNHRegistro = gerenciamentoRisco.NumeroRegistroCNH;
            mot.CNHEmissao = gerenciamentoRisco.NumeroCNH;
            mot.CNHCategoria = gerenciamentoRisco.CategoriaCNH;
            mot.CNHValidade = gerenciamentoRisco.DataVencimentoCNH;
            mot.CNHUf = gerenciamentoRisco.CodigoExternoUFCNH;

            // TAGS OPCIONAIS
            mot.CnpjEmpresaDeVinculo = gerenciamentoRisco.CnpjEmpresaSolicitante;

            // tags novas
            mot.CidadeOrigem = gerenciamentoRisco.CodigoExternoCidade;
            mot.EstadoOrigem = gerenciamentoRisco.CodigoExternoUF;

            return mot;
        }
    }
}
