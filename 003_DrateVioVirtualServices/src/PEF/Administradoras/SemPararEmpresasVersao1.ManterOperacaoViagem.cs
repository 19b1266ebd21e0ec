/*
 * Sends a parcel payment update for an existing freight contract to the administrator's web
 * service and records the exchange. ManterOperacaoViagem is the entry point. It checks the parcel,
 * authenticates, and has GerarXMLManterOperacaoViagem assemble the request from trip values,
 * first-manifest taxes, one operation item with one payment event, and the trip documents. It then
 * calls the service and maps the response through ProcessarRetornoManterOperacaoViagem, saving and
 * recording the serialized request and response before the response is validated. The connection,
 * group, company and configuration given to the constructor are shared by these methods;
 * ProcessarRetornoManterContratoAgregado uses the same configuration when mapping contract
 * responses that also carry CIOT identifiers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.BLL.PEF.GPSPamcary;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.Util.Structs;
using ManterOperacaoViagemRequest = DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.ManterOperacaoViagemRequest;
using ManterOperacaoViagemRequestOperacaoViagem = DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.ManterOperacaoViagemRequestOperacaoViagem;
using DUV = DrateVio.Virtual.Types.DUV;
using PEF = DrateVio.Virtual.Types.PEF.PEF;
using Parcela = DrateVio.Virtual.Types.PEF.Parcela;
using ConfiguracaoIntegracao = DrateVio.Virtual.Types.ConfiguracaoIntegracao;
using DrateVio.Virtual.BLL;
using ManterOperacaoViagemRequestOperacaoViagemEventoOperacao = DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.ManterOperacaoViagemRequestOperacaoViagemEventoOperacao;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    public partial class SemPararEmpresasVersao1 : BaseObject
    {
        #region Private Methods

        /// <summary>
        /// Maps a contract response into the common result: one message whose type follows
        /// StatusRetorno and whose code and text come from Excecao when present, plus the CIOT
        /// identifiers and the serialized request and response. RetornoMensagem must be non-null,
        /// or a NullReferenceException is thrown.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoManterContratoAgregado(ManterContratoAgregadoRequest pEnvio, ManterContratoAgregadoResponse pRetorno)
        {
            RetornoWSAdministradora lxcResultado = new RetornoWSAdministradora(Virtual.Types.PEF.Enums.Adiministradora.SemPararEmpresas);

            MensagemRetorno lxcMensagem = new MensagemRetorno();

            // Without an exception block the message keeps its default code and description but is
            // still added below, so an OK response yields one success message with no text.
            if (pRetorno.RetornoMensagem.Excecao != null)
            {
                lxcMensagem.CodigoErroAdministradora = pRetorno.RetornoMensagem.Excecao.CodigoExcecao;
                lxcMensagem.Descricao = pRetorno.RetornoMensagem.Excecao.MensagemExcecao;
            }

            if (pRetorno.RetornoMensagem.StatusRetorno == StatusRetornoType.OK)
            {
                lxcMensagem.Tipo = TipoMensagemRetorno.Sucesso;
            }
            else
            {
                lxcMensagem.Tipo = TipoMensagemRetorno.Erro;
            }

            lxcResultado.Mensagens.Add(lxcMensagem);

            // Both ContratoAgregado and its CIOT must be present, otherwise the CIOT and trip
            // identifiers stay unset. CodigoOperacaoTransporte fills both CIOT fields, and
            // NumeroContrato becomes the administrator trip id.
            if (pRetorno.ContratoAgregado != null && pRetorno.ContratoAgregado.CIOT != null)
            {
                lxcResultado.NumeroCIOT = pRetorno.ContratoAgregado.CIOT.CodigoOperacaoTransporte;
                lxcResultado.NumeroCIOTAdministradoraPef = pRetorno.ContratoAgregado.CIOT.CodigoOperacaoTransporte;
                lxcResultado.IdViagemAdministradora = pRetorno.ContratoAgregado.NumeroContrato;
            }

            String[] obj = { "URL Web Service: " + Configuracao.UrlWebService };

            lxcResultado.ArquivoEnvio = Serializacao.Serialize(pEnvio, obj);
            lxcResultado.ArquivoRetorno = Serializacao.Serialize(pRetorno, obj);

            lxcResultado.TagRetorno = null;
            return lxcResultado;
        }

        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// The result carries the parcel and contract identifiers passed in, except when
        /// authentication fails, where the authentication result object is returned as is. Every
        /// exception thrown inside the try is caught and reported as SituacaoEnvio.ERRO with the
        /// exception message. This includes a missing parcel, a non-numeric parcel id, service or
        /// save failures and validation errors.
        /// </summary>
        public RetornoWSDrateVio ManterOperacaoViagem(Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, Int32 pSequencia, Int64 pSequenciaPEF, Types.PEF.PEF pPef, Types.PEF.Parcela pParcela)
        {
            new BLL.PEF.GPSPamcary.Parcela(pelvivioConnection);

            RetornoWSDrateVio lxcResultado = new RetornoWSDrateVio(true) { GrupoParcela = pGrupo, EmpresaParcela = pEmpresa, FilialParcela = pFilial, UnidadeParcela = pUnidade, SequenciaParcela = pSequencia };

            try
            {
                lxcResultado.GrupoPEF = pGrupo;
                lxcResultado.EmpresaPEF = pEmpresa;
                lxcResultado.SequenciaPEF = pSequenciaPEF;
                // When no contract is passed, it is loaded with the group and company fields set
                // by the constructor, with pSequenciaPEF identifying the contract.
                if (pPef == null)
                {
                    pPef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);
                }
                // The parcel is never loaded here, so a null parcel aborts. Its administrator id
                // must be non-empty because it later becomes the operation's IDOperacaoViagem.
                if (pParcela == null)
                {
                    throw new Exception("Processo Abortado! Parcela não encontrada.");
                }
                if (String.IsNullOrEmpty(pParcela.IDParcelaAdministradora))
                {
                    throw new Exception("Processo Abortado! Não foi possível definir o ID da Parcela na administradora.");
                }

                #region ConfiguraConexao

                // Authentication uses the contract's Administradora. On ERRO its own result is
                // returned, so no request is built or sent.
                RetornoWSDrateVio lxcRetornoConfiguraConexao = AutenticarCliente(pSequenciaPEF, (Int32)pPef.Administradora);
                if (lxcRetornoConfiguraConexao.SituacaoEnvio == SituacaoEnvio.ERRO) { return lxcRetornoConfiguraConexao; }

                #endregion

                ManterOperacaoViagemRequest lxcEnvio = GerarXMLManterOperacaoViagem(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia, pPef, pParcela);
                RetornoWSAdministradora lxcRetornoAdministradora = null;

                // Proxy, URL and timeout are set on each new client; 300000 milliseconds gives the
                // call five minutes.
                using (Rodocred WS = new Rodocred())
                {
                    WS.Proxy = Network.CreateWebProxy(this.proxy);
                    WS.Url = this.Configuracao.UrlWebService;
                    WS.Timeout = 300000;
                    // ServicePointManager.SecurityProtocol is process-wide, so forcing TLS 1.2
                    // here also applies to every later connection made in the process.
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    ManterOperacaoViagemResponse WSRetorno = WS.ManterOperacaoViagem(lxcEnvio);
                    lxcRetornoAdministradora = ProcessarRetornoManterOperacaoViagem(lxcEnvio, WSRetorno);
                }

                // The request and response are written out before validation. The casts require
                // the serialized payloads to be XmlDocument instances; otherwise an
                // InvalidCastException ends in the catch.
                SaveXml("ManterOperacaoViagem", pPef.SequenciaPEF.ToString(), (System.Xml.XmlDocument)lxcRetornoAdministradora.ArquivoEnvio, (System.Xml.XmlDocument)lxcRetornoAdministradora.ArquivoRetorno);
                DrateVio.Virtual.BLL.PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, pGrupo, pEmpresa, lxcResultado.SequenciaPEF, Virtual.Types.PEF.Enums.Adiministradora.SemPararEmpresas, Virtual.Types.PEF.Enums.TipoProcessamento.ManterOperacaoViagem, pSequencia.ToString(), lxcRetornoAdministradora.ArquivoEnvio, lxcRetornoAdministradora.ArquivoRetorno, true);

                // Validation comes after both saves, and anything it throws is turned into an ERRO
                // result by the catch below.
                BLL.PEF.ContratoFrete.ValidarRetornoAdministradora(lxcRetornoAdministradora, pelvivioConnection, TipoProcessamento.ManterOperacaoViagem, pGrupo, pEmpresa, lxcResultado.SequenciaPEF);

                // Descriptions are appended with no separator, so messages "A" and "B" give "AB";
                // a message without a description adds nothing.
                lxcRetornoAdministradora.Mensagens.ForEach(x => { lxcResultado.MensagemCompleta += x.Descricao; });

                // Success is set only when every earlier step returned without throwing.
                lxcResultado.CodigoSituacaoDrateVio = 5;
                lxcResultado.SituacaoEnvio = SituacaoEnvio.Sucesso;
            }
            catch (Exception ex)
            {
                lxcResultado.SituacaoEnvio = SituacaoEnvio.ERRO;
                lxcResultado.MensagemCompleta = ex.Message;
                return lxcResultado;
            }

            return lxcResultado;
        }

        #endregion Public Methods

        #region Constructors

        /// <summary>
        /// Stores the connection used for loading and recording. It also stores the group and
        /// company used when ManterOperacaoViagem must load the contract itself, and the
        /// configuration whose UrlWebService is both the call target and passed along when each
        /// exchange is serialized.
        /// </summary>
        public SemPararEmpresasVersao1(PelvivioConnection pConexao, int pGrupo, int pEmpresa, Virtual.Types.ConfiguracaoIntegracaoAdministradora pConfiguracao)
        {
            this.grupo = pGrupo;
            this.empresa = pEmpresa;
            this.Configuracao = pConfiguracao;
            this.pelvivioConnection = pConexao;
        }

        #endregion Constructors

        #region ManterOperacaoViagem

        /// <summary>
        /// Builds the request for the existing trip identified by IDViagemAdministradora: trip
        /// values and taxes from the contract, one operation item for the parcel, and the
        /// contract's documents. Optional parts that come back null are left out of the request.
        /// </summary>
        private ManterOperacaoViagemRequest GerarXMLManterOperacaoViagem(Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, Int64 pSequencia, Types.PEF.PEF pPef, Types.PEF.Parcela pParcela)
        {
            ManterOperacaoViagemRequest lxcEnvio = new ManterOperacaoViagemRequest();

            lxcEnvio.IdentificacaoIntegracao = IdentificacaoIntegracao("1.00");

            // With the XmlSerializer Specified pattern, false leaves IdClienteResponsavel out of
            // the serialized request.
            lxcEnvio.IdClienteResponsavelSpecified = false;

            lxcEnvio.Operacao = TipoOperacaoType.ALT;
            lxcEnvio.NumeroViagem = pPef.IDViagemAdministradora;

            lxcEnvio.ValoresViagem = ManterOperacaoViagemRequestValoresViagem(pPef);

            lxcEnvio.ImpostosViagem = ManterOperacaoViagemRequestImpostosViagem(pPef);

            List<ManterOperacaoViagemRequestOperacaoViagem> lxcOperacaoViagem = ManterOperacaoViagemRequestOperacaoViagem(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia, pPef, pParcela);
            // The builder below always returns one item, so this check only matters if that
            // changes.
            if (lxcOperacaoViagem != null && lxcOperacaoViagem.Count() > 0)
            {
                lxcEnvio.OperacaoViagem = lxcOperacaoViagem.ToArray();
            }

            List<ArrayOfDocumentosViagemDocumentoDocumento> lxcDocumentosViagemDocumentoDocumento = ListaDocumentosViagemDocumentoDocumento(pPef);
            // When the documents helper returns null, DocumentosViagem stays unset.
            if (lxcDocumentosViagemDocumentoDocumento != null)
            {
                lxcEnvio.DocumentosViagem = lxcDocumentosViagemDocumentoDocumento.ToArray();
            }

            return lxcEnvio;
        }

        /// <summary>
        /// Produces a single operation for the parcel. The parcel id must parse as a 32-bit
        /// integer: "123" becomes 123, while a value such as "A1" throws FormatException, which
        /// reaches the caller's catch.
        /// </summary>
        private List<ManterOperacaoViagemRequestOperacaoViagem> ManterOperacaoViagemRequestOperacaoViagem(Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, Int64 pSequencia, Types.PEF.PEF pPef, Types.PEF.Parcela pParcela)
        {
            List<ManterOperacaoViagemRequestOperacaoViagem> lxcOperacaoViagem = null;
            if (lxcOperacaoViagem == null)
            {
                lxcOperacaoViagem = new List<ManterOperacaoViagemRequestOperacaoViagem>();
            }
            ManterOperacaoViagemRequestOperacaoViagem lxcItem = new ManterOperacaoViagemRequestOperacaoViagem();
            lxcItem.OperacaoSpecified = false;
            lxcItem.IDOperacaoViagem = Convert.ToInt32(pParcela.IDParcelaAdministradora);
            lxcItem.IDOperacaoViagemSpecified = true;
            // Pairs with the event switch below: RECALCULOPEF gives ADF with event TRF, CalculoPEF
            // gives LSF with TSF, and any other type gives LSF with OCV.
            switch (pParcela.TipoCalculo)
            {
                case TipoCalculo.RECALCULOPEF:
                    // ADF = AJUSTE A DEBITO NO FRETE
                    lxcItem.CodigoOperacao = "ADF";
                    break;
                default:
                    // LSF = LIBERACAO DE SALDO A FAVOR DO FRETE
                    lxcItem.CodigoOperacao = "LSF";
                    break;
            }
            lxcItem.CondicaoLiberacaoOperacao = "FIL";
            lxcItem.LocalRealizacao = "QFL";
            lxcItem.DataOperacaoSpecified = false;

            // Somente os dados do pagamento (eventos)
            List<ManterOperacaoViagemRequestOperacaoViagemEventoOperacao> lxcOperacaoViagemEventoOperacao = ManterOperacaoViagemRequestOperacaoViagemEventoOperacao(pParcela);
            // The event helper always returns a one-item list, so EventoOperacao holds exactly the
            // parcel's single payment event.
            if (lxcOperacaoViagemEventoOperacao != null)
            {
                lxcItem.EventoOperacao = lxcOperacaoViagemEventoOperacao.ToArray();
            }
            lxcOperacaoViagem.Add(lxcItem);

            return lxcOperacaoViagem;
        }

        /// <summary>
        /// Builds one event whose code follows the parcel's TipoCalculo and whose value is the
        /// whole parcel value; the event date is omitted from the request.
        /// </summary>
        private List<ManterOperacaoViagemRequestOperacaoViagemEventoOperacao> ManterOperacaoViagemRequestOperacaoViagemEventoOperacao(Types.PEF.Parcela pParcela)
        {
            List<ManterOperacaoViagemRequestOperacaoViagemEventoOperacao> lxcRetorno = new List<ManterOperacaoViagemRequestOperacaoViagemEventoOperacao>();

            ManterOperacaoViagemRequestOperacaoViagemEventoOperacao lxcEventoOperacao = new ManterOperacaoViagemRequestOperacaoViagemEventoOperacao();
            switch (pParcela.TipoCalculo)
            {
                case TipoCalculo.CalculoPEF:
                    // TSF = TOTAL DO SALDO A FAVOR DO FRETE
                    lxcEventoOperacao.CodigoEventoOperacao = "TSF";
                    break;
                case TipoCalculo.RECALCULOPEF:
                    // TRF = TOTAL NO FRETE
                    lxcEventoOperacao.CodigoEventoOperacao = "TRF";
                    break;
                default:
                    // OCV = OUTROS CRÉDITOS DO VALÉS
                    lxcEventoOperacao.CodigoEventoOperacao = "OCV";
                    break;
            }
            lxcEventoOperacao.ValorEvento = pParcela.Valor;
            lxcEventoOperacao.ValorEventoSpecified = true;
            lxcEventoOperacao.DataEventoSpecified = false;
            lxcRetorno.Add(lxcEventoOperacao);
            return lxcRetorno;
        }

        /// <summary>
        /// ValorFrete adds the retained taxes back onto the freight total: a freight of 1000 with
        /// INSS 110, IRRF 15 and SEST/SENAT 25 is sent as 1150. Expenses and fuel are always zero,
        /// and the payment type is fixed.
        /// </summary>
        private ManterOperacaoViagemRequestValoresViagem ManterOperacaoViagemRequestValoresViagem(Types.PEF.PEF pPef)
        {
            ManterOperacaoViagemRequestValoresViagem lxcValoresViagem = new ManterOperacaoViagemRequestValoresViagem();

            lxcValoresViagem.ValorDespesas = 0;
            lxcValoresViagem.TipoPagamentoFrete = ManterOperacaoViagemRequestValoresViagemTipoPagamentoFrete.VAL;
            lxcValoresViagem.TipoPagamentoFreteSpecified = true;
            lxcValoresViagem.ValorFrete = pPef.ValorTotalFrete + pPef.ValorTotalINSS + pPef.ValorTotalIRRF + pPef.ValorTotalSestSenat;
            lxcValoresViagem.ValorFreteToneladaSpecified = false;
            lxcValoresViagem.ValorCombustivel = 0;
            // Cargo value and quantity are summed over the contract's documents; an empty list
            // gives 0 and a null list throws. A fractional quantity sum is rounded by
            // Convert.ToInt32 with ties to even, so 10.5 becomes 10 and 11.5 becomes 12.
            lxcValoresViagem.ValorCarga = pPef.Documentos.Sum(x => x.ValorMercadoria);
            lxcValoresViagem.ValorCargaSpecified = true;
            lxcValoresViagem.QuantidadeCarga = Convert.ToInt32(pPef.Documentos.Sum(x => x.Quantidade));
            lxcValoresViagem.QuantidadeCargaSpecified = true;
            // Weight is declared in kilograms, taken as given from PesoTotalCarga.
            lxcValoresViagem.PesoCarga = pPef.PesoTotalCarga;
            lxcValoresViagem.PesoCargaSpecified = true;
            lxcValoresViagem.UnidadeMedidaPeso = ManterOperacaoViagemRequestValoresViagemUnidadeMedidaPeso.KG;
            lxcValoresViagem.UnidadeMedidaPesoSpecified = true;

            return lxcValoresViagem;
        }

        /// <summary>
        /// Taxes come only from the manifest with the lowest SequenciaComposicao, not from the
        /// contract totals used for ValorFrete; OrderBy is stable, so ties keep the list order. The
        /// total is set whenever a manifest is found, while the Impostos array is built only when
        /// at least one tax is positive.
        /// </summary>
        private ManterOperacaoViagemRequestImpostosViagem ManterOperacaoViagemRequestImpostosViagem(Types.PEF.PEF pPef)
        {
            ManterOperacaoViagemRequestImpostosViagem lxcImpostosViagem = new ManterOperacaoViagemRequestImpostosViagem();

            DUV lxcDuv = pPef.Manifestos.OrderBy(x => x.SequenciaComposicao).FirstOrDefault();

            lxcImpostosViagem.ValorTotalImpostos = lxcDuv.ValorINSS + lxcDuv.ValorIRRF + lxcDuv.ValorSestSenat;

            // Each positive tax adds one entry marked as retained. With INSS 110, IRRF 0 and
            // SEST/SENAT 25, the total is 135 and the array holds INSS and SENAT entries in that
            // order.
            if (lxcDuv.ValorINSS > 0 || lxcDuv.ValorIRRF > 0 || lxcDuv.ValorSestSenat > 0)
            {
                List<ManterOperacaoViagemRequestImpostosViagemImpostos> lxcImpostos = new List<ManterOperacaoViagemRequestImpostosViagemImpostos>();
                if (lxcDuv.ValorINSS > 0)
                {
                    ManterOperacaoViagemRequestImpostosViagemImpostos lxcImpostosItem = new ManterOperacaoViagemRequestImpostosViagemImpostos();
                    lxcImpostosItem.CodigoImposto = ManterOperacaoViagemRequestImpostosViagemImpostosCodigoImposto.INSS;
                    lxcImpostosItem.BaseCalculoImposto = lxcDuv.ValorBaseINSS;
                    lxcImpostosItem.PercentualImposto = lxcDuv.PercINSS;
                    lxcImpostosItem.ValorImposto = lxcDuv.ValorINSS;
                    lxcImpostosItem.RetencaoImposto = true;
                    lxcImpostos.Add(lxcImpostosItem);
                }
                if (lxcDuv.ValorIRRF > 0)
                {
                    ManterOperacaoViagemRequestImpostosViagemImpostos lxcImpostosItem = new ManterOperacaoViagemRequestImpostosViagemImpostos();
                    lxcImpostosItem.CodigoImposto = ManterOperacaoViagemRequestImpostosViagemImpostosCodigoImposto.IRRF;
                    lxcImpostosItem.BaseCalculoImposto = lxcDuv.ValorBaseIRRF;
                    lxcImpostosItem.PercentualImposto = lxcDuv.PercIRRF;
                    lxcImpostosItem.ValorImposto = lxcDuv.ValorIRRF;
                    lxcImpostosItem.RetencaoImposto = true;
                    lxcImpostos.Add(lxcImpostosItem);
                }
                if (lxcDuv.ValorSestSenat > 0)
                {
                    ManterOperacaoViagemRequestImpostosViagemImpostos lxcImpostosItem = new ManterOperacaoViagemRequestImpostosViagemImpostos();
                    // SEST/SENAT is reported under the SENAT code with its own base and
                    // percentage.
                    lxcImpostosItem.CodigoImposto = ManterOperacaoViagemRequestImpostosViagemImpostosCodigoImposto.SENAT;
                    lxcImpostosItem.BaseCalculoImposto = lxcDuv.ValorBaseSestSenat;
                    lxcImpostosItem.PercentualImposto = lxcDuv.PercSestSenat;
                    lxcImpostosItem.ValorImposto = lxcDuv.ValorSestSenat;
                    lxcImpostosItem.RetencaoImposto = true;
                    lxcImpostos.Add(lxcImpostosItem);
                }
                lxcImpostosViagem.Impostos = lxcImpostos.ToArray();
            }
            return lxcImpostosViagem;
        }

        /// <summary>
        /// Same mapping as the contract version but without CIOT fields. The message type is
        /// Sucesso only when StatusRetorno is OK, and the exception code and text are copied when
        /// present.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoManterOperacaoViagem(ManterOperacaoViagemRequest pEnvio, ManterOperacaoViagemResponse pRetorno)
        {
            RetornoWSAdministradora lxcResultado = new RetornoWSAdministradora(Virtual.Types.PEF.Enums.Adiministradora.SemPararEmpresas);

            MensagemRetorno lxcMensagem = new MensagemRetorno();

            if (pRetorno.RetornoMensagem.Excecao != null)
            {
                lxcMensagem.CodigoErroAdministradora = pRetorno.RetornoMensagem.Excecao.CodigoExcecao;
                lxcMensagem.Descricao = pRetorno.RetornoMensagem.Excecao.MensagemExcecao;
            }

            if (pRetorno.RetornoMensagem.StatusRetorno == StatusRetornoType.OK)
            {
                lxcMensagem.Tipo = TipoMensagemRetorno.Sucesso;
            }
            else
            {
                lxcMensagem.Tipo = TipoMensagemRetorno.Erro;
            }

            lxcResultado.Mensagens.Add(lxcMensagem);

            String[] obj = { "URL Web Service: " + Configuracao.UrlWebService };

            // Both envelopes are serialized here and later cast to XmlDocument by
            // ManterOperacaoViagem for saving and recording.
            lxcResultado.ArquivoEnvio = Serializacao.Serialize(pEnvio, obj);
            lxcResultado.ArquivoRetorno = Serializacao.Serialize(pRetorno, obj);

            lxcResultado.TagRetorno = null;
            return lxcResultado;
        }
        #endregion ManterOperacaoViagem
    }
}
