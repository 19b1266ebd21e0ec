/*
 * Queries a tax authority web service for the current status of an electronic document identified
 * by its access key, and records the exchange. Consultar loads settings, either from the
 * document's own stored batch or, for a third-party key, from the state and document-type
 * parameters. It then builds the status-request XML in GerarXmlSituacao and sends it through
 * TransmitirDocumentoSEFAZ, which validates the schema, raises the Transmitir event and saves both
 * files. For the company's own documents the request and response are stored against the batch and
 * handed to the ProcessarRetorno event. Both events must have subscribers before Consultar is
 * called, and the xmlretorno field carries the latest response between these steps.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.DrateVioVirtual2;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Types.DrateVioVirtual2.Enums;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Util;
using DocumentoEletronicoGenerico = DrateVio.Virtual.Types.DocumentoEletronicoGenerico;
using System.Net;
using System.ServiceModel;

namespace DrateVio.Virtual.Services.DrateVioVirtual2
{
    /// <summary>
    /// Subclasses supply the base settings used here (Configuracao, TipoDocumento, ServicoEnvio,
    /// ServicoRetorno) through ServiceBase; this class only drives the query flow.
    /// </summary>
    public abstract class ConsultaSituacaoBase : ServiceBase
    {
        #region Propriedades
        public TipoProcessamentoConsulta TipoProcessamento { get; set; }
        /// <summary>
        /// Holds the response of the most recent query. Consultar resets it to null at the start of
        /// each call, so it stays null when the call fails before transmission.
        /// </summary>
        public XmlDocument xmlretorno;
        /// <summary>
        /// Exposes the raw response text for callers, or null when no response has been received
        /// yet.
        /// </summary>
        public string XmlRetorno
        {
            get
            {
                if (xmlretorno == null)
                    return null;

                return xmlretorno.OuterXml;
            }
        }
        public DocumentoEletronicoGenerico DocumentoEletronico { get; set; }

        /// <summary>
        /// Suffixes build default file names from the access key when NomeArquivoEnvio or
        /// NomeArquivoRetorno are left empty; a non-empty name overrides them entirely.
        /// </summary>
        public string SufixoArquivoEnvio { get; set; }
        public string SufixoArquivoRetorno { get; set; }
        public string NomeArquivoEnvio { get; set; }
        public string NomeArquivoRetorno { get; set; }
        #endregion

        #region Eventos

        /// <summary>
        /// Performs the actual web service call; TransmitirDocumentoSEFAZ expects the handler to
        /// put the response into XmlResposta of the event arguments.
        /// </summary>
        public event TransmitirXmlDocumentoAddHandler Transmitir;

        public delegate void ProcessarRetornoAddHandler(ProcessarRetornoDocumentoSefazEventArgs e);
        /// <summary>
        /// Lets the caller interpret the response and persist it; the handler may replace
        /// RetornoProcessamento and can set Rejeitar to force a failed result.
        /// </summary>
        public event ProcessarRetornoAddHandler ProcessarRetorno;

        #endregion

        public ConsultaSituacaoBase(PelvivioConnection pConexao)
            : base(pConexao)
        {
            // Starts with an empty document so DocumentoEletronico is never null before the first
            // query; the suffixes give, for access key K, the file names "K-ped-sit.xml" and
            // "K-sit.xml".
            DocumentoEletronico = new DocumentoEletronicoGenerico();
            SufixoArquivoEnvio = "-ped-sit";
            SufixoArquivoRetorno = "-sit";
        }

        /// <summary>
        /// Returns an empty string when both events have subscribers; otherwise it returns one
        /// message line per missing event, and Consultar treats any non-empty text as a failure.
        /// </summary>
        public string ValidaDados()
        {
            var sb = new StringBuilder();

            if (Transmitir == null)
                sb.AppendLine("O evento \"Transmitir\" precisa ser informado.");
            if (ProcessarRetorno == null)
                sb.AppendLine("O evento \"ProcessarRetorno\" precisa ser informado.");

            return sb.ToString();
        }

        /// <summary>
        /// Returns a result that starts as a success and is switched to failure at the first error;
        /// exceptions from settings loading, generation and transmission are caught and turned into
        /// the result message rather than thrown. pGrupo to pUnidade are used only when
        /// pConsultarTerceiro is true.
        /// </summary>
        public RetornoDrateVioVirtual2Simples Consultar(string pChaveAcesso, bool pConsultarTerceiro = false, int pGrupo = 0, int pEmpresa = 0, int pFilial = 0, int pUnidade = 0)
        {
            this.xmlretorno = null;
            XmlDocument documentoConsultaSituacao = null;
            Types.DocumentoEletronicoLote documentoEletronicoLote = null;
            RetornoDrateVioVirtual2Simples retorno = new RetornoDrateVioVirtual2Simples { Sucesso = true };

            var textoErroValidacao = this.ValidaDados();
            if (!string.IsNullOrEmpty(textoErroValidacao))
            {
                retorno.Sucesso = false;
                retorno.DescricaoRetorno = textoErroValidacao;
                return retorno;
            }

            // Own document: the access key locates the stored document and its batch, and the
            // batch identifies which configuration to load.
            if (!pConsultarTerceiro)
            {
                this.DocumentoEletronico = BLL.DocumentoEletronicoLote_Documento.DocumentoGenericoByChaveAcesso(this.Conexao, pChaveAcesso);

                var documentoEletronicoLoteBLL = new BLL.DocumentoEletronicoLote(base.Conexao);
                documentoEletronicoLoteBLL.AddColumnsPK();
                documentoEletronicoLote = documentoEletronicoLoteBLL.SelectPorDocumento(this.DocumentoEletronico.TipoDocumento, this.DocumentoEletronico.Grupo, this.DocumentoEletronico.Empresa, this.DocumentoEletronico.Filial, this.DocumentoEletronico.Unidade, this.DocumentoEletronico.CnpjCpfCodigoEmissor, this.DocumentoEletronico.DiferenciadorNumero, this.DocumentoEletronico.Serie, this.DocumentoEletronico.NumeroSequencia, false);
                // Without a batch there is nothing to load settings from or to attach the response
                // to, so the query stops here.
                if (!documentoEletronicoLote.HasRow)
                {
                    retorno.Sucesso = false;
                    retorno.DescricaoRetorno = "Lote do documento não foi localizado";
                    return retorno;
                }
                try
                {
                    this.Configuracao.Carregar(documentoEletronicoLote.Grupo, documentoEletronicoLote.Empresa, documentoEletronicoLote.Uf, this.DocumentoEletronico.TipoDocumento, documentoEletronicoLote.NumeroLote, this.ServicoEnvio, false);
                }
                catch (Exception ex)
                {
                    retorno.Sucesso = false;
                    retorno.SetMensagem("Ocorreu um erro ao Carregar as Configurações", ex);
                    return retorno;
                }
            }
            else
            {
                // Third-party document: nothing is stored locally, so settings come from the group
                // and company passed in and from the state encoded in the key.
                try
                {
                    this.DocumentoEletronico = new DocumentoEletronicoGenerico { Grupo = pGrupo, Empresa = pEmpresa, ChaveAcesso = pChaveAcesso };
                    Types.Enums.TipoDocumento tipoDocumento = BLL.TipoDocumento.TipoDocumentoChaveAcesso(pChaveAcesso);
                    this.Configuracao.Carregar(tipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, this.ServicoEnvio, "", pChaveAcesso);

                    // The first two characters of the key are read as the state code, so a key
                    // starting with "35" looks up state 35; a non-numeric prefix throws and the
                    // catch below reports it as a settings error.
                    Int32 CodigoIBGE = System.Convert.ToInt32(pChaveAcesso.Substring(0, 2));
                    Types.Estado Estado = BLL.Estado.Select(base.Conexao, CodigoIBGE);

                    if (!Estado.CodigoIBGE.HasValue || Estado.CodigoIBGE.Value == 0)
                    {
                        throw new Exception(string.Format("Código do IBGE da Estado {0} não informado.", Configuracao.UF.ToString()));
                    }

                    // Overrides the state in the loaded configuration with the one taken from the
                    // key.
                    Configuracao.UF = Estado.Sigla;
                    Configuracao.CodigoIBGEEstado = Estado.CodigoIBGE.Value;

                    Types.Estado_ParametroDocumentoEletronico parametroDocumentoEletronico =
                        BLL.Estado_ParametroDocumentoEletronico.Select(base.Conexao, "BRA", this.Configuracao.UF.ToString(), (int)this.Configuracao.TipoDocumento, (int)this.ServicoEnvio);

                    if (!parametroDocumentoEletronico.HasRow)
                    {
                        throw new Exception(string.Format("Não foi possível obter a URL do WebService pois os Parâmetros de Documento Eletrônico da UF {0} ", this.Configuracao.UF.ToString()));
                    }

                    // The web service address depends on the emission environment: the production
                    // URL in production, otherwise the homologation URL.
                    this.Configuracao.UrlWebService = this.Configuracao.AmbienteEmissao == Types.Enums.Ambiente.Producao ? parametroDocumentoEletronico.URLWebServiceDocumentoEletronicoProducao : parametroDocumentoEletronico.URLWebServiceDocumentoEletronicoHomologacao;
                    this.Configuracao.Versao = parametroDocumentoEletronico.VersaoLayout;
                    this.Configuracao.VersaoProjeto = BLL.Estado_ParametroDocumentoEletronico.VersaoLayout(base.Conexao, this.Configuracao.UF.ToString(), this.Configuracao.TipoDocumento);
                }
                catch (Exception ex)
                {
                    retorno.Sucesso = false;
                    retorno.SetMensagem("Ocorreu um erro ao Carregar as Configurações", ex);
                    return retorno;
                }
            }

            // Generation and transmission share one try so that schema errors (XmlException),
            // network errors (WebException) and any other failure each return a failed result
            // instead of propagating.
            try
            {
                // gera o xml do consXX
                documentoConsultaSituacao = GerarXmlSituacao(pChaveAcesso);

                // envia o pedido de consulta de situação p/ Sefaz e recebe o xml de retorno
                xmlretorno = TransmitirDocumentoSEFAZ(this.DocumentoEletronico, documentoConsultaSituacao);

                // Only the company's own documents are recorded; third-party queries keep just the
                // files saved during transmission.
                if (!pConsultarTerceiro)
                {
                    BLL.XmlDocumentoEletronicoLote xmlDocumentoEletronicoLote = new BLL.XmlDocumentoEletronicoLote(base.Conexao);
                    var existeLote = xmlDocumentoEletronicoLote.Select(documentoEletronicoLote.Grupo, documentoEletronicoLote.Empresa, documentoEletronicoLote.Uf, documentoEletronicoLote.TipoDocumento, documentoEletronicoLote.NumeroLote);
                    // A zero batch number on the returned row means no XML record exists yet for
                    // this batch, so one is created with this request and response; an existing
                    // record is left unchanged.
                    if (existeLote.NumeroLote == 0)
                    {
                        existeLote.Grupo = documentoEletronicoLote.Grupo;
                        existeLote.Empresa = documentoEletronicoLote.Empresa;
                        existeLote.Uf = documentoEletronicoLote.Uf;
                        existeLote.TipoDocumento = documentoEletronicoLote.TipoDocumento;
                        existeLote.NumeroLote = documentoEletronicoLote.NumeroLote;
                        existeLote.DtInc = DateTime.Now;
                        existeLote.XmlEnvio = documentoConsultaSituacao.InnerXml.ToString();
                        existeLote.XmlRetornoEnvio = xmlretorno.InnerXml.ToString();

                        xmlDocumentoEletronicoLote.Insert(existeLote);

                    }

                    BLL.XmlDocumentoEletronicoLote_Documento xmlDocumentoEletronicoLote_Documento = new BLL.XmlDocumentoEletronicoLote_Documento(base.Conexao);
                    var xmldoelotedoc = new Types.XmlDocumentoEletronicoLote_Documento();
                    xmldoelotedoc.Grupo = documentoEletronicoLote.Grupo;
                    xmldoelotedoc.Empresa = documentoEletronicoLote.Empresa;
                    xmldoelotedoc.Uf = documentoEletronicoLote.Uf;
                    xmldoelotedoc.TipoDocumento = documentoEletronicoLote.TipoDocumento;
                    xmldoelotedoc.NumeroLote = documentoEletronicoLote.NumeroLote;
                    // Each stored document response gets the next sequence number within its batch
                    // before the lookup below.
                    xmldoelotedoc.Sequencia = xmlDocumentoEletronicoLote_Documento.GeraSequencia(documentoEletronicoLote.Grupo, documentoEletronicoLote.Empresa, documentoEletronicoLote.Uf, documentoEletronicoLote.TipoDocumento, documentoEletronicoLote.NumeroLote);
                    xmldoelotedoc.FilialDocumento = this.DocumentoEletronico.Filial;
                    xmldoelotedoc.UnidadeDocumento = this.DocumentoEletronico.Unidade;
                    xmldoelotedoc.CnpjCpfCodigoEmissorDocumento = this.DocumentoEletronico.CnpjCpfCodigoEmissor;
                    xmldoelotedoc.DIferencIDorNumeroDocumento = this.DocumentoEletronico.DiferenciadorNumero;
                    xmldoelotedoc.SerieDocumento = this.DocumentoEletronico.Serie;
                    xmldoelotedoc.DtEmissaoDocumento = this.DocumentoEletronico.DtEmissao;
                    xmldoelotedoc.NumeroSequenciaDocumento = this.DocumentoEletronico.NumeroSequencia;
                    xmldoelotedoc.XmlDocumento = xmlretorno.InnerXml.ToString();

                    var docEletronicoDocumento = xmlDocumentoEletronicoLote_Documento.SelectByLoteDocumento(xmldoelotedoc);

                    // Updates the document's stored response when a row for this batch and
                    // document already exists, otherwise inserts it, so repeated queries do not
                    // leave duplicate rows.
                    if (docEletronicoDocumento.HasRow)
                    {
                        xmlDocumentoEletronicoLote_Documento.Update(xmldoelotedoc);
                    }
                    else
                    {
                        xmlDocumentoEletronicoLote_Documento.Insert(xmldoelotedoc);
                    }
                }

            } catch (WebException webException) {
                retorno.Sucesso = false;
                retorno.SetMensagem("Ocorreu um erro na transmissão do arquivo", webException);
                return retorno;
            } catch (XmlException xmlException)
            {
                retorno.Sucesso = false;
                retorno.SetMensagem("Ocorreu um erro na transmissão do arquivo", xmlException);
                return retorno;
            }
            catch (Exception ex)
            {
                retorno.Sucesso = false;
                retorno.SetMensagem("Ocorreu um erro na transmissão do arquivo", ex);
                return retorno;
            }
            // Collects messages so that a handler exception is reported as text in the result
            // instead of escaping the method.
            List<String> erros = new List<string>();
            try {
                if (!pConsultarTerceiro)
                {            
                    // processar o xmlRetorno localmente e gravar no banco de dados
                    ProcessarRetornoDocumentoSefazEventArgs eventArgsProcessarRetorno = new ProcessarRetornoDocumentoSefazEventArgs(this.DocumentoEletronico, documentoConsultaSituacao, this.xmlretorno, this.Configuracao)
                    {
                        RetornoProcessamento = retorno,
                    };
                    // The handler is invoked directly; ValidaDados has already ensured it has a
                    // subscriber.
                    ProcessarRetorno(eventArgsProcessarRetorno);
                    // RetornoProcessamento starts as the same object as retorno, so changes the
                    // handler makes to it, or a replacement object it assigns, become the returned
                    // result.
                    retorno = eventArgsProcessarRetorno.RetornoProcessamento;
                    erros.Add(retorno.DescricaoRetorno);
                    if (eventArgsProcessarRetorno.Rejeitar)
                    {
                        // retorno and RetornoProcessamento refer to the same object here, so a
                        // rejection makes the returned result a failure.
                        eventArgsProcessarRetorno.RetornoProcessamento.Sucesso = false;
                    }
                }

            } catch (Exception ex)
            {
                erros.Add(ex.Message);
                retorno.Sucesso = false;
                retorno.DescricaoRetorno = string.Join(",", erros.ToArray());
            }
            // documentoEletronicoLote is set only on the own-document path, so third-party queries
            // never reach QR code generation.
            if(documentoEletronicoLote != null)
            {
                // For document type codes 6 and 142 the batch's QR codes are regenerated after the
                // query, even when processing failed; a generation error is only written to the
                // log and does not change the result.
                if (documentoEletronicoLote.TipoDocumento == 6 || documentoEletronicoLote.TipoDocumento == 142)
                {
                    GerarQRCode gerarQRCode = new GerarQRCode(this.Conexao);
                    var resultGerarQRCode = gerarQRCode.GerarQRCodeLote(documentoEletronicoLote.Grupo, documentoEletronicoLote.Empresa, documentoEletronicoLote.Uf, documentoEletronicoLote.TipoDocumento, documentoEletronicoLote.NumeroLote, false);
                    if (resultGerarQRCode.SituacaoProcessamento == SituacaoProcessamento.Erro)
                    {
                        this.Conexao.WriteLineLog("Erro ao Gerar o QRCodeCTe: " + resultGerarQRCode.Mensagem + ".", TipoMensagemLog.Erro);
                    }
                }
            }
            return retorno;
        }

        /// <summary>
        /// Builds the request from the current TipoDocumento setting rather than the queried
        /// document's type. With a document sigla S the root is consSitS, the namespace ends in S
        /// in lowercase and the key goes in chS, for example consSitABc, namespace .../abc and
        /// chABc. The access key is inserted as raw text, so characters that break the XML make
        /// LoadXml throw an XmlException, which Consultar reports as a transmission error.
        /// </summary>
        private XmlDocument GerarXmlSituacao(string pChaveAcesso)
        {
            string siglaDocumento = BLL.DocumentoEletronicoLote.SiglaDocumento(this.TipoDocumento);

            StringBuilder xmlConsultaSituacao = new StringBuilder();
            xmlConsultaSituacao.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            xmlConsultaSituacao.AppendFormat("<consSit{0} xmlns=\"http://www.portalfiscal.inf.br/{1}\" versao=\"{2}\">", siglaDocumento, siglaDocumento.ToLower(), Configuracao.Versao);
            xmlConsultaSituacao.AppendFormat("<tpAmb>{0}</tpAmb>", Configuracao.AmbienteEmissao.GetXmlEnumValue());
            xmlConsultaSituacao.Append("<xServ>CONSULTAR</xServ>");
            xmlConsultaSituacao.AppendFormat("<ch{0}>{1}</ch{0}>", siglaDocumento, pChaveAcesso);
            xmlConsultaSituacao.AppendFormat("</consSit{0}>", siglaDocumento);

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlConsultaSituacao.ToString());
            return doc;
        }

        private XmlDocument TransmitirDocumentoSEFAZ(DocumentoEletronicoGenerico pDocumento, XmlDocument pXmlConsSit)
        {
            // The file store is scoped by the document's group and company; it is disposed
            // explicitly on both the schema-error path and the normal path.
            FileSystem fileSystem = new FileSystem(pDocumento.Grupo, (int)pDocumento.Empresa);
            string nomearquivoenvio = string.IsNullOrEmpty(this.NomeArquivoEnvio) ? pDocumento.ChaveAcesso + SufixoArquivoEnvio + ".xml" : this.NomeArquivoEnvio;
            string nomearquivoretorno = string.IsNullOrEmpty(this.NomeArquivoRetorno) ? pDocumento.ChaveAcesso + SufixoArquivoRetorno + ".xml" : this.NomeArquivoRetorno;

            using (var validaDocumento = new ValidaDocumento(this.Conexao))
            {
                // Schema validation happens before any network call, and an empty message means
                // the request is valid.
                var mensagemErro = validaDocumento.ValidarSchema(pXmlConsSit, this.TipoDocumento, this.Configuracao);

                if (!string.IsNullOrEmpty(mensagemErro))
                {
                    // An invalid request is still saved to disk so it can be inspected, and the
                    // thrown XmlException carries the validation text back to Consultar.
                    fileSystem.Save(this.ServicoEnvio, nomearquivoenvio, pXmlConsSit);
                    fileSystem.Dispose();

                    throw new XmlException(mensagemErro);
                }
            }

            // The client certificate is looked up by the serial number in the loaded configuration
            // and travels to the Transmitir handler with the request.
            var pTransmitirDocumentoSEFAZ = new TransmitirDocumentoSefazEventArgs(CertificadoDigital.GetCertificado(this.Configuracao.SerialCertificadoDigital), pXmlConsSit, this.Configuracao);

            TentarTransmitir(this.Transmitir, pTransmitirDocumentoSEFAZ);

            var xmlRetorno = pTransmitirDocumentoSEFAZ.XmlResposta;

             // Extracts only the three-digit status code that appears before xMotivo; without the
             // Singleline option the pattern cannot span line breaks, and when nothing matches the
             // value is an empty string.
             var numeroRetorno = System.Text.RegularExpressions.Regex.Match(
                               xmlRetorno.OuterXml,
                               @"<cStat>(?<cStat>\d{3})</cStat>.*?<xMotivo>(?<xMotivo>.*?)</xMotivo>",
                               System.Text.RegularExpressions.RegexOptions.IgnoreCase
                           ).Groups["cStat"].Value;

            // A status of 678 adds an extra "Uso Indevido" log entry. Convert.ToBoolean returns
            // false for a missing setting, so logging is off unless LogarUtilizacaoServicosSefaz
            // is set, and any value other than true or false throws.
            if (numeroRetorno == "678" && Convert.ToBoolean(ConfigurationManager.AppSettings["LogarUtilizacaoServicosSefaz"]))
            {
                // Records the calling method one frame up as the origin of this log entry.
                var pastaOrigem = new StackFrame(1).GetMethod().ToString();
                var StringConsulta = new BLL.LogSistema().ConsultaLogSistema(this.Conexao, "Consultar documento eletronico");

                var textAdicional = "Consultar documento eletronico - Uso Indevido";

                BLL.LogSistema.GeraLogConsultas(this.Conexao,
                                            1,
                                            pastaOrigem,
                                            StringConsulta.ToString(),
                                            textAdicional,
                                            false);
            }

            if (Convert.ToBoolean(ConfigurationManager.AppSettings["LogarUtilizacaoServicosSefaz"]))
            {
                // The general usage log takes its origin three frames up the call stack, so
                // changing how this method is reached changes the name recorded.
                var pastaOrigem = new StackFrame(3).GetMethod().ToString();

                System.Text.StringBuilder StringConsulta = new System.Text.StringBuilder();
                // Builds a single line that identifies the queried document by type, group,
                // company, branch, unit, differentiator, series and number.
                StringConsulta.AppendFormat($"Tipo Documento: {pDocumento.TipoDocumento} ");
                StringConsulta.AppendFormat($"Grupo: {pDocumento.Grupo} ");
                StringConsulta.AppendFormat($"Empresa: {pDocumento.Empresa} ");
                StringConsulta.AppendFormat($"Filial: {pDocumento.Filial} ");
                StringConsulta.AppendFormat($"Unidade: {pDocumento.Unidade} ");
                StringConsulta.AppendFormat($"Diferenciador: {pDocumento.DiferenciadorNumero} ");
                StringConsulta.AppendFormat($"Série: {pDocumento.Serie} ");
                StringConsulta.AppendFormat($"Número: {pDocumento.NumeroSequencia} ");

                var textAdicional = "Consultar documento eletronico";

                BLL.LogSistema.GeraLogConsultas(this.Conexao,
                                            1,
                                            pastaOrigem,
                                            StringConsulta.ToString(),
                                            textAdicional,
                                            false);
            }

            // Both files are saved only after a response arrives, the request under the send
            // service and the response under the return service, using the names computed at the
            // top of the method.
            fileSystem.Save(this.ServicoEnvio, nomearquivoenvio, pXmlConsSit);
            fileSystem.Save(this.ServicoRetorno, nomearquivoretorno, xmlRetorno);
            fileSystem.Dispose();

            return xmlRetorno;
        }
    }
}
