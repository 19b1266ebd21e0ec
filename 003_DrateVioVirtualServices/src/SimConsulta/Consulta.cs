/*
 * Wraps three SIMConsulta web service queries: full or summary NFe XML by access key,
 * unemployment-insurance status by PIS, and transporter data by CNPJ/CPF. Each method reads the
 * company configuration, checks it with ValidarDadosAcessoSimConsulta, and builds a proxy from the
 * stored settings. It then calls the service with a ten-minute timeout and maps the answer into a
 * RetornoWSSimConsulta. Failures are not thrown. They come back as erro = true with a text in
 * mensagem, and nested catch blocks tell service errors apart from parsing errors. The NFe query
 * also checks the electronic-document store first and imports the downloaded XML into it.
 */
using System;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.OpenAccess;
using System.Xml;
using DrateVio.Virtual.Util;
using System.Text.RegularExpressions;
using DrateVio.Virtual.Types.IxlaNor;
using System.Linq;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.Util.Structs;
using DrateVio.Virtual.Types.SimConsulta;
using DrateVio.Virtual.Services.WS.SimConsulta;
using System.Web.Services.Protocols;
using System.Net;


namespace DrateVio.Virtual.Services.SimConsulta
{
    public class Consulta
    {
        /// <summary>
        /// Shared by every method. It is passed to all BLL calls, and nothing here opens or closes
        /// it.
        /// </summary>
        private PelvivioConnection pelvivioConnection;

        public Consulta(PelvivioConnection pConexao)
        {
            this.pelvivioConnection = pConexao;
        }

