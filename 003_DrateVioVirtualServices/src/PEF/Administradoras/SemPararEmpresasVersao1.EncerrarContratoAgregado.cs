/*
 * Closes freight-payment trips with an external administrator's web service and turns each
 * web-service response into a local result record. EncerrarViagem loads the contract,
 * authenticates and queries the current trip status. If the trip is already closed, it records
 * that locally. Otherwise it builds one of two close requests, chosen by the Agregado flag, sends
 * it and passes the result to ContratoFrete.ProcessarRetornoAdministradora. Each ProcessarRetorno
 * method wraps a response in a RetornoWSAdministradora holding one message plus serialized copies
 * of the request and response. TarifasCIOT is shared by the trip-close request and the
 * contract-maintenance request built further down.
 */
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.Util.Structs;
using DrateVio.Virtual.Types.PEF;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    /// <summary>
    /// Administradora WS SemParar (Empresas) Versão 1
    /// </summary>
    public partial class SemPararEmpresasVersao1 : BaseObject
    {
        #region DetalharViagem
        /// <summary>
        /// Converts a trip-detail response into a RetornoWSAdministradora with exactly one message,
        /// and copies out the status of a single parcel when pIDParcelaAdministradora is given. A
        /// response with an Excecao but status OK still yields a Mensagem-type message carrying the
        /// exception code and text, because the two checks below are independent.
        /// </summary>
        private DrateVio.Virtual.Types.PEF.RetornoWSAdministradora ProcessarRetornoDetalharViagem(DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.DetalharViagemRequest pEnvio, DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.DetalharViagemResponse pRetorno, string pIDParcelaAdministradora)
        {
            RetornoWSAdministradora lRetorno = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.SemParar_Empresas_Versao_1);
            MensagemRetorno lMensagem = new MensagemRetorno();

            // Exception details are copied before the status check so that a non-OK response keeps
            // its code and description on the message.
            if (pRetorno.RetornoMensagem.Excecao != null)
            {
                lMensagem.CodigoErroAdministradora = pRetorno.RetornoMensagem.Excecao.CodigoExcecao;
                lMensagem.Descricao = pRetorno.RetornoMensagem.Excecao.MensagemExcecao;
            }

            if (pRetorno.RetornoMensagem.StatusRetorno == DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.RetornoMensagemStatusRetorno.OK)
            {
                lMensagem.Tipo = DrateVio.Virtual.Types.PEF.Enums.TipoMensagemRetorno.Mensagem;

                // The parcel status is looked up only on an OK response when a parcel id was
                // passed and the detail list is present. If no entry matches,
                // StatusParcelaConsultada is left as the constructor set it.
                if (!string.IsNullOrEmpty(pIDParcelaAdministradora) && pRetorno.DetalheProgramacaoViagem != null)
                {
                    foreach (DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagem lParcela in pRetorno.DetalheProgramacaoViagem)
                    {
                        // The string id is converted on each pass and compared as an integer: for
                        // example, "42" matches IDOperacaoViagem 42. The break keeps the first
                        // match only.
                        if (lParcela.IDOperacaoViagem == Convert.ToInt32(pIDParcelaAdministradora))
                        {
                            lRetorno.StatusParcelaConsultada = lParcela.SituacaoOperacao;
                            break;
                        }
                    }
                }
            }
            else
            {
                lMensagem.Tipo = DrateVio.Virtual.Types.PEF.Enums.TipoMensagemRetorno.Excecao;
            }

            lRetorno.Mensagens.Add(lMensagem);
            
            // Both serialized documents carry the service URL as an extra tag, so each saved
            // request and response records which endpoint was called.
            string[] TagsAuxiliares = new string[] { "URL Web Service: " + Configuracao.UrlWebService };
            
            lRetorno.ArquivoEnvio = Serializacao.Serialize(pEnvio, TagsAuxiliares);
            lRetorno.ArquivoRetorno = Serializacao.Serialize(pRetorno, TagsAuxiliares);

            lRetorno.TagRetorno = null;

            return lRetorno;
        }
        #endregion
        #region EncerrarViagem
        /// <summary>
        /// Closes the trip for one PEF sequence and always reports back through a
        /// RetornoWSDrateVio, with one exception: an authentication failure returns the
        /// authentication result object itself. Loading the contract happens before the try block,
        /// so an error while loading propagates to the caller instead of being turned into
        /// FalhaEnvio.
        /// </summary>
        public DrateVio.Virtual.Types.PEF.RetornoWSDrateVio EncerrarViagem(long pSequenciaPEF)
        {
            var lPef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);
            // The result is seeded with the contract's group, company and sequence up front, so
            // even the failure path in the catch block returns them.
            DrateVio.Virtual.Types.PEF.RetornoWSDrateVio retornoWSDrateVio = new Types.PEF.RetornoWSDrateVio(true);
            retornoWSDrateVio.GrupoPEF = lPef.Grupo;
            retornoWSDrateVio.EmpresaPEF = lPef.Empresa;
            retornoWSDrateVio.SequenciaPEF = lPef.SequenciaPEF;
            try
            {
                // Authentication runs before any other web-service call. The administrator id is
                // taken from the loaded contract and cast to int.
                var lRetornoAutenticacao = this.AutenticarCliente(pSequenciaPEF, (int)lPef.Administradora);
                if (lRetornoAutenticacao.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.FalhaEnvio)
                    return lRetornoAutenticacao;

                // The current status is queried first so that a trip the administrator already
                // reports as closed is not closed a second time.
                var lRetornoConsulta = ConsultarViagens(lPef.SequenciaPEF, lPef);
                
                // The code "ENC" is compared exactly, and only when the query itself came back as
                // EnvioRetornado. Any other status falls through to a real close request.
                if (lRetornoConsulta.SituacaoEnvio == Types.PEF.Enums.SituacaoEnvio.EnvioRetornado && lRetornoConsulta.CodigoSituacaoAdministradora == "ENC")
                {
                    // A synthetic administrator result with one Mensagem-type message and no
                    // request or response files is built. This lets the same
                    // ProcessarRetornoAdministradora path record the close locally without any
                    // web-service exchange.
                    RetornoWSAdministradora lRetorno = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.SemParar_Empresas_Versao_1);
                    MensagemRetorno lMensagem = new MensagemRetorno();

                    lMensagem.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Mensagem;
                    lRetorno.Mensagens.Add(lMensagem);

                    lRetorno.ArquivoEnvio = null;
                    lRetorno.ArquivoRetorno = null;

                    BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(pelvivioConnection, new DrateVio.Virtual.Types.PEF.ArgumentContainter(grupo, empresa, lPef.SequenciaPEF), Types.PEF.Enums.TipoProcessamento.EncerrarViagem, lRetorno, true);

                    // This short path returns the same EnvioRetornado status and code 3 as a real
                    // close, so callers cannot tell the two apart by status alone.
                    retornoWSDrateVio.MensagemCompleta = "Situação administradora Encerrado";

                    retornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.PEF.Enums.SituacaoEnvio.EnvioRetornado;
                    retornoWSDrateVio.CodigoSituacaoDrateVio = 3;

                    return retornoWSDrateVio;
                }

                // Exactly one of these two requests is built. The same Agregado flag is checked
                // again below to choose the matching web-service call and response handler, so the
                // two checks must stay in step.
                DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.EncerrarContratoAgregadoRequest lEnvioEncerrarContratoAgregado = null;
                DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.EncerrarViagemRequest lEnvioEncerrarViagem = null;
                if (lPef.Agregado)
                {
                    lEnvioEncerrarContratoAgregado = GerarXMLEncerrarContratoAgregado(lPef);
                }
                else
                {
                    lEnvioEncerrarViagem = GerarXMLEncerrarViagem(lPef);
                }
                using (DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.Rodocred lWSAdministradora = new DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.Rodocred())
                {
                    // The client is configured with the shared proxy setting and the configured
                    // URL. Timeout is in milliseconds, so 300000 means five minutes.
                    lWSAdministradora.Proxy = Util.Helpers.Network.CreateWebProxy(proxy);
                    lWSAdministradora.Url = Configuracao.UrlWebService;
                    lWSAdministradora.Timeout = 300000;

                    // ServicePointManager.SecurityProtocol is process-wide. Setting it here,
                    // before the call, makes this request and any later connections in the process
                    // use TLS 1.2.
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                    DrateVio.Virtual.Types.PEF.RetornoWSAdministradora retornoAdministradora = null;
                    
                    if (lPef.Agregado)
                    {
                        var lRetornoEncerrarContratoAgregado = lWSAdministradora.EncerrarContratoAgregado(lEnvioEncerrarContratoAgregado);
                        retornoAdministradora = this.ProcessarRetornoEncerrarContratoAgregado(lEnvioEncerrarContratoAgregado, lRetornoEncerrarContratoAgregado);
                    }
                    else
                    {
                        var lRetornoEncerrarViagem = lWSAdministradora.EncerrarViagem(lEnvioEncerrarViagem);
                        retornoAdministradora = this.ProcessarRetornoEncerrarViagem(lEnvioEncerrarViagem, lRetornoEncerrarViagem);
                    }
                    // Both documents are cast to XmlDocument as produced by Serializacao.Serialize
                    // in the ProcessarRetorno methods. They are saved under the operation name and
                    // the PEF sequence before the result is persisted.
                    this.SaveXml("EncerrarViagem", lPef.SequenciaPEF.ToString(), (XmlDocument)retornoAdministradora.ArquivoEnvio, (XmlDocument)retornoAdministradora.ArquivoRetorno);
                    
                    // The administrator result is persisted first. After that, every message
                    // description is appended to MensagemCompleta with no separator, and a null
                    // description adds nothing to the text.
                    BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(pelvivioConnection, new DrateVio.Virtual.Types.PEF.ArgumentContainter(grupo, empresa, lPef.SequenciaPEF), Types.PEF.Enums.TipoProcessamento.EncerrarViagem, retornoAdministradora, true);
                    retornoAdministradora.Mensagens.ForEach(x => retornoWSDrateVio.MensagemCompleta += x.Descricao);

                    // The status is set whenever the web-service call returns, whether the
                    // administrator answered OK or with an exception. The administrator's own
                    // outcome travels in the message types passed to
                    // ProcessarRetornoAdministradora.
                    retornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.PEF.Enums.SituacaoEnvio.EnvioRetornado;
                    retornoWSDrateVio.CodigoSituacaoDrateVio = 3;

                }
            }
            catch (Exception ex)
            {
                // Any exception thrown inside the try, including a web-service fault or timeout,
                // ends up here. It is reported as FalhaEnvio with code 1 and the exception
                // message, then written to the console and to the connection log with its stack
                // trace.
                retornoWSDrateVio.SituacaoEnvio = DrateVio.Virtual.Types.PEF.Enums.SituacaoEnvio.FalhaEnvio;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);

                pelvivioConnection.WriteLineLog(ex.Message);
                pelvivioConnection.WriteLineLog(ex.StackTrace);
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Builds the aggregated-contract close request, which carries only the integration
        /// identification and the contract number. Setting IdClienteResponsavelSpecified to false
        /// follows the XmlSerializer "Specified" convention, so IdClienteResponsavel is left out of
        /// the XML.
        /// </summary>
        private DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.EncerrarContratoAgregadoRequest GerarXMLEncerrarContratoAgregado(Types.PEF.PEF pPef)
        {
            var pRequestEnvioEncerrarContratoAgregado = new DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.EncerrarContratoAgregadoRequest();
            pRequestEnvioEncerrarContratoAgregado.IdentificacaoIntegracao = IdentificacaoIntegracao("1.01");
            pRequestEnvioEncerrarContratoAgregado.IdClienteResponsavelSpecified = false;
            pRequestEnvioEncerrarContratoAgregado.NumeroContrato = pPef.IDViagemAdministradora;
            return pRequestEnvioEncerrarContratoAgregado;
        }

        /// <summary>
        /// Wraps an aggregated-contract close response in a RetornoWSAdministradora with one
        /// message. The message's Tipo comes only from StatusRetorno, while its code and
        /// description come from Excecao when one is present.
        /// </summary>
        private DrateVio.Virtual.Types.PEF.RetornoWSAdministradora ProcessarRetornoEncerrarContratoAgregado(DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.EncerrarContratoAgregadoRequest pEnvio, DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.EncerrarContratoAgregadoResponse pRetorno)
        {
            RetornoWSAdministradora lRetorno = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.SemParar_Empresas_Versao_1);
            MensagemRetorno lMensagem = new MensagemRetorno();

            if (pRetorno.RetornoMensagem.Excecao != null)
            {
                lMensagem.CodigoErroAdministradora = pRetorno.RetornoMensagem.Excecao.CodigoExcecao;
                lMensagem.Descricao = pRetorno.RetornoMensagem.Excecao.MensagemExcecao;
            }

            if (pRetorno.RetornoMensagem.StatusRetorno == DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.RetornoMensagemStatusRetorno.OK)
            {
                lMensagem.Tipo = DrateVio.Virtual.Types.PEF.Enums.TipoMensagemRetorno.Mensagem;
            }
            else
            {
                lMensagem.Tipo = DrateVio.Virtual.Types.PEF.Enums.TipoMensagemRetorno.Excecao;
            }

            lRetorno.Mensagens.Add(lMensagem);

            string[] TagsAuxiliares = new string[] { "URL Web Service: " + Configuracao.UrlWebService };

            lRetorno.ArquivoEnvio = Serializacao.Serialize(pEnvio, TagsAuxiliares);
            lRetorno.ArquivoRetorno = Serializacao.Serialize(pRetorno, TagsAuxiliares);

            lRetorno.TagRetorno = null;

            return lRetorno;
        }

        /// <summary>
        /// Builds the regular trip close request: the trip number plus freight values, taxes and
        /// CIOT fees, all taken from the same PEF. The same integration identification string is
        /// used as for the aggregated-contract close.
        /// </summary>
        private DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.EncerrarViagemRequest GerarXMLEncerrarViagem(Types.PEF.PEF pPef)
        {
            var pRequestEnvioEncerrarViagem = new DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.EncerrarViagemRequest();
            pRequestEnvioEncerrarViagem.IdentificacaoIntegracao = IdentificacaoIntegracao("1.01");
            pRequestEnvioEncerrarViagem.IdClienteResponsavelSpecified = false;

            pRequestEnvioEncerrarViagem.NumeroViagem = pPef.IDViagemAdministradora;
            pRequestEnvioEncerrarViagem.ValoresViagemEncerrar = ValoresViagemEncerrar(pPef);
            pRequestEnvioEncerrarViagem.ImpostosViagem = EncerrarViagemRequestImpostosViagem(pPef);
            pRequestEnvioEncerrarViagem.TarifasCIOT = TarifasCIOT(pPef);


            return pRequestEnvioEncerrarViagem;
        }

        /// <summary>
        /// The freight value sent is the total freight plus the INSS, IRRF and SestSenat totals.
        /// For example, 1000 + 110 + 15 + 25 gives 1150. The cargo weight is always declared in
        /// kilograms.
        /// </summary>
        private DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.ValoresViagemEncerrarType ValoresViagemEncerrar(Types.PEF.PEF pPef)
        {
            return new DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.ValoresViagemEncerrarType
            {
                ValorFrete = pPef.ValorTotalFrete + pPef.ValorTotalINSS + pPef.ValorTotalIRRF + pPef.ValorTotalSestSenat,
                ValorFreteSpecified = true,

                PesoCarga = pPef.PesoTotalCarga,
                PesoCargaSpecified = true,
                UnidadeMedidaPeso = Services.WS.PEF.SemPararEmpresas1.ValoresViagemEncerrarTypeUnidadeMedidaPeso.KG,
                UnidadeMedidaPesoSpecified = true
            };
        }

        private DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.EncerrarViagemRequestImpostosViagem EncerrarViagemRequestImpostosViagem(Types.PEF.PEF pPef)
        {
            var pTag = new DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.EncerrarViagemRequestImpostosViagem();
            // Only the manifest with the lowest SequenciaComposicao supplies tax data. For
            // example, with manifests at composition 2 and 1, the one at 1 is used.
            var lManifesto = pPef.Manifestos.OrderBy(x => x.SequenciaComposicao).FirstOrDefault();

            // The total is computed even when every tax is zero, in which case it is 0 and the
            // Impostos array is never assigned.
            pTag.ValorTotalImpostos = lManifesto.ValorINSS + lManifesto.ValorIRRF +
                lManifesto.ValorSestSenat;

            // Only taxes with a positive value get an entry. For example, INSS 110, IRRF 0 and
            // SestSenat 25 give a total of 135 and two entries, INSS and SENAT, in that order.
            // Every entry sent is marked as withheld.
            if ((lManifesto.ValorINSS > 0) ||
                (lManifesto.ValorIRRF > 0) ||
                (lManifesto.ValorSestSenat > 0))
            {
                var pImpostos = new List<Services.WS.PEF.SemPararEmpresas1.EncerrarViagemRequestImpostosViagemImpostos>();
                if (lManifesto.ValorINSS > 0)
                {
                    var pImposto = new Services.WS.PEF.SemPararEmpresas1.EncerrarViagemRequestImpostosViagemImpostos();
                    pImposto.CodigoImposto = Services.WS.PEF.SemPararEmpresas1.EncerrarViagemRequestImpostosViagemImpostosCodigoImposto.INSS;
                    pImposto.BaseCalculoImposto = lManifesto.ValorBaseINSS;
                    pImposto.PercentualImposto = lManifesto.PercINSS;
                    pImposto.ValorImposto = lManifesto.ValorINSS;
                    pImposto.RetencaoImposto = true;
                    pImpostos.Add(pImposto);
                }
                if (lManifesto.ValorIRRF > 0)
                {
                    var pImposto = new Services.WS.PEF.SemPararEmpresas1.EncerrarViagemRequestImpostosViagemImpostos();
                    pImposto.CodigoImposto = Services.WS.PEF.SemPararEmpresas1.EncerrarViagemRequestImpostosViagemImpostosCodigoImposto.IRRF;
                    pImposto.BaseCalculoImposto = lManifesto.ValorBaseIRRF;
                    pImposto.PercentualImposto = lManifesto.PercIRRF;
                    pImposto.ValorImposto = lManifesto.ValorIRRF;
                    pImposto.RetencaoImposto = true;
                    pImpostos.Add(pImposto);
                }
                if (lManifesto.ValorSestSenat > 0)
                {
                    var pImposto = new Services.WS.PEF.SemPararEmpresas1.EncerrarViagemRequestImpostosViagemImpostos();
                    pImposto.CodigoImposto = Services.WS.PEF.SemPararEmpresas1.EncerrarViagemRequestImpostosViagemImpostosCodigoImposto.SENAT;
                    pImposto.BaseCalculoImposto = lManifesto.ValorBaseSestSenat;
                    pImposto.PercentualImposto = lManifesto.PercSestSenat;
                    pImposto.ValorImposto = lManifesto.ValorSestSenat;
                    pImposto.RetencaoImposto = true;
                    pImpostos.Add(pImposto);
                }
                pTag.Impostos = pImpostos.ToArray();
            }

            return pTag;
        }


        /// <summary>
        /// Wraps a trip-close response the same way as the aggregated-contract handler above. The
        /// message Tipo follows StatusRetorno, the exception details fill the code and description,
        /// and the request and response are serialized with the service URL tag.
        /// </summary>
        private DrateVio.Virtual.Types.PEF.RetornoWSAdministradora ProcessarRetornoEncerrarViagem(DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.EncerrarViagemRequest pEnvio, DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.EncerrarViagemResponse pRetorno)
        {
            RetornoWSAdministradora lRetorno = new RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.SemParar_Empresas_Versao_1);
            MensagemRetorno lMensagem = new MensagemRetorno();

            if (pRetorno.RetornoMensagem.Excecao != null)
            {
                lMensagem.CodigoErroAdministradora = pRetorno.RetornoMensagem.Excecao.CodigoExcecao;
                lMensagem.Descricao = pRetorno.RetornoMensagem.Excecao.MensagemExcecao;
            }

            if (pRetorno.RetornoMensagem.StatusRetorno == DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.RetornoMensagemStatusRetorno.OK)
            {
                lMensagem.Tipo = DrateVio.Virtual.Types.PEF.Enums.TipoMensagemRetorno.Mensagem;
            }
            else
            {
                lMensagem.Tipo = DrateVio.Virtual.Types.PEF.Enums.TipoMensagemRetorno.Excecao;
            }

            lRetorno.Mensagens.Add(lMensagem);
            
            string[] TagsAuxiliares = new string[] { "URL Web Service: " + Configuracao.UrlWebService };

            lRetorno.ArquivoEnvio = Serializacao.Serialize(pEnvio, TagsAuxiliares);
            lRetorno.ArquivoRetorno = Serializacao.Serialize(pRetorno, TagsAuxiliares);

            lRetorno.TagRetorno = null;

            return lRetorno;
        }
        #endregion

        #region ManterContratoAgregado
        /// <summary>
        /// Builds a contract-maintenance request for the operation given in pOperacao. The document
        /// reference always comes from the first manifest in the list. The contract number and
        /// cancellation reason are sent only for the CAN operation.
        /// </summary>
        private DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.ManterContratoAgregadoRequest GerarXMLManterContratoAgregado(Types.PEF.PEF pPef, DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.TipoOperacaoType pOperacao, string pMotivoCancelamento = null)
        {
            var pRequestEnvioManterContratoAgregado = new DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.ManterContratoAgregadoRequest();
            pRequestEnvioManterContratoAgregado.IdentificacaoIntegracao = IdentificacaoIntegracao("1.06");
            pRequestEnvioManterContratoAgregado.IdClienteResponsavelSpecified = false;
            pRequestEnvioManterContratoAgregado.Operacao = pOperacao;

            string documentoRef = null;
            var manifesto = pPef.Manifestos.FirstOrDefault();
            // The reference format depends on the document type. A Manifesto with group 1, company
            // 2, branch 3, unit 4, differentiator 5, series 6 and number 7 gives "1-2-3-4-5-6-7".
            // Any other type with the same values gives "201-1-2-5-7".
            if (manifesto.TipoDocumento == Types.Enums.TipoDocumento.Manifesto)
            {
                documentoRef = string.Format("{0}-{1}-{2}-{3}-{4}-{5}-{6}", manifesto.Grupo, manifesto.Empresa, manifesto.Filial, manifesto.Unidade, manifesto.DiferenciadorNumero, manifesto.Serie, manifesto.NumeroSequencia);
            }
            else
            {
                documentoRef = string.Format("{0}-{1}-{2}-{3}-{4}", "201", manifesto.Grupo, manifesto.Empresa, manifesto.DiferenciadorNumero, manifesto.NumeroSequencia);
            }
            pRequestEnvioManterContratoAgregado.DocumentoRef = documentoRef;

            // For a CAN request the contract number is taken from IDViagemAdministradora.
            // pMotivoCancelamento defaults to null, so a caller that omits it sends no reason.
            if (pOperacao == DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.TipoOperacaoType.CAN)
            {
                pRequestEnvioManterContratoAgregado.NumeroContrato = pPef.IDViagemAdministradora;
                pRequestEnvioManterContratoAgregado.MotivoCancelamento = pMotivoCancelamento;
            }
            
            // DataVigencia is assigned only when a CIOT expiry date exists. Otherwise the request
            // keeps its default value.
            if (pPef.DtVencimentoCiot.HasValue)
            {
                pRequestEnvioManterContratoAgregado.DataVigencia = pPef.DtVencimentoCiot.Value;
            }
            pRequestEnvioManterContratoAgregado.Transportador = ManterContratoAgregadoRequestTransportador(pPef.ProprietarioVeiculo);
            pRequestEnvioManterContratoAgregado.VeiculosViagem = ManterContratoAgregadoRequestVeiculosViagem(pPef).ToArray();
            pRequestEnvioManterContratoAgregado.TarifasCIOT = TarifasCIOT(pPef);

            return pRequestEnvioManterContratoAgregado;
        }

        /// <summary>
        /// Maps the vehicle owner's record onto the transporter block: Codigo is sent as the
        /// CNPJ/CPF, RazaoSocial as the name, and NumeroRntrc as the RNTRC.
        /// </summary>
        private DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.ManterContratoAgregadoRequestTransportador ManterContratoAgregadoRequestTransportador(Types.Cadastro pProprietarioVeiculo)
        {
            return new DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.ManterContratoAgregadoRequestTransportador
            {
                CNPJCPFTransportador = pProprietarioVeiculo.Codigo,
                NomeTransportador = pProprietarioVeiculo.RazaoSocial,
                RNTRC = pProprietarioVeiculo.NumeroRntrc
            };
        }

        /// <summary>
        /// Returns the vehicle list in a fixed order: the tractor first, then trailers 1, 2 and 3.
        /// Each trailer is added only when its plate is not null or empty. Each entry uses its own
        /// owner's document and RNTRC, and the two BLL lookup objects are reused for every vehicle.
        /// </summary>
        private List<DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.ManterContratoAgregadoRequestVeiculosViagem> ManterContratoAgregadoRequestVeiculosViagem(Types.PEF.PEF pPef)
        {
            var lManterContratoAgregado = new List<DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.ManterContratoAgregadoRequestVeiculosViagem>();

            var lManterContratoAgregadoVeiculo = new DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.ManterContratoAgregadoRequestVeiculosViagem();
            var lVeiculoBLL = new BLL.Veiculo(pelvivioConnection);
            var lVeiculo = lVeiculoBLL.Select(pPef.PlacaVeiculo);
            var lTipoVeiculoBLL = new BLL.TipoVeiculo(pelvivioConnection);
            var lTipoVeiculo = lTipoVeiculoBLL.Select(lVeiculo.TipoVeiculo);
            lManterContratoAgregadoVeiculo.PlacaVeiculo = pPef.PlacaVeiculo;
            lManterContratoAgregadoVeiculo.TipoVeiculo = DefinirTipoVeiculoSemPararEmpresas(lVeiculo, lTipoVeiculo);
            lManterContratoAgregadoVeiculo.CNPJCPF = pPef.ProprietarioVeiculo.Codigo;
            lManterContratoAgregadoVeiculo.RNTRC = pPef.ProprietarioVeiculo.NumeroRntrc;
            // The axle count is sent only when the vehicle-type row exists and its axle count has
            // a value. Otherwise QtdeEixos stays unset.
            if (lTipoVeiculo.HasRow)
            {
                if (lTipoVeiculo.QuantidadeEixos.HasValue)
                {
                    lManterContratoAgregadoVeiculo.QtdeEixos = lTipoVeiculo.QuantidadeEixos.Value.ToString();
                }
            }
            // The wheel type is D when VeiculoRodadoDuplo reports true for the plate, and S in
            // every other case.
            if (BLL.Veiculo.VeiculoRodadoDuplo(this.pelvivioConnection, pPef.PlacaVeiculo))
            {
                lManterContratoAgregadoVeiculo.TipoRodagem = DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.TipoRodagemType.D;
            }
            else
            {
                lManterContratoAgregadoVeiculo.TipoRodagem = DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.TipoRodagemType.S;
            }

            lManterContratoAgregado.Add(lManterContratoAgregadoVeiculo);

            // Trailer 1 is handled the same way as the tractor, but the plate and owner fields
            // come from the Carreta1 properties. A fresh entry object is created so the tractor
            // entry already in the list is not overwritten.
            if (!string.IsNullOrEmpty(pPef.PlacaCarreta1))
            {
                lManterContratoAgregadoVeiculo = new DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.ManterContratoAgregadoRequestVeiculosViagem();
                lVeiculo = lVeiculoBLL.Select(pPef.PlacaCarreta1);
                lTipoVeiculo = lTipoVeiculoBLL.Select(lVeiculo.TipoVeiculo);
                lManterContratoAgregadoVeiculo.PlacaVeiculo = pPef.PlacaCarreta1;
                lManterContratoAgregadoVeiculo.TipoVeiculo = DefinirTipoVeiculoSemPararEmpresas(lVeiculo, lTipoVeiculo);
                lManterContratoAgregadoVeiculo.CNPJCPF = pPef.ProprietarioCarreta1.Codigo;
                lManterContratoAgregadoVeiculo.RNTRC = pPef.ProprietarioCarreta1.NumeroRntrc;
                if (lTipoVeiculo.HasRow)
                {
                    if (lTipoVeiculo.QuantidadeEixos.HasValue)
                    {
                        lManterContratoAgregadoVeiculo.QtdeEixos = lTipoVeiculo.QuantidadeEixos.Value.ToString();
                    }
                }
                if (BLL.Veiculo.VeiculoRodadoDuplo(this.pelvivioConnection, pPef.PlacaCarreta1))
                {
                    lManterContratoAgregadoVeiculo.TipoRodagem = DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.TipoRodagemType.D;
                }
                else
                {
                    lManterContratoAgregadoVeiculo.TipoRodagem = DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.TipoRodagemType.S;
                }

                lManterContratoAgregado.Add(lManterContratoAgregadoVeiculo);
            }

            // Trailer 2 follows the same steps, using PlacaCarreta2 and ProprietarioCarreta2.
            if (!string.IsNullOrEmpty(pPef.PlacaCarreta2))
            {
                lManterContratoAgregadoVeiculo = new DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.ManterContratoAgregadoRequestVeiculosViagem();
                lVeiculo = lVeiculoBLL.Select(pPef.PlacaCarreta2);
                lTipoVeiculo = lTipoVeiculoBLL.Select(lVeiculo.TipoVeiculo);
                lManterContratoAgregadoVeiculo.PlacaVeiculo = pPef.PlacaCarreta2;
                lManterContratoAgregadoVeiculo.TipoVeiculo = DefinirTipoVeiculoSemPararEmpresas(lVeiculo, lTipoVeiculo);
                lManterContratoAgregadoVeiculo.CNPJCPF = pPef.ProprietarioCarreta2.Codigo;
                lManterContratoAgregadoVeiculo.RNTRC = pPef.ProprietarioCarreta2.NumeroRntrc;
                if (lTipoVeiculo.HasRow)
                {
                    if (lTipoVeiculo.QuantidadeEixos.HasValue)
                    {
                        lManterContratoAgregadoVeiculo.QtdeEixos = lTipoVeiculo.QuantidadeEixos.Value.ToString();
                    }
                }
                if (BLL.Veiculo.VeiculoRodadoDuplo(this.pelvivioConnection, pPef.PlacaCarreta2))
                {
                    lManterContratoAgregadoVeiculo.TipoRodagem = DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.TipoRodagemType.D;
                }
                else
                {
                    lManterContratoAgregadoVeiculo.TipoRodagem = DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.TipoRodagemType.S;
                }

                lManterContratoAgregado.Add(lManterContratoAgregadoVeiculo);
            }

            // Trailer 3 follows the same steps, using PlacaCarreta3 and ProprietarioCarreta3.
            if (!string.IsNullOrEmpty(pPef.PlacaCarreta3))
            {
                lManterContratoAgregadoVeiculo = new DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.ManterContratoAgregadoRequestVeiculosViagem();
                lVeiculo = lVeiculoBLL.Select(pPef.PlacaCarreta3);
                lTipoVeiculo = lTipoVeiculoBLL.Select(lVeiculo.TipoVeiculo);
                lManterContratoAgregadoVeiculo.PlacaVeiculo = pPef.PlacaCarreta3;
                lManterContratoAgregadoVeiculo.TipoVeiculo = DefinirTipoVeiculoSemPararEmpresas(lVeiculo, lTipoVeiculo);
                lManterContratoAgregadoVeiculo.CNPJCPF = pPef.ProprietarioCarreta3.Codigo;
                lManterContratoAgregadoVeiculo.RNTRC = pPef.ProprietarioCarreta3.NumeroRntrc;
                if (lTipoVeiculo.HasRow)
                {
                    if (lTipoVeiculo.QuantidadeEixos.HasValue)
                    {
                        lManterContratoAgregadoVeiculo.QtdeEixos = lTipoVeiculo.QuantidadeEixos.Value.ToString();
                    }
                }
                if (BLL.Veiculo.VeiculoRodadoDuplo(this.pelvivioConnection, pPef.PlacaCarreta3))
                {
                    lManterContratoAgregadoVeiculo.TipoRodagem = DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.TipoRodagemType.D;
                }
                else
                {
                    lManterContratoAgregadoVeiculo.TipoRodagem = DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.TipoRodagemType.S;
                }

                lManterContratoAgregado.Add(lManterContratoAgregadoVeiculo);
            }

            return lManterContratoAgregado;
        }

        /// <summary>
        /// Builds the CIOT fee block shared by the trip-close and contract-maintenance requests.
        /// Withdrawals and transfers follow the same rule: a positive transaction count is always
        /// sent, and the total fee is sent only when it is also positive and Integracao equals 2.
        /// </summary>
        private DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.TarifasCIOTType TarifasCIOT(Types.PEF.PEF pPef)
        {
            var tarifasCIOT = new DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.TarifasCIOTType();

            // For example, 2 withdrawals with a 10.00 fee and Integracao 1 send a count of 2 with
            // no fee value. With Integracao 2, the 10.00 is sent as well.
            if (pPef.QtdTransacaoTarifaSaque > 0)
            {
                tarifasCIOT.QtdeSaquesObrigatorios = pPef.QtdTransacaoTarifaSaque;

                if (pPef.ValorTotalTarifaSaque > 0 && pPef.Integracao == 2)
                {
                    tarifasCIOT.ValorTaxaSaques = pPef.ValorTotalTarifaSaque;
                    tarifasCIOT.ValorTaxaSaquesSpecified = true;
                }
            }
            else
            {
                // A count of zero or less is sent as 0, and the fee is explicitly marked as not
                // specified so it is left out of the XML.
                tarifasCIOT.QtdeSaquesObrigatorios = 0;
                tarifasCIOT.ValorTaxaSaquesSpecified = false;
            }

            if (pPef.QtdTransacaoTarifaTransferencia > 0)
            {
                tarifasCIOT.QtdeTransferenciaObrigatorias = pPef.QtdTransacaoTarifaTransferencia;

                if (pPef.ValorTotalTarifaTransferencia > 0 && pPef.Integracao == 2)
                {
                    tarifasCIOT.ValorTaxaTransferencia = pPef.ValorTotalTarifaTransferencia;
                    tarifasCIOT.ValorTaxaTransferenciaSpecified = true;
                }
            }
            else
            {
                // Transfers use the same fallback: the count is forced to 0 and the fee is
                // omitted.
                tarifasCIOT.QtdeTransferenciaObrigatorias = 0;
                tarifasCIOT.ValorTaxaTransferenciaSpecified = false;
            }

            return tarifasCIOT;
        }
        #endregion
    }
}
