/*
 * Drives the sending of one stored document batch to SEFAZ and records the outcome. Enviar is the
 * single entry point: it validates the caller's setup and the lot state, loads the configuration,
 * builds the XML, signs it, hands it to the Transmitir event, and passes the request and response
 * XML to the ProcessarRetorno event, which fills the returned result. Transmission also writes
 * both XMLs to disk and to the database, updates the lot row, and may log SEFAZ usage. Both events
 * and TagAssinar must be set before Enviar is called. Configuracao is loaded inside Enviar before
 * it is used by XML generation, signing, transmission and contingency handling.
 */
using DrateVio.Virtual.BLL.DrateVioVirtual2;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.DrateVioVirtual2.Contingencia;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Util;
using System;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace DrateVio.Virtual.Services.DrateVioVirtual2
{
    /// <summary>
    /// Classe base para processar os documentos de Recepção a SEFAZ.
    /// </summary>   
    public abstract class RecepcaoBase : ServiceBase
    {
        /// <summary>
        /// CaquEDICodigo.
        /// </summary>
        public CaquEDICodigo CaquEDICodigo { get; set; }

        /// <summary>
        /// TipoProcessamento.
        /// </summary>
        public TipoProcessamentoSEFAZ TipoProcessamento { get; set; }

        /// <summary>
        /// TagAssinar.
        /// </summary>
        public String TagAssinar { get; set; }

        /* Tags de sufixo para nome de arquivos em disco */
        /// <summary>
        /// SufixoArquivoEnvio.
        /// </summary>
        public String SufixoArquivoEnvio { get; set; }

        /// <summary>
        /// SufixoArquivoRetorno.
        /// </summary>
        public String SufixoArquivoRetorno { get; set; }

        /// <summary>
        /// When non-empty, replaces the file name TransmitirDocumentoSEFAZ would otherwise build
        /// from the lot number and SufixoArquivoEnvio.
        /// </summary>
        public String NomeArquivoEnvio { get; set; }
        /// <summary>
        /// When non-empty, replaces the file name built from the lot number and
        /// SufixoArquivoRetorno for the saved response.
        /// </summary>
        public String NomeArquivoRetorno { get; set; }

        /// <summary>
        /// Evento Transmitir.
        /// </summary>
        public event TransmitirXmlLoteAddHandler Transmitir;

        /// <summary>
        /// Delegate do Evento ProcessarRetorno.
        /// </summary>
        /// <param name="e">ProcessarRetornoLoteSefazEventArgs</param>
        public delegate void ProcessarRetornoAddHandler(ProcessarRetornoLoteSefazEventArgs e);

        /// <summary>
        /// Evento ProcessarRetorno.
        /// </summary>
        public event ProcessarRetornoAddHandler ProcessarRetorno;

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="pConexao">Conexão com o banco de dados.</param>
        public RecepcaoBase(PelvivioConnection pConexao) : base(pConexao)
        {
            // Defaults for the on-disk names: lot 42 gives "00000042-env-lot.xml" and
            // "00000042-rec.xml".
            this.SufixoArquivoEnvio = "-env-lot";
            this.SufixoArquivoRetorno = "-rec";
            // Online makes GravarXmlBanco store the SEFAZ response as XmlRetornoProcessamento; any
            // other mode stores it as XmlRetornoEnvio.
            this.TipoProcessamento = TipoProcessamentoSEFAZ.Online;
        }

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="pConexao">Conexão com o banco de dados.</param>        
        /// <param name="pTipoDocumento">Tipo do Documento.</param>
        /// <param name="pServicoEnvio">Nome do arquivo do serviço de envio.</param>
        /// <param name="pServicoRetorno">Nome do arquivo do serviço de retorno.</param>
        /// <param name="pCodigoCaquEDI">Código do destinatário na Rede EDI.</param>
        public RecepcaoBase(PelvivioConnection pConexao, TipoDocumento pTipoDocumento, ServicoDocumentoEletronico pServicoEnvio, ServicoDocumentoEletronico pServicoRetorno, CaquEDICodigo pCodigoCaquEDI) : this(pConexao)
        {
            // These fields come from the base class; ServicoEnvio and ServicoRetorno pick the
            // folders used by FileSystem.Save, and ServicoEnvio is also passed to
            // Configuracao.Carregar.
            this.TipoDocumento = pTipoDocumento;
            this.ServicoEnvio = pServicoEnvio;
            this.ServicoRetorno = pServicoRetorno;
            this.CaquEDICodigo = pCodigoCaquEDI;
        }

        /// <summary>
        /// Valida os dados para envio ao SEFAZ
        /// </summary>
        /// <returns>Retorna as mensagens de erro associados a falhas da validação.</returns>
        public string ValidaDados(int pGrupo, int pEmpresa, string pUF, TipoDocumento pTipoDocumento, long pNumeroLote)
        {
            // Every failed check appends one line, so the caller sees all problems at once; an
            // empty string means the data passed and Enviar goes on.
            var mensagem = new StringBuilder();

            // Verifica se o evento de transmissão foi passado.
            if (this.Transmitir == null)
                mensagem.AppendLine("O evento \"Transmitir\" precisa ser informado.");

            // Verifica se o evento de retorno foi passado.
            if (this.ProcessarRetorno == null)
                mensagem.AppendLine("O evento \"ProcessarRetorno\" precisa ser informado.");

            // Verifica se a tag de assinatura foi passada
            if (string.IsNullOrEmpty(this.TagAssinar))
                mensagem.AppendLine("A Propriedade \"TagAssinar\" precisa ser informado.");

            // Verifica se o lote existe e se foi enviado.
            using (var objDocumentoEletronicoLote = new DrateVio.Virtual.BLL.DocumentoEletronicoLote(this.Conexao))
            {
                // The existence check comes first so that the Situacao lookup below only runs for
                // a lot that is really stored.
                if (!objDocumentoEletronicoLote.Exists(pGrupo, pEmpresa, pUF, (int)pTipoDocumento, pNumeroLote))
                {
                    mensagem.AppendLine("Lote não encontrado no sistema DrateVio.");
                }
                else
                {
                    // Reads only the lot's Situacao; its Value is used directly, so the column is
                    // expected to be filled for an existing lot.
                    var situacao = objDocumentoEletronicoLote
                        .AddColumn(DrateVio.Virtual.Types.Enums.Columns.DocumentoEletronicoLote.Situacao)
                        .Select(pGrupo, pEmpresa, pUF,(int)pTipoDocumento, pNumeroLote).Situacao.Value;

                    bool lote_rejeitado = objDocumentoEletronicoLote.LoteRejeitado(pGrupo, pEmpresa, pUF,(int) pTipoDocumento, pNumeroLote);
                    // A lot may be sent when it is still Pendente or when it was rejected. A lot
                    // in any other situation that was not rejected counts as already transmitted.
                    if ( situacao != (int) SituacaoLote.Pendente && !lote_rejeitado)
                    {
                        mensagem.AppendLine("Este Lote já foi transmitido.");
                    }
                }
            }

            // Returns the accumulated lines; Enviar treats any non-empty text as a validation
            // error.
            return mensagem.ToString();
        }

        /// <summary>
        /// Processa o envio de um lote de documentos fiscais.
        /// </summary>
        /// <returns>Retorna uma Classe do tipo RetornoDrateVioVirtuall2 que contem o resultado do processamento.</returns>
        public virtual DrateVio.Virtual.Types.DrateVioVirtual2.RetornoDrateVioVirtual2 Enviar(int pGrupo, int pEmpresa, string pUF, TipoDocumento pTipoDocumento, long pNumeroLote)
        {
            XmlDocument xmlEnvio;
            XmlDocument xmlRetorno;
            DrateVio.Virtual.BLL.DrateVioVirtual2.RetornoGeracaoXml retorno;

            // Only NFe lots can yield true; the flag is passed to Configuracao.Carregar. It is
            // computed before validation, so it also runs for lots that fail validation.
            bool ObtemSistemaOrigemDocumentoNominasis = ObtemSistemaOrigemDocumento(pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote);

            // The lot keys are filled up front so every early return below still identifies the
            // lot it refers to.
            var retornoDrateVioVirtual2 = new Types.DrateVioVirtual2.RetornoDrateVioVirtual2()
            {
                TipoDocumento = pTipoDocumento,
                Grupo = pGrupo,
                Empresa = pEmpresa,
                UF = pUF,
                NumeroLote = pNumeroLote
            };

            // On a validation failure the method returns Erro with the validation text and does
            // not load the configuration or log anything.
            var validacao = this.ValidaDados(pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote);
            if (!string.IsNullOrEmpty(validacao))
            {
                retornoDrateVioVirtual2.SituacaoProcessamento = DrateVio.Virtual.Types.DrateVioVirtual2.Enums.SituacaoProcessamento.Erro;
                retornoDrateVioVirtual2.Mensagem = validacao;
                return retornoDrateVioVirtual2;
            }

            /* Carrega as configurações da nota fiscal */
            try
            {
                this.Conexao.WriteLineLog("Carregando as Configurações.", DrateVio.Virtual.OpenAccess.TipoMensagemLog.Debug);
                // Configuracao must be loaded before anything below runs: the XML factory,
                // certificate lookups, schema validation and the contingency check all read it.
                this.Configuracao.Carregar(pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote, this.ServicoEnvio, ObtemSistemaOrigemDocumentoNominasis); // retorna o servico de envio
                retornoDrateVioVirtual2.AmbienteEmissao = this.Configuracao.AmbienteEmissao;
            }
            catch (Exception e)
            {
                retornoDrateVioVirtual2.SituacaoProcessamento = DrateVio.Virtual.Types.DrateVioVirtual2.Enums.SituacaoProcessamento.Erro;
                retornoDrateVioVirtual2.SetMensagem("Ocorreu um erro ao Carregar as Configurações", e);
                this.Conexao.WriteLineLog(retornoDrateVioVirtual2.Mensagem, TipoMensagemLog.Erro);
                return retornoDrateVioVirtual2;
            }

            /* Gera o arquivo do xml para envio */
            try
            {
                this.Conexao.WriteLineLog("Iniciando Geração do Arquivo Xml.", DrateVio.Virtual.OpenAccess.TipoMensagemLog.Debug);
                // Virtual, so a subclass can supply its own XML; a null XmlGerado is treated as a
                // failure with MensagemErro as the message.
                retorno = this.GerarArquivoEnvio(pGrupo, pEmpresa, pUF, pNumeroLote);
                if (retorno.XmlGerado != null)
                {
                    this.Conexao.WriteLineLog("Xml Gerado." + "\n" + retorno.XmlGerado.InnerXml, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Debug);
                }
                else
                {
                    this.Conexao.WriteLineLog("Erro: " + "\n" + retorno.MensagemErro, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
                    retorno.ContemErros = false;
                    retornoDrateVioVirtual2.SituacaoProcessamento = DrateVio.Virtual.Types.DrateVioVirtual2.Enums.SituacaoProcessamento.Erro;
                    retornoDrateVioVirtual2.Mensagem = retorno.MensagemErro;
                    return retornoDrateVioVirtual2;
                }

                // An XML that was produced but flagged with errors still stops the send; the
                // logged hint depends on how it was generated, and for any other form the log text
                // stays null.
                if (retorno.ContemErros)
                {
                    string mensagemLog = null;

                    retornoDrateVioVirtual2.SituacaoProcessamento = DrateVio.Virtual.Types.DrateVioVirtual2.Enums.SituacaoProcessamento.Erro;
                    retornoDrateVioVirtual2.Mensagem = retorno.MensagemErro;

                    if (retorno.FormaGeracao == DrateVio.Virtual.BLL.DrateVioVirtual2.FormaGeracaoXml.ViaRelatorioEDI)
                    {
                        // For EDI-based generation the details live in the EDI export log, so the
                        // log points to the export lot's sequence number.
                        mensagemLog = string.Format("Verifique o relatório de Log de Exportação de EDI, Sequência do Lote {0}.", retorno.LoteExportacaoEdi.Sequencia);
                    }
                    else if (retorno.FormaGeracao == DrateVio.Virtual.BLL.DrateVioVirtual2.FormaGeracaoXml.ViaBllGeneratorXml)
                    {
                        mensagemLog = "Erro ao gerar o Xml.";
                    }
                    this.Conexao.WriteLineLog(mensagemLog, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
                    return retornoDrateVioVirtual2;
                }

                // Only reached when generation succeeded without errors; this exact document is
                // signed, sent and later handed to ProcessarRetorno.
                xmlEnvio = retorno.XmlGerado;
            }
            catch (Exception e)
            {
                retornoDrateVioVirtual2.SituacaoProcessamento = DrateVio.Virtual.Types.DrateVioVirtual2.Enums.SituacaoProcessamento.Erro;
                retornoDrateVioVirtual2.SetMensagem("Ocorreu um erro ao tentar gerar o arquivo de Envio do Documento", e);
                this.Conexao.WriteLineLog(retornoDrateVioVirtual2.Mensagem, TipoMensagemLog.Erro);
                return retornoDrateVioVirtual2;
            }

            /* Trasmite o documento na SEFAZ */
            try
            {
                // Signing runs inside this try as well, so an exception from AssinarXML is handled
                // by the same catch blocks as a transmission failure.
                this.Conexao.WriteLineLog("Iniciando Transmissão do Arquivo Xml.", DrateVio.Virtual.OpenAccess.TipoMensagemLog.Debug);
                xmlRetorno = this.TransmitirDocumentoSEFAZ(pGrupo, pEmpresa, pUF, pNumeroLote,
                    this.AssinarXML(xmlEnvio, (pTipoDocumento == TipoDocumento.EDocNFe || pTipoDocumento == TipoDocumento.EDocNFCe) ? TipoAssinatura.Envelopada : TipoAssinatura.Envelopada));

                // Verifica se o Xml de retorno está preenchido
                if (xmlRetorno == null)
                {
                    Exception ex = new Exception();
                    retornoDrateVioVirtual2.SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.Erro;
                    retornoDrateVioVirtual2.SetMensagem("Ocorreu um erro na transmissão do arquivo", ex);
                    this.Conexao.WriteLineLog(retornoDrateVioVirtual2.Mensagem, TipoMensagemLog.Erro);
                    return retornoDrateVioVirtual2;
                }
            }
            catch (XmlException e)
            {
                // XmlException is caught separately, so malformed XML only reports an error and
                // never triggers the contingency handling below.
                retornoDrateVioVirtual2.SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.Erro;
                retornoDrateVioVirtual2.SetMensagem("Ocorreu um erro na transmissão do arquivo", e);
                this.Conexao.WriteLineLog(retornoDrateVioVirtual2.Mensagem, TipoMensagemLog.Erro);
                return retornoDrateVioVirtual2;
            }
            catch (Exception e)
            {
                // Any other exception may mean production is unreachable; only in production, with
                // contingency enabled in the configuration and
                // VerificarContingenciaHabilitadaDesabilitado set, is SVC contingency tried
                // automatically. The error is still returned afterward.
                if (Configuracao.AmbienteEmissao == Types.Enums.Ambiente.Producao && Configuracao.Contingencia == ContingenciaEmissao.Sim && VerificarContingenciaHabilitadaDesabilitado)
                {
                    ContingenciaSVCHabilitarDesabilitarAutomaticamente((int)this.TipoDocumento, pGrupo, pEmpresa, pUF, pNumeroLote);
                }

                retornoDrateVioVirtual2.SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.Erro;
                retornoDrateVioVirtual2.SetMensagem("Ocorreu um erro na transmissão do arquivo", e);
                this.Conexao.WriteLineLog(retornoDrateVioVirtual2.Mensagem, TipoMensagemLog.Erro);
                return retornoDrateVioVirtual2;
            }

            /* Processa o retorno */
            try
            {
                this.Conexao.WriteLineLog("Iniciando Processamento do Retorno do Sefaz.", DrateVio.Virtual.OpenAccess.TipoMensagemLog.Debug);

                // The handler receives the sent and returned XML plus the configuration, and the
                // already filled result object through RetornoProcessamento.
                var processarEventArgs = new ProcessarRetornoLoteSefazEventArgs(pGrupo, pEmpresa, pUF, this.TipoDocumento, pNumeroLote, xmlEnvio, xmlRetorno, this.Configuracao)
                {
                    RetornoProcessamento = retornoDrateVioVirtual2
                };

                /* Processa o retorno e os dispara o método/evento para informar a solicitação de rejeição do lote */
                this.ProcessarRetorno.Invoke(processarEventArgs);

                // The handler may replace RetornoProcessamento, so the result is read back from
                // the event args instead of keeping the local object.
                retornoDrateVioVirtual2 = processarEventArgs.RetornoProcessamento;

                // A handler that sets Rejeitar forces the status to Erro, whatever status it set
                // itself.
                if (processarEventArgs.Rejeitar)
                {
                    processarEventArgs.RetornoProcessamento.SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.Erro;
                }
            }
            catch (Exception e)
            {
                // A failure while processing the response does not return early; the result built
                // so far is marked Erro and returned below, even though the lot was already sent.
                retornoDrateVioVirtual2.SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.Erro;
                retornoDrateVioVirtual2.SetMensagem("Ocorreu um erro ao tentar processar o retorno de envio do documento eletrônico", e);
                this.Conexao.WriteLineLog(retornoDrateVioVirtual2.Mensagem, TipoMensagemLog.Erro);
            }

            return retornoDrateVioVirtual2;
        }

        /// <summary>
        /// Returns true only for an NFe whose first batch document has a manifest with Ixlanor
        /// equal to 1. A batch of another type, or a document with no manifest, gives false.
        /// </summary>
        private bool ObtemSistemaOrigemDocumento(int pGrupo, int pEmpresa, string pUF, TipoDocumento pTipoDocumento, long pNumeroLote)
        {
            var retorno = false;
            if (pTipoDocumento == TipoDocumento.EDocNFe)
            {
                #region Obtem dados de identificação da NFe
                // Only the first document of the lot is looked at; the manifest lookup uses its
                // branch, unit, differentiator, series and sequence fields.
                var docEL = new DrateVio.Virtual.BLL.DocumentoEletronicoLote_Documento(this.Conexao).Select(pGrupo, pEmpresa, pUF, (int)pTipoDocumento, pNumeroLote).FirstOrDefault();
                #endregion

                if (docEL == null)
                    return retorno;

                // The manifest is read through the document keys; when none is found the method
                // keeps its false default.
                var newME = new DrateVio.Virtual.BLL.ManifestoEletronico(this.Conexao).Select(docEL.Grupo, docEL.Empresa, docEL.FilialDocumento.Value, docEL.UnidadeDocumento.Value, docEL.DiferenciadorNumeroDocumento.Value, docEL.SerieDocumento.Value, docEL.NumeroSequenciaDocumento.Value);

                if (newME != null)
                {
                    // Convert.ToInt32 turns Ixlanor into a number, so a value equal to 1 after
                    // conversion is what makes the result true.
                    if (System.Convert.ToInt32(newME.Ixlanor) == 1)
                    {
                        retorno = true;
                    }
                    else
                    {
                        retorno = false;
                    }
                }
            }

            return retorno;
        }

        /// <summary>
        /// Default XML generation: the factory picks an implementation from the connection and the
        /// loaded Configuracao, so it depends on Enviar having loaded it first. Subclasses may
        /// override this.
        /// </summary>
        public virtual DrateVio.Virtual.BLL.DrateVioVirtual2.RetornoGeracaoXml GerarArquivoEnvio(int pGrupo, int pEmpresa, string pUF, long pNumeroLote)
        {
            // The object returned by the factory builds the batch XML from the group, company, UF
            // and lot number.
            var model = DrateVio.Virtual.BLL.DrateVioVirtual2.ClassFactory.GetXmlLoteInterface(this.Conexao, this.Configuracao);

            return model.GerarXml(pGrupo, pEmpresa, pUF, pNumeroLote);
        }

        /// <summary>
        /// Trasmite as notas fiscais armazenadas em um lote para o SEFAZ.
        /// </summary>
        /// <param name="pGrupo"></param>
        /// <param name="pEmpresa"></param>
        /// <param name="pUF"></param>
        /// <param name="xmlRecepcaoLote">Xml contendo as notas fiscais em um lote.</param>
        /// <param name="pNumeroLote"></param>
        /// <returns>Xml de Retorno.</returns>
        private XmlDocument TransmitirDocumentoSEFAZ(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, XmlDocument xmlRecepcaoLote)
        {
            // FileSystem is scoped to the group and company; the service value passed to each Save
            // selects where a file goes.
            var fileSystem = new DrateVio.Virtual.BLL.DrateVioVirtual2.FileSystem(pGrupo, pEmpresa);
            // PadLeft only widens short numbers: lot 42 becomes "00000042", while a number of more
            // than eight digits is used unchanged.
            var nomeArquivoEnvio = !string.IsNullOrEmpty(this.NomeArquivoEnvio) ? this.NomeArquivoEnvio : (pNumeroLote.ToString().PadLeft(8, '0') + this.SufixoArquivoEnvio + ".xml");
            var nomeArquivoRetorno = !string.IsNullOrEmpty(this.NomeArquivoRetorno) ? this.NomeArquivoRetorno : (pNumeroLote.ToString().PadLeft(8, '0') + this.SufixoArquivoRetorno + ".xml");
            
            // valida o xml antes de enviar para sefaz
            using (var objValidaDocumento = new ValidaDocumento(this.Conexao))
            {
                // Schema errors do not stop the send: the text is logged and the lot XML written
                // to disk, and the code then continues to the certificate lookup and transmission.
                var erroSchema = objValidaDocumento.ValidarSchema(xmlRecepcaoLote, this.TipoDocumento, this.Configuracao);
                if (!string.IsNullOrEmpty(erroSchema))
                {
                    this.Conexao.WriteLineLog("Retorno validação schema." + "\n" + erroSchema.ToString(), TipoMensagemLog.Debug);
                    fileSystem.Save(this.ServicoEnvio, nomeArquivoEnvio, xmlRecepcaoLote);
                    this.Conexao.WriteLineLog("Gravando XML em disco." + "\n" + xmlRecepcaoLote.InnerXml, TipoMensagemLog.Debug);
                    fileSystem.Dispose();
                }
            }

            // The certificate is found by the serial from Configuracao and travels to the
            // Transmitir handler inside the event args.
            var pX509Certificate2 = CertificadoDigital.GetCertificado(this.Configuracao.SerialCertificadoDigital);

            /* Transmite o documento para a SRFAZ */
            XmlDocument retorno = null;
            try
            {
                // The handler receives certificate, signed XML and configuration, and is expected
                // to leave the SEFAZ answer in XmlResposta.
                var eventArgs = new TransmitirLoteSefazEventArgs(pX509Certificate2, xmlRecepcaoLote, this.Configuracao);

                this.Conexao.WriteLineLog("eventArgs." + "\n" + eventArgs.ToString(), TipoMensagemLog.Debug);
                // The event is raised through the base class helper, not invoked directly.
                this.TentarTransmitir(this.Transmitir, eventArgs);
                retorno = eventArgs.XmlResposta;
            }
            catch (Exception e)
            {
                // The failure is logged and rethrown, so nothing is saved to disk or the database
                // and Enviar's catch blocks decide the outcome.
                this.Conexao.WriteLineLog("Erro ao transmitir arquivo " + e.Message, TipoMensagemLog.Erro);
                throw e;
            }

            // Both files are written only after transmission returned, under the send and return
            // service folders.
            fileSystem.Save(this.ServicoEnvio, nomeArquivoEnvio, xmlRecepcaoLote);
            fileSystem.Save(this.ServicoRetorno, nomeArquivoRetorno, retorno);
            fileSystem.Dispose();

            /* Grava o XML no banco de dados */
            this.Conexao.WriteLineLog("Chama metodo GravarXmlBanco.", DrateVio.Virtual.OpenAccess.TipoMensagemLog.Debug);
            // Stores both XMLs for this lot, inserting or updating as needed, before the lot row
            // itself is updated.
            GravarXmlBanco(pGrupo, pEmpresa, pUF, pNumeroLote, xmlRecepcaoLote, retorno);

            // Only the key fields are set; the update carries the send date through the special
            // value below.
            var docEletronico = new DrateVio.Virtual.Types.DocumentoEletronicoLote()
            {
                Grupo = pGrupo,
                Empresa = pEmpresa,
                Uf = pUF,
                TipoDocumento = (int)this.TipoDocumento,
                NumeroLote = pNumeroLote
            };

            /* Indica que a data de envio deve ser inserida com a data do Status da NFe no SEFAZ */
            docEletronico.AddSpecialValues("dtenvio", Types.Enums.BancoDados.SpecialValues.DataStatusServico);

            var objDocumentoEletronicoLote = new DrateVio.Virtual.BLL.DocumentoEletronicoLote(this.Conexao);

            this.Conexao.WriteLineLog("Atualizando o lote.", TipoMensagemLog.Debug);
            // Persists the send date on the lot.
            objDocumentoEletronicoLote.Update(docEletronico);

            // Records the digest value of the XML that was actually sent, taken from the signed
            // document.
            objDocumentoEletronicoLote.UpdateDigestValueEnvio(pGrupo, pEmpresa, pUF, (int)this.TipoDocumento, pNumeroLote, xmlRecepcaoLote);

            // Captures the first three-digit cStat and the xMotivo that follows it.
            // RegexOptions.Singleline is not set, so the pair must appear with no line break
            // between them to match.
            var ret = Regex.Match(retorno.OuterXml, @"<cStat>(?<cStat>\d{3})<\/cStat>.*?<xMotivo>(?<xMotivo>.*?)<\/xMotivo>", RegexOptions.IgnoreCase);

            // Convert.ToBoolean reads a missing setting as false and only accepts "true" or
            // "false" text. With status 678 and logging on, an entry labelled "Uso Indevido" is
            // written in addition to the normal entry below.
            if (ret.Groups["cStat"].Value == "678" && Convert.ToBoolean(ConfigurationManager.AppSettings["LogarUtilizacaoServicosSefaz"]) == true)
            {
                // Log de consulta ao SEFAZ
                string nameMethod = new StackFrame(1).GetMethod().ToString();
                // Reads the existing system log value for this action text and passes it on as the
                // logged value.
                string valorConsultaSefaz = new DrateVio.Virtual.BLL.LogSistema()
                    .ConsultaLogSistema(this.Conexao, "Transmição de Documento para SEFAZ");
                string acoesLogs = "Transmição de Documento para SEFAZ - Uso Indevido";

                DrateVio.Virtual.BLL.LogSistema.GeraLogConsultas(this.Conexao, 1, nameMethod,
                    valorConsultaSefaz.ToString(), acoesLogs);
            }

            // With the setting on, every successful transmission is logged, whatever cStat came
            // back.
            if (Convert.ToBoolean(ConfigurationManager.AppSettings["LogarUtilizacaoServicosSefaz"]) == true)
            {
                // Log de consulta ao SEFAZ
                String nameMethod = new StackFrame(3).GetMethod().ToString();
                StringBuilder valorConsultaSefaz = new StringBuilder();
                // The logged value lists group, company, UF and lot number, each followed by a
                // space.
                valorConsultaSefaz.AppendFormat(String.Format("Grupo: {0} ", pGrupo));
                valorConsultaSefaz.AppendFormat(String.Format("Empresa: {0} ", pEmpresa));
                valorConsultaSefaz.AppendFormat(String.Format("UF: {0} ", pUF));
                valorConsultaSefaz.AppendFormat(String.Format("Número Lote: {0} ", pNumeroLote));
                String acoesLogs = "Transmição de Documento para SEFAZ";

                DrateVio.Virtual.BLL.LogSistema.GeraLogConsultas(this.Conexao, 1, nameMethod,
                    valorConsultaSefaz.ToString(), acoesLogs);
            }

            // Returned to Enviar, which checks it for null and then hands it to ProcessarRetorno.
            return retorno;
        }

        /// <summary>
        /// Método onde executada a assinatura do documento
        /// </summary>
        /// <param name="xmlAssinar">XML para assinar</param>
        /// <param name="pTipoAssinatura">TipoAssinatura</param>
        /// <returns>XmlDocument XML assinado</returns>
        private XmlDocument AssinarXML(XmlDocument xmlAssinar, TipoAssinatura pTipoAssinatura = TipoAssinatura.Envelopada)
        {
            // The certificate is looked up again here by the configured serial; TagAssinar,
            // checked non-empty in ValidaDados, tells the signer which element to sign.
            using (var assinaturaDigital = new AssinaturaDigital())
            {
                X509Certificate2 pX509Certificate2 = CertificadoDigital.GetCertificado(this.Configuracao.SerialCertificadoDigital);
                // Debug logging includes the certificate, the tag and the full unsigned XML.
                this.Conexao.WriteLineLog("Chama metodo assinaturaDigital." + "\n" + pX509Certificate2 + "\n" + "URI:" + this.TagAssinar + "\n" + "XML:" + "\n" + xmlAssinar.InnerXml, TipoMensagemLog.Debug);
                return assinaturaDigital.AssinaDocumento(pX509Certificate2, this.TagAssinar, xmlAssinar, pTipoAssinatura);
            }
        }

        /// <summary>
        /// Saves the sent and received XML for the lot, keyed by group, company, UF, document type
        /// and lot number.
        /// </summary>
        private void GravarXmlBanco(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, XmlDocument pXmlEnvio, XmlDocument pXmlResposta)
        {
            try
            {
                var xmlDocumentoEletronicoLote = new DrateVio.Virtual.Types.XmlDocumentoEletronicoLote();
                xmlDocumentoEletronicoLote.Grupo = pGrupo;
                xmlDocumentoEletronicoLote.Empresa = pEmpresa;
                xmlDocumentoEletronicoLote.TipoDocumento = (int)this.TipoDocumento;
                xmlDocumentoEletronicoLote.Uf = pUF;
                xmlDocumentoEletronicoLote.NumeroLote = pNumeroLote;
                // The full sent XML is stored through OuterXml, declaration included.
                xmlDocumentoEletronicoLote.XmlEnvio = pXmlEnvio.OuterXml;

                // Which column receives the response depends on TipoProcessamento, which defaults
                // to Online in the constructor.
                if (this.TipoProcessamento == TipoProcessamentoSEFAZ.Online)
                {
                    xmlDocumentoEletronicoLote.XmlRetornoProcessamento = pXmlResposta.OuterXml;
                }
                else
                {
                    xmlDocumentoEletronicoLote.XmlRetornoEnvio = pXmlResposta.OuterXml;
                }

                /* Indica que a data de envio deve ser inserida com a data do Status da NFe no SEFAZ */
                xmlDocumentoEletronicoLote.AddSpecialValues("DtInc", DrateVio.Virtual.Types.Enums.BancoDados.SpecialValues.DataStatusServico);

                var xmlDocumentoEletronicoLoteBLL = new DrateVio.Virtual.BLL.XmlDocumentoEletronicoLote(this.Conexao);

                // Insert the first time a lot is sent, update on a resend, so one row is kept per
                // lot.
                if (!xmlDocumentoEletronicoLoteBLL.Exists(pGrupo, pEmpresa, pUF, this.TipoDocumento, pNumeroLote))
                {
                    xmlDocumentoEletronicoLoteBLL.Insert(xmlDocumentoEletronicoLote);
                }
                else
                {
                    xmlDocumentoEletronicoLoteBLL.Update(xmlDocumentoEletronicoLote);
                }
            }
            catch (Exception e)
            {
                // Any failure is rethrown as a plain Exception whose message holds the original
                // message and inner exception text; the original exception is not attached as
                // InnerException.
                throw new Exception(string.Format("Ocorreu um erro ao tentar gravar o XML no Banco de Dados: {0}\t{1}", e.Message, e.InnerException));
            }
        }

        /// <summary>
        /// Metodo responsável por habilitar ou desabilitar a contingencia SVC automaticamente no momento da transmissão.
        /// </summary>
        /// <param name="pTipoDocumento">Tipo do Documento</param>
        /// <param name="pGrupo">Grupo</param>
        /// <param name="pEmpresa">Empresa</param>
        /// <param name="pUF">UF</param>
        /// <param name="pNumeroLote">NumeroLote</param>
        private void ContingenciaSVCHabilitarDesabilitarAutomaticamente(int pTipoDocumento, int pGrupo, int pEmpresa, string pUF, long pNumeroLote)
        {
            // Every failure inside is caught and logged, so a contingency problem never replaces
            // the transmission error Enviar returns.
            try
            {
                using (var bllDocumentoEletronicoLote = new DrateVio.Virtual.BLL.DocumentoEletronicoLote(this.Conexao))
                {
                    // Reloads the lot to get its branch, unit, environment and stored type and UF.
                    var documentoEletronicoLote = bllDocumentoEletronicoLote.Select(
                        pGrupo,
                        pEmpresa,
                        pUF,
                        pTipoDocumento,
                        pNumeroLote);

                    // A NumeroLote of 0 is treated as no lot found, and the method then does
                    // nothing.
                    if (documentoEletronicoLote.NumeroLote != 0)
                    {
                        using (var bllDocumentoEletronicoContingencia = new BLL.DocumentoEletronicoContingencia(this.Conexao))
                        {
                            // Código do destinatário do Documento Fiscal.
                            var codigoDestinatario = bllDocumentoEletronicoContingencia.SelectCodigoServicoContingenciaUF(
                                documentoEletronicoLote.TipoDocumento,
                                documentoEletronicoLote.Uf);

                            if (!string.IsNullOrEmpty(codigoDestinatario))
                            {
                                // Asks the status service of the contingency service itself
                                // whether it answers, not the regular endpoint that just failed.
                                using (var statusServico = new StatusServico(this.Conexao, null))
                                {
                                    var retornoStatusServico = statusServico.Consultar(
                                            documentoEletronicoLote.TipoDocumento,
                                            documentoEletronicoLote.Grupo,
                                            documentoEletronicoLote.Empresa,
                                            documentoEletronicoLote.Filial,
                                            documentoEletronicoLote.Unidade,
                                            pServicoVirtualContingencia: codigoDestinatario);

                                    // Contingency is entered for the branch only when that service
                                    // reports success; otherwise nothing changes and nothing is
                                    // logged.
                                    if (retornoStatusServico.Sucesso)
                                    {
                                        var justificativa = "Web Service de produção não está comunicando e o serviço virtual de contingência está ativo.";
                                        // Puts the branch into contingency with a fixed
                                        // justification and the status service's reply description
                                        // as the reason, for the lot's environment and contingency
                                        // service code.
                                        FncDocumentoEletronicoContingenciaFilialEntrar fncDocumentoEletronicoContingenciaFilialEntrar
                                            = bllDocumentoEletronicoContingencia.FncDocumentoEletronicoContingenciaFilialEntrar(
                                                documentoEletronicoLote.Grupo,
                                                documentoEletronicoLote.Empresa,
                                                documentoEletronicoLote.Filial,
                                                documentoEletronicoLote.TipoDocumento,
                                                TipoMotivacaoContingencia.Sem_Tem_Certeza_Transmissao,
                                                justificativa,
                                                retornoStatusServico.DescricaoRetorno,
                                                documentoEletronicoLote.AmbienteEmissao,
                                                0,
                                                null,
                                                null,
                                                codigoDestinatario);

                                        // The returned Erro flag decides between an error entry
                                        // and a debug entry; both include the lot number and the
                                        // message returned.
                                        if (fncDocumentoEletronicoContingenciaFilialEntrar.Erro)
                                        {
                                            this.Conexao.WriteLineLog(
                                                string.Format("Lote: {0}, Ocorreu um erro ao desabilitar o estado de contingência: {1}",
                                                pNumeroLote,
                                                fncDocumentoEletronicoContingenciaFilialEntrar.Mensagem),
                                                TipoMensagemLog.Erro);
                                        }
                                        else
                                        {
                                            this.Conexao.WriteLineLog(
                                                string.Format("Lote: {0}, Habilitado estado de contingência: {1}",
                                                pNumeroLote,
                                                fncDocumentoEletronicoContingenciaFilialEntrar.Mensagem),
                                                TipoMensagemLog.Debug);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            catch (Exception erro)
            {
                // Logs the lot number and message of any exception raised during the contingency
                // attempt.
                this.Conexao.WriteLineLog(
                    string.Format("Lote: {0}, Ocorreu um erro ao habilitar o estado de contingência: {1}",
                    pNumeroLote,
                    erro.Message),
                    TipoMensagemLog.Erro);
            }
        }
    }
}