        /// <summary>
        /// Métodos para retornar o XML da NFe (Completa) pela respectiva chave de acesso
        /// </summary>
        public RetornoWSSimConsulta ConsultaSimNFeCompleta(int pGrupo, int pEmpresa, int pFilial, string pChaveAcesso, bool pForcarDownload, bool pConsultaResumoNFe = false)
        {
            // Every exit path returns this object. erro and mensagem are always set before
            // returning, and conteudoxml only on some paths.
            RetornoWSSimConsulta result = new RetornoWSSimConsulta();
            XmlNode xmlResult = null;
            string xmlResultado = null;

            // Set before validation, so the key is echoed back even when the request is rejected.
            result.chaveacesso = pChaveAcesso;

            try
            {
                // Only the length is checked: any 44-character string passes to the lookup, digits
                // or not.
                if (string.IsNullOrEmpty(pChaveAcesso) || pChaveAcesso.Length != 44)
                {
                    result.erro = true;
                    result.mensagem = "Processo Abortado! Chave de acesso inválida.";
                    return result;
                }
                else
                {
                    //Verificar se o arquivo já foi importado
                    XmlDocumentoEletronico objDoc = BLL.XmlDocumentoEletronico.SelectByChaveAcesso(pelvivioConnection, pChaveAcesso);

                    // A stored document short-circuits the call unless pForcarDownload is true.
                    // When forced, the old row stays until a new XML has been downloaded and
                    // parsed (see the delete below).
                    if (objDoc.HasRow && !pForcarDownload)
                    {
                        result.erro = false;
                        result.mensagem = "XML já importado.";
                        result.conteudoxml = objDoc.ConteudoXml;
                        return result;
                    }
                    else
                    {
                        //Buscar os dados da empresa (Configuração)
                        Empresa_Configuracao empConfig = new BLL.IxlaNor.Empresa_Configuracao(this.pelvivioConnection).Select(pGrupo, pEmpresa);
                        // Passes no second argument, so the validator requires URLsimConsultasNFe
                        // rather than the synchronous URL.
                        string errorMessage = this.ValidarDadosAcessoSimConsulta(empConfig);

                        if (!string.IsNullOrEmpty(errorMessage))
                        {
                            result.erro = true;
                            result.mensagem = errorMessage;
                            return result;
                        }
                        else
                        {
                            try
                            {


                            // The service object is disposed when the call finishes, so it is
                            // rebuilt on every request.
                            using (SIMConsultasNFeService serv = new SIMConsultasNFeService())
                            {

                                //Dados do Proxy de acesso para consumo do WebService SIMConsulta
                                ProxySettings proxy = new ProxySettings()
                                {
                                    Endereco = empConfig.EnderecoServidorProxy,
                                    Usuario = empConfig.UsuarioServidorProxy,
                                    Senha = empConfig.SenhaServidorProxy
                                };

                                // The port is copied only when configured; otherwise ProxySettings
                                // keeps its own default.
                                if (empConfig.PortaServidorProxy.HasValue)
                                    proxy.Porta = empConfig.PortaServidorProxy.Value;

                                serv.Url = empConfig.URLsimConsultasNFe;
                                serv.Proxy = (IWebProxy)Network.CreateWebProxy(proxy);
                                // The timeout is in milliseconds: 600000 ms is 10 minutes per
                                // call.
                                serv.Timeout = 600000;

                                 // The summary call returns a string into xmlResultado, while the
                                 // other two return an XmlNode into xmlResult. Processing below
                                 // relies on this split.
                                 if (pConsultaResumoNFe)
                                {
                                    xmlResultado = serv.GetNfeResumido310(empConfig.ChaveAcessosim, pChaveAcesso);
                                }
                                else if (empConfig.UtilizarCertificadoDigitalsimConsulta == 1)
                                {

                                    // Sends the stored certificate file as Base64 with its
                                    // password. A null certificate content makes
                                    // Convert.ToBase64String throw, which the catch below reports
                                    // as a web service error.
                                    XmlOrginalNFe pXmlOriginal = new XmlOrginalNFe
                                    {
                                        chaveAcesso = empConfig.ChaveAcessosim,
                                        chaveNfe = pChaveAcesso,
                                        certificadoBase64 = Convert.ToBase64String(empConfig.CertificadoDigitalConteudoArquivo),
                                        certificadoSenha = empConfig.CertificadoDigitalSenha,
                                        redirecionarSemCertificado = false

                                    };

                                    xmlResult = serv.GetNfeXMLOriginal(pXmlOriginal);
                                }
                                else
                                {
                                    xmlResult = serv.GetNfe4(empConfig.ChaveAcessosim, pChaveAcesso);
                                }
                            }

                            }
                            catch (Exception ex)
                            {
                                // The same three-part text (message, inner exception, stack trace)
                                // is built in every catch. This one also appends the service URL
                                // to help diagnose connection problems.
                                string msg, msgInner, msgStackTrace;
                                msg = ex.Message == null ? "" : ex.Message.ToString();
                                msgInner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                                msgStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                                result.erro = true;
                                result.mensagem = string.Format("Ocorreu um erro ao acesso o webservice.\r\n Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n Url SimConsulta: {3}",
                                                                msg, msgInner, msgStackTrace, empConfig.URLsimConsultasNFe);

                                return result;
                            }


                            #region Processar XML

                            try
                            {

                                // Summary results are returned raw in both mensagem and
                                // conteudoxml, with no XML check and no import.
                                if (pConsultaResumoNFe)
                                {
                                    result.erro = false;
                                    result.mensagem = xmlResultado;
                                    result.conteudoxml = xmlResultado;
                                    return result;
                                }
                                else
                                {
                                    // A null node from the service throws here and is reported
                                    // through the "erro ao ler o XML" catch.
                                    xmlResultado = xmlResult.OuterXml;
                                }

                                //Verificar se o resultado é um XML
                                Regex rx = new Regex("<infNFe", RegexOptions.IgnoreCase);
                                // Success is decided by a case-insensitive "<infNFe" appearing
                                // anywhere in the text, not by a schema check.
                                if (rx.Match(xmlResultado).Success)
                                {
                                    //Verificar se o XML retornado é válido
                                    XmlDocument xmlVerify = new XmlDocument();
                                    // Parsing before any database change makes malformed XML fail
                                    // into the catch with the stored row untouched.
                                    xmlVerify.LoadXml(xmlResultado);

                                    // Set before import, so the downloaded XML is returned even if
                                    // the import reports failure.
                                    result.conteudoxml = xmlResultado;

                                    //Remover Conteúdo da Base antes de Importar
                                    if (objDoc.HasRow)
                                    {
                                        // The delete runs before the import. If the import then
                                        // returns 0, the key is left with no stored document.
                                        BLL.XmlDocumentoEletronico.DeleteByChaveAcesso(pelvivioConnection, pChaveAcesso);
                                    }

                                    //Importar o XML
                                    ArquivoTexto objArquivo = new Util.ArquivoTexto();
                                    objArquivo.Nome = String.Format("{0}.xml", pChaveAcesso);
                                    objArquivo.Conteudo = xmlResultado;

                                    XmlDocumentoEletronico docImportado = new XmlDocumentoEletronico();
                                    // An id of 0 is the only failure signal checked; docImportado
                                    // is filled by reference but not read afterwards.
                                    long idImporte = BLL.XmlDocumentoEletronico.ImportaXmlDocumentoEletronicoSEFAZ(pelvivioConnection, pGrupo, pEmpresa, pFilial, objArquivo, ref docImportado, 3);

                                    if (idImporte == 0)
                                    {
                                        result.erro = true;
                                        result.mensagem = "Processo Abortado! Ocorreu um erro não identificado ao incluir o xml na base de dados.";
                                        return result;
                                    }
                                    else
                                    {
                                        result.erro = false;
                                        result.mensagem = "XML importado com sucesso!";
                                        return result;
                                    }
                                }
                                else
                                {
                                    // Any answer without NFe content counts as an error, whatever
                                    // its text. The raw answer is kept in conteudoxml.
                                    result.erro = true;
                                    result.conteudoxml = xmlResultado;

                                    //Não é um XML, verificar se o retorno foi de erro

                                    Regex rxErrorNFe = new Regex("<InfConsulta", RegexOptions.IgnoreCase);
                                    // Answers containing "<InfConsulta" are parsed so the
                                    // service's status text can be shown instead of the raw XML.
                                    if (rxErrorNFe.Match(xmlResultado).Success)
                                    {
                                        //Texto retornado possui uma estrutura de XML, Necessário realizar o tratamento
                                        XmlDocument xmlDoc = new XmlDocument();
                                        xmlDoc.LoadXml(xmlResultado);

                                        XmlNode infoConsulta = xmlDoc.GetElementsByTagName("InfConsulta")[0];

                                        if (infoConsulta != null)
                                        {
                                            // The XPath starts with "//" and matches by local
                                            // name. It searches the whole document regardless of
                                            // namespace, not just under infoConsulta. A missing
                                            // StatusDescricao makes the next line throw into the
                                            // read-error catch.
                                            XmlNode status = infoConsulta.SelectSingleNode("//*[local-name()='StatusDescricao']");
                                            result.mensagem = status.InnerXml.ToString();
                                        }
                                        else
                                            result.mensagem = "Processo Abortado! XML inválido. ";

                                    }
                                    else
                                    {
                                        // Plain-text answers are returned unchanged as the
                                        // message.
                                        result.mensagem = xmlResultado;
                                    }


                                    return result;
                                }
                            }
                            catch (Exception ex)
                            {
                                string msg, msgInner, msgStackTrace;
                                msg = ex.Message == null ? "" : ex.Message.ToString();
                                msgInner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                                msgStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                                result.erro = true;
                                result.mensagem = string.Format("Ocorreu um erro ao ler o XML.\r\n Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}",
                                                                msg, msgInner, msgStackTrace);

                                return result;
                            }

                            #endregion

                        }

                    }
                }

            }
            catch (Exception ex)
            {
                // Catches failures outside the inner blocks, such as the document lookup or the
                // configuration read.
                string msg, msgInner, msgStackTrace;
                msg = ex.Message == null ? "" : ex.Message.ToString();
                msgInner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                msgStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                result.erro = true;
                result.mensagem = string.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}",
                                                    msg, msgInner, msgStackTrace);
                return result;
            }
        }


        /// <summary>
        /// Métodos para fazer consulta síncrona de seguro desemprego
        /// </summary>
        public RetornoWSSimConsulta ConsultaSimSeguroDesemprego(int pGrupo, int pEmpresa, int pFilial, string pPIS, string pCPF = null)
        {
            // Same flow as the NFe query: resolve the PIS, validate the configuration, call the
            // synchronous service, and map the first returned row.
            RetornoWSSimConsulta result = new RetornoWSSimConsulta();
            WS.SimConsulta.Sincrona.DataReturn retornoSeguroDesemprego = null;

            // Echoed back even on failure, and overwritten below when the PIS is looked up by CPF.
            result.pis = pPIS;

            try
            {
                // The CPF is used only when no PIS was given; if both are given, the PIS wins.
                if (string.IsNullOrEmpty(result.pis) && !string.IsNullOrEmpty(pCPF))
                {
                    Cadastro_Continua objCadastroContinua = new BLL.Cadastro_Continua(this.pelvivioConnection).Select(pCPF);

                    if (!objCadastroContinua.HasRow)
                    {
                        result.erro = true;
                        result.mensagem = "Processo Abortado! Não foi encontrado cadastro do CPF informado.";
                        return result;
                    }
                    else
                        result.pis = objCadastroContinua.NumeroPIS;
                }

                // Also rejects a register found by CPF whose NumeroPIS is empty.
                if (string.IsNullOrEmpty(result.pis))
                {
                    result.erro = true;
                    result.mensagem = "Processo Abortado! PIS não informado.";
                    return result;
                }

                //Buscar os dados da empresa (Configuração)
                Empresa_Configuracao empConfig = new BLL.IxlaNor.Empresa_Configuracao(this.pelvivioConnection).Select(pGrupo, pEmpresa);
                // true switches the validator to require URLsimConsultasSincrona.
                string errorMessage = this.ValidarDadosAcessoSimConsulta(empConfig, true);

                if (!string.IsNullOrEmpty(errorMessage))
                {
                    result.erro = true;
                    result.mensagem = errorMessage;
                    return result;
                }
                else
                {

                    try
                    {

                        using (WS.SimConsulta.Sincrona.SIMConsultasService serv = new WS.SimConsulta.Sincrona.SIMConsultasService())
                        {

                            //Dados do Proxy de acesso para consumo do WebService SIMConsulta
                            ProxySettings proxy = new ProxySettings()
                            {
                                Endereco = empConfig.EnderecoServidorProxy,
                                Usuario = empConfig.UsuarioServidorProxy,
                                Senha = empConfig.SenhaServidorProxy
                            };

                            if (empConfig.PortaServidorProxy.HasValue)
                                proxy.Porta = empConfig.PortaServidorProxy.Value;

                            serv.Url = empConfig.URLsimConsultasSincrona;
                            serv.Proxy = (IWebProxy)Network.CreateWebProxy(proxy);
                            serv.Timeout = 600000;

                            // The query type is passed as a name and the parameter as a single
                            // "PIS=<number>" string.
                            retornoSeguroDesemprego = serv.ConsultaSincrona(empConfig.ChaveAcessosim, "ConsultaSeguroDesemprego", "PIS=" + result.pis);
                        }
                    }
                    catch (Exception ex)
                    {
                        string msg, msgInner, msgStackTrace;
                        msg = ex.Message == null ? "" : ex.Message.ToString();
                        msgInner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                        msgStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                        result.erro = true;
                        result.mensagem = string.Format("Ocorreu um erro ao acesso o webservice.\r\n Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n Url SimConsulta: {3}",
                                                        msg, msgInner, msgStackTrace, empConfig.URLsimConsultasSincrona);

                        return result;
                    }

                    // A null answer and an answer with no rows are both reported with the same
                    // abort message.
                    if (retornoSeguroDesemprego != null && retornoSeguroDesemprego.Rows.Count() > 0)
                    {
                        // Only codes 0, 2 and 5 count as success. ErrorDesc becomes the message in
                        // both cases, so it may be informational.
                        if (retornoSeguroDesemprego.ErrorCode == 2 || retornoSeguroDesemprego.ErrorCode == 5 || retornoSeguroDesemprego.ErrorCode == 0)
                            result.erro = false;
                        else
                            result.erro = true;

                        result.mensagem = retornoSeguroDesemprego.ErrorDesc;
                        // Only the first row is read. Its Status, as text, becomes the return
                        // code.
                        result.codigoretorno = retornoSeguroDesemprego.Rows.FirstOrDefault().Status.ToString();
                    }
                    else
                    {
                        result.erro = true;
                        result.mensagem = "Processo Abortado! Não foi possível obter o retorno do webservice.";
                    }

                    return result;

                }

            }
            catch (Exception ex)
            {
                string msg, msgInner, msgStackTrace;
                msg = ex.Message == null ? "" : ex.Message.ToString();
                msgInner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                msgStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                result.erro = true;
                result.mensagem = string.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}",
                                                    msg, msgInner, msgStackTrace);
                return result;
            }
        }


        /// <summary>
        /// Método para consultar informações sobre o transportador na ANTT
        /// </summary>
        /// <param name="pCnpjCpf">Só Números</param>
        public RetornoWSSimConsulta ConsultaANTT(int pGrupo, int pEmpresa, string pCnpjCpf)
        {
            // Reuses the synchronous service. The query type and parameter depend on the document
            // length, and two columns of the first row are read.
            RetornoWSSimConsulta result = new RetornoWSSimConsulta();
            WS.SimConsulta.Sincrona.DataReturn responseWs = null;

            try
            {
                //Buscar os dados da empresa (Configuração)
                Empresa_Configuracao empConfig = new BLL.IxlaNor.Empresa_Configuracao(this.pelvivioConnection).Select(pGrupo, pEmpresa);
                string errorMessage = this.ValidarDadosAcessoSimConsulta(empConfig, true);

                if (!string.IsNullOrEmpty(errorMessage))
                {
                    result.erro = true;
                    result.mensagem = errorMessage;
                    return result;
                }
                else
                {

                    try
                    {
                        using (WS.SimConsulta.Sincrona.SIMConsultasService serv = new WS.SimConsulta.Sincrona.SIMConsultasService())
                        {

                            //Dados do Proxy de acesso para consumo do WebService SIMConsulta
                            ProxySettings proxy = new ProxySettings()
                            {
                                Endereco = empConfig.EnderecoServidorProxy,
                                Usuario = empConfig.UsuarioServidorProxy,
                                Senha = empConfig.SenhaServidorProxy
                            };

                            if (empConfig.PortaServidorProxy.HasValue)
                                proxy.Porta = empConfig.PortaServidorProxy.Value;

                            serv.Url = empConfig.URLsimConsultasSincrona;
                            serv.Proxy = (IWebProxy)Network.CreateWebProxy(proxy);
                            serv.Timeout = 600000;


                            // CNPJ is the default; the length check below switches to CPF.
                            string pTipoConsulta = "AnttCNPJ";
                            string pParamConsulta = "CNPJ=" + pCnpjCpf;

                            //Caso não seja um CNPJ
                            if (pCnpjCpf.Length <= 12)
                            {
                                pTipoConsulta = "AnttCPF";
                                pParamConsulta = "CPF=" + pCnpjCpf;
                            }

                            responseWs = serv.ConsultaSincrona(empConfig.ChaveAcessosim, pTipoConsulta, pParamConsulta);
                        }
                    }
                    catch (Exception ex)
                    {
                        string msg, msgInner, msgStackTrace;
                        msg = ex.Message == null ? "" : ex.Message.ToString();
                        msgInner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                        msgStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                        result.erro = true;
                        result.mensagem = string.Format("Ocorreu um erro ao acesso o webservice.\r\n Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n Url SimConsulta: {3}",
                                                        msg, msgInner, msgStackTrace, empConfig.URLsimConsultasSincrona);

                        return result;
                    }

                    if (responseWs != null && responseWs.Rows.Count() > 0)
                    {
                        // Same success codes as the unemployment query: 0, 2 and 5.
                        if (responseWs.ErrorCode == 2 || responseWs.ErrorCode == 5 || responseWs.ErrorCode == 0)
                            result.erro = false;
                        else
                            result.erro = true;

                        result.mensagem = responseWs.ErrorDesc;
                        // Columns are read by position, 5 for the return code and 3 for rntrc. A
                        // change in the service's column order silently swaps the values.
                        result.codigoretorno = responseWs.Rows.FirstOrDefault().Columns[5].Value;
                        result.rntrc = responseWs.Rows.FirstOrDefault().Columns[3].Value;
                    }
                    else
                    {
                        result.erro = true;
                        result.mensagem = "Processo Abortado! Não foi possível obter o retorno do webservice.";
                    }


                    return result;

                }

            }
            catch (Exception ex)
            {
                string msg, msgInner, msgStackTrace;
                msg = ex.Message == null ? "" : ex.Message.ToString();
                msgInner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                msgStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                result.erro = true;
                result.mensagem = string.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}",
                                                    msg, msgInner, msgStackTrace);
                return result;
            }
        }



        #region Métodos Privados

        /// <summary>
        /// Checks run in order, and the first failure's message is returned. null means the
        /// configuration is usable.
        /// </summary>
        private string ValidarDadosAcessoSimConsulta(Empresa_Configuracao pEmpConfig, bool pWebServiceConsultaSincrona = false)
        {
            // Dereferences pEmpConfig, so a null configuration throws instead of returning a
            // message. Callers catch this in their outer catch.
            if (!pEmpConfig.HasRow)
            {
                return "Processo Abortado! Configurações da Empresa não definidas.";
            }
            else if (string.IsNullOrEmpty(pEmpConfig.ChaveAcessosim))
            {
                return "Processo Abortado! Chave do SimConsulta não informada.";
            }
            else if (!pWebServiceConsultaSincrona)
            {
                if (string.IsNullOrEmpty(pEmpConfig.URLsimConsultasNFe))
                {
                    return "Processo Abortado! URL para acesso ao SimConsulta não informada.";
                }
            }
            else if (string.IsNullOrEmpty(pEmpConfig.URLsimConsultasSincrona))
            {
                return "Processo Abortado! URL para acesso ao SimConsulta não informada.";
            }

            return null;
        }

        #endregion

    }
}
