/*
 * Asks the tax authority for the result of a previously sent lot of electronic documents, using
 * the receipt number stored for that lot. Consultar checks that both events are subscribed, loads
 * the configuration, reads the receipt number and builds the consReci request.
 * TransmitirDocumentoSEFAZ then validates the request against the schema and raises Transmitir
 * through TentarTransmitir. It also saves the request and response files and stores the response
 * in the database. The ProcessarRetorno subscriber then interprets the response and may reject it
 * or ask for one re-run. Failures in the guarded steps are reported in the returned object instead
 * of being thrown.
 */
using System;
using System.Configuration;
using System.Text;
using System.Xml;
using System.Text.RegularExpressions;
using System.Linq;

using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Types.Enums.Columns;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Services.DrateVioVirtual2;
using DrateVio.Virtual.Types.DrateVioVirtual2;

namespace DrateVio.Virtual.Services.DrateVioVirtual2
{
    public abstract class ConsultaReciboBase : ServiceBase
    {
        /// <summary>
        /// Counts reprocessing runs for this instance; it is only ever incremented, so after one
        /// re-run no later Consultar call on the same instance reprocesses again.
        /// </summary>
        private int numeroTentativasReprocessamento;

        #region Properties
        /// <summary>
        /// Suffixes that build the default file names from the lot number; the constructor sets
        /// them and callers or subclasses may change them.
        /// </summary>
        public string SufixoArquivoEnvio { get; set; }
        public string SufixoArquivoRetorno { get; set; }
        /// <summary>
        /// When set, these full names replace the lot-number-based defaults for the request and
        /// response files.
        /// </summary>
        public string NomeArquivoEnvio { get; set; }
        public string NomeArquivoRetorno { get; set; }
        #endregion

        #region Events
        public delegate void ProcessarRetornoAddHandler(ProcessarRetornoLoteSefazEventArgs e);
        /// <summary>
        /// Both events must be subscribed before Consultar runs; ValidaDados reports each missing
        /// one.
        /// </summary>
        public event TransmitirXmlLoteAddHandler Transmitir;
        public event ProcessarRetornoAddHandler ProcessarRetorno;
        #endregion

        #region ctor
        /// <summary>
        /// With these defaults, lot 123 gives the files 00000123-ped-rec.xml and
        /// 00000123-pro-rec.xml.
        /// </summary>
        public ConsultaReciboBase(PelvivioConnection pConexao)
            : base(pConexao)
        {
            this.SufixoArquivoEnvio = "-ped-rec";
            this.SufixoArquivoRetorno = "-pro-rec";
        }
        #endregion

     #region Metodos Publicos
        /// <summary>
        ///     Verifica se as informações necessárias antes de transmitir estão presentes
        /// </summary>
        /// <returns>
        ///     Retorna as mensagens de informações faltantes
        /// </returns>
        public string ValidaDados()
        {
            // Returns an empty string when both events are set; Consultar treats any non-empty
            // text as an error and stops before touching configuration or the database.
            StringBuilder sbErro = new StringBuilder();

            if (this.Transmitir == null)
            {
                sbErro.AppendLine("O evento \"Transmitir\" precisa ser informado.");
            }

            if (this.ProcessarRetorno == null)
            {
                sbErro.AppendLine("O evento \"ProcessarRetorno\" precisa ser informado.");
            }

            return sbErro.ToString();
        }

