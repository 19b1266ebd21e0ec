/*
 * Builds the objects this system sends to the platform that relays requests to a risk manager, and
 * reads the platform's settings. Every request carries the name from the injected
 * IPlataformaGerenciadora, while the settings and the record requests read the database through
 * Conexao. The registration check and the trip request share Placas for their plate list. Nothing
 * here transmits anything: callers send what they get back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.BLL.SolriRa.IntegracaoPlataforma.Interface;
using DrateVio.Virtual.DAL.BancoDados;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;
using PlataformaTypes = DrateVio.Virtual.Types.SolriRa.Plataforma;

namespace DrateVio.Virtual.BLL.SolriRa
{
    /// <summary>
    /// The requests that Services.SolriRa.Plataforma.IntegracaoPlataforma sends the platform
    /// through which it reaches a risk manager (named by the gateway's nomeGerenciadora), and
    /// the platform's settings.
    /// </summary>
    public class Plataforma : BaseBLL
    {
        #region Campos
        /// <summary>
        /// Source of nomeGerenciadora for every request. Only the second constructor sets it, so an
        /// instance built from a connection alone leaves it null.
        /// </summary>
        private readonly IPlataformaGerenciadora plataformaGerenciadora;
        #endregion

        #region Construtores
        public Plataforma(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        public Plataforma(IPlataformaGerenciadora pPlataformaGerenciadora, Configuracao pConfiguracao, PlataformaTypes.Configuracao pConfiguracaoPlataforma)
        {
            // Keeps the manager whose name each Gerar method writes into its request's
            // gerenciadora field.
            this.plataformaGerenciadora = pPlataformaGerenciadora;
        }
        #endregion

        #region Configuração
        /// <summary>The platform's settings (DAL.SolriRa.Plataforma) in the environment pAmbiente of the trip (name or number of Types.Enums.Ambiente).</summary>
        public PlataformaTypes.Configuracao ObterConfiguracao(string pAmbiente)
        {
            // Settings are read from the database on each call. The emission environment read with
            // them is then replaced by the caller's.
            PlataformaTypes.Configuracao lConfiguracao = new DAL.SolriRa.Plataforma(this.Conexao).ObterConfiguracao();
            // Trimming lets a padded name or number convert like a bare one. A null or empty value
            // passes null to Cast.ToType.
            lConfiguracao.AmbienteEmissao = (Types.Enums.Ambiente)Cast.ToType(string.IsNullOrEmpty(pAmbiente) ? null : pAmbiente.Trim(), typeof(Types.Enums.Ambiente));
            return lConfiguracao;
        }
        #endregion

        #region Requisições
        /// <summary>
        /// Plates come from Placas, so a truck with one trailer, Placas("P1", "P2", null, ""),
        /// sends ["P1", "P2"].
        /// </summary>
        public PlataformaTypes.SendVerificaCadastro GerarVerificacaoCadastro(string pCnpjEmbarcador, string pMotorista, string pVeiculo, string pCarreta1, string pCarreta2, string pCarreta3)
        {
            return new PlataformaTypes.SendVerificaCadastro
            {
                gerenciadora = this.plataformaGerenciadora.nomeGerenciadora,
                cnpj_embarcador = pCnpjEmbarcador,
                cpf_motorista = pMotorista,
                placas = Placas(pVeiculo, pCarreta1, pCarreta2, pCarreta3)
            };
        }

        /// <summary>The vehicle's record as the manager's vehicle query gives it; its error is thrown.</summary>
        public PlataformaTypes.SendSolicitaCadastro GerarSolicitacaoCadastroVeiculo(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pCnpjEmbarcador, string pPlaca)
        {
            // The vehicle query's answer goes whole into the request. When it reports Erro, its
            // Mensagem becomes the exception and no request is built.
            GerenciamentoRiscoSelectVeiculoRetorno lVeiculo = new GerenciamentoRisco(this.Conexao).SelectGerenciamentoRiscoVeiculo(pGrupo, pEmpresa, pIdGerenciadoraRisco, pPlaca);
            if (lVeiculo.Erro)
                throw new Exception(lVeiculo.Mensagem);
            return new PlataformaTypes.SendSolicitaCadastro { gerenciadora = this.plataformaGerenciadora.nomeGerenciadora, cnpj_embarcador = pCnpjEmbarcador, veiculo = lVeiculo };
        }

        /// <summary>The driver's record as the manager's driver query gives it.</summary>
        public PlataformaTypes.SendSolicitaCadastro GerarSolicitacaoCadastroMotorista(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pCnpjEmbarcador, string pMotorista)
        {
            // Same shape as the vehicle request, but the driver's query answer goes in motorista
            // and veiculo is left unset.
            GerenciamentoRiscoSelectMotoristaRetorno lMotorista = new GerenciamentoRisco(this.Conexao).SelectGerenciamentoRiscoMotorista(pGrupo, pEmpresa, pIdGerenciadoraRisco, pMotorista);
            return new PlataformaTypes.SendSolicitaCadastro { gerenciadora = this.plataformaGerenciadora.nomeGerenciadora, cnpj_embarcador = pCnpjEmbarcador, motorista = lMotorista };
        }

        /// <summary>The cancellation of the trip's monitoring under the number the platform gave it; a trip never sent has none and is refused.</summary>
        public PlataformaTypes.SendCancelamento GerarCancelamentoSM(GerenciamentoRiscoSelectRetorno pGerenciamentoRisco)
        {
            // Both null and empty stop here, before any request object is created.
            if (string.IsNullOrEmpty(pGerenciamentoRisco.NumeroGerenciamentoRisco))
                throw new Exception("Gerenciamento de risco sem número da gerenciadora: não foi transmitido.");
            return new PlataformaTypes.SendCancelamento
            {
                gerenciadora = this.plataformaGerenciadora.nomeGerenciadora,
                cnpj_embarcador = pGerenciamentoRisco.CnpjEmbarcador,
                num_sm = pGerenciamentoRisco.NumeroGerenciamentoRisco
            };
        }

        /// <summary>
        /// Copies the stored trip into the platform's new-trip request. Dates become yyyy-MM-dd
        /// HH:mm:ss text, and with no end date data_fim is null rather than a formatted default.
        /// </summary>
        public PlataformaTypes.SendSM GerarIncluirSM(GerenciamentoRiscoSelectRetorno pGerenciamentoRisco)
        {
            return new PlataformaTypes.SendSM
            {
                gerenciadora = this.plataformaGerenciadora.nomeGerenciadora,
                cnpj_embarcador = pGerenciamentoRisco.CnpjEmbarcador,
                cnpj_transportadora = pGerenciamentoRisco.CnpjTransportadora,
                cpf_motorista = pGerenciamentoRisco.MotoristaCpf,
                placas = Placas(pGerenciamentoRisco.Veiculo, pGerenciamentoRisco.Carreta1, pGerenciamentoRisco.Carreta2, pGerenciamentoRisco.Carreta3),
                data_inicio = pGerenciamentoRisco.DataInicioViagem.ToString("yyyy-MM-dd HH:mm:ss"),
                data_fim = pGerenciamentoRisco.DataFimViagem.HasValue ? pGerenciamentoRisco.DataFimViagem.Value.ToString("yyyy-MM-dd HH:mm:ss") : null,
                origem = pGerenciamentoRisco.OrigemViagem,
                uf_origem = pGerenciamentoRisco.UfOrigem,
                destino = pGerenciamentoRisco.DestinoViagem,
                valor_total = pGerenciamentoRisco.ValorTotalMercadoria,
                peso_total = pGerenciamentoRisco.PesoTotalMercadoria,
                numero_controle = pGerenciamentoRisco.NumeroControleInterno,
                observacao = pGerenciamentoRisco.Observacao
            };
        }
        #endregion

        #region Métodos Privados
        /// <summary>The truck's plate, then the trailers' that are filled, in that order (the order in which the platform answers for them).</summary>
        private static List<string> Placas(params string[] pPlacas)
        {
            // Null and empty entries are dropped while the rest keep their order. A
            // whitespace-only plate is not empty and stays, and with no filled plate the list is
            // empty, not null.
            return pPlacas.Where(p => !string.IsNullOrEmpty(p)).ToList();
        }
        #endregion
    }
}
