/*
 * Queries and downloads the electronic invoices addressed to a branch. Each public method loads
 * Configuracao, has ArquivoXML build the request text, sends it through a private transmit helper,
 * and passes the reply to Retorno inside a database transaction. Configuracao must be loaded
 * first, because both transmit helpers read the version, certificate serial, URL, proxy and state
 * code from it. Consultar repeats the send-and-process step page by page, carrying the NSU from
 * one reply into the next request. Failures come back as Sucesso false with a message rather than
 * as exceptions, except for exception types the catches do not cover.
 */
using System;
using System.Linq;
using System.Text;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using System.Xml;
using DrateVio.Virtual.BLL.DrateVioVirtual2;
using DrateVio.Virtual.Util;
using System.Configuration;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.BLL;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.MDe
{
    /// <summary>
    /// Holds one connection and one Configuracao for all calls, so each public call reloads the
    /// settings and overwrites whatever the previous call loaded.
    /// </summary>
    public class ConsultaNFe : BaseObject
    {
        PelvivioConnection Conexao;
        /// <summary>
        /// Created once against Conexao, filled by Carregar at the start of each public method, and
        /// read afterwards by the transmit helpers.
        /// </summary>
        Configuracao Configuracao;

        public ConsultaNFe(PelvivioConnection pConexao)
        {
            Conexao = pConexao;
            Configuracao = new Configuracao(Conexao);
        }

        /// <summary>
        /// Returns the result of the last page processed, because each pass replaces retorno. Any
        /// step that fails returns at once with Sucesso false and a message naming the stage that
        /// failed.
        /// </summary>
        public DrateVio.Virtual.Types.DrateVioVirtual2.RetornoDrateVioVirtual2Simples Consultar(int pGrupo, int pEmpresa, int pFilial, int pUnidade)
        {
            string xmlEnvio;
            DrateVio.Virtual.Types.DrateVioVirtual2.RetornoDrateVioVirtual2Simples retorno = new RetornoDrateVioVirtual2Simples();
            try
            {
                // Uses the overload that takes pUnidade, unlike the download methods. If loading
                // fails, the method returns before any request is built.
                Configuracao.Carregar(Types.Enums.TipoDocumento.NFeDistribuicaoDFe, pGrupo, pEmpresa, pFilial, pUnidade, DrateVio.Virtual.Types.Enums.ServicoDocumentoEletronico.MDeConsultarNotasEnvio);
            }
            catch (Exception e)
            {
                retorno.Sucesso = false;
                retorno.DescricaoRetorno = String.Format("Ocorreu um Erro ao carregar informações: {0} \t {1}", e.Message, e.InnerException);
                return retorno;
            }

            // The starting NSU stays "0" unless the branch parameter below selects resuming from
            // the highest NSU already stored for the branch.
            string lUltNSU = "0";
            bool indicadorContinuacao = true;

            using (DrateVio.Virtual.BLL.Filial_Parametro filParam = new DrateVio.Virtual.BLL.Filial_Parametro(Conexao))
            {
                // Reads only the iBuscarMDeDocumentoEmitidoConta column of the branch parameters,
                // exposed as BuscarDocumentos.
                var fP = filParam.AddColumn(Types.Enums.Columns.Filial_Parametro.iBuscarMDeDocumentoEmitidoConta).Select(pGrupo, pEmpresa, pFilial);
                // Only the value 2 switches to the stored maximum. Any other value keeps "0".
                if (fP.BuscarDocumentos == 2)
                {
                    using (DrateVio.Virtual.BLL.ManifestacaoDestinatario md = new DrateVio.Virtual.BLL.ManifestacaoDestinatario(Conexao))
                    {
                        lUltNSU = md.MaximoNSU(pGrupo, pEmpresa, pFilial);
                    }
                }
            }

            // Each pass builds, sends and stores one page, then takes the next NSU and the
            // continuation flag from the processed reply. For example, a reply with ultNSU "150"
            // and continuation true makes the next request start from "150". The loop stops once
            // the flag is false.
            do
            {
                try
                {
                    DrateVio.Virtual.Types.LoteExportacaoEdi lote = new DrateVio.Virtual.Types.LoteExportacaoEdi();

                    // Writes an export batch and hands the request XML back through xmlEnvio. Any
                    // entry in lote.ChildLog means generation problems were logged under that
                    // batch's Sequencia, and the method returns without sending.
                    lote = DrateVio.Virtual.BLL.DrateVioVirtual2.MDe.ArquivoXML.ConsultaMDe(Conexao, out xmlEnvio, pGrupo, pEmpresa, pFilial, Configuracao.Versao, lUltNSU);

                    if (lote.ChildLog.Count > 0)
                    {
                        retorno.Sucesso = false;
                        retorno.DescricaoRetorno = String.Format("Verifique o relatório de Log de Exportação de EDI, Sequência do Lote {0}.", lote.Sequencia);
                        return retorno;
                    }
                }
                catch (Exception e)
                {
                    retorno.Sucesso = false;
                    retorno.DescricaoRetorno = String.Format("Ocorreu ao tentar gerar o arquivo de Consulta de Notas para Destinatário {0} \t {1}", e.Message, e.InnerException);
                    return retorno;
                }


                XmlDocument _xmlEnvio;
                XmlDocument xmlRetorno;

                // Only XmlException is caught here. That covers malformed xmlEnvio text and the
                // schema error thrown by TransmiteConsultaMDe; other exceptions from the web call
                // leave Consultar uncaught.
                try
                {
                    _xmlEnvio = new XmlDocument();
                    _xmlEnvio.LoadXml(xmlEnvio);
                    // Validation, the web call, file saving and usage logging all happen inside
                    // this call.
                    xmlRetorno = TransmiteConsultaMDe(pGrupo, pEmpresa, pFilial, _xmlEnvio);
                }
                catch (XmlException _xmlException)
                {
                    retorno.Sucesso = false;
                    retorno.DescricaoRetorno = String.Format("Ocorreu um erro na transmissão do arquivo:" + Environment.NewLine + "{0}\t{1}", _xmlException.Message, _xmlException.InnerException);
                    return retorno;
                }

                try
                {
                    // Each page gets its own transaction, so pages committed on earlier passes
                    // stay stored when a later page fails and is rolled back.
                    Conexao.BeginTransaction();
                    using (DrateVio.Virtual.BLL.DrateVioVirtual2.MDe.Retorno ret = new DrateVio.Virtual.BLL.DrateVioVirtual2.MDe.Retorno(Conexao))
                    {
                        retorno = ret.ProcessarRetconsNFeDest(pGrupo, pEmpresa, pFilial, pUnidade, xmlRetorno, Configuracao.Versao);
                        // Both values are copied out before ret is disposed, because the loop test
                        // and the next request depend on them.
                        indicadorContinuacao = ret.indicadorContinuacao;
                        lUltNSU = ret.ultNSU;
                    }
                    Conexao.CommitTransaction();
                }
                catch (Exception e)
                {
                    // The rollback undoes only the current page. The loop is ended and the
                    // exception text is returned.
                    Conexao.RollbackTransaction();
                    retorno.Sucesso = false;
                    retorno.DescricaoRetorno = String.Format("Ocorreu um erro ao tentar processar o retorno da Consulta para MDe:" + Environment.NewLine + "{0}\t{1}", e.Message, e.InnerException);
                    indicadorContinuacao = false;
                    return retorno;
                }

            } while (indicadorContinuacao);

            return retorno;
        }

        /// <summary>
        /// Validates the request against the schema and sends it with the configured client
        /// certificate and proxy. It then saves the request and reply files and, when the setting
        /// is on, logs the use. A failed schema check throws XmlException carrying the validation
        /// text.
        /// </summary>
        private XmlDocument TransmiteConsultaMDe(int pGrupo, int pEmpresa, int pFilial, XmlDocument XmlRecepcaoConsulta)
        {
            // A single timestamp, to the second, is shared by both file names so a request and its
            // reply can be paired; for example, stamp S gives S-cons-nfe.xml and
            // S-ret-cons-nfe.xml.
            string dataEnvio = DateTime.Now.ToString("yyyyMMddHHmmss");
            string nomeArquivoEnvio = dataEnvio + "-cons-nfe" + ".xml";
            string nomeArquivoRetorno = dataEnvio + "-ret-cons-nfe" + ".xml";

            FileSystem FS = new FileSystem(pGrupo, pEmpresa);
            using (ValidaDocumento valida = new ValidaDocumento(Conexao))
            {
                string erro = valida.ValidarSchema(XmlRecepcaoConsulta, Types.Enums.TipoDocumento.NFeDistribuicaoDFe, Configuracao);
                // A non-empty string means validation failed. Only the request file is saved, and
                // the XmlException is caught by Consultar's transmit handler.
                if (!String.IsNullOrEmpty(erro))
                {
                    FS.Save(ServicoDocumentoEletronico.MDeConsultarNotasEnvio, nomeArquivoEnvio, XmlRecepcaoConsulta);
                    FS.Dispose();

                    throw new XmlException(erro);
                }
            }

            // The certificate is looked up by the serial in Configuracao and attached below as the
            // client certificate of the HTTPS call.
            System.Security.Cryptography.X509Certificates.X509Certificate2 _certificado = CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital);

            using (DrateVio.Virtual.Services.WS.NFe.ConsultaDestinatario.NfeConsultaDest _consulta = new DrateVio.Virtual.Services.WS.NFe.ConsultaDestinatario.NfeConsultaDest())
            {
                // The SOAP header carries the state code and the layout version from Configuracao.
                DrateVio.Virtual.Services.WS.NFe.ConsultaDestinatario.nfeCabecMsg _cabecalho = new DrateVio.Virtual.Services.WS.NFe.ConsultaDestinatario.nfeCabecMsg()
                {
                    cUF = Configuracao.CodigoIBGEEstado.ToString(),
                    versaoDados = Configuracao.Versao
                };

                _consulta.ClientCertificates.Add(_certificado);
                _consulta.nfeCabecMsgValue = _cabecalho;
                _consulta.Url = Configuracao.UrlWebService;
                // The proxy is built from the Proxy value loaded into Configuracao.
                _consulta.Proxy = Network.CreateWebProxy(Configuracao.Proxy);

                XmlDocument xmlRetorno = new XmlDocument();

                // The reply is loaded from its OuterXml into a fresh document, which is the one
                // saved and returned.
                xmlRetorno.LoadXml(_consulta.nfeConsultaNFDest(XmlRecepcaoConsulta).OuterXml);

                // Request and reply are saved only after the call returns, so if the web call
                // throws, neither file is written.
                FS.Save(ServicoDocumentoEletronico.MDeConsultarNotasEnvio, nomeArquivoEnvio, XmlRecepcaoConsulta);
                FS.Save(ServicoDocumentoEletronico.MDeConsultarNotasRetorno, nomeArquivoRetorno, xmlRetorno);

                FS.Dispose();

                // Takes the first three-digit cStat that is later followed by an xMotivo,
                // case-insensitively. When it equals "678" and the setting is on, an extra entry
                // labelled as undue use is logged. Convert.ToBoolean gives false for a missing
                // setting and throws FormatException for text other than true or false.
                if (System.Text.RegularExpressions.Regex.Match(xmlRetorno.OuterXml, @"<cStat>(?<cStat>\d{3})</cStat>.*?<xMotivo>(?<xMotivo>.*?)</xMotivo>", System.Text.RegularExpressions.RegexOptions.IgnoreCase).Groups["cStat"].Value == "678" && Convert.ToBoolean(ConfigurationManager.AppSettings["LogarUtilizacaoServicosSefaz"]))
                {
                    // Frame 1 is the method that called this helper; its signature is logged as
                    // the user field.
                    string usuario = new System.Diagnostics.StackFrame(1).GetMethod().ToString();
                    // The text stored under the query label is fetched from the system log and
                    // reused as the message of the undue-use entry.
                    string nomeMaquina = new LogSistema().ConsultaLogSistema(Conexao, "Consultar Notas Manifestação Destinatário");
                    string _nomeMaquina = "Consultar Notas Manifestação Destinatário - Uso Indevido";
                    LogSistema.GeraLogConsultas(Conexao, 1, usuario, nomeMaquina.ToString(), _nomeMaquina, false);
                }

                if (Convert.ToBoolean(ConfigurationManager.AppSettings["LogarUtilizacaoServicosSefaz"]))
                {
                    // Frame 2 is one level above the caller of this helper, and its signature
                    // names the function in the usage log.
                    string funcao = new System.Diagnostics.StackFrame(2).GetMethod().ToString();
                    
                    StringBuilder xmlMensagemSefaz = new StringBuilder();
                    xmlMensagemSefaz.AppendFormat(String.Format("Grupo: {0} ", pGrupo));
                    xmlMensagemSefaz.AppendFormat(String.Format("Empresa: {0} ", pEmpresa));
                    xmlMensagemSefaz.AppendFormat(String.Format("Filial: {0} ", pFilial));                    
                    xmlMensagemSefaz.AppendFormat(String.Format("XML consulta: {0} ", XmlRecepcaoConsulta.OuterXml));

                    string nomeMaquina = "Consultar Notas Manifestação Destinatário";

                    // This general usage entry is written on every call while the setting is on,
                    // in addition to any undue-use entry above.
                    LogSistema.GeraLogConsultas(Conexao, 1, funcao, xmlMensagemSefaz.ToString(), nomeMaquina, false);
                }

                return xmlRetorno;
            }
        }

        /// <summary>
        /// Runs the same steps as one pass of Consultar, without looping. The request is built for
        /// pUsuarioMark, sent through TransmiteDownloadMDe, and the reply stored by
        /// ProcessarRetDownloadNFe in one transaction.
        /// </summary>
        public DrateVio.Virtual.Types.DrateVioVirtual2.RetornoDrateVioVirtual2Simples Download(int pGrupo, int pEmpresa, int pFilial, int pUsuarioMark)
        {
            string xmlEnvio;
            DrateVio.Virtual.Types.DrateVioVirtual2.RetornoDrateVioVirtual2Simples retorno = new RetornoDrateVioVirtual2Simples();
            try
            {
                // Loads the download service settings through the overload without a unit
                // argument.
                Configuracao.Carregar(Types.Enums.TipoDocumento.NFeDistribuicaoDFe, pGrupo, pEmpresa, pFilial, DrateVio.Virtual.Types.Enums.ServicoDocumentoEletronico.MDeDownloadNotasEnvio);
            }
            catch (Exception e)
            {
                retorno.Sucesso = false;
                retorno.DescricaoRetorno = String.Format("Ocorreu um Erro ao carregar as configurações: {0}\t{1}", e.Message, e.InnerException);
                return retorno;
            }

            try
            {
                DrateVio.Virtual.Types.LoteExportacaoEdi lote = new DrateVio.Virtual.Types.LoteExportacaoEdi();

                // Builds the download request for the invoices tied to pUsuarioMark. A non-empty
                // ChildLog stops the method before sending, as in Consultar.
                lote = DrateVio.Virtual.BLL.DrateVioVirtual2.MDe.ArquivoXML.DownloadMDe(Conexao, out xmlEnvio, pGrupo, pEmpresa, pFilial, pUsuarioMark, Configuracao.Versao);

                if (lote.ChildLog.Count > 0)
                {
                    retorno.Sucesso = false;
                    retorno.DescricaoRetorno = String.Format("Verifique o relatório de Log de Exportação de EDI, Sequência do Lote {0}.", lote.Sequencia);
                    return retorno;
                }
            }
            catch (Exception e)
            {
                retorno.Sucesso = false;
                retorno.DescricaoRetorno = String.Format("Ocorreu ao tentar gerar o arquivo de Consulta de Notas para Destinatário {0} \t {1}", e.Message, e.InnerException);
                return retorno;
            }


            XmlDocument _xmlEnvio;
            XmlDocument xmlRetorno;

            // As in Consultar, only XmlException is caught around the transmit step.
            try
            {
                _xmlEnvio = new XmlDocument();
                _xmlEnvio.LoadXml(xmlEnvio);
                xmlRetorno = TransmiteDownloadMDe(pGrupo, pEmpresa, pFilial, _xmlEnvio);
            }
            catch (XmlException _xmlException)
            {
                retorno.Sucesso = false;
                retorno.DescricaoRetorno = String.Format("Ocorreu um erro na transmissão do arquivo:" + Environment.NewLine + "{0}\t{1}", _xmlException.Message, _xmlException.InnerException);
                return retorno;
            }

            try
            {
                // A processing error rolls back everything this reply stored, and the result then
                // carries the exception text.
                Conexao.BeginTransaction();
                using (DrateVio.Virtual.BLL.DrateVioVirtual2.MDe.Retorno ret = new DrateVio.Virtual.BLL.DrateVioVirtual2.MDe.Retorno(Conexao))
                {
                    // The processing result replaces retorno and is what the method returns on
                    // success.
                    retorno = ret.ProcessarRetDownloadNFe(pGrupo, pEmpresa, pFilial, xmlRetorno, Configuracao.Versao);
                }
                Conexao.CommitTransaction();
            }
            catch (Exception e)
            {
                Conexao.RollbackTransaction();
                retorno.Sucesso = false;
                retorno.DescricaoRetorno = String.Format("Ocorreu um erro ao tentar processar o donwload da Nota Fiscal:" + Environment.NewLine + "{0}\t{1}", e.Message, e.InnerException);
                return retorno;
            }

            return retorno;
        }

        /// <summary>
        /// Identical to Download, except that ArquivoXML builds the request from pSequencia instead
        /// of a user mark.
        /// </summary>
        public DrateVio.Virtual.Types.DrateVioVirtual2.RetornoDrateVioVirtual2Simples Download_Sequencia(int pGrupo, int pEmpresa, int pFilial, int pSequencia)
        {
            string xmlEnvio;
            DrateVio.Virtual.Types.DrateVioVirtual2.RetornoDrateVioVirtual2Simples retorno = new RetornoDrateVioVirtual2Simples();
            try
            {
                Configuracao.Carregar(Types.Enums.TipoDocumento.NFeDistribuicaoDFe, pGrupo, pEmpresa, pFilial, DrateVio.Virtual.Types.Enums.ServicoDocumentoEletronico.MDeDownloadNotasEnvio);
            }
            catch (Exception e)
            {
                retorno.Sucesso = false;
                retorno.DescricaoRetorno = String.Format("Ocorreu um Erro ao carregar as configurações: {0}\t{1}", e.Message, e.InnerException);
                return retorno;
            }

            try
            {
                DrateVio.Virtual.Types.LoteExportacaoEdi lote = new DrateVio.Virtual.Types.LoteExportacaoEdi();

                // The request is generated for the single sequence given, and its errors are
                // reported through the batch log as in Download.
                lote = DrateVio.Virtual.BLL.DrateVioVirtual2.MDe.ArquivoXML.DownloadMDe_Sequencia(Conexao, out xmlEnvio, pGrupo, pEmpresa, pFilial, pSequencia, Configuracao.Versao);

                if (lote.ChildLog.Count > 0)
                {
                    retorno.Sucesso = false;
                    retorno.DescricaoRetorno = String.Format("Verifique o relatório de Log de Exportação de EDI, Sequência do Lote {0}.", lote.Sequencia);
                    return retorno;
                }
            }
            catch (Exception e)
            {
                retorno.Sucesso = false;
                retorno.DescricaoRetorno = String.Format("Ocorreu ao tentar gerar o arquivo de Consulta de Notas para Destinatário {0} \t {1}", e.Message, e.InnerException);
                return retorno;
            }


            XmlDocument _xmlEnvio;
            XmlDocument xmlRetorno;

            try
            {
                _xmlEnvio = new XmlDocument();
                _xmlEnvio.LoadXml(xmlEnvio);
                xmlRetorno = TransmiteDownloadMDe(pGrupo, pEmpresa, pFilial, _xmlEnvio);
            }
            catch (XmlException _xmlException)
            {
                retorno.Sucesso = false;
                retorno.DescricaoRetorno = String.Format("Ocorreu um erro na transmissão do arquivo:" + Environment.NewLine + "{0}\t{1}", _xmlException.Message, _xmlException.InnerException);
                return retorno;
            }

            try
            {
                Conexao.BeginTransaction();
                using (DrateVio.Virtual.BLL.DrateVioVirtual2.MDe.Retorno ret = new DrateVio.Virtual.BLL.DrateVioVirtual2.MDe.Retorno(Conexao))
                {
                    retorno = ret.ProcessarRetDownloadNFe(pGrupo, pEmpresa, pFilial, xmlRetorno, Configuracao.Versao);
                }
                Conexao.CommitTransaction();
            }
            catch (Exception e)
            {
                Conexao.RollbackTransaction();
                retorno.Sucesso = false;
                retorno.DescricaoRetorno = String.Format("Ocorreu um erro ao tentar processar o donwload da Nota Fiscal:" + Environment.NewLine + "{0}\t{1}", e.Message, e.InnerException);
                return retorno;
            }

            return retorno;
        }

        /// <summary>
        /// Mirrors TransmiteConsultaMDe against the download web service. It uses the
        /// -download-nfe.xml and -ret-download-nfe.xml file names and the download service codes
        /// when saving.
        /// </summary>
        private XmlDocument TransmiteDownloadMDe(int pGrupo, int pEmpresa, int pFilial, XmlDocument XmlRecepcaoConsulta)
        {
            string dataEnvio = DateTime.Now.ToString("yyyyMMddHHmmss");
            string nomeArquivoEnvio = dataEnvio + "-download-nfe.xml";
            string nomeArquivoRetorno = dataEnvio + "-ret-download-nfe.xml";

            FileSystem FS = new FileSystem(pGrupo, pEmpresa);
            using (ValidaDocumento valida = new ValidaDocumento(Conexao))
            {
                string erro = valida.ValidarSchema(XmlRecepcaoConsulta, Types.Enums.TipoDocumento.NFeDistribuicaoDFe, Configuracao);
                if (!String.IsNullOrEmpty(erro))
                {
                    // On a schema failure, only the request is saved under the download envio
                    // service before the XmlException is thrown.
                    FS.Save(ServicoDocumentoEletronico.MDeDownloadNotasEnvio, nomeArquivoEnvio, XmlRecepcaoConsulta);
                    FS.Dispose();

                    throw new XmlException(erro);
                }
            }

            System.Security.Cryptography.X509Certificates.X509Certificate2 _certificado = CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital);

            using (DrateVio.Virtual.Services.WS.NFe.DownloadNF.NfeDownloadNF _consulta = new DrateVio.Virtual.Services.WS.NFe.DownloadNF.NfeDownloadNF())
            {
                DrateVio.Virtual.Services.WS.NFe.DownloadNF.nfeCabecMsg _cabecalho = new DrateVio.Virtual.Services.WS.NFe.DownloadNF.nfeCabecMsg()
                {
                    cUF = Configuracao.CodigoIBGEEstado.ToString(),
                    versaoDados = Configuracao.Versao
                };

                _consulta.ClientCertificates.Add(_certificado);
                _consulta.nfeCabecMsgValue = _cabecalho;
                _consulta.Url = Configuracao.UrlWebService;
                _consulta.Proxy = Network.CreateWebProxy(Configuracao.Proxy);

                XmlDocument xmlRetorno = new XmlDocument();

                // The reply goes through OuterXml into a new document, which is then saved and
                // returned.
                xmlRetorno.LoadXml(_consulta.nfeDownloadNF(XmlRecepcaoConsulta).OuterXml);

                FS.Save(ServicoDocumentoEletronico.MDeDownloadNotasEnvio, nomeArquivoEnvio, XmlRecepcaoConsulta);
                FS.Save(ServicoDocumentoEletronico.MDeDownloadNotasRetorno, nomeArquivoRetorno, xmlRetorno);

                FS.Dispose();

                // Applies the same cStat "678" check and undue-use entry as the query helper,
                // under the download label.
                if (System.Text.RegularExpressions.Regex.Match(xmlRetorno.OuterXml, @"<cStat>(?<cStat>\d{3})</cStat>.*?<xMotivo>(?<xMotivo>.*?)</xMotivo>", System.Text.RegularExpressions.RegexOptions.IgnoreCase).Groups["cStat"].Value == "678" && Convert.ToBoolean(ConfigurationManager.AppSettings["LogarUtilizacaoServicosSefaz"]))
                {
                    string usuario = new System.Diagnostics.StackFrame(1).GetMethod().ToString();
                    string nomeMaquina = new LogSistema().ConsultaLogSistema(Conexao, "Download Notas Manifestação Destinatario");
                    string _nomeMaquina = "Download Notas Manifestação Destinatario - Uso Indevido";
                    LogSistema.GeraLogConsultas(Conexao, 1, usuario, nomeMaquina.ToString(), _nomeMaquina, false);
                }

                if (Convert.ToBoolean(ConfigurationManager.AppSettings["LogarUtilizacaoServicosSefaz"]))
                {
                    // Frame 2 is one level above the caller of this helper, which is what Download
                    // or Download_Sequencia was called from.
                    string funcao = new System.Diagnostics.StackFrame(2).GetMethod().ToString();

                    StringBuilder xmlMensagemSefaz = new StringBuilder();
                    xmlMensagemSefaz.AppendFormat(String.Format("Grupo: {0} ", pGrupo));
                    xmlMensagemSefaz.AppendFormat(String.Format("Empresa: {0} ", pEmpresa));
                    xmlMensagemSefaz.AppendFormat(String.Format("Filial: {0} ", pFilial));
                    xmlMensagemSefaz.AppendFormat(String.Format("XML Consulta: {0} ", XmlRecepcaoConsulta.OuterXml));

                    string nomeMaquina = "Download Notas Manifestação Destinatario";

                    LogSistema.GeraLogConsultas(Conexao, 1, funcao, xmlMensagemSefaz.ToString(), nomeMaquina, false);
                }

                return xmlRetorno;
            }
        }
    }
}