        /// <summary>
        /// Runs one receipt query for lot pNumeroLote of the given group, company and UF, using
        /// this instance's TipoDocumento, and returns a result pre-filled with those keys.
        /// </summary>
        public RetornoDrateVioVirtual2 Consultar(int pGrupo, int pEmpresa, string pUF, long pNumeroLote)
        {
            LoteExportacaoEdi leeLote = new LoteExportacaoEdi();

            RetornoDrateVioVirtual2 retorno =
                new RetornoDrateVioVirtual2(){
                    TipoDocumento = this.TipoDocumento,
                    Grupo = pGrupo,
                    Empresa = pEmpresa,
                    UF = pUF,
                    NumeroLote = pNumeroLote
                };

            string mensagemErro = this.ValidaDados();

            if (!string.IsNullOrEmpty(mensagemErro))
            {
                retorno.SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.ProcessadoComErro;
                retorno.Mensagem = mensagemErro;
                return retorno;
            }

            try
            {
                // Configuration must be loaded first, because the XML version, environment,
                // certificate serial and schema check all read from it.
                this.Configuracao.Carregar(pGrupo, pEmpresa, pUF, this.TipoDocumento, pNumeroLote, this.ServicoEnvio, false);
                retorno.AmbienteEmissao = this.Configuracao.AmbienteEmissao;
            }
            catch (Exception ex)
            {
                retorno.SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.ProcessadoComErro;
                retorno.SetMensagem("Ocorreu um erro ao Carregar as Configurações", ex);
                return retorno;
            }

            BLL.DocumentoEletronicoLote businessEletronicoLote = new BLL.DocumentoEletronicoLote(this.Conexao);
            // Only the receipt number and transmitted-status columns are requested; a missing row
            // or an absent receipt number ends the query before any XML is built.
            Types.DocumentoEletronicoLote objEletronicoLote = businessEletronicoLote
                 .AddColumn(Types.Enums.Columns.DocumentoEletronicoLote.NumeroReciboEntrega)
                 .AddColumn(Types.Enums.Columns.DocumentoEletronicoLote.CodigoSituacaoDocumentoTransmitido)
                 .Select(pGrupo, pEmpresa, pUF, (int) this.TipoDocumento, pNumeroLote);

            if (!objEletronicoLote.HasRow)
            {
                retorno.SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.ProcessadoComErro;
                retorno.Mensagem = "Lote de Documentos Eletrônicos não localizado.";
                return retorno;
            }

            if (!objEletronicoLote.NumeroReciboEntrega.HasValue)
            {
                retorno.SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.ProcessadoComErro;
                retorno.Mensagem = "Número de recibo de entrega não localizado.";
                return retorno;
            }

            XmlDocument xmlRecibo;
            XmlDocument xmlRetorno;

            try
            {
                // Schema errors surface from TransmitirDocumentoSEFAZ as XmlException, and
                // database-save errors arrive wrapped in a plain Exception; both catch blocks
                // report the same message.
                xmlRecibo = this.GerarXmlConsultaRecibo(objEletronicoLote.NumeroReciboEntrega.Value);
                xmlRetorno = this.TransmitirDocumentoSEFAZ(pGrupo, pEmpresa, pUF, pNumeroLote, xmlRecibo);
            }
            catch (XmlException ex)
            {
                retorno.SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.ProcessadoComErro;
                retorno.SetMensagem("Ocorreu um erro na transmissão do arquivo", ex);
                return retorno;
            }
            catch (Exception ex)
            {
                retorno.SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.ProcessadoComErro;
                retorno.SetMensagem("Ocorreu um erro na transmissão do arquivo", ex);
                return retorno;
            }

            try
            {
                // A null response means the Transmitir handler threw; that exception is not kept,
                // so the message carries only a new empty exception.
                if (xmlRetorno != null)
                {
                    ProcessarRetornoLoteSefazEventArgs e = new ProcessarRetornoLoteSefazEventArgs(pGrupo, pEmpresa, pUF, this.TipoDocumento, pNumeroLote, xmlRecibo, xmlRetorno, this.Configuracao)
                    {
                        RetornoProcessamento = retorno
                    };

                    // The subscriber works on e.RetornoProcessamento, initially this same object,
                    // and may replace it, so the result is read back afterwards.
                    this.ProcessarRetorno(e);
                    retorno = e.RetornoProcessamento;
                    // Rejection forces the error state after the subscriber ran, overriding
                    // whatever state it set.
                    if (e.Rejeitar)
                        e.RetornoProcessamento.SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.ProcessadoComErro;

                    // Reprocessing re-runs the whole query once and returns the recursive
                    // call's result.
                    if (e.Reprocessar && numeroTentativasReprocessamento == 0)
                    {
                        // Incrementing before recursing stops the nested call from reprocessing
                        // again, and this outer call skips the QR-code step because it returns the
                        // nested result.
                        numeroTentativasReprocessamento++;
                        return this.Consultar(pGrupo, pEmpresa, pUF, pNumeroLote);
                    }
                }
                else
                {
                    Exception ex = new Exception();
                    retorno.SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.ProcessadoComErro;
                    retorno.SetMensagem("Ocorreu um erro ao tentar transmitir o lote", ex);
                    return retorno;
                }
            }
            catch (Exception ex)
            {
                // A failure inside the subscriber is recorded but does not return early, so the
                // QR-code step below still runs.
                retorno.SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.ProcessadoComErro;
                retorno.SetMensagem("Ocorreu um erro ao tentar processar o retorno do documento eletrônico", ex);
            }

            // QR codes are generated for the whole lot only for CT-e and MDF-e; a failure there is
            // only logged and does not change the returned result.
            if (this.TipoDocumento == TipoDocumento.CTe || this.TipoDocumento == TipoDocumento.MDFe)
            {
                GerarQRCode gerarQRCode = new GerarQRCode(this.Conexao);
                RetornoDrateVioVirtual2 QRCode = gerarQRCode.GerarQRCodeLote(pGrupo, pEmpresa, pUF, (int) this.TipoDocumento, pNumeroLote, false);
                if (QRCode.SituacaoProcessamento == Types.DrateVioVirtual2.Enums.SituacaoProcessamento.ProcessadoComErro)
                {
                    this.Conexao.WriteLineLog("Erro ao Gerar o QRCodeCTe: " + QRCode.Mensagem + ".", TipoMensagemLog.ErroSistemico);
                }
            }
            return retorno;
        }

