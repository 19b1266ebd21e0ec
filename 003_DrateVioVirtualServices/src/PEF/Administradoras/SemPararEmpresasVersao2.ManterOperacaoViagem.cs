/*
 * Sends one freight payment parcel to the administrator's web service as an ALT operation on a
 * trip and turns the reply into the system's own result. ManterOperacaoViagem loads the PEF if
 * none was given, checks the parcel and authenticates. It then builds the request through
 * GerarXMLManterOperacaoViagem, which fills trip values, taxes from the first manifest, one
 * operation item with one event, and the document list. The response is mapped by
 * ProcessarRetornoManterOperacaoViagem, saved as XML, logged and validated. The constructor stores
 * the connection, group, company and configuration that these steps read.
 */
namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    using DrateVio.Virtual.OpenAccess;
    using DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas2;
    using DrateVio.Virtual.Types;
    using DrateVio.Virtual.Types.Enums;
    using DrateVio.Virtual.Types.PEF;
    using DrateVio.Virtual.Types.PEF.Enums;
    using DrateVio.Virtual.Util.Helpers;
    using DrateVio.Virtual.Util.Structs;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Xml;

    public partial class SemPararEmpresasVersao2 : BaseObject
    {
        #region Métodos Private

        /// <summary>
        /// Maps an aggregate-contract reply into a RetornoWSAdministradora holding exactly one
        /// message, which is Informativo only when StatusRetorno is OK and Erro otherwise. The CIOT
        /// code fills both CIOT number fields and the contract number becomes the trip ID, but only
        /// when both ContratoAgregado and its CIOT are present. Request and reply are serialized
        /// together with the service URL text.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoManterContratoAgregado(ManterContratoAgregadoRequest pEnvio, ManterContratoAgregadoResponse pRetorno)
        {
            RetornoWSAdministradora oRetornoWSAdministradora = new RetornoWSAdministradora(Adiministradora.GPSPamcary);

            MensagemRetorno oMensagemRetorno = new MensagemRetorno();
            // Without an exception block the message carries no code or description, yet it is
            // still added below with its type.
            if (pRetorno.RetornoMensagem.Excecao != null)
            {
                oMensagemRetorno.CodigoErroAdministradora = pRetorno.RetornoMensagem.Excecao.CodigoExcecao;
                oMensagemRetorno.Descricao = pRetorno.RetornoMensagem.Excecao.MensagemExcecao;
            }

            if (pRetorno.RetornoMensagem.StatusRetorno == RetornoMensagemStatusRetorno.OK)
            {
                oMensagemRetorno.Tipo = TipoMensagemRetorno.Informativo;
            }
            else
            {
                oMensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
            }

            oRetornoWSAdministradora.Mensagens.Add(oMensagemRetorno);
            if (pRetorno.ContratoAgregado != null && pRetorno.ContratoAgregado.CIOT != null)
            {
                oRetornoWSAdministradora.NumeroCIOT = pRetorno.ContratoAgregado.CIOT.CodigoOperacaoTransporte;
                oRetornoWSAdministradora.NumeroCIOTAdministradoraPef = pRetorno.ContratoAgregado.CIOT.CodigoOperacaoTransporte;
                oRetornoWSAdministradora.IdViagemAdministradora = pRetorno.ContratoAgregado.NumeroContrato;
            }

            oRetornoWSAdministradora.ArquivoEnvio = Serializacao.Serialize(pEnvio, "URL Web Service: " + Configuracao.UrlWebService);
            oRetornoWSAdministradora.ArquivoRetorno = Serializacao.Serialize(pRetorno, "URL Web Service: " + Configuracao.UrlWebService);
            oRetornoWSAdministradora.TagRetorno = null;

            return oRetornoWSAdministradora;
        }

        #endregion

        #region Métodos Públicos

        #region ManterOperacaoViagem

        /// <summary>
        /// Informaçõe de parcela, documentos e impostos são enviados ao sem parar para que ele faça o pagamento
        /// </summary>
        /// <returns>Retorno da Administradora</returns>
        public RetornoWSDrateVio ManterOperacaoViagem(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia, long pSequenciaPEF, PEF pPef, Types.PEF.Parcela pParcela)
        {
            DrateVio.Virtual.BLL.PEF.GPSPamcary.Parcela oBLL_PEF_Parcela = new DrateVio.Virtual.BLL.PEF.GPSPamcary.Parcela(this.pelvivioConnection);
            // The parcel key fields are set before the try, so the error result returned from the
            // catch still identifies the parcel that failed.
            RetornoWSDrateVio oRetornoWSDrateVio = new RetornoWSDrateVio(true)
            {
                GrupoParcela = pGrupo,
                EmpresaParcela = pEmpresa,
                FilialParcela = pFilial,
                UnidadeParcela = pUnidade,
                SequenciaParcela = pSequencia
            };

            try
            {
                // Only group, company and PEF sequence are copied to the PEF side; filial and unit
                // stay on the parcel side.
                oRetornoWSDrateVio.GrupoPEF = pGrupo;
                oRetornoWSDrateVio.EmpresaPEF = pEmpresa;
                oRetornoWSDrateVio.SequenciaPEF = pSequenciaPEF;

                //Carrega o PEF se não foi informado
                if (pPef == null)
                    pPef = DrateVio.Virtual.BLL.PEF.ContratoFrete.CarregarDadosGenericos(this.pelvivioConnection, this.grupo, this.empresa, pSequenciaPEF, 1);

                //Verifica se parcelas foi informada
                if (pParcela == null)
                    throw new Exception("Processo Abortado! Parcela não encontrada.");

                // The ID is required because it is later converted to int as IDOperacaoViagem; a
                // non-numeric or oversized value makes Convert.ToInt32 throw, and the catch turns
                // that into an ERRO result.
                if (string.IsNullOrEmpty(pParcela.IDParcelaAdministradora))
                    throw new Exception("Processo Abortado! Não foi possível definir o ID da Parcela na administradora.");

                //Primeiro autentica o cliente antes de fazer a integração
                RetornoWSDrateVio oRetornoWSDrateVioAutenticarCliente = this.AutenticarCliente(pSequenciaPEF, (int)pPef.Administradora);

                //só segue se a etenticação foi OK
                if (oRetornoWSDrateVioAutenticarCliente.SituacaoEnvio == SituacaoEnvio.ERRO)
                    return oRetornoWSDrateVioAutenticarCliente;

                // The request is built only after authentication has succeeded, so a failed
                // authentication sends nothing and returns the authentication result unchanged.
                ManterOperacaoViagemRequest oEnvio = this.GerarXMLManterOperacaoViagem(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia, pPef, pParcela);
                RetornoWSAdministradora oRetornoWSAdministradora = null;

                // The client is disposed right after the single call; the reply is mapped inside
                // the block while the client still exists.
                using (Rodocred oManterOperacaoViagen = new Rodocred())
                {
                    oManterOperacaoViagen.Proxy = Util.Helpers.Network.CreateWebProxy(this.proxy);
                    oManterOperacaoViagen.Url = this.Configuracao.UrlWebService;
                    // The timeout is in milliseconds: 300000 ms is five minutes.
                    oManterOperacaoViagen.Timeout = 300000;
                    // ServicePointManager.SecurityProtocol is process-wide, so this forces TLS 1.2
                    // for every later connection made through it, not only for this client.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                    // A SOAP or network failure here jumps to the catch, which skips saving,
                    // logging and validation for this attempt.
                    ManterOperacaoViagemResponse oRetorno = oManterOperacaoViagen.ManterOperacaoViagem(oEnvio);

                    oRetornoWSAdministradora = this.ProcessarRetornoManterOperacaoViagem(oEnvio, oRetorno);
                }

                // The casts require Serialize to have returned XmlDocument instances. Saving and
                // logging happen before ValidarRetornoAdministradora, so the exchange is recorded
                // whatever that check does afterwards.
                this.SaveXml("ManterOperacaoViagem", pPef.SequenciaPEF.ToString(), (XmlDocument)oRetornoWSAdministradora.ArquivoEnvio, (XmlDocument)oRetornoWSAdministradora.ArquivoRetorno);
                //Cria registro do processo no log
                BLL.PagamentoEletronicoFrete_Arquivo.Gravar(this.pelvivioConnection, pGrupo, pEmpresa, oRetornoWSDrateVio.SequenciaPEF, Adiministradora.GPSPamcary, TipoProcessamento.EnviarOperacaoViagem, pSequencia.ToString(), oRetornoWSAdministradora.ArquivoEnvio, oRetornoWSAdministradora.ArquivoRetorno, true);
                BLL.PEF.ContratoFrete.ValidarRetornoAdministradora(oRetornoWSAdministradora, this.pelvivioConnection, TipoProcessamento.EnviarOperacaoViagem, pPef.Grupo, pPef.Empresa, pPef.SequenciaPEF);

                //Processa retorno
                oRetornoWSAdministradora.Mensagens.ForEach(x => oRetornoWSDrateVio.MensagemCompleta += x.Descricao);

                // MensagemCompleta above is every message Descricao joined with no separator.
                // Reaching this line means every step succeeded, so the PEF is marked as awaiting
                // the administrator's payment return.
                oRetornoWSDrateVio.CodigoSituacaoDrateVio = (int)Types.PEF.Enums.SituacaoPEF.AguardandoRetornoPagamentoAdministradora;
                oRetornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.OK;

            }
            catch (Exception ex)
            {
                // Any exception thrown inside the try ends here: the message becomes the result
                // text and the result is returned as ERRO instead of propagating.
                oRetornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.ERRO;
                oRetornoWSDrateVio.MensagemCompleta = ex.Message;

                return oRetornoWSDrateVio;
            }

            return oRetornoWSDrateVio;
        }

        /// <summary>
        /// Assembles the full request with integration version "1.00", Operacao ALT and
        /// NumeroViagem taken from the PEF's IDViagemAdministradora. Values and taxes are always
        /// set; operations and documents are set only when their builders return data.
        /// </summary>
        private ManterOperacaoViagemRequest GerarXMLManterOperacaoViagem(int pGrupo, int pEmpresa, int pFilial, int pUnidade, long pSequencia, PEF pPef, Types.PEF.Parcela pParcela)
        {
            ManterOperacaoViagemRequest manterOperacaoViagemRequest = new ManterOperacaoViagemRequest();
            manterOperacaoViagemRequest.IdentificacaoIntegracao = this.IdentificacaoIntegracao("1.00");
            // With XmlSerializer, a Specified flag of false leaves the matching element out of the
            // XML, so no responsible client ID is sent.
            manterOperacaoViagemRequest.IdClienteResponsavelSpecified = false;
            manterOperacaoViagemRequest.Operacao = TipoOperacaoType.ALT;
            manterOperacaoViagemRequest.NumeroViagem = pPef.IDViagemAdministradora;

            manterOperacaoViagemRequest.ValoresViagem = this.ManterOperacaoViagemRequestValoresViagem(pPef);
            manterOperacaoViagemRequest.ImpostosViagem = this.ManterOperacaoViagemRequestImpostosViagem(pPef);

            List<ManterOperacaoViagemRequestOperacaoViagem> documentosItemViagem = this.ManterOperacaoViagemRequestOperacaoViagem(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia, pPef, pParcela);
            // As currently built the list always holds one item, so this branch always assigns the
            // array.
            if (documentosItemViagem != null && documentosItemViagem.Count() > 0)
                manterOperacaoViagemRequest.OperacaoViagem = documentosItemViagem.ToArray();

            List<ArrayOfDocumentosViagemDocumentoDocumento> documentoDocumento = this.ListaDocumentosViagemDocumentoDocumento(pPef);
            // Documents are assigned whenever the list is non-null, so an empty list still
            // produces an empty array.
            if (documentoDocumento != null)
                manterOperacaoViagemRequest.DocumentosViagem = documentoDocumento.ToArray();

            return manterOperacaoViagemRequest;
        }

        /// <summary>
        /// Builds a list with a single operation item for the parcel, identified by the parcel's
        /// administrator ID.
        /// </summary>
        private List<ManterOperacaoViagemRequestOperacaoViagem> ManterOperacaoViagemRequestOperacaoViagem(int pGrupo, int pEmpresa, int pFilial, int pUnidade, long pSequencia, PEF pPef, Types.PEF.Parcela pParcela)
        {
            List<ManterOperacaoViagemRequestOperacaoViagem> listaRetorno = null;
            if (listaRetorno == null)
            {
                listaRetorno = new List<ManterOperacaoViagemRequestOperacaoViagem>();
            }

            ManterOperacaoViagemRequestOperacaoViagem oItem = new ManterOperacaoViagemRequestOperacaoViagem();
            oItem.OperacaoSpecified = false;
            oItem.IDOperacaoViagem = Convert.ToInt32(pParcela.IDParcelaAdministradora);
            oItem.IDOperacaoViagemSpecified = true;

            // Only IRRFViagem parcels use ADF; every other calculation type, SestSenat included,
            // uses LSF.
            switch (pParcela.TipoCalculo)
            {
                case TipoCalculo.IRRFViagem: oItem.CodigoOperacao = "ADF"; break;
                default: oItem.CodigoOperacao = "LSF"; break;
            }

            // Release condition and place are fixed codes, and no operation date is sent.
            oItem.CondicaoLiberacaoOperacao = "FIL";
            oItem.LocalRealizacao = "QFL";
            oItem.DataOperacaoSpecified = false;

            List<ManterOperacaoViagemRequestOperacaoViagemEventoOperacao> moper = this.ManterOperacaoViagemRequestOperacaoViagemEventoOperacao(pParcela);
            if (moper != null)
                oItem.EventoOperacao = moper.ToArray();

            listaRetorno.Add(oItem);
            return listaRetorno;
        }

        /// <summary>
        /// Builds a single event that carries the full parcel value. Its code depends on
        /// TipoCalculo: SestSenat gives TSF, IRRFViagem gives TRF and any other type gives OCV. For
        /// example, an IRRFViagem parcel of 150.00 yields operation ADF with one TRF event worth
        /// 150.00.
        /// </summary>
        private List<ManterOperacaoViagemRequestOperacaoViagemEventoOperacao> ManterOperacaoViagemRequestOperacaoViagemEventoOperacao(Types.PEF.Parcela pParcela)
        {
            List<ManterOperacaoViagemRequestOperacaoViagemEventoOperacao> pOperacao = new List<ManterOperacaoViagemRequestOperacaoViagemEventoOperacao>();

            ManterOperacaoViagemRequestOperacaoViagemEventoOperacao oItem = new ManterOperacaoViagemRequestOperacaoViagemEventoOperacao();

            switch (pParcela.TipoCalculo)
            {
                case TipoCalculo.SestSenat: oItem.CodigoEventoOperacao = "TSF"; break;
                case TipoCalculo.IRRFViagem: oItem.CodigoEventoOperacao = "TRF"; break; //Frete IRRF
                default: oItem.CodigoEventoOperacao = "OCV"; break;//Outros
            }


            oItem.ValorEvento = pParcela.Valor;
            oItem.ValorEventoSpecified = true;
            oItem.DataEventoSpecified = false;

            pOperacao.Add(oItem);

            return pOperacao;
        }

        /// <summary>
        /// ValorFrete is the gross freight, the net total plus the three tax totals: freight 1000,
        /// INSS 110, IRRF 15 and SestSenat 25 gives 1150.
        /// </summary>
        private ManterOperacaoViagemRequestValoresViagem ManterOperacaoViagemRequestValoresViagem(PEF pPef)
        {
            ManterOperacaoViagemRequestValoresViagem oItem = new ManterOperacaoViagemRequestValoresViagem();

            // Expenses and fuel are always sent as zero.
            oItem.ValorDespesas = 0;
            oItem.TipoPagamentoFrete = ManterOperacaoViagemRequestValoresViagemTipoPagamentoFrete.VAL;
            oItem.TipoPagamentoFreteSpecified = true;
            oItem.ValorFrete = pPef.ValorTotalFrete + pPef.ValorTotalINSS +
                pPef.ValorTotalIRRF + pPef.ValorTotalSestSenat;
            oItem.ValorFreteToneladaSpecified = false;
            oItem.ValorCombustivel = 0;
            // Cargo value and quantity are sums over all PEF documents; Convert.ToInt32 rounds a
            // fractional quantity total rather than truncating it.
            oItem.ValorCarga = pPef.Documentos.Sum(x => x.ValorMercadoria);
            oItem.ValorCargaSpecified = true;
            oItem.QuantidadeCarga = Convert.ToInt32(pPef.Documentos.Sum(x => x.Quantidade));
            oItem.QuantidadeCargaSpecified = true;
            oItem.PesoCarga = pPef.PesoTotalCarga;
            oItem.PesoCargaSpecified = true;
            oItem.UnidadeMedidaPeso = ManterOperacaoViagemRequestValoresViagemUnidadeMedidaPeso.KG;
            oItem.UnidadeMedidaPesoSpecified = true;

            return oItem;
        }

        private ManterOperacaoViagemRequestImpostosViagem ManterOperacaoViagemRequestImpostosViagem(PEF pPef)
        {
            ManterOperacaoViagemRequestImpostosViagem oItem = new ManterOperacaoViagemRequestImpostosViagem();

            // Taxes come from the manifest with the lowest SequenciaComposicao, not from the PEF
            // totals used for ValorFrete above.
            DUV oDuv = pPef.Manifestos.OrderBy(x => x.SequenciaComposicao).FirstOrDefault();

            // Total dos impostos
            oItem.ValorTotalImpostos = oDuv.ValorINSS + oDuv.ValorIRRF + oDuv.ValorSestSenat;

            // An entry is added for each tax whose value is positive, and each entry is flagged as
            // withheld. For example, INSS 110, IRRF 0 and SestSenat 25 give a total of 135 and two
            // entries, INSS and SENAT. When all three are zero the total is 0 and Impostos stays
            // unset.
            if (oDuv.ValorINSS > 0 || oDuv.ValorIRRF > 0 || oDuv.ValorSestSenat > 0)
            {
                List<ManterOperacaoViagemRequestImpostosViagemImpostos> oImpostos = new List<ManterOperacaoViagemRequestImpostosViagemImpostos>();

                if (oDuv.ValorINSS > 0)
                {
                    ManterOperacaoViagemRequestImpostosViagemImpostos itemImposto = new ManterOperacaoViagemRequestImpostosViagemImpostos();

                    itemImposto.CodigoImposto = ManterOperacaoViagemRequestImpostosViagemImpostosCodigoImposto.INSS;
                    itemImposto.BaseCalculoImposto = oDuv.ValorBaseINSS;
                    itemImposto.PercentualImposto = oDuv.PercINSS;
                    itemImposto.ValorImposto = oDuv.ValorINSS;
                    itemImposto.RetencaoImposto = true;

                    oImpostos.Add(itemImposto);
                }

                if (oDuv.ValorIRRF > 0)
                {
                    ManterOperacaoViagemRequestImpostosViagemImpostos itemImposto = new ManterOperacaoViagemRequestImpostosViagemImpostos();

                    itemImposto.CodigoImposto = ManterOperacaoViagemRequestImpostosViagemImpostosCodigoImposto.IRRF;
                    itemImposto.BaseCalculoImposto = oDuv.ValorBaseIRRF;
                    itemImposto.PercentualImposto = oDuv.PercIRRF;
                    itemImposto.ValorImposto = oDuv.ValorIRRF;
                    itemImposto.RetencaoImposto = true;

                    oImpostos.Add(itemImposto);
                }

                if (oDuv.ValorSestSenat > 0)
                {
                    ManterOperacaoViagemRequestImpostosViagemImpostos itemImposto = new ManterOperacaoViagemRequestImpostosViagemImpostos();

                    itemImposto.CodigoImposto = ManterOperacaoViagemRequestImpostosViagemImpostosCodigoImposto.SENAT;
                    itemImposto.BaseCalculoImposto = oDuv.ValorBaseSestSenat;
                    itemImposto.PercentualImposto = oDuv.PercSestSenat;
                    itemImposto.ValorImposto = oDuv.ValorSestSenat;
                    itemImposto.RetencaoImposto = true;

                    oImpostos.Add(itemImposto);
                }

                if (oImpostos.Count > 0)
                {
                    oItem.Impostos = oImpostos.ToArray();
                }
            }

            return oItem;
        }

        /// <summary>
        /// Same mapping as the aggregate-contract version: one message, Informativo only on status
        /// OK, and serialized request and reply. It sets no CIOT or trip ID fields, because this
        /// reply supplies none.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoManterOperacaoViagem(ManterOperacaoViagemRequest pEnvio, ManterOperacaoViagemResponse pRetorno)
        {
            RetornoWSAdministradora oRetornoWSAdministradora = new RetornoWSAdministradora(Adiministradora.GPSPamcary);

            MensagemRetorno oMensagemRetorno = new MensagemRetorno();
            if (pRetorno.RetornoMensagem.Excecao != null)
            {
                oMensagemRetorno.CodigoErroAdministradora = pRetorno.RetornoMensagem.Excecao.CodigoExcecao;
                oMensagemRetorno.Descricao = pRetorno.RetornoMensagem.Excecao.MensagemExcecao;
            }

            if (pRetorno.RetornoMensagem.StatusRetorno == RetornoMensagemStatusRetorno.OK)
            {
                oMensagemRetorno.Tipo = TipoMensagemRetorno.Informativo;
            }
            else
            {
                oMensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
            }

            oRetornoWSAdministradora.Mensagens.Add(oMensagemRetorno);

            oRetornoWSAdministradora.ArquivoEnvio = Serializacao.Serialize(pEnvio, "URL Web Service: " + Configuracao.UrlWebService);
            oRetornoWSAdministradora.ArquivoRetorno = Serializacao.Serialize(pRetorno, "URL Web Service: " + Configuracao.UrlWebService);
            oRetornoWSAdministradora.TagRetorno = null;

            return oRetornoWSAdministradora;
        }
        #endregion

        /// <summary>
        /// Construtor
        /// </summary>
        public SemPararEmpresasVersao2(PelvivioConnection pConexao, int pGrupo, int pEmpresa, ConfiguracaoIntegracaoAdministradora pConfiguracao)
        {
            // grupo and empresa are the values used when a missing PEF is loaded, Configuracao
            // supplies the web service URL, and the connection serves every data access call.
            this.grupo = pGrupo;
            this.empresa = pEmpresa;
            this.Configuracao = pConfiguracao;
            this.pelvivioConnection = pConexao;
        }
        #endregion

    }
}
