/*
 * Loads the parameters of service 7 into typed properties, registering the service row first if it
 * is missing. SalvarXMLDistribuicao uses those settings to copy Cte and Nfe XML to a folder tree
 * on disk: emission XML for a whole lot, and cancellation XML for one event. EDIWS reads each
 * setting through ConsultaParametro.RetornaValor, giving a name, description and default text. It
 * can load all settings or only the one named by pCarregarParametroSpecifico. Each save call
 * builds a fresh EDIWS, finds a client CNPJ/CPF/code, and writes under the folder that CaminhoXML
 * builds. Save failures go to the Windows event log, with passwords masked by OcultarSenha.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.DAL;
using DrateVio.Virtual.DAL.Manutencao;

namespace DrateVio.Virtual.Services.Maintenance
{
    /// <summary>
    /// The object returned by RetornaValor is cast straight to the property's type. The format
    /// argument must match that cast: Boolean for Boolean, Varchar for String, Integer for Int32.
    /// </summary>
    public class EDIWS : DrateVio.Virtual.Services.Maintenance.Enums
    {
        /// <summary>
        /// Connection used for the service registration and every parameter lookup. This class
        /// never disposes it.
        /// </summary>
        private PelvivioConnection conexao;

        /// <summary>
        /// A null or empty pCarregarParametroSpecifico loads every parameter. Otherwise only the
        /// one whose name matches exactly, case-sensitive, is loaded, and the other properties keep
        /// false, 0 or null. The two event log arguments are used only when loading fails.
        /// </summary>
        public EDIWS(PelvivioConnection pConexao, String pEventoWindowsLog, String pEventoWindowsFonte, String pCarregarParametroSpecifico = null)
            : base()
        {
            this.conexao = pConexao;

            try
            {
                Int32 codigoServico = 7; //7 - EDIWS.
                // A single ConsultaParametro reads all parameters below on the same connection.
                DrateVio.Virtual.Services.Interno.ConsultaParametro citarr = new Interno.ConsultaParametro(conexao);

                using (GerenciamentoServico controllerServico = new GerenciamentoServico(this.conexao))
                {
                    // The code relies on Select returning an object even when service 7 has no
                    // row. When HasRow is false, the row is inserted with a fixed name and
                    // description before any parameter is read.
                    DrateVio.Virtual.Types.manutencao.GerenciamentoServico servicoSalvar = controllerServico.Select(codigoServico);
                    if (!servicoSalvar.HasRow)
                    {
                        servicoSalvar.CodigoServico = codigoServico;
                        servicoSalvar.Descricao = "WebService para emissão de documentos eletrônicos.";
                        servicoSalvar.Nome = "EDIWS";
                        controllerServico.Insert(servicoSalvar);
                    }

                    /////////////////////////XML Distribuição     
                    if (String.IsNullOrEmpty(pCarregarParametroSpecifico) || pCarregarParametroSpecifico == "XMLDistribuicao_Salvar")
                    {
                        // Each block runs when all parameters were asked for or when its own name
                        // matches. For example, "ArmazenarPDFNFE" loads only ArmazenarPDFNFE and
                        // leaves XMLDistribuicao_Salvar false.
                        this.XMLDistribuicao_Salvar = (Boolean)citarr.RetornaValor(codigoServico, enuFormatoCampo.Boolean, "XMLDistribuicao_Salvar", "Habilita gravação do xml de distribuição em pasta.", "false");
                    }
                    if (String.IsNullOrEmpty(pCarregarParametroSpecifico) || pCarregarParametroSpecifico == "XMLDistribuicao_Caminho")
                    {
                        // Base folder for every file written by SalvarXMLDistribuicao. The save
                        // methods skip all work when this is empty.
                        this.XMLDistribuicao_Caminho = (String)citarr.RetornaValor(codigoServico, enuFormatoCampo.Varchar, "XMLDistribuicao_Caminho", "Local para gravação do xml de distribuição.", "C:\\XMLDISTRIBUICAO");
                    }
                    if (String.IsNullOrEmpty(pCarregarParametroSpecifico) || pCarregarParametroSpecifico == "XMLDistribuicao_PastaPorDocumento")
                    {
                        this.XMLDistribuicao_PastaPorDocumento = (Boolean)citarr.RetornaValor(codigoServico, enuFormatoCampo.Boolean, "XMLDistribuicao_PastaPorDocumento", "Organizar xml em pastas por documento", "true");
                    }
                    if (String.IsNullOrEmpty(pCarregarParametroSpecifico) || pCarregarParametroSpecifico == "XMLDistribuicao_PastaPorCliente")
                    {
                        this.XMLDistribuicao_PastaPorCliente = (Boolean)citarr.RetornaValor(codigoServico, enuFormatoCampo.Boolean, "XMLDistribuicao_PastaPorCliente", "Organizar xml em pastas por cliente.", "true");
                    }
                    if (String.IsNullOrEmpty(pCarregarParametroSpecifico) || pCarregarParametroSpecifico == "XMLDistribuicao_PastaPorCliente_CTe")
                    {
                        // The save methods compare this with the Remetente and Destinatario
                        // members of enuXMLDistribuicao_PastaPorCliente_CTe. Any other value takes
                        // the service-taker branch.
                        this.XMLDistribuicao_PastaPorCliente_CTe = (Int32)citarr.RetornaValor(codigoServico, enuFormatoCampo.Integer, "XMLDistribuicao_PastaPorCliente_CTe", "Organizar CTe por: 1 - Remetente; 2 - Destinatário; 3 - Tomador de serviço.", "1");
                    }
                    if (String.IsNullOrEmpty(pCarregarParametroSpecifico) || pCarregarParametroSpecifico == "ArmazenarPDFCTE")
                    {
                        this.ArmazenarPDFCTE = (Boolean)citarr.RetornaValor(codigoServico, enuFormatoCampo.Boolean, "ArmazenarPDFCTE", "Habilita o armazenamento em schema diferenciado do PDF.", "false");
                    }
                    if (String.IsNullOrEmpty(pCarregarParametroSpecifico) || pCarregarParametroSpecifico == "ArmazenarPDFMDFE")
                    {
                        this.ArmazenarPDFMDFE = (Boolean)citarr.RetornaValor(codigoServico, enuFormatoCampo.Boolean, "ArmazenarPDFMDFE", "Habilita o armazenamento em schema diferenciado do PDF.", "false");
                    }
                    if (String.IsNullOrEmpty(pCarregarParametroSpecifico) || pCarregarParametroSpecifico == "ArmazenarPDFManifesto")
                    {
                        this.ArmazenarPDFManifesto = (Boolean)citarr.RetornaValor(codigoServico, enuFormatoCampo.Boolean, "ArmazenarPDFManifesto", "Habilita o armazenamento em schema diferenciado do PDF.", "false");
                    }
                    if (String.IsNullOrEmpty(pCarregarParametroSpecifico) || pCarregarParametroSpecifico == "ArmazenarPDFCRT")
                    {
                        this.ArmazenarPDFCRT = (Boolean)citarr.RetornaValor(codigoServico, enuFormatoCampo.Boolean, "ArmazenarPDFCRT", "Habilita o armazenamento em schema diferenciado do PDF.", "false");
                    }
                    if (String.IsNullOrEmpty(pCarregarParametroSpecifico) || pCarregarParametroSpecifico == "ArmazenarPDFNFE")
                    {
                        this.ArmazenarPDFNFE = (Boolean)citarr.RetornaValor(codigoServico, enuFormatoCampo.Boolean, "ArmazenarPDFNFE", "Habilita o armazenamento em schema diferenciado do PDF.", "false");
                    }
                    if (String.IsNullOrEmpty(pCarregarParametroSpecifico) || pCarregarParametroSpecifico == "ArmazenarPDFNFSE")
                    {
                        this.ArmazenarPDFNFSE = (Boolean)citarr.RetornaValor(codigoServico, enuFormatoCampo.Boolean, "ArmazenarPDFNFSE", "Habilita o armazenamento em schema diferenciado do PDF.", "false");
                    }
                    // The parameter name starts in lowercase, unlike the property. A specific load
                    // must pass "armazenarPDFPEF" exactly.
                    if (String.IsNullOrEmpty(pCarregarParametroSpecifico) || pCarregarParametroSpecifico == "armazenarPDFPEF")
                    {
                        this.ArmazenarPDFPEF = (Boolean)citarr.RetornaValor(codigoServico, enuFormatoCampo.Boolean, "armazenarPDFPEF", "Habilita o armazenamento em schema diferenciado do PDF.", "false");
                    }
                    if (String.IsNullOrEmpty(pCarregarParametroSpecifico) || pCarregarParametroSpecifico == "ArmazenarPDFAfretamento")
                    {
                        this.ArmazenarPDFAfretamento = (Boolean)citarr.RetornaValor(codigoServico, enuFormatoCampo.Boolean, "ArmazenarPDFAfretamento", "Habilita o armazenamento em schema diferenciado do PDF.", "false");
                    }
                    if (String.IsNullOrEmpty(pCarregarParametroSpecifico) || pCarregarParametroSpecifico == "NFSeMigrateSalvarRetornoWsImpXML")
                    {
                        this.NFSeMigrateSalvarRetornoWsImpXML = (Boolean)citarr.RetornaValor(codigoServico, enuFormatoCampo.Boolean, "NFSeMigrateSalvarRetornoWsImpXML", "Habilita o armazenamento do XML de retorno do WS da Migrate ao efetuar a consultar de XML NFS-e emitidos por terceiros.", "false");
                    }
                }
            }
            catch (Exception ex)
            {
                // Null parts are replaced by empty strings so the formatted message always builds.
                String msgEvento = ex.Message == null ? "" : ex.Message.ToString();
                String msgEventoInner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                String msgEventoTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                // The connection string logged here is the "default" entry from the configuration
                // file, not the one of pConexao.
                String msgEventoConexao = OcultarSenha(System.Configuration.ConfigurationManager.ConnectionStrings["default"].ConnectionString);
                DrateVio.Virtual.Util.EventLogHelper.WriteLog(pEventoWindowsLog, pEventoWindowsFonte, String.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n Conexao: {3}", msgEvento, msgEventoInner, msgEventoTrace, msgEventoConexao), System.Diagnostics.EventLogEntryType.Error);
                // The exception is logged and then rethrown, so a failed parameter load makes
                // construction fail. Both save methods then catch it and log it again under their
                // own source.
                throw ex;
            }

        }

        /// <summary>
        /// Parses the text as key=value pairs, replaces any Password or Pwd value with "****", and
        /// returns the rebuilt string. DbConnectionStringBuilder matches keys without regard to
        /// case, so "pwd" is masked too. For example, "Server=a;Password=x" comes back with the
        /// password value replaced by ****.
        /// </summary>
        internal static String OcultarSenha(String pConnectionString)
        {
            try
            {
                System.Data.Common.DbConnectionStringBuilder builder = new System.Data.Common.DbConnectionStringBuilder();
                builder.ConnectionString = pConnectionString;
                foreach (String chave in new String[] { "Password", "Pwd" })
                {
                    if (builder.ContainsKey(chave))
                        builder[chave] = "****";
                }
                return builder.ConnectionString;
            }
            catch
            {
                // If the text can't be parsed, an empty string is returned, so the raw text is
                // never passed back.
                return "";
            }
        }

        /// <summary>
        /// All properties are filled only by the constructor. In single-parameter mode the ones not
        /// loaded stay at their type defaults.
        /// </summary>
        public Boolean XMLDistribuicao_Salvar { get; set; }
        public Boolean XMLDistribuicao_PastaPorDocumento { get; set; }
        public Boolean XMLDistribuicao_PastaPorCliente { get; set; }
        /// <summary>
        /// Holds an enuXMLDistribuicao_PastaPorCliente_CTe value. It only affects Cte files.
        /// </summary>
        public Int32 XMLDistribuicao_PastaPorCliente_CTe { get; set; }
        public String XMLDistribuicao_Caminho { get; set; }
        public Boolean ArmazenarPDFCTE { get; set; }
        public Boolean ArmazenarPDFMDFE { get; set; }
        public Boolean ArmazenarPDFManifesto { get; set; }
        public Boolean ArmazenarPDFCRT { get; set; }
        public Boolean ArmazenarPDFNFE { get; set; }
        public Boolean ArmazenarPDFNFSE { get; set; }
        public Boolean ArmazenarPDFPEF { get; set; }
        public Boolean ArmazenarPDFAfretamento { get; set; }
        public Boolean NFSeMigrateSalvarRetornoWsImpXML { get; set; }
    }

    /// <summary>
    /// Each save call creates a new EDIWS and so rereads all parameters from the database. A
    /// parameter change takes effect on the next call without recreating this object.
    /// </summary>
    public class SalvarXMLDistribuicao
    {
        /// <summary>
        /// Log name and source used for this class's errors and for the EDIWS objects it creates.
        /// </summary>
        private static String EventoWindowsLog = "EDIWS";
        private static String EventoWindowsFonte = "WebService";
        private PelvivioConnection conexao;

        public SalvarXMLDistribuicao(PelvivioConnection pConexao)
        {
            this.conexao = pConexao;
        }

        /// <summary>
        /// Copies the emission XML of every authorized document in one lot. Work starts only when
        /// saving is enabled, the type is Cte or Nfe, and a base path is set. A document whose
        /// client code comes out empty is skipped, and an existing file is never overwritten.
        /// </summary>
        public void SalvarXMLEmissao(Int32 pGrupo, Int32 pEmpresa, String pUF, Int32 pTipoDocumento, Int64 pNumeroLote)
        {
            try
            {
                EDIWS parametro = new EDIWS(conexao, SalvarXMLDistribuicao.EventoWindowsLog, SalvarXMLDistribuicao.EventoWindowsFonte);
                if (parametro.XMLDistribuicao_Salvar)
                {
                    // Other document types return without any action or log entry.
                    if (pTipoDocumento == Convert.ToInt32(Enums.enuTipoDocumento.EmissaoCte) || pTipoDocumento == Convert.ToInt32(Enums.enuTipoDocumento.EmissaoNfe))
                    {
                        if (!String.IsNullOrEmpty(parametro.XMLDistribuicao_Caminho))
                        {
                            using (BLL.DocumentoEletronicoLote_Documento controller = new BLL.DocumentoEletronicoLote_Documento(conexao))
                            {
                                // The lot is chosen by group, company, UF, type and lot number.
                                // Rows that are not Autorizada are skipped.
                                List<Types.DocumentoEletronicoLote_Documento> documentos = controller.SelectDocumentos(pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote);

                                foreach (Types.DocumentoEletronicoLote_Documento objeto in documentos)
                                {
                                    if (objeto.Situacao == Convert.ToInt32(Enums.enuDocumentoEletronicoLote_DocumentoSituacao.Autorizada))
                                    {
                                        String cpfCnpjCodigo = "";
                                        // A new XmlDocument is created per document, so content
                                        // from the previous document never carries over.
                                        System.Xml.XmlDocument xmldocument = new System.Xml.XmlDocument();

                                        if (objeto.TipoDocumento == Convert.ToInt32(Enums.enuTipoDocumento.EmissaoCte))
                                        {
                                            BLL.Conhecimento controllerCT = new BLL.Conhecimento(conexao);

                                            // Only the first exported XML for the access key is
                                            // used.
                                            Types.RetornoExportarXml xml = controllerCT.ExportarXmlEmissao(objeto.ChaveAcesso).FirstOrDefault();

                                            xmldocument.LoadXml(xml.ConteudoXml);

                                            // An empty XmlNodeList returns null for index 0. So an
                                            // XML without infCte leaves the client code empty, and
                                            // that document is not written.
                                            System.Xml.XmlNode xmlNode = xmldocument.GetElementsByTagName("infCte")[0];
                                            if (xmlNode != null)
                                            {
                                                System.Xml.XmlNode xmlNodeCNPJCPF = null;
                                                if (parametro.XMLDistribuicao_PastaPorCliente_CTe == Convert.ToInt32(Enums.enuXMLDistribuicao_PastaPorCliente_CTe.CNPJCPF_Remetente))
                                                {
                                                    // The XPath begins with //, so it searches the whole
                                                    // document, not only below infCte. local-name()
                                                    // ignores namespaces. CNPJ is tried first, then CPF.
                                                    xmlNodeCNPJCPF = xmlNode.SelectSingleNode("//*[local-name()='rem']/*[local-name()='CNPJ']");
                                                    if (xmlNodeCNPJCPF == null)
                                                    {
                                                        xmlNodeCNPJCPF = xmlNode.SelectSingleNode("//*[local-name()='rem']/*[local-name()='CPF']");
                                                    }
                                                    if (xmlNodeCNPJCPF != null)
                                                        cpfCnpjCodigo = xmlNodeCNPJCPF.InnerXml.ToString();
                                                }
                                                else if (parametro.XMLDistribuicao_PastaPorCliente_CTe == Convert.ToInt32(Enums.enuXMLDistribuicao_PastaPorCliente_CTe.CNPJCPF_Destinatario))
                                                {
                                                    xmlNodeCNPJCPF = xmlNode.SelectSingleNode("//*[local-name()='dest']/*[local-name()='CNPJ']");
                                                    if (xmlNodeCNPJCPF == null)
                                                    {
                                                        xmlNodeCNPJCPF = xmlNode.SelectSingleNode("//*[local-name()='dest']/*[local-name()='CPF']");
                                                    }
                                                    if (xmlNodeCNPJCPF != null)
                                                        cpfCnpjCodigo = xmlNodeCNPJCPF.InnerXml.ToString();
                                                }
                                                else
                                                {
                                                    // In the service-taker case the client comes from
                                                    // the stored Cte row, not from the XML. The stored
                                                    // taker CNPJ/CPF/code wins when present.
                                                    Conhecimento cte = controllerCT.Select((Int32)objeto.Grupo, (Int32)objeto.Empresa, (Int32)objeto.FilialDocumento, (Int32)objeto.UnidadeDocumento, (Int32)objeto.DiferenciadorNumeroDocumento, (Int32)objeto.SerieDocumento, (Int32)objeto.NumeroSequenciaDocumento);
                                                    if (!String.IsNullOrEmpty(cte.CnpjCpfCodigoTomadorServico)){
                                                        cpfCnpjCodigo = cte.CnpjCpfCodigoTomadorServico;
                                                    }
                                                    else
                                                    {
                                                        if(cte.TomadorServico != null){
                                                            // For example, TomadorServico = 4 picks Expedidor. A
                                                            // null value or one outside 1 to 5 falls back to
                                                            // Remetente.
                                                            switch ((Int32)cte.TomadorServico)
                                                            {
                                                                case 1: //Remetente
                                                                    cpfCnpjCodigo = cte.Remetente;
                                                                    break;
                                                                case 2: //Destinatario
                                                                    cpfCnpjCodigo = cte.Destinatario;
                                                                    break;
                                                                case 3: //Consignatario
                                                                    cpfCnpjCodigo = cte.Consignatario;
                                                                    break;
                                                                case 4: //Expedidor
                                                                    cpfCnpjCodigo = cte.Expedidor;
                                                                    break;
                                                                case 5: //Recebedor
                                                                    cpfCnpjCodigo = cte.Recebedor;
                                                                    break;
                                                                default:
                                                                    cpfCnpjCodigo = cte.Remetente;
                                                                    break;
                                                            }
                                                        }
                                                        else
                                                            cpfCnpjCodigo = cte.Remetente;
                                                    }
                                                }
                                            }
                                        }
                                        else if (objeto.TipoDocumento == Convert.ToInt32(Enums.enuTipoDocumento.EmissaoNfe))
                                        {
                                            // For Nfe the folder is always keyed by the dest CNPJ
                                            // or CPF of the XML.
                                            // XMLDistribuicao_PastaPorCliente_CTe plays no part.
                                            Types.RetornoExportarXml xml = new BLL.NotaFiscalSaida(conexao).ExportarXmlEmissao(objeto.ChaveAcesso).FirstOrDefault();
                                            xmldocument.LoadXml(xml.ConteudoXml);

                                            System.Xml.XmlNode xmlNode = xmldocument.GetElementsByTagName("infNFe")[0];
                                            if (xmlNode != null)
                                            {
                                                System.Xml.XmlNode xmlNodeCNPJCPF = null;
                                                xmlNodeCNPJCPF = xmlNode.SelectSingleNode("//*[local-name()='dest']/*[local-name()='CNPJ']");
                                                if (xmlNodeCNPJCPF == null)
                                                {
                                                    xmlNodeCNPJCPF = xmlNode.SelectSingleNode("//*[local-name()='dest']/*[local-name()='CPF']");
                                                }
                                                if (xmlNodeCNPJCPF != null)
                                                    cpfCnpjCodigo = xmlNodeCNPJCPF.InnerXml.ToString();
                                            }
                                        }

                                        if (!String.IsNullOrEmpty(cpfCnpjCodigo))
                                        {
                                            // The folder depends on pTipoDocumento and the current
                                            // settings. See CaminhoXML.
                                            String caminho = CaminhoXML(pTipoDocumento, parametro, cpfCnpjCodigo);

                                            // The file is named after the access key plus a type
                                            // suffix. For example, key K gives K-cte.xml for Cte
                                            // and K-nfe.xml for Nfe.
                                            String caminhoCompleto = System.IO.Path.Combine(caminho, objeto.ChaveAcesso + "-" + (pTipoDocumento == Convert.ToInt32(Enums.enuTipoDocumento.EmissaoCte) ? "cte" : "nfe") + ".xml");
                                            if (!System.IO.Directory.Exists(caminho))
                                            {
                                                // Directory.CreateDirectory also creates any missing
                                                // parent folders, such as the base path itself.
                                                System.IO.Directory.CreateDirectory(caminho);
                                            }
                                            // Running the same lot again writes no new files and
                                            // leaves files already on disk unchanged.
                                            if (!System.IO.File.Exists(caminhoCompleto))
                                            {
                                                if (xmldocument != null)
                                                    xmldocument.Save(caminhoCompleto);
                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logging has its own try so that a failure writing to the event log is swallowed
                // as well. No exception leaves this method.
                try
                {
                    String msgEvento = ex.Message == null ? "" : ex.Message.ToString();
                    String msgEventoInner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                    String msgEventoTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                    // Unlike the EDIWS constructor, this logs the connection string of the
                    // connection in use.
                    String msgEventoConexao = EDIWS.OcultarSenha(this.conexao.ConnectionString.ToString());
                    DrateVio.Virtual.Util.EventLogHelper.WriteLog(SalvarXMLDistribuicao.EventoWindowsLog, SalvarXMLDistribuicao.EventoWindowsFonte, String.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n Conexao: {3}", msgEvento, msgEventoInner, msgEventoTrace, msgEventoConexao), System.Diagnostics.EventLogEntryType.Error);
                }
                catch { }
            }
        }
        /// <summary>
        /// Saves the cancellation XML of one document. It applies the same enable, type and
        /// base-path checks as emission and also requires the event to be in the OK state. Here the
        /// client folder always comes from the database record, not from the XML.
        /// </summary>
        public void SalvarXMLCancelamento(Int64 pSequenciaEvento, String pChaveAcesso, Int32 pTipoDocumento, Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, String pCnpjCpfCodigoEmissor, Int32 pDiferenciadorNumero, Int32 pSerie, Int32 pNumero)
        {
            try
            {
                EDIWS parametro = new EDIWS(conexao, SalvarXMLDistribuicao.EventoWindowsLog, SalvarXMLDistribuicao.EventoWindowsFonte);
                if (parametro.XMLDistribuicao_Salvar)
                {
                    if (pTipoDocumento == Convert.ToInt32(Enums.enuTipoDocumento.EmissaoCte) || pTipoDocumento == Convert.ToInt32(Enums.enuTipoDocumento.EmissaoNfe))
                    {
                        if (!String.IsNullOrEmpty(parametro.XMLDistribuicao_Caminho))
                        {
                            using (BLL.DocumentoEletronicoEventoRegistrado controllerDocumentoEletronicoEvento = new BLL.DocumentoEletronicoEventoRegistrado(conexao))
                            {
                                // The event is read by its sequence number. Its TipoDocumento
                                // selects the branch below.
                                Types.DocumentoEletronicoEventoRegistrado evento = controllerDocumentoEletronicoEvento.Select(pSequenciaEvento);
                                if (evento.SituacaoEvento == Convert.ToInt32(Enums.enuDocumentoEletronicoEvento_RegistradoSituacaoEvento.OK))
                                {
                                    String cpfCnpjCodigo = "";
                                    System.Xml.XmlDocument xmldocument = new System.Xml.XmlDocument();


                                    // The branch follows the event's stored type, while the outer
                                    // check, the folder and the file path use pTipoDocumento.
                                    if (evento.TipoDocumento == Convert.ToInt32(Enums.enuTipoDocumento.EmissaoCte))
                                    {
                                        BLL.Conhecimento controllerCT = new BLL.Conhecimento(conexao);

                                        // Only the first cancellation XML exported for the key is
                                        // used.
                                        Types.RetornoExportarXml xml = controllerCT.ExportarXmlCancelamento(pChaveAcesso).FirstOrDefault();
                                        xmldocument.LoadXml(xml.ConteudoXml);

                                        // The Cte row is used only for party codes. When HasRow is
                                        // false the code stays empty and nothing is written.
                                        Conhecimento cte = controllerCT.Select(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
                                        if (cte.HasRow)
                                        {
                                            // Sender and recipient choices read the stored
                                            // Remetente and Destinatario fields, not the CNPJ/CPF
                                            // in the XML as emission does.
                                            if (parametro.XMLDistribuicao_PastaPorCliente_CTe == Convert.ToInt32(Enums.enuXMLDistribuicao_PastaPorCliente_CTe.CNPJCPF_Remetente))
                                            {
                                                cpfCnpjCodigo = cte.Remetente;
                                            }
                                            else if (parametro.XMLDistribuicao_PastaPorCliente_CTe == Convert.ToInt32(Enums.enuXMLDistribuicao_PastaPorCliente_CTe.CNPJCPF_Destinatario))
                                            {
                                                cpfCnpjCodigo = cte.Destinatario;
                                            }
                                            else if (!String.IsNullOrEmpty(cte.CnpjCpfCodigoTomadorServico))
                                            {
                                                cpfCnpjCodigo = cte.CnpjCpfCodigoTomadorServico;
                                            }
                                            else
                                            {
                                                // Same fallback as emission: a null or unknown
                                                // TomadorServico picks Remetente.
                                                if(cte.TomadorServico != null){
                                                    switch ((Int32)cte.TomadorServico)
                                                    {
                                                        case 1: //Remetente
                                                            cpfCnpjCodigo = cte.Remetente;
                                                            break;
                                                        case 2: //Destinatario
                                                            cpfCnpjCodigo = cte.Destinatario;
                                                            break;
                                                        case 3: //Consignatario
                                                            cpfCnpjCodigo = cte.Consignatario;
                                                            break;
                                                        case 4: //Expedidor
                                                            cpfCnpjCodigo = cte.Expedidor;
                                                            break;
                                                        case 5: //Recebedor
                                                            cpfCnpjCodigo = cte.Recebedor;
                                                            break;
                                                        default:
                                                            cpfCnpjCodigo = cte.Remetente;
                                                            break;
                                                    }
                                                }
                                                else
                                                    cpfCnpjCodigo = cte.Remetente;
                                            }
                                        }
                                        // Runs whether or not a row was found.
                                        cte.Dispose();
                                    }
                                    else if (evento.TipoDocumento == Convert.ToInt32(Enums.enuTipoDocumento.EmissaoNfe))
                                    {
                                        BLL.NotaFiscalSaida controllerNF = new BLL.NotaFiscalSaida(conexao);

                                        Types.RetornoExportarXml xml = controllerNF.ExportarXmlCancelamento(pChaveAcesso).FirstOrDefault();
                                        xmldocument.LoadXml(xml.ConteudoXml);

                                        // The Nfe lookup also needs the issuer code. The stored
                                        // note's CnpjCpfCodigo names the folder.
                                        NotaFiscalSaida notaFiscal = controllerNF.Select(pGrupo, pEmpresa, pFilial, pUnidade, pCnpjCpfCodigoEmissor, pDiferenciadorNumero, pSerie, pNumero);
                                        if (notaFiscal.HasRow)
                                        {
                                            cpfCnpjCodigo = notaFiscal.CnpjCpfCodigo;
                                        }

                                        controllerNF.Dispose();
                                    }

                                    if (!String.IsNullOrEmpty(cpfCnpjCodigo))
                                    {
                                        String caminho = CaminhoXML(pTipoDocumento, parametro, cpfCnpjCodigo);

                                        // For example, key K is saved as K-canc.xml. With
                                        // unchanged settings it lands in the same folder as the
                                        // K-cte.xml or K-nfe.xml emission file.
                                        String caminhoCompleto = System.IO.Path.Combine(caminho, pChaveAcesso + "-" + "canc.xml");
                                        if (!System.IO.Directory.Exists(caminho))
                                        {
                                            System.IO.Directory.CreateDirectory(caminho);
                                        }
                                        // Only the first cancellation file for a key is kept. A
                                        // second call with the same key writes nothing.
                                        if (!System.IO.File.Exists(caminhoCompleto))
                                        {
                                            if (xmldocument != null)
                                                xmldocument.Save(caminhoCompleto);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // As in emission, the logging is guarded so that this method never throws.
                try
                {
                    String msgEvento = ex.Message == null ? "" : ex.Message.ToString();
                    String msgEventoInner = ex.InnerException == null ? "" : ex.InnerException.ToString();
                    String msgEventoTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                    String msgEventoConexao = EDIWS.OcultarSenha(this.conexao.ConnectionString.ToString());
                    DrateVio.Virtual.Util.EventLogHelper.WriteLog(SalvarXMLDistribuicao.EventoWindowsLog, SalvarXMLDistribuicao.EventoWindowsFonte, String.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2};\r\n Conexao: {3}", msgEvento, msgEventoInner, msgEventoTrace, msgEventoConexao), System.Diagnostics.EventLogEntryType.Error);
                }
                catch { }
            }
        }

        /// <summary>
        /// Starts from the base path, adds "CTe" or "NFe" when PastaPorDocumento is set, then adds
        /// the client code when PastaPorCliente is set. For example, base C:\XMLDISTRIBUICAO with
        /// both flags on and client 123 gives C:\XMLDISTRIBUICAO\CTe\123 for a Cte. With both flags
        /// off, every file goes straight into the base path. Any type other than EmissaoCte gets
        /// "NFe".
        /// </summary>
        public String CaminhoXML(Int32 pTipoDocumento, EDIWS parametro, String pCNPJCPFCodigo)
        {
            String caminho = parametro.XMLDistribuicao_Caminho;

            if (parametro.XMLDistribuicao_PastaPorDocumento)
            {
                caminho = System.IO.Path.Combine(caminho, (pTipoDocumento == Convert.ToInt32(Enums.enuTipoDocumento.EmissaoCte) ? "CTe" : "NFe"));
            }
            if (parametro.XMLDistribuicao_PastaPorCliente)
            {
                caminho = System.IO.Path.Combine(caminho, pCNPJCPFCodigo);
            }

            return caminho;
        }
    }
}