        /// <summary>
        /// Builds the request as text and then parses it, so a malformed value fails here with an
        /// XmlException. For a sigla S the root is consReciS, in a namespace ending with lowercase
        /// S and versioned by the configuration. The body holds only the environment code and the
        /// receipt number.
        /// </summary>
        private XmlDocument GerarXmlConsultaRecibo(long pNumeroReciboEntrega)
        {
            string siglaDocumento = BLL.DocumentoEletronicoLote.SiglaDocumento(this.TipoDocumento);

            StringBuilder sbXml = new StringBuilder();
            sbXml.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            sbXml.AppendFormat("<consReci{0} xmlns=\"http://www.portalfiscal.inf.br/{1}\" versao=\"{2}\">", siglaDocumento, siglaDocumento.ToLower(),
                this.Configuracao.Versao);
            sbXml.AppendFormat("<tpAmb>{0}</tpAmb>", this.Configuracao.AmbienteEmissao.GetXmlEnumValue());
            sbXml.AppendFormat("<nRec>{0}</nRec>", pNumeroReciboEntrega);
            sbXml.AppendFormat("</consReci{0}>", siglaDocumento);

            XmlDocument documento = new XmlDocument();
            documento.LoadXml(sbXml.ToString());
            return documento;
        }

        private XmlDocument TransmitirDocumentoSEFAZ(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, XmlDocument xmlRecepcaoLote)
        {
            // Lot 123 with no override gives 00000123 plus the suffix; PadLeft only pads, so
            // numbers longer than eight digits are kept whole.
            string arquivoTransmissao = !string.IsNullOrEmpty(this.NomeArquivoEnvio) ? this.NomeArquivoEnvio : pNumeroLote.ToString().PadLeft(8, '0') +
            this.SufixoArquivoEnvio + ".xml";
            string arquivoRetorno = !string.IsNullOrEmpty(this.NomeArquivoRetorno) ? this.NomeArquivoRetorno : pNumeroLote.ToString().PadLeft(8, '0') +
            this.SufixoArquivoRetorno + ".xml";

            BLL.DrateVioVirtual2.FileSystem fileSystem = new BLL.DrateVioVirtual2.FileSystem(pGrupo, pEmpresa);

            using (BLL.DrateVioVirtual2.ValidaDocumento validaDocumento = new BLL.DrateVioVirtual2.ValidaDocumento(this.Conexao))
            {
                string erroValidaSchema = validaDocumento.ValidarSchema(xmlRecepcaoLote, this.TipoDocumento, this.Configuracao);
                // XSD não validado, grava XML com NumeroLote mesmo e lança a Exceção
                if (!string.IsNullOrEmpty(erroValidaSchema))
                {
                    // Talvez o XSD não tenha sido atualizado. Neste caso, não teria problema em gravar com o NR Recibo
                    if (string.IsNullOrEmpty(this.NomeArquivoRetorno))
                    {
                        long numeroRecibo = BLL.DocumentoEletronicoLote.PegarNumeroRecibo(this.Conexao, pGrupo, pEmpresa, pUF, (int) this.TipoDocumento, pNumeroLote);
                        if (numeroRecibo > 0)
                        {
                            arquivoRetorno = String.Concat(numeroRecibo, this.SufixoArquivoRetorno, ".xml");
                        }
                    }

                    // On a schema error only the request file is saved, then the XmlException is
                    // thrown for Consultar to report.
                    fileSystem.Save(this.ServicoEnvio, arquivoTransmissao, xmlRecepcaoLote);
                    fileSystem.Dispose();

                    throw new XmlException(erroValidaSchema);
                }
            }

            // The arguments carry the certificate found by the configured serial, the request and
            // the configuration; the response is read back from e.XmlResposta after the handler
            // runs.
            TransmitirLoteSefazEventArgs e = new TransmitirLoteSefazEventArgs(CertificadoDigital.GetCertificado(this.Configuracao.SerialCertificadoDigital), xmlRecepcaoLote
            , this.Configuracao);

            try
            {
                // Any exception from the handler is swallowed and turned into a null result, which
                // Consultar reports as a failed transmission.
                this.TentarTransmitir(this.Transmitir, e);
            }
            catch (Exception)
            {
                return null;
            }

            XmlDocument xmlResposta = e.XmlResposta;

            // Files and the database copy are written only after a successful transmission and
            // before the status code is inspected.
            fileSystem.Save(this.ServicoEnvio, arquivoTransmissao, xmlRecepcaoLote);
            fileSystem.Save(this.ServicoRetorno, arquivoRetorno, xmlResposta);
            fileSystem.Dispose();

            this.GravarXmlBanco(pGrupo, pEmpresa, pUF, pNumeroLote, xmlResposta);

            // Only cStat is used; without RegexOptions.Singleline the dot does not cross line
            // breaks, and when nothing matches codStatus is empty, so the extra log below is
            // skipped.
            Match resultMatch = Regex.Match(xmlResposta.OuterXml, @"<cStat>(?<cStat>\d{3})</cStat>.*?<xMotivo>(?<xMotivo>.*?)</xMotivo>", RegexOptions.IgnoreCase);
            string codStatus = resultMatch.Groups["cStat"].Value;

            // This extra log is written only for status 678 and only when
            // LogarUtilizacaoServicosSefaz is true; a missing setting converts to false, while
            // text other than true or false throws.
            if (codStatus == "678" && Convert.ToBoolean(ConfigurationManager.AppSettings["LogarUtilizacaoServicosSefaz"]))
            {
                string nameMetodo = new System.Diagnostics.StackFrame(1).GetMethod().ToString();
                string consultaLogSistema = new BLL.LogSistema().ConsultaLogSistema(this.Conexao, "Consulta de recibo de um lote na SEFAZ");
                string tipoUso = "Consulta de recibo de um lote na SEFAZ - Uso Indevido";
                BLL.LogSistema.GeraLogConsultas(this.Conexao, 1, nameMetodo, consultaLogSistema.ToString(), tipoUso, false);
            }

            if (Convert.ToBoolean(ConfigurationManager.AppSettings["LogarUtilizacaoServicosSefaz"]))
            {
                // This general usage log names the method three frames up the call stack and
                // records the group, company, UF and lot as text.
                string nameMetodo = new System.Diagnostics.StackFrame(3).GetMethod().ToString();

                StringBuilder consultaSQL = new StringBuilder();
                consultaSQL.AppendFormat(String.Format("Grupo: {0} ", pGrupo));
                consultaSQL.AppendFormat(String.Format("Empresa: {0} ", pEmpresa));
                consultaSQL.AppendFormat(String.Format("UF: {0} ", pUF));
                consultaSQL.AppendFormat(String.Format("Número Lote: {0} ", pNumeroLote));

                string tipoUso = "Consulta de recibo de um lote na SEFAZ";
                BLL.LogSistema.GeraLogConsultas(this.Conexao, 1, nameMetodo, consultaSQL.ToString(), tipoUso, false);
            }

            return xmlResposta;
        }

