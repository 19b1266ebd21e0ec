/*
 * Publishes SOAP operations for electronic freight payment: freight contracts, their parcels,
 * routes, toll quotes, toll tags and RNTRC lookups. Most operations follow one path. GetConnection
 * loads a connection and registers it as the Generico default, a new ContratoFrete, Parcela or
 * Pedagio object is built on it, and that object's result is returned as is. Nothing is kept
 * between requests, since each call builds its own connection and service object.
 * AtualizarContratoFrete is the operation with its own logic: for one integration type, it
 * refreshes parcel situations before the contract.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Services.PEF;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.PEF;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.PEF;

namespace DrateVio.EDIWS
{
    [WebService(Namespace = "DrateVio", Name = "PEF", Description = "Web Service de geração de CIOT através de integração com as Administradoras de Pagamento Eletronico de Frete, homologadas pela ANTT")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class PEF : System.Web.Services.WebService
    {
        /// <summary>
        /// Each call runs LoadFromConfigOrDefault again and then resets the Generico default, so
        /// the default always points at the connection from the most recent call.
        /// </summary>
        public PelvivioConnection GetConnection()
        {
            PelvivioConnection conn = PelvivioConnection.LoadFromConfigOrDefault("pef", "PEF\\Log");
            // Registering the default before returning means any code that reads the Generico
            // default, instead of taking a connection argument, sees this request's "pef"
            // configuration.
            DrateVio.Virtual.BLL.Generico.SetDefaultConnection(conn);
            return conn;
        }

        /// <summary>
        /// A contract is keyed by group, company and a long PEF sequence, unlike the parcel
        /// operations below, which use int sequences plus branch and unit.
        /// </summary>
        [WebMethod(Description="Envia novos Contratos de Frete/ Viagens para as administradoras de pagamento eletronico de frete homologadas.")]
        public DrateVio.Virtual.Types.PEF.RetornoWSDrateVio EnviarContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            DrateVio.Virtual.Services.PEF.ContratoFrete obj = new DrateVio.Virtual.Services.PEF.ContratoFrete(GetConnection());
            return obj.Enviar(pGrupo, pEmpresa, pSequenciaPEF);
        }

        [WebMethod(Description="Envia um pagamento avulso.")]
        public DrateVio.Virtual.Types.PEF.RetornoWSDrateVio EnviarPagamentoAvulso(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            DrateVio.Virtual.Services.PEF.ContratoFrete obj = new DrateVio.Virtual.Services.PEF.ContratoFrete(GetConnection());
            return obj.EnviarPagamentoAvulso(pGrupo, pEmpresa, pSequenciaPEF);
        }

        /// <summary>
        /// This is the batch form of EnviarContratoFrete. Contracts are chosen by the issuing user
        /// rather than by a sequence, and a list of results comes back instead of one.
        /// </summary>
        [WebMethod(Description="Envia todos os Contratos de Frete / Viagens pendentes emitidos por determinado usuario para as administradoras de pagamento de frete homologadas.")]
        public List<DrateVio.Virtual.Types.PEF.RetornoWSDrateVio> EnviarContratosFretePendentes(int pGrupo, int pEmpresa, int pUsuarioEmissor)
        {
            DrateVio.Virtual.Services.PEF.ContratoFrete obj = new DrateVio.Virtual.Services.PEF.ContratoFrete(GetConnection());
            return obj.EnviarPendetes(pGrupo, pEmpresa, pUsuarioEmissor);
        }

        /// <summary>
        /// The cancellation reason is passed to ContratoFrete.Cancelar without any check here, so
        /// an empty or null reason reaches the service unchanged.
        /// </summary>
        [WebMethod(Description="Cancela um contrato de frete / Viagem cadastrado na administradora de pagamento de frete eletronico")]
        public DrateVio.Virtual.Types.PEF.RetornoWSDrateVio CancelarContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF, string pMotivoCancelamento)
        {
            DrateVio.Virtual.Services.PEF.ContratoFrete obj = new DrateVio.Virtual.Services.PEF.ContratoFrete(GetConnection());
            return obj.Cancelar(pGrupo, pEmpresa, pSequenciaPEF, pMotivoCancelamento);
        }

        /// <summary>
        /// It has the same shape as cancellation; the two differ only in which ContratoFrete method
        /// receives the reason text.
        /// </summary>
        [WebMethod(Description="Interromper um contrato de frete / Viagem cadastrado na administradora de pagamento de frete eletronico")]
        public DrateVio.Virtual.Types.PEF.RetornoWSDrateVio InterromperContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF, string pMotivoInterromper)
        {
            DrateVio.Virtual.Services.PEF.ContratoFrete obj = new DrateVio.Virtual.Services.PEF.ContratoFrete(GetConnection());
            return obj.Interromper(pGrupo, pEmpresa, pSequenciaPEF, pMotivoInterromper);
        }

        /// <summary>
        /// Unlike AtualizarContratoFrete, this runs no parcel pass first; it forwards the key
        /// straight to ContratoFrete.Consultar.
        /// </summary>
        [WebMethod(Description="Consulta um contrato de frete / Viagem cadastrado na administradora de pagamento de frete eletronico")]
        public DrateVio.Virtual.Types.PEF.RetornoWSDrateVio ConsultarContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            DrateVio.Virtual.Services.PEF.ContratoFrete obj = new DrateVio.Virtual.Services.PEF.ContratoFrete(GetConnection());
            return obj.Consultar(pGrupo, pEmpresa, pSequenciaPEF);
        }

        /// <summary>
        /// The parcel pass below runs before ContratoFrete.Atualizar, so the contract update
        /// happens after the parcels have been synchronised.
        /// </summary>
        [WebMethod(Description="Este método atualiza a situação do Contrato de Frete de acordo a situação atual no sistema da Administradora")]
        public DrateVio.Virtual.Types.PEF.RetornoWSDrateVio AtualizarContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            #region Trava para não atualizar parcelas que já estão pagas
            // Only BanriSub integrations take the parcel pass; every other integration type goes
            // straight to the contract update. Calling GetConnection here resets the Generico
            // default again.
            if (DrateVio.Virtual.BLL.PEF.Geral.ObterTipoIntegracao(this.GetConnection(), pGrupo, pEmpresa, pSequenciaPEF) == DrateVio.Virtual.Types.PEF.Enums.TipoIntegracao.BanriSub)
            {
                // Loads the ContaAPagar parcels tied to this PEF sequence. An empty list skips the
                // loop, and the contract update still runs.
                List<DrateVio.Virtual.Types.ContaAPagar> lListaParcelas = DrateVio.Virtual.BLL.ContaAPagar.CarregarParcelasDoPEF(this.GetConnection(), pGrupo, pEmpresa, pSequenciaPEF);
                foreach (DrateVio.Virtual.Types.ContaAPagar vContaAPagar in lListaParcelas)
                {
                    // A new Parcela and a new GetConnection call are made for every parcel. For
                    // example, a contract with three parcels makes three more GetConnection calls
                    // inside the loop.
                    DrateVio.Virtual.Services.PEF.Parcela vParcela = new DrateVio.Virtual.Services.PEF.Parcela(this.GetConnection());
                    // Each parcel is addressed by the group, company, branch, unit and sequence of
                    // its own loaded record, not by the method's arguments. The returned result is
                    // not kept, so a failure reported in it does not stop later parcels or the
                    // contract update.
                    vParcela.AtualizarSituacao(vContaAPagar.Grupo, vContaAPagar.Empresa, vContaAPagar.Filial, vContaAPagar.Unidade, vContaAPagar.Sequencia);
                }

            }
            #endregion

            // Only the contract result goes back to the caller; the outcomes of the parcel pass
            // above are not included.
            DrateVio.Virtual.Services.PEF.ContratoFrete obj = new DrateVio.Virtual.Services.PEF.ContratoFrete(GetConnection());
            return obj.Atualizar(pGrupo, pEmpresa, pSequenciaPEF);
        }

        /// <summary>
        /// Encerrar, Retificar and Alterar below all receive only the contract key. No amounts or
        /// fields are passed in, so whatever they change comes from inside ContratoFrete.
        /// </summary>
        [WebMethod(Description="Faz o encerramento de uma Viagem no sistema da Administradora")]
        public DrateVio.Virtual.Types.PEF.RetornoWSDrateVio EncerrarContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            DrateVio.Virtual.Services.PEF.ContratoFrete obj = new DrateVio.Virtual.Services.PEF.ContratoFrete(GetConnection());
            return obj.Encerrar(pGrupo, pEmpresa, pSequenciaPEF);
        }

        [WebMethod(Description="Faz a Retificação de um Contrato de Frete Eletrônico no sistema da Administradora")]
        public DrateVio.Virtual.Types.PEF.RetornoWSDrateVio RetificarContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            DrateVio.Virtual.Services.PEF.ContratoFrete obj = new DrateVio.Virtual.Services.PEF.ContratoFrete(GetConnection());
            return obj.Retificar(pGrupo, pEmpresa, pSequenciaPEF);
        }

        [WebMethod(Description="Faz a Alteração de valores de um Contrato de Frete Eletrônico no sistema da Administradora")]
        public DrateVio.Virtual.Types.PEF.RetornoWSDrateVio AlterarValoresContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            DrateVio.Virtual.Services.PEF.ContratoFrete obj = new DrateVio.Virtual.Services.PEF.ContratoFrete(GetConnection());
            return obj.Alterar(pGrupo, pEmpresa, pSequenciaPEF);
        }

        /// <summary>
        /// pDocumentoViagem travels with the contract key. The caller must decode the PDF it
        /// receives in RetornoWSDrateVio from base64.
        /// </summary>
        [WebMethod(Description = "Retorna o arquivo PDF do contrato de frete em formato base64.")]
        public DrateVio.Virtual.Types.PEF.RetornoWSDrateVio ContratoFretePDF(int pGrupo, int pEmpresa, long pSequenciaPEF, string pDocumentoViagem)
        {
            DrateVio.Virtual.Services.PEF.ContratoFrete vContratoFrete = new DrateVio.Virtual.Services.PEF.ContratoFrete(GetConnection());
            return vContratoFrete.ContratoFretePDF(pGrupo, pEmpresa, pSequenciaPEF, pDocumentoViagem);
        }

        /// <summary>
        /// Card operations are keyed by administrator and the CNPJ/CPF code of the favoured party,
        /// not by a contract sequence.
        /// </summary>
        [WebMethod(Description = "Retorna o arquivo PDF do contrato de frete em formato base64.")]
        public DrateVio.Virtual.Types.PEF.RetornoWSDrateVio ConsultarCartaoFavorecido(int pGrupo, int pEmpresa, int pAdministradoraPEF, string pCnpjCpfCodigo)
        {
            DrateVio.Virtual.Services.PEF.ContratoFrete vContratoFrete = new DrateVio.Virtual.Services.PEF.ContratoFrete(GetConnection());
            return vContratoFrete.ConsultarCartaoFavorecido(pGrupo, pEmpresa, pAdministradoraPEF, pCnpjCpfCodigo);
        }

        /// <summary>
        /// Uses the same key as ConsultarCartaoFavorecido, plus the card number to associate or
        /// substitute.
        /// </summary>
        [WebMethod(Description = "Retorna o arquivo PDF do contrato de frete em formato base64.")]
        public DrateVio.Virtual.Types.PEF.RetornoWSDrateVio AssociarSubstituirCartao(int pGrupo, int pEmpresa, int pAdministradoraPEF, string pCnpjCpfCodigo, string pNumeroCartao)
        {
            DrateVio.Virtual.Services.PEF.ContratoFrete vContratoFrete = new DrateVio.Virtual.Services.PEF.ContratoFrete(GetConnection());
            return vContratoFrete.AssociarSubstituirCartao(pGrupo, pEmpresa, pAdministradoraPEF, pCnpjCpfCodigo, pNumeroCartao);
        }

        /// <summary>
        /// The route is identified by branch and pTrajeto, and the target administrator is passed
        /// explicitly rather than taken from a contract.
        /// </summary>
        [WebMethod(Description = "Enviar Rota para Administradora.")]
        public DrateVio.Virtual.Types.PEF.RetornoWSDrateVio EnviarRota(int pGrupo, int pEmpresa, int pFilial, int pTrajeto, int pAdministradoraPEF)
        {
            DrateVio.Virtual.Services.PEF.ContratoFrete vContratoFrete = new DrateVio.Virtual.Services.PEF.ContratoFrete(GetConnection());
            return vContratoFrete.EnviarRota(pGrupo, pEmpresa, pFilial, pTrajeto, pAdministradoraPEF);
        }

        /// <summary>
        /// Only group, company and administrator are given, so the import is scoped to that
        /// administrator for the company.
        /// </summary>
        [WebMethod(Description = "Importar Lista Operação Administradora.")]
        public DrateVio.Virtual.Types.PEF.RetornoWSDrateVio ImportarOperacao(int pGrupo, int pEmpresa, int pAdministradoraPEF)
        {
            DrateVio.Virtual.Services.PEF.ContratoFrete vContratoFrete = new DrateVio.Virtual.Services.PEF.ContratoFrete(GetConnection());
            return vContratoFrete.ImportarOperacao(pGrupo, pEmpresa, pAdministradoraPEF);
        }


        [WebMethod(Description = "Gera um PEF de pagamento para frota própria.")]
        public DrateVio.Virtual.Types.PEF.RetornoWSDrateVio PagamentoFrotaPropria(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia)
        {
            return new DrateVio.Virtual.Types.PEF.RetornoWSDrateVio();
        }

        /// <summary>
        /// pSituacaoParcela is a raw int passed on to Parcela.AlterarSituacao; no range check
        /// happens here.
        /// </summary>
        [WebMethod(Description = "Altera a situação de uma parcela no sitema utilizado pela administradora de pagamento eletronico de frete")]
        public DrateVio.Virtual.Types.PEF.RetornoWSDrateVio AlterarSituacaoParcela(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia, int pSituacaoParcela)
        {
            DrateVio.Virtual.Services.PEF.Parcela obj = new DrateVio.Virtual.Services.PEF.Parcela(GetConnection());
            return obj.AlterarSituacao(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia, pSituacaoParcela);
        }

        /// <summary>
        /// A parcel is addressed by group, company, branch, unit and an int sequence. These are the
        /// same five keys that AtualizarContratoFrete reads from each ContaAPagar record.
        /// </summary>
        [WebMethod(Description = "Efetua o pagamento de uma parcela perante a adminsitradora de pagamento eletronico de frete")]
        public DrateVio.Virtual.Types.PEF.RetornoWSDrateVio PagarParcela(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia)
        {
            DrateVio.Virtual.Services.PEF.Parcela obj = new DrateVio.Virtual.Services.PEF.Parcela(GetConnection());
            return obj.Pagar(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
        }

        [WebMethod(Description = "Efetua o pagamento de parcelas marcadas por determinado usuario")]
        public List<DrateVio.Virtual.Types.PEF.RetornoWSDrateVio> PagarParcelasMarcadas(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pUsuarioMark)
        {
            DrateVio.Virtual.Services.PEF.Parcela obj = new DrateVio.Virtual.Services.PEF.Parcela(GetConnection());
            return obj.PagarMarcadas(pGrupo, pEmpresa, pUsuarioMark);
        }

        /// <summary>
        /// This differs from AtualizarSituacaoParcela below only in calling ConsultarSituacao.
        /// AtualizarContratoFrete uses AtualizarSituacao, not this method.
        /// </summary>
        [WebMethod(Description = "Consulta a Situacao de uma parcela no sistema da adminsitradora de pagamento eletronico de frete")]
        public DrateVio.Virtual.Types.PEF.RetornoWSDrateVio ConsultarSituacaoParcela(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia)
        {
            DrateVio.Virtual.Services.PEF.Parcela obj = new DrateVio.Virtual.Services.PEF.Parcela(GetConnection());
            return obj.ConsultarSituacao(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
        }

        /// <summary>
        /// This is the same Parcela.AtualizarSituacao call that AtualizarContratoFrete makes for
        /// each BanriSub parcel, exposed here for a single parcel.
        /// </summary>
        [WebMethod(Description = "Sincromiza com o sistema da adminsitradora de pagamento eletronico de frete para atualizar a situação da parcela")]
        public DrateVio.Virtual.Types.PEF.RetornoWSDrateVio AtualizarSituacaoParcela(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia)
        {
            DrateVio.Virtual.Services.PEF.Parcela vParcela = new DrateVio.Virtual.Services.PEF.Parcela(GetConnection());
            return vParcela.AtualizarSituacao(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
        }

        /// <summary>
        /// Scope is a branch and unit rather than one sequence. Parcela decides which parcels are
        /// in processing, and the results come back as a list.
        /// </summary>
        [WebMethod(Description = "Sincromiza com o sistema da adminsitradora de pagamento eletronico de frete para atualizar a situação de parcelas que estão em fase de processamento")]
        public List<DrateVio.Virtual.Types.PEF.RetornoWSDrateVio> AtualizarSituacaoParacelasEmProcessamento(int pGrupo, int pEmpresa, int pFilial, int pUnidade)
        {
            DrateVio.Virtual.Services.PEF.Parcela vParcela = new DrateVio.Virtual.Services.PEF.Parcela(GetConnection());
            return vParcela.AtualizarSituacaoParacelasEmProcessamento(pGrupo, pEmpresa, pFilial, pUnidade);
        }

        /// <summary>
        /// Toll quotes go through Pedagio, not ContratoFrete. pIdaVolta and pCaminho are passed
        /// through unchanged, and the result type is RetornoWSRoterizacao.
        /// </summary>
        [WebMethod(Description = "Operação que permite a roteirização de uma determinada viagem no sistema da Administradora")]
        public DrateVio.Virtual.Types.PEF.RetornoWSRoterizacao BuscarValorValePedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCategoriaVeiculo, int pTrajeto, int pIdaVolta, string pCaminho, int pAdministradora)
        {
            DrateVio.Virtual.Services.PEF.Pedagio vPedagio = new DrateVio.Virtual.Services.PEF.Pedagio(GetConnection());
            return vPedagio.BuscarValorValePedagio(pGrupo, pEmpresa, pFilial, pUnidade, pCategoriaVeiculo, pTrajeto, pIdaVolta, pCaminho, pAdministradora);
        }

        /// <summary>
        /// Unlike EnviarRota above, this route registration runs through Pedagio and also takes the
        /// unit, returning RetornoWSRoterizacao instead of RetornoWSDrateVio.
        /// </summary>
        [WebMethod(Description = "Operação que permite efetuar o Cadastramento de Rota no sistema da Administradora")]
        public DrateVio.Virtual.Types.PEF.RetornoWSRoterizacao IncluirRota(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pTrajeto, int pAdministradora)
        {
            DrateVio.Virtual.Services.PEF.Pedagio vPedagio = new DrateVio.Virtual.Services.PEF.Pedagio(GetConnection());
            return vPedagio.IncluirRota(pGrupo, pEmpresa,pFilial, pUnidade, pTrajeto, pAdministradora);
        }

        /// <summary>
        /// The tag is looked up by tag number, plate and favoured-party code for one administrator;
        /// no group-level branch or unit is involved.
        /// </summary>
        [WebMethod(Description = "Operação que permite a consulta de uma TAG de pedágio eletrônico no sistema da Administradora")]
        public DrateVio.Virtual.Types.PEF.RetornoWSTag ConsultarTagPedagio(int pGrupo, int pEmpresa, string pNumeroTag, string pPlaca, String pCodigoCadastroFavorecido, int pAdministradora)
        {
            DrateVio.Virtual.Services.PEF.Pedagio vPedagio = new DrateVio.Virtual.Services.PEF.Pedagio(GetConnection());
            return vPedagio.ConsultarTagPedagio(pGrupo, pEmpresa, pNumeroTag, pPlaca, pCodigoCadastroFavorecido, pAdministradora);
        }

        /// <summary>
        /// The adhesion carries branch, unit, plate, vehicle category and tag number together, all
        /// forwarded unchanged to Pedagio.IncluirAdesaoTagPedagio.
        /// </summary>
        [WebMethod(Description = "Operação que permite o cadastro de uma adesão ou pré-adesão de TAGs de Pedágio no sistema da Administradora")]
        public DrateVio.Virtual.Types.PEF.RetornoWSTag IncluirAdesaoTagPedagio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCodigoCadastroFavorecido, string pPlaca, string pCategoriaVeiculo, string pNumeroTAG, int pAdministradora)
        {
            DrateVio.Virtual.Services.PEF.Pedagio vPedagio = new DrateVio.Virtual.Services.PEF.Pedagio(GetConnection());
            return vPedagio.IncluirAdesaoTagPedagio(pGrupo, pEmpresa, pFilial, pUnidade, pCodigoCadastroFavorecido, pPlaca, pCategoriaVeiculo, pNumeroTAG, pAdministradora);
        }

        /// <summary>
        /// Although it is an RNTRC lookup, it runs on Pedagio and reuses the RetornoWSRoterizacao
        /// result type.
        /// </summary>
        [WebMethod(Description = "Operação que permite a consulta de um RNTRC no sistema da Administradora")]
        public DrateVio.Virtual.Types.PEF.RetornoWSRoterizacao ConsultarRNTRC(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCodigoCadastro, int pAdministradora)
        {
            DrateVio.Virtual.Services.PEF.Pedagio vPedagio = new DrateVio.Virtual.Services.PEF.Pedagio(GetConnection());
            return vPedagio.ConsultarRNTRC(pGrupo, pEmpresa, pFilial, pUnidade, pCodigoCadastro, pAdministradora);
        }

    }
}