        /// <summary>
        /// Keeps one stored response per group, company, UF, document type and lot, inserting when
        /// none exists and updating otherwise. DtInc is set to the SystemDateTime special value.
        /// </summary>
        private void GravarXmlBanco(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, XmlDocument pXmlRetornoProcessamento)
        {
            try
            {
                Types.XmlDocumentoEletronicoLote xmlDocumentoEletronicoLote = new Types.XmlDocumentoEletronicoLote()
                {
                    Grupo = pGrupo,
                    Empresa = pEmpresa,
                    TipoDocumento = (int) this.TipoDocumento,
                    Uf = pUF,
                    NumeroLote = pNumeroLote,
                };

                xmlDocumentoEletronicoLote.XmlRetornoProcessamento = pXmlRetornoProcessamento.OuterXml;
                xmlDocumentoEletronicoLote.AddSpecialValues("DtInc", BancoDados.SpecialValues.SystemDateTime);

                BLL.XmlDocumentoEletronicoLote bllXmlDocumentoEletronicoLote = new BLL.XmlDocumentoEletronicoLote(this.Conexao);
                if (!bllXmlDocumentoEletronicoLote.Exists(pGrupo, pEmpresa, pUF, this.TipoDocumento, pNumeroLote))
                {
                    bllXmlDocumentoEletronicoLote.Insert(xmlDocumentoEletronicoLote);
                }
                else
                {
                    bllXmlDocumentoEletronicoLote.Update(xmlDocumentoEletronicoLote);
                }
            }
            catch (Exception ex)
            {
                // The original exception is flattened into the message text, with its inner
                // exception appended after a tab; it is not attached as InnerException.
                throw new Exception("Ocorreu um erro ao tentar gravar o XML no Banco de Dados: " + ex.Message + "\t" + ex.InnerException);
            }
        }
        #endregion
    }
}
