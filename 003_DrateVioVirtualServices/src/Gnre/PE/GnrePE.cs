/*
 * Builds GNRE guide batches for a freight document (Conhecimento), sends them through SOAP
 * web-service proxies, polls for the processing result, and stores the returned guides and
 * rejection messages. ProcessarLote is the entry point: with no transmission row for the lote it
 * builds and sends a batch in layout 1.00 (EnviarDados) or 2.00 (EnviarDados_v2), and with a
 * pending row it polls the result (ConsultarDados or ConsultarDados_v2). Before a send, the state
 * configuration service is asked which fields the chosen receita needs, and per-state handlers
 * fill the extra fields. The batch request, its reply and each result reply are saved against the
 * lote, and the shared connection carries the transactions that update the lote, the transmission
 * row, its guides and the payable entry. The Conhecimento, Remetente and Manifesto properties are
 * instance state that a send sets or caches, so the per-state handlers depend on EnviarDados or
 * EnviarDados_v2 having run first on the same instance.
 */
using DrateVio.Virtual.Services.WS.GNRE.PE.CONFIGUF;
using DrateVio.Virtual.Services.WS.GNRE.PE.CONSULTA;
using DrateVio.Virtual.Services.WS.GNRE.PE.ENVIO;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Ixlanor;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Helpers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.Services.Gnre.PE
{
    /// <summary>
    /// One instance holds a single connection and its lazily loaded configuration. A Remetente or
    /// Manifesto loaded while building one guide stays cached in the properties below for later
    /// calls on the same instance, because nothing here resets them.
    /// </summary>
    public class GnrePE
    {
        /// <summary>
        /// Shared by every BLL and DAL object created in this class, so a transaction begun on it
        /// covers every insert and update made through those objects until it is committed or
        /// rolled back.
        /// </summary>
        PelvivioConnection conexao;
        /// <summary>
        /// Created unloaded in the constructor. ProcessarLote calls Carregar when Carregado is
        /// false, and the web-service calls read Proxy and SerialCertificadoDigital from it.
        /// </summary>
        Configuracao configuracao;

        /// <summary>
        /// Read-only wrapper so the methods go through one accessor. It returns the same object the
        /// constructor created, and loading it changes that object in place.
        /// </summary>
        Configuracao Configuracao
        {
            get { return this.configuracao; }
        }

        /// <summary>
        /// Filled at most once per instance by CarregaRemetente from Conhecimento.Remetente. Only
        /// the Acre handlers read it, for the razão social field.
        /// </summary>
        private Types.Cadastro Remetente { get; set; }
        /// <summary>
        /// Set at the start of EnviarDados and EnviarDados_v2. CarregaRemetente, CarregaManifesto
        /// and the exception messages of the per-state handlers read it in place of their
        /// conhecimento parameter.
        /// </summary>
        private Types.Conhecimento Conhecimento { get; set; }
        /// <summary>
        /// Filled at most once per instance by CarregaManifesto. Once loaded, it is not reloaded
        /// for a different Conhecimento.
        /// </summary>
        private Types.Manifesto Manifesto { get; set; }

        /// <summary>
        /// Stores the connection and builds the configuration object. Nothing is loaded from the
        /// database here; ProcessarLote loads the configuration on first use.
        /// </summary>
        public GnrePE(PelvivioConnection pConexao)
        {
            conexao = pConexao;
            configuracao = new Configuracao(pConexao);
        }

        /// <summary>
        /// Entry point for one lote. It either queries the result of an earlier send or builds and
        /// sends a new batch, choosing layout 1.00 or 2.00 from Versao_Gnre. Every exception is
        /// turned into a failed RetornoWSDrateVio, so callers never see a throw from here.
        /// </summary>
        internal RetornoWSDrateVio ProcessarLote(DocumentoEletronicoLote documentoEletronicoLote, DocumentoEletronicoLote_Documento documentoEletronicoLote_Documento, Conhecimento conhecimento, Gnre_Parametrizacao gnre_Parametrizacao, Gnre_Parametrizacao_Grupo_Empresa gnre_Parametrizacao_Grupo_Empresa, List<Conhecimento_NotaFiscal> conhecimento_NotaFiscais)
        {
            RetornoWSDrateVio pRetorno = new RetornoWSDrateVio { sucesso = false };

            try
            {
                // The configuration is loaded from the first conhecimento's Grupo and Empresa.
                // Later calls on the same instance reuse it because Carregado is already true.
                if (!Configuracao.Carregado)
                    Configuracao.Carregar(conhecimento.Grupo, conhecimento.Empresa);

                // Transmission rows are looked up by the lote's five-part key (Grupo, Empresa, Uf,
                // TipoDocumento, NumeroLote). RegistraTransmissaoGNRE inserts at most one row per
                // accepted send, so zero or one row is expected.
                List<Gnre_Transmissao> lstTransmissao = (new BLL.Gnre_Transmissao(conexao)).SelectByLote(documentoEletronicoLote.Grupo, documentoEletronicoLote.Empresa, documentoEletronicoLote.Uf, documentoEletronicoLote.TipoDocumento, documentoEletronicoLote.NumeroLote);

                // Two or more rows make the lote ambiguous. The throw is turned into a failed
                // RetornoWSDrateVio by the catch at the end of this method.
                if (lstTransmissao.Count > 1)
                    throw new Exception(String.Format("Há mais de uma GNRE vinculada ao lote {0}. Contate o administrador do sistema.", documentoEletronicoLote.NumeroLote));

                Gnre_Transmissao gnre_transmissao = null;

                // With an empty list, gnre_transmissao stays null, and the chain below then takes
                // the branch that builds and sends a new batch.
                if (lstTransmissao.Count > 0)
                {
                    // FirstOrDefault on a list with exactly one element returns that element. The
                    // null check below only matters if the data layer put a null entry in the
                    // list.
                    gnre_transmissao = lstTransmissao.FirstOrDefault();

                    if (gnre_transmissao == null)
                        throw new Exception(String.Format("Ocorreu um erro inesperado ao obter a GNRE vinculada ao lote {0}. Contate o administrador do sistema.", documentoEletronicoLote.NumeroLote));
                }

                // Situacao 1 (sent or still processing) and 5 both lead to a result query on the
                // stored receipt. A row in any other state is reported without a new send. Only a
                // batch with no transmission row is built and sent.
                if (gnre_transmissao != null && (gnre_transmissao.Situacao == 5 || gnre_transmissao.Situacao == 1))
                {
                    // Versao_Gnre equal to 1 selects the 1.00 query. Any other value, not only 2,
                    // selects the 2.00 query, and the same rule picks the send method below.
                    if (gnre_Parametrizacao.Versao_Gnre == 1)
                        pRetorno = ConsultarDados(documentoEletronicoLote, documentoEletronicoLote_Documento, conhecimento, gnre_transmissao, gnre_Parametrizacao, gnre_Parametrizacao_Grupo_Empresa);
                    else
                        pRetorno = ConsultarDados_v2(documentoEletronicoLote, documentoEletronicoLote_Documento, conhecimento, gnre_transmissao, gnre_Parametrizacao, gnre_Parametrizacao_Grupo_Empresa);
                }
                else if (gnre_transmissao != null)
                    pRetorno = new RetornoWSDrateVio() { sucesso = gnre_transmissao.Situacao == 3, mensagem = String.Format("A GNRE do lote {0} já foi processada (situação {1}).", documentoEletronicoLote.NumeroLote, gnre_transmissao.Situacao) };
                else
                {
                    // This branch runs only when no transmission row exists. A successful send
                    // inserts one, which sends the recursive call below into the query branch.
                    if (gnre_Parametrizacao.Versao_Gnre == 1)
                    {
                        // EnviarDados has no catch of its own. Validation errors (missing
                        // cadastro, bad UF, configuration code other than 450) throw and reach
                        // this method's catch.
                        pRetorno = EnviarDados(documentoEletronicoLote, documentoEletronicoLote_Documento, conhecimento, gnre_Parametrizacao, gnre_Parametrizacao_Grupo_Empresa);

                        // sucesso is true only when the service answered with code 100 and the
                        // transmission row was committed. A rejection or an SSL retry returns
                        // false, and that result is returned without polling.
                        if (pRetorno.sucesso)
                        {
                            // Blocks the calling thread for 30 seconds before polling, so the
                            // service has time to process the batch. The thread does nothing else
                            // during that time.
                            Thread.Sleep(30000);

                            // The recursive call reads the transmission rows again, finds the row
                            // just inserted with Situacao 1, and queries. If the service still
                            // reports 400 or 401, that call returns success with the processing
                            // description and does not loop again.
                            pRetorno = ProcessarLote(documentoEletronicoLote, documentoEletronicoLote_Documento, conhecimento, gnre_Parametrizacao, gnre_Parametrizacao_Grupo_Empresa, conhecimento_NotaFiscais);
                        }
                    }
                    else
                    {
                        // The 2.00 path also receives the nota fiscal list. Document type 22 and
                        // the Tocantins extra field read the access key of the first nota in that
                        // list.
                        pRetorno = EnviarDados_v2(documentoEletronicoLote, documentoEletronicoLote_Documento, conhecimento, gnre_Parametrizacao, gnre_Parametrizacao_Grupo_Empresa, conhecimento_NotaFiscais);

                        if (pRetorno.sucesso)
                        {
                            // Same 30-second wait as the 1.00 path. Shortening it makes the
                            // recursive query more likely to return a 400 or 401 processing code.
                            Thread.Sleep(30000); //Thread de 30 segundos para pegar informações do processamento 

                            // As in the 1.00 path, this poll goes to ConsultarDados_v2 because the
                            // send has just registered a row with Situacao 1.
                            pRetorno = ProcessarLote(documentoEletronicoLote, documentoEletronicoLote_Documento, conhecimento, gnre_Parametrizacao, gnre_Parametrizacao_Grupo_Empresa, conhecimento_NotaFiscais);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception raised above, including one from EnviarDados or EnviarDados_v2, is
                // wrapped as the failed result. The recursive call catches its own exceptions, so
                // it returns a value here instead of throwing.
                pRetorno = new RetornoWSDrateVio(ex);
            }

            return pRetorno;
        }

        /// <summary>
        /// Polls the 1.00 service for the stored receipt, saves the raw reply, and maps
        /// situacaoProcess.codigo to new states. 402 marks the transmission and lote as processed,
        /// stores the guides and generates the payable. 400 and 401 keep the transmission pending.
        /// Any other code marks the transmission 2 and the lote 5. Each outcome runs in its own
        /// transaction, and every exception becomes a failed result instead of a throw.
        /// </summary>
        internal RetornoWSDrateVio ConsultarDados(DocumentoEletronicoLote documentoEletronicoLote, DocumentoEletronicoLote_Documento documentoEletronicoLote_Documento, Conhecimento conhecimento, Gnre_Transmissao gnre_transmissao, Gnre_Parametrizacao gnre_Parametrizacao, Gnre_Parametrizacao_Grupo_Empresa gnre_Parametrizacao_Grupo_Empresa)
        {
            RetornoWSDrateVio pRetorno = new RetornoWSDrateVio(); pRetorno.sucesso = false;
            try
            {
                // The query carries only the environment and the receipt number that
                // RegistraTransmissaoGNRE stored in idsessao when the batch was accepted.
                TConsLote_GNRE pConLote_GNRE = new TConsLote_GNRE();
                // Item1 is the same environment value that ConsultarConfigUF marks as production,
                // so the query goes to the same environment as the send.
                pConLote_GNRE.ambiente = TConsLote_GNREAmbiente.Item1;
                pConLote_GNRE.numeroRecibo = gnre_transmissao.idsessao;

                // The request is serialized to UTF-8 text in memory and loaded into an
                // XmlDocument, because the proxy's consultar method takes an XmlNode (the
                // DocumentElement) instead of the typed object.
                XmlSerializer x = new XmlSerializer(typeof(TConsLote_GNRE));
                MemoryStream fs = new MemoryStream();
                StreamWriter w = new StreamWriter(fs, Encoding.UTF8);

                XmlDocument pXml = new XmlDocument();
                x.Serialize(w, pConLote_GNRE);
                // The stream is rewound to the start so that the reader below sees the serialized
                // text from its first byte.
                fs.Seek(0, SeekOrigin.Begin);
                StreamReader sr = new StreamReader(fs, Encoding.UTF8);
                pXml.LoadXml(sr.ReadToEnd());

                // These ServicePointManager settings are process-wide. They register the
                // certificate callback, force TLS 1.2 and enable 100-continue for every HTTP
                // request the process makes after this point, not only for this proxy.
                ServicePointManager.ServerCertificateValidationCallback += AllwaysGoodCertificate;

                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                // The web proxy is built from the loaded configuration. The configuration must
                // already be loaded, which ProcessarLote does before calling here.
                GnreResultadoLote gnreResultadoLote = new GnreResultadoLote
                {
                    Proxy = Network.CreateWebProxy(this.Configuracao.Proxy)
                };
                // The client certificate is chosen by the serial number in the configuration and
                // added to the request, so the service receives it during the TLS handshake.
                X509Certificate2 certificado = CertificadoDigital.GetCertificado(this.Configuracao.SerialCertificadoDigital);
                gnreResultadoLote.ClientCertificates.Add(certificado);
                // The 1.00 header version. It must match the layout of the body, which is why the
                // 2.00 query sends "2.00".
                gnreResultadoLote.gnreCabecMsgValue = new WS.GNRE.PE.CONSULTA.gnreCabecMsg { versaoDados = "1.00" };
                // This call blocks until the service answers. A network error or SOAP fault throws
                // here, before any XML or state is saved, and ends in the outer catch.
                XmlNode pNode = gnreResultadoLote.consultar(pXml.DocumentElement);

                // Upsert of the lote's XML record. A null result, or a record whose NumeroLote is
                // 0, is treated as missing and inserted; otherwise the existing record is updated
                // so the stored send XML is kept.
                DrateVio.Virtual.Types.XmlDocumentoEletronicoLote xmlDoc = (new DrateVio.Virtual.BLL.XmlDocumentoEletronicoLote(conexao)).Select(documentoEletronicoLote.Grupo, documentoEletronicoLote.Empresa, documentoEletronicoLote.Uf, documentoEletronicoLote.TipoDocumento, documentoEletronicoLote.NumeroLote);
                bool pNovo = false;

                if (xmlDoc == null || xmlDoc?.NumeroLote == 0)
                {
                    xmlDoc = new DrateVio.Virtual.Types.XmlDocumentoEletronicoLote();
                    pNovo = true;
                }

                xmlDoc.Empresa = documentoEletronicoLote.Empresa;
                xmlDoc.Grupo = documentoEletronicoLote.Grupo;
                xmlDoc.NumeroLote = documentoEletronicoLote.NumeroLote;
                xmlDoc.TipoDocumento = documentoEletronicoLote.TipoDocumento;
                xmlDoc.Uf = documentoEletronicoLote.Uf;
                // Only the processing reply is written here. On update, the fields loaded by
                // Select, such as XmlEnvio, keep their stored values.
                xmlDoc.XmlRetornoProcessamento = pNode.OuterXml;

                // The reply is saved before this method begins its transaction. When no
                // transaction is already open on the connection, the saved reply is kept even if a
                // later step rolls back.
                if (pNovo)
                    (new DrateVio.Virtual.BLL.XmlDocumentoEletronicoLote(conexao)).Insert(xmlDoc);
                else
                    (new DrateVio.Virtual.BLL.XmlDocumentoEletronicoLote(conexao)).Update(xmlDoc);

                // Deserializes the reply node into the 1.00 result type. Its
                // situacaoProcess.codigo decides which of the three branches below runs.
                TResultLote_GNRE pResultLote_GNRE = Gnre.ConvertNode<TResultLote_GNRE>(pNode);

                // "402" is the only code handled as finished processing. The guide lines in
                // resultado are stored and the payable is generated only in this branch.
                if (pResultLote_GNRE.situacaoProcess.codigo == "402")
                {
                    //Processado com sucesso.
                    if (!conexao.InTransaction)
                        conexao.BeginTransaction();

                    // A transaction is begun only when none is open. Commit and rollback check
                    // InTransaction rather than who began it, so a transaction the caller already
                    // had open on the connection is committed or rolled back here too.
                    try
                    {
                        // Situacao 3 on the transmission makes later ProcessarLote calls answer
                        // "já foi processada" with success instead of polling again.
                        gnre_transmissao.Situacao = 3;

                        (new DrateVio.Virtual.BLL.Gnre_Transmissao(conexao)).Update(gnre_transmissao);

                        // The lote gets Situacao 3, plus the response code, description and local
                        // time of the reply.
                        documentoEletronicoLote.Situacao = 3;
                        // The code is parsed back to an int for storage. Here it is "402", which
                        // becomes 402.
                        documentoEletronicoLote.CodigoStatusResposta = int.Parse(pResultLote_GNRE.situacaoProcess.codigo);
                        documentoEletronicoLote.DescricaoStatusResposta = pResultLote_GNRE.situacaoProcess.descricao;
                        documentoEletronicoLote.DtResposta = DateTime.Now;
                        (new DrateVio.Virtual.BLL.DocumentoEletronicoLote(conexao)).Update(documentoEletronicoLote);

                        // Replaces the guides and error messages stored for this transmission with
                        // those parsed from the fixed-width resultado text.
                        ProcessaResultadoLote(pResultLote_GNRE.resultado, gnre_transmissao, documentoEletronicoLote, conhecimento);

                        // Generates the payable for the transmission. An Erro flag throws with the
                        // returned message, which rolls back the status updates and the stored
                        // guides, so the database keeps the earlier transmission state and a later
                        // poll tries again.
                        Types.Ixlanor.RetornoFncGeraContaapagarGnre pRetornoConta = (new DrateVio.Virtual.BLL.Gnre_Transmissao(conexao)).GeraFinanceiro(gnre_transmissao.id, documentoEletronicoLote.Usuario, gnre_transmissao.Grupo, gnre_transmissao.Empresa, conhecimento.Filial, conhecimento.Unidade);

                        if (pRetornoConta.Erro)
                            throw new Exception(pRetornoConta.Mensagem);

                       
                        if (conexao.InTransaction)
                            conexao.CommitTransaction();

                        // Success with an empty message, which tells the caller that the guide was
                        // processed and the payable generated.
                        pRetorno = new RetornoWSDrateVio
                        {
                            sucesso = true,
                            mensagem = ""
                        };
                    }
                    catch
                    {
                        // Any failure in the branch rolls back and rethrows. The outer catch then
                        // turns the exception into the failed result.
                        if (conexao.InTransaction)
                            conexao.RollbackTransaction();

                        throw;
                    }
                }
                else if (pResultLote_GNRE.situacaoProcess.codigo == "400" || pResultLote_GNRE.situacaoProcess.codigo == "401")
                {
                    //Em processamento.
                    if (!conexao.InTransaction)
                        conexao.BeginTransaction();

                    // 400 and 401 mean the batch is still being processed. The transmission stays
                    // pending, so the next ProcessarLote call polls again.
                    try
                    {
                        // Situacao 1 keeps the row in the set that ProcessarLote polls. The lote's
                        // own situation and response fields are not touched in this branch.
                        gnre_transmissao.Situacao = 1;

                        (new DrateVio.Virtual.BLL.Gnre_Transmissao(conexao)).Update(gnre_transmissao);

                        // Any partial result lines already returned are stored, replacing earlier
                        // ones, so the guide and message tables follow the latest poll.
                        ProcessaResultadoLote(pResultLote_GNRE.resultado, gnre_transmissao, documentoEletronicoLote, conhecimento);

                        
                        if (conexao.InTransaction)
                            conexao.CommitTransaction();

                        // sucesso is true although the guide is not final. The caller can tell
                        // this case from a finished guide only by the non-empty processing
                        // description.
                        pRetorno = new RetornoWSDrateVio
                        {
                            sucesso = true,
                            mensagem = pResultLote_GNRE.situacaoProcess.descricao
                        };
                    }
                    catch
                    {
                        if (conexao.InTransaction)
                            conexao.RollbackTransaction();

                        throw;
                    }
                }
                else
                {
                    //Erros
                    if (!conexao.InTransaction)
                        conexao.BeginTransaction();

                    // Every code other than 402, 400 and 401 is handled as an error, including
                    // codes this method does not otherwise recognise.
                    try
                    {
                        // Situacao 2 on the transmission and 5 on the lote. ProcessarLote then
                        // reports the lote as already processed with failure and does not resend.
                        gnre_transmissao.Situacao = 2;

                        (new DrateVio.Virtual.BLL.Gnre_Transmissao(conexao)).Update(gnre_transmissao);

                        documentoEletronicoLote.Situacao = 5;
                        // int.Parse throws FormatException if the code is not numeric. The throw
                        // rolls back this branch and ends in the outer catch.
                        documentoEletronicoLote.CodigoStatusResposta = int.Parse(pResultLote_GNRE.situacaoProcess.codigo);
                        // Single quotes are removed from the description stored in this branch.
                        // The 402 branch stores its description unchanged.
                        documentoEletronicoLote.DescricaoStatusResposta = pResultLote_GNRE.situacaoProcess.descricao.Replace("'", "");
                        documentoEletronicoLote.DtResposta = DateTime.Now;
                        (new DrateVio.Virtual.BLL.DocumentoEletronicoLote(conexao)).Update(documentoEletronicoLote);

                        // Error lines (record type 2) are stored as transmission messages, so the
                        // reasons for the rejection can be read afterwards.
                        ProcessaResultadoLote(pResultLote_GNRE.resultado, gnre_transmissao, documentoEletronicoLote, conhecimento);

                        
                        if (conexao.InTransaction)
                            conexao.CommitTransaction();

                        // Failure carrying the service description, which is also stored on the
                        // lote.
                        pRetorno = new RetornoWSDrateVio
                        {
                            sucesso = false,
                            mensagem = pResultLote_GNRE.situacaoProcess.descricao
                        };
                    }
                    catch
                    {
                        if (conexao.InTransaction)
                            conexao.RollbackTransaction();

                        throw;
                    }
                }

            }
            catch (Exception ex)
            {
                // Exceptions from the web call, deserialization or any branch end here. An
                // exception from the web call happens before the reply is saved.
                pRetorno = new RetornoWSDrateVio(ex);

            }

            // Every path sets pRetorno before reaching here: one of the three branches or the
            // catch.
            return pRetorno;
        }

        /// <summary>
        /// Parses the 1.00 result, a text block with one fixed-width record per line. The first
        /// character selects the record type: '1' is a guide, '2' is an error message, and any
        /// other type is skipped.
        /// </summary>
        private void ProcessaResultadoLote(string resultado, Gnre_Transmissao gnre_transmissao, DocumentoEletronicoLote documentoEletronicoLote, Conhecimento conhecimento)
        {
            // The lines an earlier poll stored are replaced by those of this result.
            (new DrateVio.Virtual.BLL.Gnre_Transmissao_Guia(conexao)).DeleteByTransmissao(gnre_transmissao.id);
            (new DrateVio.Virtual.BLL.Gnre_Transmissao_Retorno(conexao)).DeleteByTransmissao(gnre_transmissao.id);
            // StringReader.ReadLine returns each line without its line ending and returns null
            // after the last one, which ends the loop.
            StringReader rdr = new StringReader(resultado);

            string Linha = rdr.ReadLine();
            while (Linha != null)
            {
                // The record type is the first character of the line. An empty line has no
                // character at index 0, so Linha[0] throws IndexOutOfRangeException.
                char tpLinha = Linha[0];
                switch (tpLinha)

                {
                    case '1':

                        // The due date is the 8 characters starting at offset 892, read as
                        // DDMMYYYY: day from characters 0–1, month from 2–3, year from 4–7.
                        string dataVencimento = Linha.Substring(892, 8);
                        bool DataComErro = false;

                        try
                        {
                            // The DateTime is built only to check the date. Non-digit text makes
                            // int.Parse throw and an impossible value such as month 13 or day 00
                            // makes the constructor throw, and either way the catch skips this
                            // guide.
                            DateTime pDataVencimento = new DateTime(int.Parse(dataVencimento.Substring(4, 4)), int.Parse(dataVencimento.Substring(2, 2)), int.Parse(dataVencimento.Substring(0, 2)));
                        }
                        catch
                        {
                            DataComErro = true;
                        }

                        if (!DataComErro)
                        {
                            // ProcessaGuia parses the same date again. Because it was checked here
                            // first, that second parse does not throw for a guide that reaches it.
                            ProcessaGuia(Linha, gnre_transmissao, documentoEletronicoLote, conhecimento);
                        }

                        break;

                    // Record type 2 carries a rejection or error message. It is stored through
                    // ProcessaErroTransmissao.
                    case '2':
                        // Erro de transmissão
                        if (!string.IsNullOrEmpty(Linha.Substring(38, 100)))
                        {
                            ProcessaErroTransmissao(Linha, gnre_transmissao, documentoEletronicoLote, conhecimento);
                        }

                        break;

                    default:
                        break;

                }

                // Reading the next line at the end of the loop lets every record type, including
                // skipped ones, advance the reader.
                Linha = rdr.ReadLine();
            }
        }

        /// <summary>
        /// Turns one fixed-width error record into a Gnre_Transmissao_Retorno row linked to the
        /// transmission.
        /// </summary>
        private void ProcessaErroTransmissao(string linha, Gnre_Transmissao gnre_transmissao, DocumentoEletronicoLote documentoEletronicoLote, Conhecimento conhecimento)
        {
            Gnre_Transmissao_Retorno gnre_Transmissao_Retorno = new Gnre_Transmissao_Retorno();
            // Layout used: field name at offset 5 (30 characters), message code at offset 35 (3
            // characters), text at offset 38 (100 characters). A line shorter than 138 characters
            // makes Substring throw.
            string campo = linha.Substring(5, 30);
            string cdMensagem = linha.Substring(35, 3);
            string descricao = linha.Substring(38, 100);
            // The stored text is "field - message". For field "c06_valorPrincipal" and text "Valor
            // inválido" it becomes "c06_valorPrincipal - Valor inválido", with single quotes
            // removed and the parts trimmed.
            descricao = campo.Trim() + " - " + descricao.Replace("'", "").Trim();
            // Cut to 100 characters, the same length as the raw text field. The 2.00 version of
            // this method allows 250.
            if (descricao.Length > 100) descricao = descricao.Substring(0, 100);
            // The 3-character code must be digits. long.Parse throws on spaces or letters, and the
            // throw rolls back the caller's transaction.
            gnre_Transmissao_Retorno.CodigoMensagem = long.Parse(cdMensagem);
            gnre_Transmissao_Retorno.DescricaoMensagem = descricao;
            gnre_Transmissao_Retorno.DtRetorno = DateTime.Now;
            // Links the message to the transmission, whose id DeleteByTransmissao uses to clear
            // the messages at the next poll.
            gnre_Transmissao_Retorno.iDTransmissao = gnre_transmissao.id;
            (new DrateVio.Virtual.BLL.Gnre_Transmissao_Retorno(conexao)).Insert(gnre_Transmissao_Retorno, documentoEletronicoLote.Usuario, gnre_transmissao.Grupo, gnre_transmissao.Empresa, conhecimento.Filial, conhecimento.Unidade);
        }

        /// <summary>
        /// Turns one fixed-width guide record into a Gnre_Transmissao_Guia row with amounts,
        /// barcode, digitable line, control number and due date.
        /// </summary>
        private void ProcessaGuia(string linha, Gnre_Transmissao gnre_transmissao, DocumentoEletronicoLote documentoEletronicoLote, Conhecimento conhecimento)
        {
            // Sets the same process-wide TLS, 100-continue and certificate-callback values that
            // the web-service calls use. The method itself only parses the line and inserts rows.
            ServicePointManager.ServerCertificateValidationCallback += AllwaysGoodCertificate;
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            DrateVio.Virtual.Types.Ixlanor.Gnre_Transmissao_Guia gnre_Transmissao_Guia = new DrateVio.Virtual.Types.Ixlanor.Gnre_Transmissao_Guia();
            // Offsets used: digitable line at 978 (48 characters), barcode at 1026 (44), control
            // number at 1071 (16). The line must be at least 1087 characters long or Substring
            // throws.
            string linhaDigitavel = linha.Substring(978, 48);
            string codigoBarras = linha.Substring(1026, 44);
            string numeroControle = linha.Substring(1071, 16);
            if (!string.IsNullOrEmpty(linhaDigitavel))
            {
                gnre_Transmissao_Guia.CodigoBarras = codigoBarras;
                string dataVencimento = linha.Substring(892, 8);
                // Same DDMMYYYY layout at offset 892 that ProcessaResultadoLote already checked,
                // so this parse succeeds for any guide that reaches here.
                DateTime pDataVencimento = new DateTime(int.Parse(dataVencimento.Substring(4, 4)), int.Parse(dataVencimento.Substring(2, 2)), int.Parse(dataVencimento.Substring(0, 2)));

                // The parsed due date is stored in DTPagamento.
                gnre_Transmissao_Guia.DTPagamento = pDataVencimento;
                gnre_Transmissao_Guia.iDTransmissao = gnre_transmissao.id;
                gnre_Transmissao_Guia.RepresentacaoNumerica = linhaDigitavel;

                // Each amount is 15 digits with two implied decimals: 13 integer digits, a comma,
                // then the last 2. For example "000000000012345" becomes "0000000000123,45", which
                // is 123.45 when decimal.Parse runs under a culture whose decimal separator is a
                // comma.
                string valorMoraPendente = linha.Substring(948, 15);
                valorMoraPendente = valorMoraPendente.Substring(0, 13) + "," + valorMoraPendente.Substring(13, 2);
                gnre_Transmissao_Guia.Valormora = decimal.Parse(valorMoraPendente);

                // Multa uses the same 15-digit layout, at offset 963.
                string valorMultaPendente = linha.Substring(963, 15);
                valorMultaPendente = valorMultaPendente.Substring(0, 13) + "," + valorMultaPendente.Substring(13, 2);
                gnre_Transmissao_Guia.ValorMulta = decimal.Parse(valorMultaPendente);

                // The principal amount uses the same layout, at offset 918.
                string valorPrincipal = linha.Substring(918, 15);
                valorPrincipal = valorPrincipal.Substring(0, 13) + "," + valorPrincipal.Substring(13, 2);
                gnre_Transmissao_Guia.ValorprIncipal = decimal.Parse(valorPrincipal);

                // The 16-character control number is parsed as a long. Non-digits throw and roll
                // back the caller's transaction.
                gnre_Transmissao_Guia.NumeroControle = long.Parse(numeroControle);
                // Total is mora plus multa plus principal, with nulls counted as 0. For example
                // 123.45 + 1.20 + 0.50 gives 125.15.
                gnre_Transmissao_Guia.ValorTotal = (gnre_Transmissao_Guia.Valormora ?? 0) + (gnre_Transmissao_Guia.ValorMulta ?? 0) + (gnre_Transmissao_Guia.ValorprIncipal ?? 0);

                // The id is taken from the sequence before the insert, because Insert receives the
                // id already filled.
                gnre_Transmissao_Guia.id = (new DrateVio.Virtual.BLL.Gnre_Transmissao_Guia(conexao)).GeraSequencia();
                gnre_Transmissao_Guia.DtInc = DateTime.Now;
                (new DrateVio.Virtual.BLL.Gnre_Transmissao_Guia(conexao)).Insert(gnre_Transmissao_Guia, documentoEletronicoLote.Usuario, gnre_transmissao.Grupo, gnre_transmissao.Empresa, conhecimento.Filial, conhecimento.Unidade);
            }
        }

        /// <summary>
        /// Builds a single-guide batch in layout 1.00 from the conhecimento, checks it against the
        /// state configuration, sends it and records the outcome. This method has no catch, so
        /// validation errors and web-service failures throw to ProcessarLote. Code 100 registers
        /// the transmission. A reply mentioning SSL counts a retry, and any other reply marks the
        /// lote as rejected.
        /// </summary>
        internal RetornoWSDrateVio EnviarDados(DocumentoEletronicoLote documentoEletronicoLote, DocumentoEletronicoLote_Documento documentoEletronicoLote_Documento, Conhecimento conhecimento, Gnre_Parametrizacao gnre_Parametrizacao, Gnre_Parametrizacao_Grupo_Empresa gnre_Parametrizacao_Grupo_Empresa)
        {
            RetornoWSDrateVio pRetorno = new RetornoWSDrateVio { sucesso = false };

            // Stored on the instance so that the per-state handlers and CarregaRemetente, called
            // from ProcessaCamposAdicionais, can read the same conhecimento.
            this.Conhecimento = conhecimento;
            Types.Cadastro pCadastroRemetente = null;
            Types.Cadastro pCadastroDestinatario = null;
            Lote_Gnre.TLote_GNRE pLote_GNRE = null;
            Lote_Gnre.TLote_GNRETDadosGNRE pDadosGNRE = null;
            TConfigUf pConfigUf = null;
            TUf pUfColeta;
            TConfigUfReceita gnreParametrizacaoReceita = null;
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra pDadosGNRECampoExtra = null;
            List<Lote_Gnre.TLote_GNRETDadosGNRE> lstDadosGNRE = new List<Lote_Gnre.TLote_GNRETDadosGNRE>();
            List<Lote_Gnre.TLote_GNRETDadosGNRECampoExtra> lstCampoExtra = new List<Lote_Gnre.TLote_GNRETDadosGNRECampoExtra>();

            // The cadastro is looked up by the document's CNPJ/CPF field. Below, it supplies the
            // emitente name, address, municipality, UF and CEP (fields c16–c21).
            pCadastroDestinatario = new BLL.Cadastro(conexao).Select(documentoEletronicoLote_Documento.CnpjCpfCodigoEmissorDocumento);

            // A record without Codigo counts as not found and stops the send before any XML is
            // built or sent.
            if (pCadastroDestinatario.Codigo == null || pCadastroDestinatario.Codigo.Trim() == "")
                throw new Exception("Não foi possível localizar o cadastro do CNPJ/CPF " + documentoEletronicoLote_Documento.CnpjCpfCodigoEmissorDocumento);

            pLote_GNRE = new Lote_Gnre.TLote_GNRE();
            lstDadosGNRE = new List<Lote_Gnre.TLote_GNRETDadosGNRE>();
            pDadosGNRE = new Lote_Gnre.TLote_GNRETDadosGNRE();
            // An empty CodigoReceita falls back to "100030". The configuration query on the next
            // line and the receita lookup below repeat the same fallback, so all three use the
            // same code.
            pDadosGNRE.c02_receita = String.IsNullOrEmpty(gnre_Parametrizacao.CodigoReceita) ? "100030" : gnre_Parametrizacao.CodigoReceita;
            // The configuration is queried with Item100 from the 2.00 enum, which
            // ConsultarConfigUF turns into the header version text.
            pConfigUf = this.ConsultarConfigUF(conhecimento.UfColeta.ToUpper(), String.IsNullOrEmpty(gnre_Parametrizacao.CodigoReceita) ? "100030" : gnre_Parametrizacao.CodigoReceita, Lote_Gnre_v2.TLote_GNRETDadosGNREVersao.Item100); //Consulta versao 1.00
            
            // A null result means the UF text did not parse as a TUf value inside
            // ConsultarConfigUF.
            if (pConfigUf == null) throw new Exception("Não foi possível obter as configurações do estado informado.");
            // Only situacaoConsulta "450" is accepted as a valid configuration reply. Any other
            // code throws with the code and description.
            if (pConfigUf.situacaoConsulta.codigo != "450") throw new Exception("Erro ao consultar Configuração da UF: " + pConfigUf.situacaoConsulta.codigo + " - " + pConfigUf.situacaoConsulta.descricao);
            
            // The UF is parsed ignoring case. A value that does not name a TUf member stops the
            // send.
            if (!TUf.TryParse(conhecimento.UfColeta.ToUpper(), true, out pUfColeta)) throw new Exception("Não foi possível identificar a UF de Coleta do CTE");
            
            // When exigeUfFavorecida is 0, c01_UfFavorecida is filled with the UF de coleta.
            // Otherwise it stays at the enum's default.
            if (pConfigUf.exigeUfFavorecida == 0)
                pDadosGNRE.c01_UfFavorecida = pUfColeta;

            // A fresh list of extra fields for this guide. Entries are added only for
            // configuration codes that the per-state handler recognises.
            lstCampoExtra = new List<Lote_Gnre.TLote_GNRETDadosGNRECampoExtra>();

            // Receita-dependent fields are filled only when exigeReceita is 0 and the chosen
            // receita is in the configuration's list. Otherwise the emitente, dates, reference,
            // product and extra fields are all left unset.
            if (pConfigUf.exigeReceita == 0)
            {
                // Finds the chosen receita in the configuration list by exact code match.
                // FirstOrDefault gives null when it is missing, which skips the block below.
                gnreParametrizacaoReceita = pConfigUf.receitas.Where(r => r.codigo == (String.IsNullOrEmpty(gnre_Parametrizacao.CodigoReceita) ? "100030" : gnre_Parametrizacao.CodigoReceita))
                                                              .FirstOrDefault();

                if (gnreParametrizacaoReceita != null)
                {
                    // The detalhamento code comes from the parametrização as stored. The method
                    // does not translate it through the per-state detalhamento tables.
                    if (gnreParametrizacaoReceita.exigeDetalhamentoReceita == 0)
                    pDadosGNRE.c25_detalhamentoReceita = gnre_Parametrizacao.CodigoDetalhamentoReceita;

                    if (gnreParametrizacaoReceita.exigeCamposAdicionais == 0)
                    {
                        // Each additional field listed for the receita goes to the UF handler. A
                        // handler returns null for codes it does not handle, and nulls are not
                        // added to the list.
                        foreach (TConfigUfReceitaCampoAdicional item in gnreParametrizacaoReceita.camposAdicionais)
                        {
                            pDadosGNRECampoExtra = ProcessaCamposAdicionais(pUfColeta, item, conhecimento);
                            if (pDadosGNRECampoExtra != null)
                                lstCampoExtra.Add(pDadosGNRECampoExtra);
                        }
                    }

                    // The destinatario block is filled from the expedidor when the conhecimento
                    // has one, and otherwise from the remetente.
                    if (gnreParametrizacaoReceita.exigeContribuinteDestinatario == 0)
                    {
                        if (pCadastroRemetente == null)
                        {
                            if (!string.IsNullOrEmpty(conhecimento.Expedidor))
                            {
                                pCadastroRemetente = new BLL.Cadastro(conexao).Select(conhecimento.Expedidor);
                            }
                            else
                            {
                                pCadastroRemetente = new BLL.Cadastro(conexao).Select(conhecimento.Remetente);
                            }

                            // A null lookup result stops the send. The message names the remetente
                            // code even when the expedidor code was used for the lookup.
                            if (pCadastroRemetente == null)
                            {
                                throw new Exception("Não foi possível obter os dados do destinatário com o código " + conhecimento.Remetente);
                            }

                            // If the cadastro's UF matches the UF de coleta and its inscrição
                            // estadual is numeric, only the IE is sent. Otherwise the guide
                            // carries identification type Item1, razão social, municipality and
                            // Codigo.
                            if (PreencheIEDestinatario(pUfColeta, pCadastroRemetente))
                            {
                                pDadosGNRE.c36_inscricaoEstadualDestinatario = pCadastroRemetente.InscricaoEstadual.Trim();
                            }
                            else
                            {
                                pDadosGNRE.c34_tipoIdentificacaoDestinatario = Lote_Gnre.TIdentificacao.Item1;
                                pDadosGNRE.c34_tipoIdentificacaoDestinatarioSpecified = true;
                                pDadosGNRE.c37_razaoSocialDestinatario = pCadastroRemetente.RazaoSocial.Trim();
                                // The municipality is the number returned by PegaCodigoIBGEGnre,
                                // turned into a string, from which 5 characters starting at index
                                // 2 are taken. For example "1234567" gives "34567". The string
                                // must have at least 7 characters or Substring throws.
                                pDadosGNRE.c38_municipioDestinatario = (new DAL.Cidade(conexao)).PegaCodigoIBGEGnre("BRA", pCadastroRemetente.Uf, pCadastroRemetente.Cidade.Trim()).ToString().Substring(2, 5);
                                pDadosGNRE.c35_idContribuinteDestinatario = new Lote_Gnre.TLote_GNRETDadosGNREC35_idContribuinteDestinatario();
                                pDadosGNRE.c35_idContribuinteDestinatario.Item = pCadastroRemetente.Codigo;
                            }
                        }
                    }

                    if (gnreParametrizacaoReceita.exigeContribuinteEmitente == 0)
                    {
                        // The emitente block is created only if missing. It is then filled with
                        // the CNPJ from the document and the details of the cadastro found above.
                        if (pDadosGNRE.c03_idContribuinteEmitente == null) pDadosGNRE.c03_idContribuinteEmitente = new Lote_Gnre.TLote_GNRETDadosGNREC03_idContribuinteEmitente();
                        pDadosGNRE.c03_idContribuinteEmitente.ItemElementName = Lote_Gnre.ItemChoiceType.CNPJ;
                        pDadosGNRE.c03_idContribuinteEmitente.Item = documentoEletronicoLote_Documento.CnpjCpfCodigoEmissorDocumento;
                        pDadosGNRE.c27_tipoIdentificacaoEmitente = Lote_Gnre.TIdentificacao.Item1;
                        pDadosGNRE.c27_tipoIdentificacaoEmitenteSpecified = true;
                        pDadosGNRE.c16_razaoSocialEmitente = pCadastroDestinatario.RazaoSocial;
                        pDadosGNRE.c18_enderecoEmitente = pCadastroDestinatario.Endereco;
                        pDadosGNRE.c19_municipioEmitente = (new DAL.Cidade(conexao)).PegaCodigoIBGEGnre("BRA", pCadastroDestinatario.Uf, pCadastroDestinatario.Cidade.Trim()).ToString().Substring(2, 5);
                        TUf pUfEmissor;
                        // If the cadastro's UF does not parse, the TryParse result is not checked,
                        // so pUfEmissor keeps the enum's default value and is still marked as
                        // specified.
                        TUf.TryParse(pCadastroDestinatario.Uf, true, out pUfEmissor);
                        pDadosGNRE.c20_ufEnderecoEmitente = pUfEmissor;
                        pDadosGNRE.c20_ufEnderecoEmitenteSpecified = true;
                        // The CEP is written as an integer padded with zeros to 8 digits, for
                        // example 123456 becomes "00123456". A null CEP leaves c21 unset.
                        if (pCadastroDestinatario.Cep != null)
                            pDadosGNRE.c21_cepEmitente = (pCadastroDestinatario.Cep == null ? null : ((int)pCadastroDestinatario.Cep).ToString().PadLeft(8, '0'));
                    }

                    // The payment date and due date both come from CalculaVencimentoGnre and are
                    // formatted as yyyy-MM-dd, which is the text form the service expects in both
                    // fields.
                    if (gnreParametrizacaoReceita.exigeDataPagamento == 0)
                        pDadosGNRE.c33_dataPagamento = Gnre.CalculaVencimentoGnre(gnre_Parametrizacao_Grupo_Empresa).ToString("yyyy-MM-dd");

                    if (gnreParametrizacaoReceita.exigeDataVencimento == 0)
                        pDadosGNRE.c14_dataVencimento = Gnre.CalculaVencimentoGnre(gnre_Parametrizacao_Grupo_Empresa).ToString("yyyy-MM-dd");

                    // The origin document is the conhecimento number. Its type code is copied from
                    // the parametrização.
                    if (gnreParametrizacaoReceita.exigeDocumentoOrigem == 0)
                    {
                        pDadosGNRE.c04_docOrigem = conhecimento.Numero.ToString();
                        pDadosGNRE.c28_tipoDocOrigem = gnre_Parametrizacao.CodigoTipoDocumento;
                    }

                    // The reference period is always set when the receita is found: period Item0,
                    // year and month from DtEmissao. DtEmissao must have a value or .Value throws.
                    if (pDadosGNRE.c05_referencia == null) pDadosGNRE.c05_referencia = new Lote_Gnre.TLote_GNRETDadosGNREC05_referencia();
                    pDadosGNRE.c05_referencia.periodo = Lote_Gnre.TLote_GNRETDadosGNREC05_referenciaPeriodo.Item0;
                    pDadosGNRE.c05_referencia.periodoSpecified = true;

                    pDadosGNRE.c05_referencia.ano = conhecimento.DtEmissao.Value.Year.ToString();

                    // Maps month numbers 1–12 to the TMes members Item01–Item12. The month of a
                    // valid date is always 1–12, so each case path sets mes before it is marked
                    // specified.
                    switch (conhecimento.DtEmissao.Value.Month)
                    {
                        case 1: pDadosGNRE.c05_referencia.mes = Lote_Gnre.TMes.Item01; break;
                        case 2: pDadosGNRE.c05_referencia.mes = Lote_Gnre.TMes.Item02; break;
                        case 3: pDadosGNRE.c05_referencia.mes = Lote_Gnre.TMes.Item03; break;
                        case 4: pDadosGNRE.c05_referencia.mes = Lote_Gnre.TMes.Item04; break;
                        case 5: pDadosGNRE.c05_referencia.mes = Lote_Gnre.TMes.Item05; break;
                        case 6: pDadosGNRE.c05_referencia.mes = Lote_Gnre.TMes.Item06; break;
                        case 7: pDadosGNRE.c05_referencia.mes = Lote_Gnre.TMes.Item07; break;
                        case 8: pDadosGNRE.c05_referencia.mes = Lote_Gnre.TMes.Item08; break;
                        case 9: pDadosGNRE.c05_referencia.mes = Lote_Gnre.TMes.Item09; break;
                        case 10: pDadosGNRE.c05_referencia.mes = Lote_Gnre.TMes.Item10; break;
                        case 11: pDadosGNRE.c05_referencia.mes = Lote_Gnre.TMes.Item11; break;
                        case 12: pDadosGNRE.c05_referencia.mes = Lote_Gnre.TMes.Item12; break;
                    }

                    pDadosGNRE.c05_referencia.mesSpecified = true;

                    // The product code comes from GetCodigoProdutoSefaz and is sent as text.
                    if (gnreParametrizacaoReceita.exigeProduto == 0)
                        pDadosGNRE.c26_produto = Gnre.GetCodigoProdutoSefaz(conexao, gnre_Parametrizacao, conhecimento).ToString();

                }
            }

            // c39_camposExtras is left unset when no handler produced an entry, so the element is
            // not sent empty.
            if (lstCampoExtra.Count > 0) pDadosGNRE.c39_camposExtras = lstCampoExtra.ToArray();

            // With reduction enabled and a positive percentage, the principal is ValorICMSOutraUF
            // × (1 − percentage / 100). For example 200.00 with 10 gives 180.00. Otherwise the
            // full ICMS value is sent.
            if (gnre_Parametrizacao_Grupo_Empresa.UtilizarBaseCalculoReduzida == 1 && gnre_Parametrizacao_Grupo_Empresa.PercentualReducaoBaseCalculo.HasValue && gnre_Parametrizacao_Grupo_Empresa.PercentualReducaoBaseCalculo.Value > 0)
            {
                decimal baseCalculo = conhecimento.ValorICMSOutraUF.Value;

                baseCalculo *= 1 - (gnre_Parametrizacao_Grupo_Empresa.PercentualReducaoBaseCalculo.Value / 100);

                // "#0.00" gives two decimals using the current culture's separator. Replace then
                // turns "180,00" into "180.00", so the XML always carries a dot.
                pDadosGNRE.c06_valorPrincipal = baseCalculo.ToString("#0.00").Replace(",", ".");
            }
            else
                pDadosGNRE.c06_valorPrincipal = conhecimento.ValorICMSOutraUF.Value.ToString("#0.00").Replace(",", ".");

            // The total is the same string as the principal; this layout carries no separate
            // interest or fine amounts.
            pDadosGNRE.c10_valorTotal = pDadosGNRE.c06_valorPrincipal;
            // The lote number identifies the guide inside the batch.
            pDadosGNRE.c42_identificadorGuia = documentoEletronicoLote.NumeroLote.ToString();

            lstDadosGNRE.Add(pDadosGNRE);
            // The batch always holds exactly one guide.
            pLote_GNRE.guias = lstDadosGNRE.ToArray();

            // Same serialize-then-load step as in the query: the proxy's processar method takes
            // the XmlDocument's root element.
            XmlSerializer x = new XmlSerializer(typeof(Lote_Gnre.TLote_GNRE));
            MemoryStream fs = new MemoryStream();
            StreamWriter w = new StreamWriter(fs, Encoding.UTF8);

            XmlDocument pXml = new XmlDocument();
            x.Serialize(w, pLote_GNRE);
            fs.Seek(0, SeekOrigin.Begin);
            StreamReader sr = new StreamReader(fs, Encoding.UTF8);
            pXml.LoadXml(sr.ReadToEnd());

            // Same process-wide TLS, 100-continue and certificate-callback settings as before
            // every other call in this class.
            ServicePointManager.ServerCertificateValidationCallback += AllwaysGoodCertificate;

            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            GnreLoteRecepcao gnreLoteRecepcao = new GnreLoteRecepcao
            {
                Proxy = Network.CreateWebProxy(this.Configuracao.Proxy)
            };

            X509Certificate2 certificado = CertificadoDigital.GetCertificado(this.Configuracao.SerialCertificadoDigital);

            gnreLoteRecepcao.ClientCertificates.Add(certificado);
            // The 1.00 header version matches the TLote_GNRE layout built above.
            gnreLoteRecepcao.gnreCabecMsgValue = new WS.GNRE.PE.ENVIO.gnreCabecMsg { versaoDados = "1.00" };

            // The request XML is saved before processar is called, so it is kept even when the
            // call throws.
            DrateVio.Virtual.Types.XmlDocumentoEletronicoLote xmlDoc = (new DrateVio.Virtual.BLL.XmlDocumentoEletronicoLote(conexao)).Select(documentoEletronicoLote.Grupo, documentoEletronicoLote.Empresa, documentoEletronicoLote.Uf, documentoEletronicoLote.TipoDocumento, documentoEletronicoLote.NumeroLote);
            bool pNovo = false;

            if (xmlDoc == null || xmlDoc?.NumeroLote == 0)
            {
                xmlDoc = new DrateVio.Virtual.Types.XmlDocumentoEletronicoLote();
                pNovo = true;
            }

            xmlDoc.Empresa = documentoEletronicoLote.Empresa;
            xmlDoc.Grupo = documentoEletronicoLote.Grupo;
            xmlDoc.NumeroLote = documentoEletronicoLote.NumeroLote;
            xmlDoc.TipoDocumento = documentoEletronicoLote.TipoDocumento;
            xmlDoc.Uf = documentoEletronicoLote.Uf;
            // On update, only XmlEnvio changes here; the reply fields loaded by Select are written
            // back as they were.
            xmlDoc.XmlEnvio = pXml.OuterXml;
            
            if (pNovo)
                (new DrateVio.Virtual.BLL.XmlDocumentoEletronicoLote(conexao)).Insert(xmlDoc);
            else
                (new DrateVio.Virtual.BLL.XmlDocumentoEletronicoLote(conexao)).Update(xmlDoc);

            // Sends the batch. The reply is written into the same XML record on the next lines,
            // which means a second Update.
            XmlNode pNode = gnreLoteRecepcao.processar(pXml.DocumentElement);
            xmlDoc.XmlRetornoEnvio = pNode.OuterXml;
            (new DrateVio.Virtual.BLL.XmlDocumentoEletronicoLote(conexao)).Update(xmlDoc);

            // Deserializes the reception reply. situacaoRecepcao.codigo and descricao decide the
            // outcome below.
            TRetLote_GNRE pRetLote_GNRE = Gnre.ConvertNode<TRetLote_GNRE>(pNode);

            // The retry limit is read from service parameter 14, "TentativasGNRE", and parsed as
            // an int. A non-numeric value throws, even when the reply is a success and the limit
            // is not used.
            int pQtdeLimiteTentativa = int.Parse((new DrateVio.Virtual.BLL.Manutencao.GerenciamentoServico_Parametro(conexao)).
                                                                                Select(14, "TentativasGNRE").ValorParametro);

            // "100" is the only code treated as accepted. It leads to registering the transmission
            // with the receipt number.
            if (pRetLote_GNRE.situacaoRecepcao.codigo == "100")
            {
                pRetorno = RegistraTransmissaoGNRE(documentoEletronicoLote, conhecimento, pRetLote_GNRE, gnre_Parametrizacao_Grupo_Empresa);
            }
            else
            {
                // A reply whose description contains "SSL" (case-sensitive) is counted as a retry
                // instead of a rejection, and no status fields are written.
                if (pRetLote_GNRE.situacaoRecepcao.descricao.Contains("SSL"))
                {
                    //Erro SSL, tentar até atingir a quantidade parametrizada de tentativas.
                    if (documentoEletronicoLote.Qtdtentativatransmissao < pQtdeLimiteTentativa)
                    {
                        // With a limit of 3, counts 0, 1 and 2 are raised by one. When the count
                        // is already 3, the lote moves to Situacao 4 instead.
                        documentoEletronicoLote.Qtdtentativatransmissao++;
                    }
                    else
                    {
                        // Situacao 4 is set only once the retry count has reached the limit. The
                        // count itself is not raised again.
                        documentoEletronicoLote.Situacao = 4;
                    }
                }
                else
                {
                    //Documento foi rejeitado pelo destino.
                    documentoEletronicoLote.Situacao = 5;
                    // A rejection stores the service's code, description and send time on the
                    // lote. No transmission row is created, so ProcessarLote would take the send
                    // branch again for this lote.
                    documentoEletronicoLote.CodigoStatusEnvio = int.Parse(pRetLote_GNRE.situacaoRecepcao.codigo);
                    documentoEletronicoLote.DescricaoStatusEnvio = pRetLote_GNRE.situacaoRecepcao.descricao;
                    documentoEletronicoLote.DtEnvio = DateTime.Now;
                }

                (new BLL.DocumentoEletronicoLote(conexao)).Update(documentoEletronicoLote);

                // Every case except code 100 returns failure with the service's description, so
                // ProcessarLote does not wait and poll.
                pRetorno = new RetornoWSDrateVio
                {
                    sucesso = false,
                    mensagem = pRetLote_GNRE.situacaoRecepcao.descricao
                };
            }
            // On code 100 this is the result from RegistraTransmissaoGNRE, which carries the
            // receipt number in idsessao.
            return pRetorno;
        }

        /// <summary>
        /// Returns a detalhamento code only for MT. Every other UF gets null.
        /// </summary>
        private string ProcessaDetalhamentoReceita(TUf ufColeta)
        {
            switch (ufColeta)
            {
                case TUf.MT:
                    // For MT the value does not depend on the receita.
                    return ProcessaDetalhamentoReceitaMT();

                default:
                    return null;
            }
        }

        private string ProcessaDetalhamentoReceitaMT()
        {
            // Fixed code for MT.
            return "000025";
        }

        /// <summary>
        /// Sends the additional field to the handler for the UF de coleta. UFs without a case here,
        /// such as DF, ES, PI, RJ or SP, return null, so their guides carry no extra fields.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionais(TUf ufColeta, TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento)
        {
            switch (ufColeta)
            {
                case TUf.AC:
                    return ProcessaCamposAdicionaisAC(campoAdicional, conhecimento);
                case TUf.AL:
                    return ProcessaCamposAdicionaisAL(campoAdicional, conhecimento);
                case TUf.AM:
                    return this.ProcessaCamposAdicionaisAM(campoAdicional, conhecimento);
                case TUf.AP:
                    return ProcessaCamposAdicionaisAP(campoAdicional, conhecimento);
                case TUf.BA:
                    return this.ProcessaCamposAdicionaisBA(campoAdicional, conhecimento);
                case TUf.CE:
                    return ProcessaCamposAdicionaisCE(campoAdicional, conhecimento);
                case TUf.GO:
                    return ProcessaCamposAdicionaisGO(campoAdicional, conhecimento);
                case TUf.MA:
                    return ProcessaCamposAdicionaisMA(campoAdicional, conhecimento);
                case TUf.MG:
                    return ProcessaCamposAdicionaisMG(campoAdicional, conhecimento);
                case TUf.MS:
                    return ProcessaCamposAdicionaisMS(campoAdicional, conhecimento);
                case TUf.MT:
                    return ProcessaCamposAdicionaisMT(campoAdicional, conhecimento);
                case TUf.PA:
                    return ProcessaCamposAdicionaisPA(campoAdicional, conhecimento);
                case TUf.PB:
                    return ProcessaCamposAdicionaisPB(campoAdicional, conhecimento);
                case TUf.PE:
                    return ProcessaCamposAdicionaisPE(campoAdicional, conhecimento);
                case TUf.PR:
                    return ProcessaCamposAdicionaisPR(campoAdicional, conhecimento);
                case TUf.RN:
                    return ProcessaCamposAdicionaisRN(campoAdicional, conhecimento);
                case TUf.RO:
                    return ProcessaCamposAdicionaisRO(campoAdicional, conhecimento);
                case TUf.RR:
                    return this.ProcessaCamposAdicionaisRR(campoAdicional, conhecimento);
                case TUf.RS:
                    return ProcessaCamposAdicionaisRS(campoAdicional, conhecimento);
                case TUf.SC:
                    return ProcessaCamposAdicionaisSC(campoAdicional, conhecimento);
                case TUf.SE:
                    return this.ProcessaCamposAdicionaisSE(campoAdicional, conhecimento);
                case TUf.TO:
                    return this.ProcessaCamposAdicionaisTO(campoAdicional, conhecimento);
            }
            return null;
        }

        /// <summary>
        /// Handles Acre's fields when obrigatorio is 0: 24 is the remetente's razão social, 25 the
        /// remetente code, 26 the conhecimento number and 76 the CTe access key. The tipo is copied
        /// from the configuration. Other codes, or obrigatorio other than 0, return null.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisAC(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra pGnreCampoAdicionalExtra = null;

            if (campoAdicional.obrigatorio == 0)
            {
                if (campoAdicional.codigo == 24)
                {
                    // Loads and caches the remetente through the Conhecimento property. It throws
                    // if the lookup returns null.
                    CarregaRemetente();

                    pGnreCampoAdicionalExtra = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    pGnreCampoAdicionalExtra.codigo = 24;
                    pGnreCampoAdicionalExtra.tipo = campoAdicional.tipo.Value;

                    // A blank or missing razão social stops the send, with a message that names
                    // the conhecimento number.
                    if (string.IsNullOrEmpty(Remetente?.RazaoSocial?.Trim()))
                    {
                        throw new Exception(string.Format("A emissão de GNRE no estado do Acre exige a Razão Social do Remetente, porém, não foi possível localizar a Razão Social do Remente do Conhecimento Nr. {0}.", Conhecimento.Numero));
                    }

                    pGnreCampoAdicionalExtra.valor = Remetente.RazaoSocial;
                }
                else if (campoAdicional.codigo == 25)
                {
                    pGnreCampoAdicionalExtra = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    pGnreCampoAdicionalExtra.codigo = 25;
                    pGnreCampoAdicionalExtra.tipo = campoAdicional.tipo.Value;

                    // The check reads the Conhecimento property while the value sent comes from
                    // the parameter. Through EnviarDados both refer to the same object.
                    if (string.IsNullOrEmpty(Conhecimento?.Remetente?.Trim()))
                    {
                        throw new Exception(string.Format("A emissão de GNRE no estado do Acre exige o CNPJ do Remetente, porém, não foi possível localizar o CNPJ do Remetente do Conhecimento Nr. {0}.", Conhecimento.Numero));
                    }

                    pGnreCampoAdicionalExtra.valor = conhecimento.Remetente;
                }
                else if (campoAdicional.codigo == 26)
                {
                    pGnreCampoAdicionalExtra = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    pGnreCampoAdicionalExtra.codigo = 26;
                    pGnreCampoAdicionalExtra.tipo = campoAdicional.tipo.Value;
                    pGnreCampoAdicionalExtra.valor = conhecimento.Numero.ToString();
                }
                else if (campoAdicional.codigo == 76)
                {
                    // A blank CTe key stops the send. ChaveAcessoCTe is trimmed before the check,
                    // so whitespace counts as blank.
                    if (string.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception(string.Format("A emissão de GNRE no estado do Acre exige a chave de acesso de CTE, porém o Conhecimento Nr {0}, não possui chave de acesso.", Conhecimento.Numero));
                    }

                    pGnreCampoAdicionalExtra = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    pGnreCampoAdicionalExtra.codigo = 76;
                    pGnreCampoAdicionalExtra.tipo = campoAdicional.tipo.Value;
                    // The key is sent as stored, without the trim used for the check.
                    pGnreCampoAdicionalExtra.valor = conhecimento.ChaveAcessoCTe;
                }
            }

            return pGnreCampoAdicionalExtra;
        }

        /// <summary>
        /// For Alagoas, obrigatorio 0 with code 65 gives an empty value. Code 90 is handled only
        /// when obrigatorio is not 0, and then the CTe key is required and sent.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisAL(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra pGnreCampoAdicionalExtra = null;
            if (campoAdicional.obrigatorio == 0)
            {
                // Não exige nenhum campo adicional contudo, para manter o padrão e algo solicitado no futuro, deverá estar aqui,
                // sendo assim, optou-se por manter um único GNRE para todos estados, sempre que for sugerida melhoria é necessário adicionar a mesma.
                if (campoAdicional.codigo == 65)
                {
                    pGnreCampoAdicionalExtra = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    pGnreCampoAdicionalExtra.codigo = 65;
                    pGnreCampoAdicionalExtra.tipo = campoAdicional.tipo.Value;
                    // An empty value for code 65.
                    pGnreCampoAdicionalExtra.valor = "";
                }
            }
            else
            {
                // This branch runs only when obrigatorio is not 0. It is the only handler in this
                // layout that reacts to that case.
                if (campoAdicional.codigo == 90)
                {
                    if (string.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception(string.Format("A emissão de GNRE no estado de Alagoas exige a chave de acesso de CTE, porém o Conhecimento Nr {0}, não possui chave de acesso.", Conhecimento.Numero));
                    }

                    pGnreCampoAdicionalExtra = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    pGnreCampoAdicionalExtra.codigo = 90;
                    pGnreCampoAdicionalExtra.tipo = campoAdicional.tipo.Value;
                    pGnreCampoAdicionalExtra.valor = conhecimento.ChaveAcessoCTe;
                }
            }

            return pGnreCampoAdicionalExtra;
        }

        /// <summary>
        /// For Amazonas, code 14 requires a last manifest for the conhecimento but sends an empty
        /// value. Codes 95, 12 and 96 send the CTe key under the configuration's own code.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisAM(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra pGnreCampoAdicionalExtra = null;
            if (campoAdicional.obrigatorio == 0)
            {
                if (campoAdicional.codigo == 14)
                {
                    // Loads and caches the last manifest through the Conhecimento property. It
                    // throws if the conhecimento has none, which stops the send.
                    CarregaManifesto();

                    pGnreCampoAdicionalExtra = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    pGnreCampoAdicionalExtra.codigo = 14;
                    pGnreCampoAdicionalExtra.tipo = campoAdicional.tipo.Value;
                    pGnreCampoAdicionalExtra.valor = "";
                }
                else if (campoAdicional.codigo == 95 || campoAdicional.codigo == 12 || campoAdicional.codigo == 96)
                {
                    if (string.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception(string.Format("A emissão de GNRE no estado do Amazonas exige a chave de acesso de CTE, porém o Conhecimento Nr {0}, não possui chave de acesso.", Conhecimento.Numero));
                    }

                    pGnreCampoAdicionalExtra = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    // The code is copied from the configuration, so one branch serves all three
                    // codes.
                    pGnreCampoAdicionalExtra.codigo = campoAdicional.codigo.Value;
                    pGnreCampoAdicionalExtra.tipo = campoAdicional.tipo.Value;
                    pGnreCampoAdicionalExtra.valor = conhecimento.ChaveAcessoCTe;
                }
            }

            return pGnreCampoAdicionalExtra;
        }

        /// <summary>
        /// For Amapá, codes 103 and 47 both require and send the CTe key, under the configuration's
        /// code.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisAP(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra pGnreCampoAdicionalExtra = null;
            if (campoAdicional.obrigatorio == 0)
            {
                if (campoAdicional.codigo == 103 || campoAdicional.codigo == 47)
                {
                    if (string.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception(string.Format("A emissão de GNRE no estado do Amapá exige a chave de acesso de CTE, porém o Conhecimento Nr {0}, não possui chave de acesso.", Conhecimento.Numero));
                    }

                    pGnreCampoAdicionalExtra = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    pGnreCampoAdicionalExtra.codigo = campoAdicional.codigo.Value;
                    pGnreCampoAdicionalExtra.tipo = campoAdicional.tipo.Value;
                    pGnreCampoAdicionalExtra.valor = conhecimento.ChaveAcessoCTe;
                }
            }

            return pGnreCampoAdicionalExtra;
        }

        /// <summary>
        /// For Bahia, only code 86 is handled. It requires and sends the CTe key.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisBA(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra pGnreCampoAdicionalExtra = null;
            if (campoAdicional.obrigatorio == 0)
            {
                if (campoAdicional.codigo == 86)
                {
                    if (string.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception(string.Format("A emissão de GNRE no estado da Bahia exige a chave de acesso de CTE, porém o Conhecimento Nr {0}, não possui chave de acesso.", Conhecimento.Numero));
                    }

                    pGnreCampoAdicionalExtra = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    pGnreCampoAdicionalExtra.codigo = campoAdicional.codigo.Value;
                    pGnreCampoAdicionalExtra.tipo = campoAdicional.tipo.Value;
                    pGnreCampoAdicionalExtra.valor = conhecimento.ChaveAcessoCTe;
                }
            }

            return pGnreCampoAdicionalExtra;
        }

        /// <summary>
        /// Returns null for every field, so a Ceará guide in this layout carries no extra fields.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisCE(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra pGnreCampoAdicionalExtra = null;

            return pGnreCampoAdicionalExtra;
        }

        /// <summary>
        /// For Goiás, code 102 requires and sends the CTe key. Codes 10 and 60 are sent with empty
        /// values. Other codes return null.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisGO(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra pGnreCampoAdicionalExtra = null;
            if (campoAdicional.obrigatorio == 0)
            {
                if (campoAdicional.codigo == 102)
                {
                    if (string.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception(string.Format("A emissão de GNRE no estado do Ceará exige a chave de acesso de CTE, porém o Conhecimento Nr {0}, não possui chave de acesso.", Conhecimento.Numero));
                    }

                    pGnreCampoAdicionalExtra = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    pGnreCampoAdicionalExtra.codigo = 102;
                    pGnreCampoAdicionalExtra.tipo = campoAdicional.tipo.Value;
                    pGnreCampoAdicionalExtra.valor = conhecimento.ChaveAcessoCTe;
                }
                else if (campoAdicional.codigo == 10)
                {
                    pGnreCampoAdicionalExtra = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    pGnreCampoAdicionalExtra.codigo = 10;
                    pGnreCampoAdicionalExtra.tipo = campoAdicional.tipo.Value;
                    pGnreCampoAdicionalExtra.valor = "";
                }
                else if (campoAdicional.codigo == 60)
                {
                    pGnreCampoAdicionalExtra = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    pGnreCampoAdicionalExtra.codigo = 60;
                    pGnreCampoAdicionalExtra.tipo = campoAdicional.tipo.Value;
                    pGnreCampoAdicionalExtra.valor = "";
                }
            }

            return pGnreCampoAdicionalExtra;
        }

        /// <summary>
        /// For Maranhão, codes 93 and 94 both require and send the CTe key, under the
        /// configuration's code.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisMA(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra pGnreCampoAdicionalExtra = null;
            if (campoAdicional.obrigatorio == 0)
            {
                if (campoAdicional.codigo == 93 || campoAdicional.codigo == 94)
                {
                    if (string.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception(string.Format("A emissão de GNRE no estado do Maranhão exige a chave de acesso de CTE, porém o Conhecimento Nr {0}, não possui chave de acesso.", Conhecimento.Numero));
                    }

                    pGnreCampoAdicionalExtra = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    pGnreCampoAdicionalExtra.codigo = campoAdicional.codigo.Value;
                    pGnreCampoAdicionalExtra.tipo = campoAdicional.tipo.Value;
                    pGnreCampoAdicionalExtra.valor = conhecimento.ChaveAcessoCTe;
                }
            }

            return pGnreCampoAdicionalExtra;
        }

        /// <summary>
        /// For Minas Gerais, the only entry is produced for configuration code 45. It is sent with
        /// codigo 93 and an empty value, and the tipo is copied from the configuration.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisMG(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra pGnreCampoAdicionalExtra = null;
            if (campoAdicional.obrigatorio == 0)
            {
                // De acordo com o laudo, caso exija tipo de documento 15 (Nota Fiscal), será necessário informa a chave de acesso,
                // a qual deverá ser informada em campo extra, campo esse que não foi implementado pois ainda não existe situação que gere esse cenários
                if (campoAdicional.codigo == 45)
                {
                    pGnreCampoAdicionalExtra = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    pGnreCampoAdicionalExtra.codigo = 93;
                    pGnreCampoAdicionalExtra.tipo = campoAdicional.tipo.Value;
                    pGnreCampoAdicionalExtra.valor = "";
                }
            }

            return pGnreCampoAdicionalExtra;
        }

        /// <summary>
        /// For Mato Grosso do Sul, codes 88 and 27 both require and send the CTe key, under the
        /// configuration's code.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisMS(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra pGnreCampoAdicionalExtra = null;
            if (campoAdicional.obrigatorio == 0)
            {
                if (campoAdicional.codigo == 88 || campoAdicional.codigo == 27)
                {
                    if (string.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception(string.Format("A emissão de GNRE no estado do Mato Grosso do Sul exige a chave de acesso de CTE, porém o Conhecimento Nr {0}, não possui chave de acesso.", Conhecimento.Numero));
                    }

                    pGnreCampoAdicionalExtra = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    pGnreCampoAdicionalExtra.codigo = campoAdicional.codigo.Value;
                    pGnreCampoAdicionalExtra.tipo = campoAdicional.tipo.Value;
                    pGnreCampoAdicionalExtra.valor = conhecimento.ChaveAcessoCTe;
                }
            }

            return pGnreCampoAdicionalExtra;
        }

        /// <summary>
        /// For Mato Grosso, codes 17 and 108 are handled the same way. Both require and send the
        /// CTe key under the configuration's code.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisMT(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra pGnreCampoAdicionalExtra = null;
            if (campoAdicional.obrigatorio == 0)
            {
                if (campoAdicional.codigo == 17)
                {
                    if (string.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception(string.Format("A emissão de GNRE no estado do Mato Grosso exige a chave de acesso de CTE, porém o Conhecimento Nr {0}, não possui chave de acesso.", Conhecimento.Numero));
                    }

                    pGnreCampoAdicionalExtra = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    pGnreCampoAdicionalExtra.codigo = campoAdicional.codigo.Value;
                    pGnreCampoAdicionalExtra.tipo = campoAdicional.tipo.Value;
                    pGnreCampoAdicionalExtra.valor = conhecimento.ChaveAcessoCTe;

                }
                else if (campoAdicional.codigo == 108)
                {
                    if (string.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception(string.Format("A emissão de GNRE no estado do Mato Grosso exige a chave de acesso de CTE, porém o Conhecimento Nr {0}, não possui chave de acesso.", Conhecimento.Numero));
                    }

                    pGnreCampoAdicionalExtra = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    pGnreCampoAdicionalExtra.codigo = campoAdicional.codigo.Value;
                    pGnreCampoAdicionalExtra.tipo = campoAdicional.tipo.Value;
                    pGnreCampoAdicionalExtra.valor = conhecimento.ChaveAcessoCTe;

                }
            }

            return pGnreCampoAdicionalExtra;
        }

        /// <summary>
        /// For Pará, only code 100 is handled. It requires and sends the CTe key.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisPA(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra pGnreCampoAdicionalExtra = null;
            if (campoAdicional.obrigatorio == 0)
            {
                if (campoAdicional.codigo == 100)
                {
                    if (string.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception(string.Format("A emissão de GNRE no estado do Pará exige a chave de acesso de CTE, porém o Conhecimento Nr {0}, não possui chave de acesso.", Conhecimento.Numero));
                    }

                    pGnreCampoAdicionalExtra = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    pGnreCampoAdicionalExtra.codigo = 100;
                    pGnreCampoAdicionalExtra.tipo = campoAdicional.tipo.Value;
                    pGnreCampoAdicionalExtra.valor = conhecimento.ChaveAcessoCTe;
                }
            }

            return pGnreCampoAdicionalExtra;
        }

        /// <summary>
        /// For Paraíba, codes 99 and 30 both require and send the CTe key, under the
        /// configuration's code.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisPB(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra pGnreCampoAdicionalExtra = null;
            if (campoAdicional.obrigatorio == 0)
            {
                if (campoAdicional.codigo == 99 || campoAdicional.codigo == 30)
                {
                    if (string.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception(string.Format("A emissão de GNRE no estado da Paraíba exige a chave de acesso de CTE, porém o Conhecimento Nr {0}, não possui chave de acesso.", Conhecimento.Numero));
                    }

                    pGnreCampoAdicionalExtra = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    pGnreCampoAdicionalExtra.codigo = campoAdicional.codigo.Value;
                    pGnreCampoAdicionalExtra.tipo = campoAdicional.tipo.Value;
                    pGnreCampoAdicionalExtra.valor = conhecimento.ChaveAcessoCTe;
                }
            }

            return pGnreCampoAdicionalExtra;
        }

        /// <summary>
        /// For Pernambuco, codes 91, 92 and 9 all require and send the CTe key, under the
        /// configuration's code.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisPE(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra pGnreCampoAdicionalExtra = null;
            if (campoAdicional.obrigatorio == 0)
            {
                if (campoAdicional.codigo == 91 || campoAdicional.codigo == 92 || campoAdicional.codigo == 9)
                {
                    if (string.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception(string.Format("A emissão de GNRE no estado da Paraíba exige a chave de acesso de CTE, porém o Conhecimento Nr {0}, não possui chave de acesso.", Conhecimento.Numero));
                    }

                    pGnreCampoAdicionalExtra = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    pGnreCampoAdicionalExtra.codigo = campoAdicional.codigo.Value;
                    pGnreCampoAdicionalExtra.tipo = campoAdicional.tipo.Value;
                    pGnreCampoAdicionalExtra.valor = conhecimento.ChaveAcessoCTe;
                }
            }

            return pGnreCampoAdicionalExtra;
        }

        /// <summary>
        /// For Paraná, only code 107 is handled. It requires and sends the CTe key.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisPR(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra pGnreCampoAdicionalExtra = null;
            if (campoAdicional.obrigatorio == 0)
            {
                if (campoAdicional.codigo == 107)
                {
                    if (string.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception(string.Format("A emissão de GNRE no estado do Paraná exige a chave de acesso de CTE, porém o Conhecimento Nr {0}, não possui chave de acesso.", Conhecimento.Numero));
                    }

                    pGnreCampoAdicionalExtra = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    pGnreCampoAdicionalExtra.codigo = 107;
                    pGnreCampoAdicionalExtra.tipo = campoAdicional.tipo.Value;
                    pGnreCampoAdicionalExtra.valor = conhecimento.ChaveAcessoCTe;
                }
            }

            return pGnreCampoAdicionalExtra;
        }

        /// <summary>
        /// For Rio Grande do Norte, code 61 is sent empty and code 97 requires and sends the CTe
        /// key.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisRN(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra pGnreCampoAdicionalExtra = null;
            if (campoAdicional.obrigatorio == 0)
            {
                if (campoAdicional.codigo == 61)
                {
                    pGnreCampoAdicionalExtra = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    pGnreCampoAdicionalExtra.codigo = 61;
                    pGnreCampoAdicionalExtra.tipo = campoAdicional.tipo.Value;
                    pGnreCampoAdicionalExtra.valor = "";
                }
                else if (campoAdicional.codigo == 97)
                {
                    if (string.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception(string.Format("A emissão de GNRE no estado do Rio Grande do Norte exige a chave de acesso de CTE, porém o Conhecimento Nr {0}, não possui chave de acesso.", Conhecimento.Numero));
                    }

                    pGnreCampoAdicionalExtra = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    pGnreCampoAdicionalExtra.codigo = 97;
                    pGnreCampoAdicionalExtra.tipo = campoAdicional.tipo.Value;
                    pGnreCampoAdicionalExtra.valor = conhecimento.ChaveAcessoCTe;
                }
            }
            
            return pGnreCampoAdicionalExtra;
        }

        /// <summary>
        /// For Rondônia, codes 89 and 83 both require and send the CTe key, under the
        /// configuration's code.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisRO(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra pGnreCampoAdicionalExtra = null;
            if (campoAdicional.obrigatorio == 0)
            {
                if (campoAdicional.codigo == 89 || campoAdicional.codigo == 83)
                {
                    if (string.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception(string.Format("A emissão de GNRE no estado do Rondônia exige a chave de acesso de CTE, porém o Conhecimento Nr {0}, não possui chave de acesso.", Conhecimento.Numero));
                    }

                    pGnreCampoAdicionalExtra = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    pGnreCampoAdicionalExtra.codigo = campoAdicional.codigo.Value;
                    pGnreCampoAdicionalExtra.tipo = campoAdicional.tipo.Value;
                    pGnreCampoAdicionalExtra.valor = conhecimento.ChaveAcessoCTe;
                }
            }

            return pGnreCampoAdicionalExtra;
        }

        /// <summary>
        /// For Roraima, code 36 requires and sends the CTe key. Code 71 is sent with an empty
        /// value.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisRR(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra pGnreCampoAdicionalExtra = null;
            if (campoAdicional.obrigatorio == 0)
            {
                if (campoAdicional.codigo == 36)
                {
                    if (string.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception(string.Format("A emissão de GNRE no estado de Roraima exige a chave de acesso de CTE, porém o Conhecimento Nr {0}, não possui chave de acesso.", Conhecimento.Numero));
                    }

                    pGnreCampoAdicionalExtra = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    pGnreCampoAdicionalExtra.codigo = 36;
                    pGnreCampoAdicionalExtra.tipo = campoAdicional.tipo.Value;
                    pGnreCampoAdicionalExtra.valor = conhecimento.ChaveAcessoCTe;
                }
                else if (campoAdicional.codigo == 71)
                {
                    pGnreCampoAdicionalExtra = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    pGnreCampoAdicionalExtra.codigo = 71;
                    pGnreCampoAdicionalExtra.tipo = campoAdicional.tipo.Value;
                    pGnreCampoAdicionalExtra.valor = "";
                }
            }

            return pGnreCampoAdicionalExtra;
        }

        /// <summary>
        /// For Rio Grande do Sul, code 74 requires and sends the CTe key. Code 62 is sent with an
        /// empty value.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisRS(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra pGnreCampoAdicionalExtra = null;
            if (campoAdicional.obrigatorio == 0)
            {
                if (campoAdicional.codigo == 74)
                {
                    if (string.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception(string.Format("A emissão de GNRE no estado do Rio Grande do Sul exige a chave de acesso de CTE, porém o Conhecimento Nr {0}, não possui chave de acesso.", Conhecimento.Numero));
                    }

                    pGnreCampoAdicionalExtra = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    pGnreCampoAdicionalExtra.codigo = 74;
                    pGnreCampoAdicionalExtra.tipo = campoAdicional.tipo.Value;
                    pGnreCampoAdicionalExtra.valor = conhecimento.ChaveAcessoCTe;
                }
                else if (campoAdicional.codigo == 62)
                {
                    pGnreCampoAdicionalExtra = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    pGnreCampoAdicionalExtra.codigo = 62;
                    pGnreCampoAdicionalExtra.tipo = campoAdicional.tipo.Value;
                    pGnreCampoAdicionalExtra.valor = "";
                }
            }

            return pGnreCampoAdicionalExtra;
        }

        /// <summary>
        /// For Santa Catarina, only code 84 is handled. It requires and sends the CTe key.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisSC(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra pGnreCampoAdicionalExtra = null;
            if (campoAdicional.obrigatorio == 0)
            {
                if (campoAdicional.codigo == 84)
                {
                    if (string.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception(string.Format("A emissão de GNRE no estado de Santa Catarina exige a chave de acesso de CTE, porém o Conhecimento Nr {0}, não possui chave de acesso.", Conhecimento.Numero));
                    }

                    pGnreCampoAdicionalExtra = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    pGnreCampoAdicionalExtra.codigo = 84;
                    pGnreCampoAdicionalExtra.tipo = campoAdicional.tipo.Value;
                    pGnreCampoAdicionalExtra.valor = conhecimento.ChaveAcessoCTe;
                }
            }

            return pGnreCampoAdicionalExtra;
        }

        /// <summary>
        /// For Sergipe, codes 78 and 77 require and send the CTe key, code 73 is sent empty, and
        /// code 115 sends DtExportacaoCliente as text.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisSE(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra pGnreCampoAdicionalExtra = null;
            if (campoAdicional.obrigatorio == 0)
            {
                if (campoAdicional.codigo == 78 || campoAdicional.codigo == 77)
                {
                    if (string.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception(string.Format("A emissão de GNRE no estado de Sergipe do Sul exige a chave de acesso de CTE, porém o Conhecimento Nr {0}, não possui chave de acesso.", Conhecimento.Numero));
                    }

                    pGnreCampoAdicionalExtra = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    pGnreCampoAdicionalExtra.codigo = campoAdicional.codigo.Value;
                    pGnreCampoAdicionalExtra.tipo = campoAdicional.tipo.Value;
                    pGnreCampoAdicionalExtra.valor = conhecimento.ChaveAcessoCTe;
                }
                else if (campoAdicional.codigo == 73)
                {
                    pGnreCampoAdicionalExtra = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    pGnreCampoAdicionalExtra.codigo = 73;
                    pGnreCampoAdicionalExtra.tipo = campoAdicional.tipo.Value;
                    pGnreCampoAdicionalExtra.valor = "";
                }
                else if (campoAdicional.codigo == 115)
                {
                    pGnreCampoAdicionalExtra = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    pGnreCampoAdicionalExtra.codigo = 115;
                    pGnreCampoAdicionalExtra.tipo = campoAdicional.tipo.Value;
                    // ToString with no format uses the type's default text form under the current
                    // culture. The 2.00 RJ handler, by contrast, formats its date as yyyy-MM-dd.
                    pGnreCampoAdicionalExtra.valor = conhecimento.DtExportacaoCliente.ToString();
                }
            }

            return pGnreCampoAdicionalExtra;
        }

        /// <summary>
        /// For Tocantins, code 80 requires and sends the CTe key. Code 72 is sent with an empty
        /// value.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisTO(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra pGnreCampoAdicionalExtra = null;
            if (campoAdicional.obrigatorio == 0)
            {
                if (campoAdicional.codigo == 80)
                {
                    if (string.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception(string.Format("A emissão de GNRE no estado do Tocantins exige a chave de acesso de CTE, porém o Conhecimento Nr {0}, não possui chave de acesso.", Conhecimento.Numero));
                    }

                    pGnreCampoAdicionalExtra = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    pGnreCampoAdicionalExtra.codigo = campoAdicional.codigo.Value;
                    pGnreCampoAdicionalExtra.tipo = campoAdicional.tipo.Value;
                    pGnreCampoAdicionalExtra.valor = conhecimento.ChaveAcessoCTe;
                }
                else if (campoAdicional.codigo == 72)
                {
                    pGnreCampoAdicionalExtra = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    pGnreCampoAdicionalExtra.codigo = 72;
                    pGnreCampoAdicionalExtra.tipo = campoAdicional.tipo.Value;
                    pGnreCampoAdicionalExtra.valor = "";
                }
            }

            return pGnreCampoAdicionalExtra;
        }

        /// <summary>
        /// Loads the remetente once per instance from the Conhecimento property's remetente code.
        /// It throws if the cadastro lookup returns null, so callers can read Remetente afterwards
        /// without a null check.
        /// </summary>
        public void CarregaRemetente()
        {
            if (Remetente == null)
            {
                // Only runs while Remetente is null. A remetente cached for an earlier
                // conhecimento on the same instance is not replaced.
                Remetente = (new BLL.Cadastro(conexao)).Select(Conhecimento.Remetente);
            }

            if (Remetente == null)
                throw new Exception("Não foi possível obter os dados do rementete com o código " + Conhecimento.Remetente);
        }

        /// <summary>
        /// Loads the last manifest of the Conhecimento property, using its seven-part key, once per
        /// instance. It throws when there is none, which stops the send.
        /// </summary>
        public void CarregaManifesto()
        {
            if (Manifesto == null)
            {
                Manifesto = (new BLL.Manifesto(conexao)).SelectLastByConhecimento(Conhecimento.Grupo, Conhecimento.Empresa, Conhecimento.Filial, Conhecimento.Unidade, Conhecimento.DiferenciadorNumero, Conhecimento.Serie, Conhecimento.Numero);
                if (Manifesto == null)
                {
                    throw new Exception(String.Format("Não foi possível obter o último manifesto do conhecimento {0}", Conhecimento.Numero));
                }
            }
        }

        /// <summary>
        /// Asks the state configuration service which fields the receita requires in the given UF,
        /// and deserializes the reply. It returns null when the UF text is not a TUf member name.
        /// It does not check situacaoConsulta; the send methods do that.
        /// </summary>
        public TConfigUf ConsultarConfigUF(string uf, string codigoreceita, Lote_Gnre_v2.TLote_GNRETDadosGNREVersao pVersao)
        {
            TUf ufColeta;
            // This TryParse overload is case-sensitive. Callers pass UfColeta upper-cased, so an
            // input like "sp" becomes "SP" before reaching here.
            if (TUf.TryParse(uf, out ufColeta))
            {
                TConsultaConfigUf pConsultaConfigUF = new TConsultaConfigUf();
                pConsultaConfigUF.ambiente = TConsultaConfigUfAmbiente.Item1; // Produção
                pConsultaConfigUF.receita = new TConsultaConfigUfReceita { Value = codigoreceita };
                // The request carries the receita code as given. The send methods pass the receita
                // they will put in the guide, so the configuration matches that receita.
                pConsultaConfigUF.uf = ufColeta;

                XmlSerializer xmlConsultaConfigUF = new XmlSerializer(typeof(TConsultaConfigUf));
                MemoryStream fs = new MemoryStream();
                StreamWriter w = new StreamWriter(fs, Encoding.UTF8);
                XmlDocument pXml = new XmlDocument();

                xmlConsultaConfigUF.Serialize(w, pConsultaConfigUF);
                fs.Seek(0, SeekOrigin.Begin);
                StreamReader sr = new StreamReader(fs, Encoding.UTF8);
                pXml.LoadXml(sr.ReadToEnd());

                // Same process-wide TLS, 100-continue and certificate-callback settings as before
                // every web-service call in this class.
                ServicePointManager.ServerCertificateValidationCallback += AllwaysGoodCertificate;
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                GnreConfigUF gnreConfigUF = new GnreConfigUF
                {
                    Proxy = Network.CreateWebProxy(this.Configuracao.Proxy)
                };

                X509Certificate2 certificado = CertificadoDigital.GetCertificado(this.Configuracao.SerialCertificadoDigital);
                
                gnreConfigUF.ClientCertificates.Add(certificado);
                gnreConfigUF.gnreCabecMsgValue = new WS.GNRE.PE.CONFIGUF.gnreCabecMsg
                {
                    versaoDados = pVersao.GetXmlEnumValue()
                };

                // Blocks until the service answers. A network error or SOAP fault propagates to
                // the send method and from there to ProcessarLote's catch.
                XmlNode pNode = gnreConfigUF.consultar(pXml.DocumentElement);

                return Gnre.ConvertNode<TConfigUf>(pNode);
            }

            return null;
        }

        /// <summary>
        /// Callback for server certificate validation. It returns true only when policyErrors is
        /// None, so a server certificate with any chain, name or availability error is refused and
        /// the web-service call fails.
        /// </summary>
        private static bool AllwaysGoodCertificate(object sender, X509Certificate certificate, X509Chain chain, System.Net.Security.SslPolicyErrors policyErrors)
        {
            return policyErrors == System.Net.Security.SslPolicyErrors.None;
        }

        /// <summary>
        /// Runs after reception code 100. In one transaction it inserts the transmission row
        /// (Situacao 1, receipt number in idsessao, due date) and updates the lote to Situacao 2
        /// with the send status and receipt number. On any failure it rolls back and rethrows.
        /// </summary>
        private RetornoWSDrateVio RegistraTransmissaoGNRE(DocumentoEletronicoLote documentoEletronicoLote, Conhecimento conhecimento, TRetLote_GNRE recibo, Gnre_Parametrizacao_Grupo_Empresa gnre_Parametrizacao_Grupo_Empresa)
        {
            if (!conexao.InTransaction)
                conexao.BeginTransaction();

            RetornoWSDrateVio pRetorno;
            try
            {
                Gnre_Transmissao gnre_transmissao = new Gnre_Transmissao();
                // The reception code is stored as a long, so "100" becomes 100.
                gnre_transmissao.CodigoRetorno = long.Parse(recibo.situacaoRecepcao.codigo);
                gnre_transmissao.DtTransmissao = DateTime.Now;
                gnre_transmissao.Empresa = documentoEletronicoLote.Empresa;
                gnre_transmissao.Grupo = documentoEletronicoLote.Grupo;
                gnre_transmissao.uf = documentoEletronicoLote.Uf;
                // The receipt number is kept as text in idsessao. The query methods later send it
                // back as numeroRecibo.
                gnre_transmissao.idsessao = recibo.recibo.numero;
                gnre_transmissao.MensagemRetorno = recibo.situacaoRecepcao.descricao;
                gnre_transmissao.NumeroLote = documentoEletronicoLote.NumeroLote;
                // Situacao 1 makes ProcessarLote's next call poll this row instead of sending
                // again.
                gnre_transmissao.Situacao = 1;
                gnre_transmissao.TipoDocumento = documentoEletronicoLote.TipoDocumento;

                // The id comes from the sequence before the insert, because the query methods and
                // the guide rows refer to the transmission by this id.
                gnre_transmissao.id = (new BLL.Gnre_Transmissao(conexao)).GeraSequencia();
                gnre_transmissao.DtInc = DateTime.Now;
                // The due date uses the same calculation as the dates placed in the guide.
                gnre_transmissao.DtVencimento = Gnre.CalculaVencimentoGnre(gnre_Parametrizacao_Grupo_Empresa);
                (new BLL.Gnre_Transmissao(conexao)).Insert(gnre_transmissao, documentoEletronicoLote.Usuario, gnre_transmissao.Grupo, gnre_transmissao.Empresa, conhecimento.Filial, conhecimento.Unidade);

                // Situacao 2 on the lote, with the reception code, description and local send
                // time.
                documentoEletronicoLote.Situacao = 2;
                documentoEletronicoLote.CodigoStatusEnvio = int.Parse(recibo.situacaoRecepcao.codigo);
                documentoEletronicoLote.DescricaoStatusEnvio = recibo.situacaoRecepcao.descricao;
                documentoEletronicoLote.DtEnvio = DateTime.Now;

                if ((recibo != null))
                {
                    // The receipt number is copied to the lote only when present. A non-numeric
                    // receipt makes long.Parse throw, which rolls back the transmission insert
                    // too.
                    if (recibo.recibo?.numero != null)
                        documentoEletronicoLote.NumeroReciboEntrega = long.Parse(recibo.recibo.numero);
                }

                (new BLL.DocumentoEletronicoLote(conexao)).Update(documentoEletronicoLote);

                if (conexao.InTransaction)
                    conexao.CommitTransaction();

                // Success carrying the receipt number and the service's description.
                pRetorno = new RetornoWSDrateVio
                {
                    sucesso = true,
                    idsessao = recibo.recibo.numero,
                    mensagem = recibo.situacaoRecepcao.descricao
                };
            }
            catch
            {
                if (conexao.InTransaction)
                    conexao.RollbackTransaction();

                throw;
            }

            return pRetorno;
        }

        /// <summary>
        /// Returns true when the cadastro's UF text equals the TUf name, its inscrição estadual is
        /// not blank, and the whole IE parses as a long. Precedence makes this UF match &amp;&amp;
        /// (non-blank &amp; numeric). IE "123456789" passes, while "ISENTO" or an IE with dots
        /// fails and sends the caller to the CNPJ/identification path.
        /// </summary>
        private bool PreencheIEDestinatario(TUf pUfFavorecida, Types.Cadastro pCadastroDestinatario)
        {
            long pOperacao = 0;
            // long.TryParse returns false for null, blank, punctuated or too-long text, so
            // formatted inscrições count as not numeric.
            bool pValida = long.TryParse(pCadastroDestinatario.InscricaoEstadual, out pOperacao);

            if (pCadastroDestinatario.Uf == pUfFavorecida.ToString() && !string.IsNullOrEmpty(pCadastroDestinatario.InscricaoEstadual.Trim()) & pValida)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same send flow as EnviarDados, in layout 2.00. The receita must be configured, the guide
        /// data goes in an item built by PrrencheItem, the header carries "2.00", and the top-level
        /// fields go into parallel Items and ItemsElementName arrays. Results and retries are
        /// handled the same way as in the 1.00 method.
        /// </summary>
        internal RetornoWSDrateVio EnviarDados_v2(DocumentoEletronicoLote documentoEletronicoLote, DocumentoEletronicoLote_Documento documentoEletronicoLote_Documento, Conhecimento conhecimento, Gnre_Parametrizacao gnre_Parametrizacao, Gnre_Parametrizacao_Grupo_Empresa gnre_Parametrizacao_Grupo_Empresa, List<Conhecimento_NotaFiscal> pConhecimento_NotaFiscais)
        {
            RetornoWSDrateVio lRetorno = new RetornoWSDrateVio { sucesso = false };

            // Set so the 2.00 per-state handlers, CarregaRemetente and CarregaManifesto read the
            // same conhecimento.
            this.Conhecimento = conhecimento;
            Types.Cadastro lDestinatario = null;
            Lote_Gnre_v2.TLote_GNRE lLote_GNRE = null;
            Lote_Gnre_v2.TLote_GNRETDadosGNRE lDadosGNRE = null;
            TConfigUf lConfigUf = null;
            Lote_Gnre_v2.TUf lUfColeta;
            TConfigUfReceita lReceita = null;
            List<Lote_Gnre_v2.TLote_GNRETDadosGNRE> lstDadosGNRE = new List<Lote_Gnre_v2.TLote_GNRETDadosGNRE>();
            Lote_Gnre_v2.TLote_GNRETDadosGNREContribuinteEmitente lGnreContribuinteEmitente = null;
            Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNRE lItemGnre = null;


            // The cadastro is found by the document's CNPJ/CPF and later fills the contribuinte
            // emitente block.
            lDestinatario = (new BLL.Cadastro(conexao)).Select(documentoEletronicoLote_Documento.CnpjCpfCodigoEmissorDocumento);

            if (lDestinatario.Codigo == null || lDestinatario.Codigo.Trim() == "")
                throw new Exception("Não foi possível localizar o cadastro do CNPJ/CPF " + documentoEletronicoLote_Documento.CnpjCpfCodigoEmissorDocumento);

            lLote_GNRE = new Lote_Gnre_v2.TLote_GNRE();
            lstDadosGNRE = new List<Lote_Gnre_v2.TLote_GNRETDadosGNRE>();
            lDadosGNRE = new Lote_Gnre_v2.TLote_GNRETDadosGNRE();
            // Each guide in this layout states its own version, Item200.
            lDadosGNRE.versao = Lote_Gnre_v2.TLote_GNRETDadosGNREVersao.Item200;

            //Converte a UF. Terá erro caso não consiga.
            if (!Lote_Gnre_v2.TUf.TryParse(conhecimento.UfColeta.ToUpper(), true, out lUfColeta))
                throw new Exception("Não foi possível identificar a UF de Coleta do CTE");

            // Unlike the 1.00 path, there is no default receita here. A missing code stops the
            // send with a message naming the Grupo/Empresa/Filial/Unidade key and the UF to
            // configure.
            if (string.IsNullOrEmpty(gnre_Parametrizacao.CodigoReceita))
                throw new Exception($"Deve ser configurado o Código da Receita nos Parâmetros de Emissão da GNRE : G/E/U/F - {documentoEletronicoLote_Documento.Grupo}/{documentoEletronicoLote_Documento.Empresa}/{documentoEletronicoLote_Documento.FilialDocumento}/{documentoEletronicoLote_Documento.UnidadeDocumento} UF - {gnre_Parametrizacao.Uf.ToUpper()}");

            // The configuration is asked for with version Item200, so the requirement flags follow
            // the 2.00 layout.
            lConfigUf = this.ConsultarConfigUF(conhecimento.UfColeta.ToUpper(), gnre_Parametrizacao.CodigoReceita, Lote_Gnre_v2.TLote_GNRETDadosGNREVersao.Item200);

            if (lConfigUf == null)
                throw new Exception("Não foi possível obter as configurações do estado informado.");

            // Only situacaoConsulta "450" is accepted. Any other code throws with the code and
            // description.
            if (lConfigUf.situacaoConsulta.codigo != "450")
                throw new Exception("Erro ao consultar Configuração da UF: " + lConfigUf.situacaoConsulta.codigo + " - " + lConfigUf.situacaoConsulta.descricao);

            // An empty CodigoReceita was already rejected above, so the "100030" fallback in this
            // expression does not apply. The lookup is an exact match on the configured code.
            lReceita = lConfigUf.receitas.Where(r => r.codigo == (String.IsNullOrEmpty(gnre_Parametrizacao.CodigoReceita) ? "100030" : gnre_Parametrizacao.CodigoReceita))
                                                            .FirstOrDefault();


            // The emitente block is built only when exigeContribuinteEmitente is 0. Otherwise it
            // stays null and is still placed in the Items array below.
            if (lReceita.exigeContribuinteEmitente == 0)
                lGnreContribuinteEmitente = PreencherContribuinteEmitente(documentoEletronicoLote_Documento, lDestinatario);
            

            // Builds the single item that carries the receita, origin document, product,
            // reference, due date, amounts, destinatario and extra fields.
            lItemGnre = PrrencheItem(gnre_Parametrizacao, lConfigUf, lUfColeta, conhecimento, gnre_Parametrizacao_Grupo_Empresa, lReceita, pConhecimento_NotaFiscais);

            // pVencimento takes the first value of the first item. PrrencheItem puts the ICMS
            // amount there (tipo Item11), and the array below sends it as valorGNRE.
            string pVencimento = lItemGnre.item[0].valor[0].Value;

            // The payment date uses the same calculation as the item's due date, formatted as
            // yyyy-MM-dd.
            string pDataPagamento = Gnre.CalculaVencimentoGnre(gnre_Parametrizacao_Grupo_Empresa).ToString("yyyy-MM-dd");

            // Items and ItemsElementName are parallel arrays read by position. The value at each
            // index is written under the element name at the same index, so both arrays must keep
            // the same order and length.
            lDadosGNRE.Items = new object[] { lUfColeta, Lote_Gnre_v2.TLote_GNRETDadosGNRETipoGnre.Item0, lGnreContribuinteEmitente, 
                                            lItemGnre, pVencimento, pDataPagamento };
            // In order: UF favorecida, tipo Item0, emitente, items, total value, payment date.
            lDadosGNRE.ItemsElementName = new Lote_Gnre_v2.ItemsChoiceType[] { Lote_Gnre_v2.ItemsChoiceType.ufFavorecida,
                                                                            Lote_Gnre_v2.ItemsChoiceType.tipoGnre,
                                                                            Lote_Gnre_v2.ItemsChoiceType.contribuinteEmitente,
                                                                            Lote_Gnre_v2.ItemsChoiceType.itensGNRE,
                                                                            Lote_Gnre_v2.ItemsChoiceType.valorGNRE,
                                                                            Lote_Gnre_v2.ItemsChoiceType.dataPagamento };
            
            lstDadosGNRE.Add(lDadosGNRE);
            // The batch always holds exactly one guide.
            lLote_GNRE.guias = lstDadosGNRE.ToArray();

            XmlSerializer x = new XmlSerializer(typeof(Lote_Gnre_v2.TLote_GNRE));
            MemoryStream fs = new MemoryStream();
            StreamWriter w = new StreamWriter(fs, Encoding.UTF8);

            XmlDocument pXml = new XmlDocument();
            x.Serialize(w, lLote_GNRE);
            fs.Seek(0, SeekOrigin.Begin);
            StreamReader sr = new StreamReader(fs, Encoding.UTF8);
            pXml.LoadXml(sr.ReadToEnd());

            ServicePointManager.ServerCertificateValidationCallback += AllwaysGoodCertificate;

            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            GnreLoteRecepcao gnreLoteRecepcao = new GnreLoteRecepcao
            {
                Proxy = Network.CreateWebProxy(this.Configuracao.Proxy)
            };

            X509Certificate2 certificado = CertificadoDigital.GetCertificado(this.Configuracao.SerialCertificadoDigital);

            gnreLoteRecepcao.ClientCertificates.Add(certificado);
            // The 2.00 header version matches the Lote_Gnre_v2 layout serialized above.
            gnreLoteRecepcao.gnreCabecMsgValue = new WS.GNRE.PE.ENVIO.gnreCabecMsg { versaoDados = "2.00" };

            // The request XML is saved before the call, so it is kept if the call throws. The
            // reply is added to the same record afterwards.
            DrateVio.Virtual.Types.XmlDocumentoEletronicoLote xmlDoc = (new DrateVio.Virtual.BLL.XmlDocumentoEletronicoLote(conexao)).Select(documentoEletronicoLote.Grupo, documentoEletronicoLote.Empresa, documentoEletronicoLote.Uf, documentoEletronicoLote.TipoDocumento, documentoEletronicoLote.NumeroLote);
            bool pNovo = false;

            if (xmlDoc == null || xmlDoc?.NumeroLote == 0)
            {
                xmlDoc = new DrateVio.Virtual.Types.XmlDocumentoEletronicoLote();
                pNovo = true;
            }

            xmlDoc.Empresa = documentoEletronicoLote.Empresa;
            xmlDoc.Grupo = documentoEletronicoLote.Grupo;
            xmlDoc.NumeroLote = documentoEletronicoLote.NumeroLote;
            xmlDoc.TipoDocumento = documentoEletronicoLote.TipoDocumento;
            xmlDoc.Uf = documentoEletronicoLote.Uf;
            xmlDoc.XmlEnvio = pXml.OuterXml;
            
            if (pNovo)
                (new DrateVio.Virtual.BLL.XmlDocumentoEletronicoLote(conexao)).Insert(xmlDoc);
            else
                (new DrateVio.Virtual.BLL.XmlDocumentoEletronicoLote(conexao)).Update(xmlDoc);
            
            XmlNode pNode = gnreLoteRecepcao.processar(pXml.DocumentElement);
            xmlDoc.XmlRetornoEnvio = pNode.OuterXml;
            (new DrateVio.Virtual.BLL.XmlDocumentoEletronicoLote(conexao)).Update(xmlDoc);

            TRetLote_GNRE pRetLote_GNRE = Gnre.ConvertNode<TRetLote_GNRE>(pNode);

            // The retry limit comes from service parameter 14, "TentativasGNRE", and is read even
            // when the reply is code 100.
            int pQtdeLimiteTentativa = int.Parse((new DrateVio.Virtual.BLL.Manutencao.GerenciamentoServico_Parametro(conexao)).
                                                                                Select(14, "TentativasGNRE").ValorParametro);

            // "100" means accepted. RegistraTransmissaoGNRE then inserts the transmission that the
            // poll will use.
            if (pRetLote_GNRE.situacaoRecepcao.codigo == "100")
            {
                lRetorno = RegistraTransmissaoGNRE(documentoEletronicoLote, conhecimento, pRetLote_GNRE, gnre_Parametrizacao_Grupo_Empresa);
            }
            else
            {
                // A description containing "SSL" counts a retry, up to the configured limit.
                // Reaching the limit moves the lote to Situacao 4.
                if (pRetLote_GNRE.situacaoRecepcao.descricao.Contains("SSL"))
                {
                    //Erro SSL, tentar até atingir a quantidade parametrizada de tentativas.
                    if (documentoEletronicoLote.Qtdtentativatransmissao < pQtdeLimiteTentativa)
                    {
                        documentoEletronicoLote.Qtdtentativatransmissao++;
                    }
                    else
                    {
                        documentoEletronicoLote.Situacao = 4;
                    }
                }
                else
                {
                    //Documento foi rejeitado pelo destino.
                    documentoEletronicoLote.Situacao = 5;
                    // A rejection stores the code, description and send time on the lote, and no
                    // transmission row is created.
                    documentoEletronicoLote.CodigoStatusEnvio = int.Parse(pRetLote_GNRE.situacaoRecepcao.codigo);
                    documentoEletronicoLote.DescricaoStatusEnvio = pRetLote_GNRE.situacaoRecepcao.descricao;
                    documentoEletronicoLote.DtEnvio = DateTime.Now;
                }

                (new BLL.DocumentoEletronicoLote(conexao)).Update(documentoEletronicoLote);

                // Every case except code 100 returns failure with the service's description.
                lRetorno = new RetornoWSDrateVio
                {
                    sucesso = false,
                    mensagem = pRetLote_GNRE.situacaoRecepcao.descricao
                };
            }
            
            return lRetorno;
        }

        /// <summary>
        /// Builds the 2.00 contribuinte emitente block. The identification is always the CNPJ
        /// element filled from the document's CNPJ/CPF field, and the name, address, municipality,
        /// UF and CEP come from the cadastro.
        /// </summary>
        private Lote_Gnre_v2.TLote_GNRETDadosGNREContribuinteEmitente PreencherContribuinteEmitente(DocumentoEletronicoLote_Documento pDocumentoEletronicoLote_documento, Types.Cadastro pCadastroEmissor)
        {
            Lote_Gnre_v2.TLote_GNRETDadosGNREContribuinteEmitente lGnreContribuinteEmitente = new Lote_Gnre_v2.TLote_GNRETDadosGNREContribuinteEmitente();
            Lote_Gnre_v2.TIdentificacao2 lGnreIdentificacao = new Lote_Gnre_v2.TIdentificacao2();

            lGnreIdentificacao.CNPJ = pDocumentoEletronicoLote_documento.CnpjCpfCodigoEmissorDocumento;
            lGnreContribuinteEmitente.identificacao = lGnreIdentificacao;

            lGnreContribuinteEmitente.razaoSocial = pCadastroEmissor.RazaoSocial;
            lGnreContribuinteEmitente.endereco = pCadastroEmissor.Endereco;

            // Five characters from index 2 of the returned code, for example "1234567" gives
            // "34567". A code shorter than 7 characters makes Substring throw.
            lGnreContribuinteEmitente.municipio = (new DAL.Cidade(conexao)).PegaCodigoIBGEGnre("BRA", pCadastroEmissor.Uf, pCadastroEmissor.Cidade.Trim()).ToString().Substring(2, 5);

            Lote_Gnre_v2.TUf pUfEmissor;
            // If the cadastro's UF does not parse, the TryParse result is not checked and uf keeps
            // the enum's default value, still marked as specified.
            Lote_Gnre_v2.TUf.TryParse(pCadastroEmissor.Uf, true, out pUfEmissor);
            lGnreContribuinteEmitente.uf = pUfEmissor;
            lGnreContribuinteEmitente.ufSpecified = true;

            // The CEP is written zero-padded to 8 digits, so 123456 becomes "00123456". A null CEP
            // leaves the element out.
            if (pCadastroEmissor.Cep != null)
                lGnreContribuinteEmitente.cep = (pCadastroEmissor.Cep == null ? null : ((int)pCadastroEmissor.Cep).ToString().PadLeft(8, '0'));

            return lGnreContribuinteEmitente;
        }

        /// <summary>
        /// Builds the single 2.00 item from the parametrização, the state configuration and the
        /// conhecimento. Each optional part (detalhamento, origin document, product, due date,
        /// destinatario, extra fields) is added only when the receita's matching exige flag is 0.
        /// The reference period and the two value entries are always added.
        /// </summary>
        private Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNRE PrrencheItem(Types.Ixlanor.Gnre_Parametrizacao pGnre_Parametrizacao, TConfigUf pConfigUf, Lote_Gnre_v2.TUf pUfColeta, Conhecimento pConhecimento, Types.Ixlanor.Gnre_Parametrizacao_Grupo_Empresa pGnre_Parametrizacao_Grupo_Empresa, TConfigUfReceita pReceita, List<Types.Conhecimento_NotaFiscal> pLtsConhecimentoNotaFiscal)
        {
            Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNRE pItensGnre = new Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNRE();
            Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItem lItensGnre = new Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItem();
            List<Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItem> lLstItensGnre = new List<Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItem>();

            List<Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemValor> lLstValor = new List<Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemValor>();
            Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemValor lValor = new Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemValor();
            Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemValor lValorFrete = new Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemValor();
            Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemReferencia lReferencia = null;

            Types.Cadastro lDestinatario = null;
            Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemContribuinteDestinatario lGnreContribuinteDestinatario = null;
            Lote_Gnre_v2.TIdentificacao2 lGnreIdentificacao = null;
            List<Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra> lLstGnreCampoAdicionalExtra = null;
            Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra lGnreCampoAdicionalExtra = null;

            //Processa receita do item
            lItensGnre.receita = pGnre_Parametrizacao.CodigoReceita;

            // The detalhamento code is filled only when the state requires a receita, the receita
            // was found and it requires a detalhamento. It is copied from the parametrização as
            // stored.
            if (pConfigUf.exigeReceita==0 && pReceita !=null)
                if (pReceita.exigeDetalhamentoReceita == 0)
                {
                    lItensGnre.detalhamentoReceita = pGnre_Parametrizacao.CodigoDetalhamentoReceita;
                }

            //Processa tipo documento origem
            if (pReceita.exigeDocumentoOrigem == 0 || pUfColeta == Lote_Gnre_v2.TUf.RJ && pGnre_Parametrizacao.CodigoReceita == "100030")
            {
                // The origin document is added when exigeDocumentoOrigem is 0, or, by && binding
                // tighter than ||, when the UF is RJ and the receita is "100030". Type 22 then
                // needs at least one nota fiscal, or this throws with the conhecimento's key.
                if (pGnre_Parametrizacao.CodigoTipoDocumento == "22" && pLtsConhecimentoNotaFiscal.Count == 0)
                    throw new Exception(String.Format("Não foi possível identificar a Nota Fiscal para o conhecimento: {0}/{1}/{2}/{3}/{4}/{5}/{6}.",
                        pConhecimento.Grupo, pConhecimento.Empresa, pConhecimento.Filial, pConhecimento.Unidade, pConhecimento.DiferenciadorNumero, pConhecimento.Serie, pConhecimento.Numero));

                // Type 22 uses only the first nota in the list, and its NFe access key must be
                // filled.
                if (pGnre_Parametrizacao.CodigoTipoDocumento == "22" && string.IsNullOrEmpty(pLtsConhecimentoNotaFiscal[0].ChaveAcessoNFe))
                    throw new Exception(String.Format("Chave de acesso da Nota Fiscal {0}/{1}/{2}/{3}/{4}/{5} não está preenchida.",
                            pLtsConhecimentoNotaFiscal[0].Grupo, pLtsConhecimentoNotaFiscal[0].Empresa, pLtsConhecimentoNotaFiscal[0].Filial, pLtsConhecimentoNotaFiscal[0].Unidade, pLtsConhecimentoNotaFiscal[0].SerieNotaFiscal, pLtsConhecimentoNotaFiscal[0].NumeroNotaFiscal));

                // Type 23 needs the conhecimento's CTe access key.
                if (pGnre_Parametrizacao.CodigoTipoDocumento == "23" && string.IsNullOrEmpty(pConhecimento.ChaveAcessoCTe))
                    throw new Exception(String.Format("Chave de acesso do conhecimento: {0}/{1}/{2}/{3}/{4}/{5}/{6} não está preenchida.",
                            pConhecimento.Grupo, pConhecimento.Empresa, pConhecimento.Filial, pConhecimento.Unidade, pConhecimento.DiferenciadorNumero, pConhecimento.Serie, pConhecimento.Numero));

                lItensGnre.documentoOrigem = new Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemDocumentoOrigem();
                lItensGnre.documentoOrigem.tipo = pGnre_Parametrizacao.CodigoTipoDocumento;
                // The number comes from GetNumeroDocumentoOriginal: the NFe key for type 22, the
                // CTe key for types 23 and 24, and the conhecimento number for any other type.
                lItensGnre.documentoOrigem.Value = GetNumeroDocumentoOriginal(pConhecimento, pGnre_Parametrizacao, pUfColeta, pLtsConhecimentoNotaFiscal);
            }

            //Processa código do produto
            if (pReceita.exigeProduto == 0)
            {
                // The product code is sent as text when the receita asks for a product.
                lItensGnre.produto = Gnre.GetCodigoProdutoSefaz(conexao, pGnre_Parametrizacao, pConhecimento).ToString();
            }

            //Processa referencia do item GNRE
            lReferencia = new Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemReferencia();
            // The reference period is always added: period Item0, with month and year from
            // DtEmissao, which must have a value.
            lReferencia.periodo = Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemReferenciaPeriodo.Item0;
            lReferencia.periodoSpecified = true;

            // Maps month numbers 1–12 to TMes Item01–Item12. A valid date's month always falls in
            // that range.
            switch (pConhecimento.DtEmissao.Value.Month)
            {
                case 1: lReferencia.mes = Lote_Gnre_v2.TMes.Item01; break;
                case 2: lReferencia.mes = Lote_Gnre_v2.TMes.Item02; break;
                case 3: lReferencia.mes = Lote_Gnre_v2.TMes.Item03; break;
                case 4: lReferencia.mes = Lote_Gnre_v2.TMes.Item04; break;
                case 5: lReferencia.mes = Lote_Gnre_v2.TMes.Item05; break;
                case 6: lReferencia.mes = Lote_Gnre_v2.TMes.Item06; break;
                case 7: lReferencia.mes = Lote_Gnre_v2.TMes.Item07; break;
                case 8: lReferencia.mes = Lote_Gnre_v2.TMes.Item08; break;
                case 9: lReferencia.mes = Lote_Gnre_v2.TMes.Item09; break;
                case 10: lReferencia.mes = Lote_Gnre_v2.TMes.Item10; break;
                case 11: lReferencia.mes = Lote_Gnre_v2.TMes.Item11; break;
                case 12: lReferencia.mes = Lote_Gnre_v2.TMes.Item12; break;
            }

            lReferencia.mesSpecified = true;
            lReferencia.ano = pConhecimento.DtEmissao.Value.Year.ToString();
            lItensGnre.referencia = lReferencia;

            // The due date is sent only when the receita requires it, and comes from the same
            // calculation as the payment date.
            if (pReceita.exigeDataVencimento == 0)
                lItensGnre.dataVencimento = Gnre.CalculaVencimentoGnre(pGnre_Parametrizacao_Grupo_Empresa).ToString("yyyy-MM-dd");

            // The reduced base is ValorICMSOutraUF × (1 − percentage / 100): 200.00 at 10 gives
            // 180.00. Both branches use value type Item11. Only the amount differs.
            if (pGnre_Parametrizacao_Grupo_Empresa.UtilizarBaseCalculoReduzida == 1 && pGnre_Parametrizacao_Grupo_Empresa.PercentualReducaoBaseCalculo.HasValue && pGnre_Parametrizacao_Grupo_Empresa.PercentualReducaoBaseCalculo.Value>0)
            {
                decimal baseCalculo = pConhecimento.ValorICMSOutraUF.Value;
                baseCalculo *= 1 - (pGnre_Parametrizacao_Grupo_Empresa.PercentualReducaoBaseCalculo.Value / 100);
                lValor.tipo = Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemValorTipo.Item11;
                // "#0.00" uses the current culture's decimal separator. Replace turns a comma into
                // a dot, so the XML carries "180.00".
                lValor.Value = baseCalculo.ToString("#0.00").Replace(",", ".");
            }
            else
            {
                lValor.tipo = Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemValorTipo.Item11;
                lValor.Value = pConhecimento.ValorICMSOutraUF.Value.ToString("#0.00").Replace(",", ".");
            }

            lLstValor.Add(lValor);

            // A second entry, type Item21, repeats the same amount, so the item always carries
            // exactly two values.
            lValorFrete.tipo = Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemValorTipo.Item21;
            lValorFrete.Value = lValor.Value;
            lLstValor.Add(lValorFrete);

            lItensGnre.valor = lLstValor.ToArray();

            // The destinatario block is built only when the receita requires it. lDestinatario is
            // a local that starts as null, so the cadastro is looked up on each call.
            if (pReceita.exigeContribuinteDestinatario == 0)
            {
                lGnreContribuinteDestinatario = new Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemContribuinteDestinatario();
                lGnreIdentificacao = new Lote_Gnre_v2.TIdentificacao2();

                if (lDestinatario == null)
                {
                    // The expedidor is preferred when the conhecimento has one. Otherwise the
                    // remetente is used.
                    if (!string.IsNullOrEmpty(pConhecimento.Expedidor))
                    {
                        lDestinatario = new BLL.Cadastro(conexao).Select(pConhecimento.Expedidor);
                    }
                    else
                    {
                        lDestinatario = new BLL.Cadastro(conexao).Select(pConhecimento.Remetente);
                    }

                    // A null lookup stops the send. The message names the remetente code even when
                    // the expedidor was used for the lookup.
                    if (lDestinatario == null)
                        throw new Exception("Não foi possível obter os dados do destinatário com o código " + pConhecimento.Remetente);

                    // A matching UF with a numeric IE sends the IE. Otherwise the cadastro's
                    // Codigo is sent as the CNPJ.
                    if (PreencheIEDestinatario(pUfColeta, lDestinatario))
                    {
                        lGnreIdentificacao.IE = lDestinatario.InscricaoEstadual.Trim();
                    }
                    else
                    {
                        lGnreIdentificacao.CNPJ = lDestinatario.Codigo;
                    }

                    lGnreContribuinteDestinatario.identificacao = lGnreIdentificacao;
                    lGnreContribuinteDestinatario.razaoSocial = lDestinatario.RazaoSocial.Trim();
                    // Five characters from index 2 of the municipality code, the same slicing as
                    // for the emitente.
                    lGnreContribuinteDestinatario.municipio = (new DAL.Cidade(conexao)).PegaCodigoIBGEGnre("BRA", lDestinatario.Uf, lDestinatario.Cidade.Trim()).ToString().Substring(2, 5);
                }

                lItensGnre.contribuinteDestinatario = lGnreContribuinteDestinatario;
            }

            // Extra fields are added only when the receita requires them. Each configured field
            // goes to the 2.00 handler for the UF, and null results are dropped.
            if (pReceita.exigeCamposAdicionais == 0)
            {
                lLstGnreCampoAdicionalExtra = new List<Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra>();
                lGnreCampoAdicionalExtra = new Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra();
                foreach (TConfigUfReceitaCampoAdicional item in pReceita.camposAdicionais)
                {
                    lGnreCampoAdicionalExtra = ProcessaCamposAdicionais_v2(pUfColeta, item, pConhecimento, pLtsConhecimentoNotaFiscal);
                    if (lGnreCampoAdicionalExtra != null)
                        lLstGnreCampoAdicionalExtra.Add(lGnreCampoAdicionalExtra);
                }

                // camposExtras is set only when at least one handler produced an entry, so an
                // empty element is not sent.
                if (lLstGnreCampoAdicionalExtra.Count > 0)
                {
                    lItensGnre.camposExtras = lLstGnreCampoAdicionalExtra.ToArray();
                }
            }

            lLstItensGnre.Add(lItensGnre);
            // The items array always holds exactly one item.
            pItensGnre.item = lLstItensGnre.ToArray();

            return pItensGnre;
        }

        /// <summary>
        /// Looks up the detalhamento code for a receita in the table of the given UF. A UF without
        /// a table returns null, and a receita that is not in the UF's table returns an empty
        /// string.
        /// </summary>
        private string ProcessaDetalhamentoReceita(Lote_Gnre_v2.TUf ufColeta, string pReceita)
        {
            switch (ufColeta)
            {
                case Lote_Gnre_v2.TUf.AC:
                    return ProcessaDetalhamentoReceitaAC(pReceita);

                case Lote_Gnre_v2.TUf.AL:
                    return ProcessaDetalhamentoReceitaAL(pReceita);

                case Lote_Gnre_v2.TUf.DF:
                    return ProcessaDetalhamentoReceitaDF(pReceita);

                case Lote_Gnre_v2.TUf.MA:
                    return ProcessaDetalhamentoReceitaMA(pReceita);

                case Lote_Gnre_v2.TUf.MG:
                    return ProcessaDetalhamentoReceitaMG(pReceita);

                case Lote_Gnre_v2.TUf.MT:
                    return ProcessaDetalhamentoReceitaMT(pReceita);

                case Lote_Gnre_v2.TUf.PA:
                    return ProcessaDetalhamentoReceitaPA(pReceita);

                case Lote_Gnre_v2.TUf.PE:
                    return ProcessaDetalhamentoReceitaPE(pReceita);

                case Lote_Gnre_v2.TUf.RJ:
                    return ProcessaDetalhamentoReceitaRJ(pReceita);

                case Lote_Gnre_v2.TUf.RO:
                    return ProcessaDetalhamentoReceitaRO(pReceita);

                case Lote_Gnre_v2.TUf.RS:
                    return ProcessaDetalhamentoReceitaRS(pReceita);

                case Lote_Gnre_v2.TUf.SC:
                    return ProcessaDetalhamentoReceitaSC(pReceita);

                case Lote_Gnre_v2.TUf.SE:
                    return ProcessaDetalhamentoReceitaSE(pReceita);

                case Lote_Gnre_v2.TUf.TO:
                    return ProcessaDetalhamentoReceitaTO(pReceita);
            }
            return null;
        }

        /// <summary>
        /// Exact string match on the receita code: for example "100048" returns "000004". Any code
        /// not listed returns an empty string.
        /// </summary>
        private string ProcessaDetalhamentoReceitaAC(string pReceita)
        {
            //AC	100048	000004	Exportação
            //AC	100056	000032	Mercadoria em Bonificação
            //AC	100080	000071	Operações Interestaduais
            //AC	100099	000017	Outros
            switch (pReceita)
            {
                case "100048":
                    return "000004";
                case "100056":
                    return "000032";
                case "100080":
                    return "000071";
                case "100099":
                    return "000017";
            }
            return "";
        }

        /// <summary>
        /// Only "100080" is listed, returning "000006". Every other receita gets an empty string.
        /// </summary>
        private string ProcessaDetalhamentoReceitaAL(string pReceita)
        {
            //AL	100080	000006	Operações Interestaduais
            switch (pReceita)
            {
                case "100080":
                    return "000006";
            }
            return "";
        }

        /// <summary>
        /// "100064" and "500011" both return "000015". "100056" returns "000032". Others get an
        /// empty string.
        /// </summary>
        private string ProcessaDetalhamentoReceitaDF(string pReceita)
        {
            //DF	100056	000032	Mercadoria em Bonificação
            //DF	100064	000015	Venda Efetuada por Estabelecimento Não Contribuinte
            //DF	500011	000015	Venda por Estabelecimento Não Contribuinte - Antecipado
            switch (pReceita)
            {
                case "100056":
                    return "000032";
                case "100064":
                    return "000015";
                case "500011":
                    return "000015";
            }
            return "";
        }

        /// <summary>
        /// Four receitas are listed. For example "100080" returns "000005". Unlisted codes return
        /// an empty string.
        /// </summary>
        private string ProcessaDetalhamentoReceitaMA(string pReceita)
        {
            //MA	100013	000064	Cumprimento de Determinação Judicial
            //MA	100021	000012	Operações Com Consumidor Final Contribuinte de ICMS
            //MA	100056	000032	Bonificação
            //MA	100080	000005	Operações Interestaduais
            switch (pReceita)
            {
                case "100013":
                    return "000064";
                case "100021":
                    return "000012";
                case "100056":
                    return "000032";
                case "100080":
                    return "000005";
            }
            return "";
        }

        /// <summary>
        /// "100129" returns "000051" and "100137" returns "000053". Others get an empty string.
        /// </summary>
        private string ProcessaDetalhamentoReceitaMG(string pReceita)
        {
            //MG	100129	000051	Centro de Distribuição
            //MG	100137	000053	Transferência de Mercadoria
            switch (pReceita)
            {
                case "100129":
                    return "000051";
                case "100137":
                    return "000053";
            }
            return "";
        }


        /// <summary>
        /// Ten receitas are listed. For example "100013" returns "000025", the same code the 1.00
        /// MT helper returns for every receita.
        /// </summary>
        private string ProcessaDetalhamentoReceitaMT(string pReceita)
        {
            // MT	100013	000025	Cumprimento de Determinação Judicial
            // MT	100030	000024	Outros Responsados
            // MT	100048	000023	Exportação
            // MT	100056	000029	Mercadoria em Bonificação
            // MT	100080	000034	Operações Interestaduais
            // MT	100099	000017	Outros
            // MT	100102	000055	Retorno de Mercadorias
            // MT	100110	000056	Retorno de Vendas com Substituição Tributária
            // MT	100129	000057	Centro de Distribuição
            // MT	100137	000058	Transferência de Mercadoria

            switch (pReceita)
            {
                case "100013":
                    return "000025";
                case "100030":
                    return "000024";
                case "100048":
                    return "000023";
                case "100056":
                    return "000029";
                case "100080":
                    return "000034";
                case "100099":
                    return "000017";
                case "100102":
                    return "000055";
                case "100110":
                    return "000056";
                case "100129":
                    return "000057";
                case "100137":
                    return "000058";
            }
            return "";
        }

        /// <summary>
        /// Only "100048" is listed, returning "000012". Others get an empty string.
        /// </summary>
        private string ProcessaDetalhamentoReceitaPA(string pReceita)
        {
            //PA	100048	000012	Exportação
            switch (pReceita)
            {
                case "100048":
                    return "000012";
            }
            return "";
        }

        /// <summary>
        /// Six receitas are listed, among them "600016", which returns "000070". Unlisted codes get
        /// an empty string.
        /// </summary>
        private string ProcessaDetalhamentoReceitaPE(string pReceita)
        {
            //PE	100013	000064	Cumprimento de Determinação Judicial
            //PE	100021	000035	Contribuinte Usuário de Serviço de Transporte
            //PE	100030	000085	Outros Responsáveis - Diversos
            //PE	100048	000042	Operações Com Consumidor Final Não-Contribuinte
            //PE	100080	000072	Operações Interestaduais
            //PE	600016	000070	Outros
            switch (pReceita)
            {

                case "100013":
                    return "000064";
                case "100021":
                    return "000035";
                case "100030":
                    return "000085";
                case "100048":
                    return "000042";
                case "100080":
                    return "000072";
                case "600016":
                    return "000070";
            }
            return "";
        }

        /// <summary>
        /// "100030" returns "000085" and "100080" returns "000072", the same pairs as in the PE
        /// table.
        /// </summary>
        private string ProcessaDetalhamentoReceitaRJ(string pReceita)
        {
            //RJ	100030	000085	Outros Responsáveis - Diversos
            //RJ	100080	000072	Operações Interestaduais
            switch (pReceita)
            {
                case "100030":
                    return "000085";
                case "100080":
                    return "000072";
            }
            return "";
        }

        /// <summary>
        /// Only "100048" is listed, returning "000012".
        /// </summary>
        private string ProcessaDetalhamentoReceitaRO(string pReceita)
        {
            //RO	100048	000012	Exportação
            switch (pReceita)
            {
                case "100048":
                    return "000012";
            }
            return "";
        }

        /// <summary>
        /// "100048" and "100137" both return "000007". Three other receitas have their own codes,
        /// and unlisted ones get an empty string.
        /// </summary>
        private string ProcessaDetalhamentoReceitaRS(string pReceita)
        {
            //RS	100021	000035	Contribuinte Usuário de Serviço de Transporte
            //RS	100048	000007	Exportação
            //RS	100080	000044	Operações Interestaduais
            //RS	100137	000007	Transferência de Mercadoria
            //RS	600016	000068	Outros
            switch (pReceita)
            {

                case "100021":
                    return "000035";
                case "100048":
                    return "000007";
                case "100080":
                    return "000044";
                case "100137":
                    return "000007";
                case "600016":
                    return "000068";
            }
            return "";
        }

        /// <summary>
        /// "100048" returns "000012" and "600016" returns "000009". Others get an empty string.
        /// </summary>
        private string ProcessaDetalhamentoReceitaSC(string pReceita)
        {
            //SC	100048	000012	Exportação
            //SC	600016	000009	Outros
            switch (pReceita)
            {
                case "100048":
                    return "000012";
                case "600016":
                    return "000009";
            }
            return "";
        }

        /// <summary>
        /// Only "100080" is listed, returning "000058".
        /// </summary>
        private string ProcessaDetalhamentoReceitaSE(string pReceita)
        {
            //SE	100080	000058	Operações Interestaduais
            switch (pReceita)
            {
                case "100080":
                    return "000058";
            }
            return "";
        }

        /// <summary>
        /// "100080" returns "000005" and "100099" returns "000003". Others get an empty string.
        /// </summary>
        private string ProcessaDetalhamentoReceitaTO(string pReceita)
        {
            //TO	100080	000005	Operações Interestaduais
            //TO	100099	000003	Outros
            switch (pReceita)
            {
                case "100080":
                    return "000005";
                case "100099":
                    return "000003";
            }
            return "";
        }

        /// <summary>
        /// The same rule as the 1.00 overload, comparing against the 2.00 UF enum name: the UF must
        /// match, and the IE must be non-blank and parse entirely as a long.
        /// </summary>
        private bool PreencheIEDestinatario(Lote_Gnre_v2.TUf pUfFavorecida, Types.Cadastro pCadastroDestinatario)
        {
            long pOperacao = 0;
            bool pValida = long.TryParse(pCadastroDestinatario.InscricaoEstadual, out pOperacao);

            if (pCadastroDestinatario.Uf == pUfFavorecida.ToString() && !string.IsNullOrEmpty(pCadastroDestinatario.InscricaoEstadual.Trim()) & pValida)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Sends the additional field to the 2.00 handler for the UF. Unlike the 1.00 dispatcher,
        /// RJ has a handler, while BA, CE, MG, PA and PE have no case and return null. Only the
        /// Tocantins handler also receives the nota fiscal list.
        /// </summary>
        private Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra ProcessaCamposAdicionais_v2(Lote_Gnre_v2.TUf pUfColeta, TConfigUfReceitaCampoAdicional pCampoAdicional, Conhecimento pConhecimento, List<Conhecimento_NotaFiscal> pLtsConhecimentoNotaFiscal)
        {
            switch (pUfColeta)
            {
                case Lote_Gnre_v2.TUf.AC:
                    return ProcessaCamposAdicionaisAC_v2(pCampoAdicional, pConhecimento);
                case Lote_Gnre_v2.TUf.AL:
                    return ProcessaCamposAdicionaisAL_v2(pCampoAdicional, pConhecimento);
                case Lote_Gnre_v2.TUf.AM:
                    return ProcessaCamposAdicionaisAM_v2(pCampoAdicional, pConhecimento);
                case Lote_Gnre_v2.TUf.AP:
                    return ProcessaCamposAdicionaisAP_v2(pCampoAdicional, pConhecimento);
                case Lote_Gnre_v2.TUf.GO:
                    return ProcessaCamposAdicionaisGO_v2(pCampoAdicional, pConhecimento);
                case Lote_Gnre_v2.TUf.MA:
                    return ProcessaCamposAdicionaisMA_v2(pCampoAdicional, pConhecimento);
                case Lote_Gnre_v2.TUf.MS:
                    return ProcessaCamposAdicionaisMS_v2(pCampoAdicional, pConhecimento);
                case Lote_Gnre_v2.TUf.MT:
                    return ProcessaCamposAdicionaisMT_v2(pCampoAdicional, pConhecimento);
                case Lote_Gnre_v2.TUf.PB:
                    return ProcessaCamposAdicionaisPB_v2(pCampoAdicional, pConhecimento);
                case Lote_Gnre_v2.TUf.PR:
                    return ProcessaCamposAdicionaisPR_v2(pCampoAdicional, pConhecimento);
                case Lote_Gnre_v2.TUf.RJ:
                    return ProcessaCamposAdicionaisRJ_v2(pCampoAdicional, pConhecimento);
                case Lote_Gnre_v2.TUf.RN:
                    return ProcessaCamposAdicionaisRN_v2(pCampoAdicional, pConhecimento);
                case Lote_Gnre_v2.TUf.RO:
                    return ProcessaCamposAdicionaisRO_v2(pCampoAdicional, pConhecimento);
                case Lote_Gnre_v2.TUf.RR:
                    return ProcessaCamposAdicionaisRR_v2(pCampoAdicional, pConhecimento);
                case Lote_Gnre_v2.TUf.RS:
                    return ProcessaCamposAdicionaisRS_v2(pCampoAdicional, pConhecimento);
                case Lote_Gnre_v2.TUf.SC:
                    return ProcessaCamposAdicionaisSC_v2(pCampoAdicional, pConhecimento);
                case Lote_Gnre_v2.TUf.SE:
                    return ProcessaCamposAdicionaisSE_v2(pCampoAdicional, pConhecimento);
                case Lote_Gnre_v2.TUf.TO:
                    return ProcessaCamposAdicionaisTO_v2(pCampoAdicional, pConhecimento, pLtsConhecimentoNotaFiscal);
            }
            return null;
        }

        /// <summary>
        /// Same Acre rules as the 1.00 handler (24 razão social, 25 remetente code, 26 number, 76
        /// CTe key). The 2.00 extra-field type has no tipo, so only codigo and valor are set.
        /// </summary>
        private Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra ProcessaCamposAdicionaisAC_v2(TConfigUfReceitaCampoAdicional pCampoAdicional, Conhecimento pConhecimento)
        {
            Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra pGnreCampoAdicionalExtra = null;

            if (pCampoAdicional.obrigatorio == 0)
            {
                if (pCampoAdicional.codigo == 24)
                {
                    // Loads and caches the remetente through the Conhecimento property, which
                    // EnviarDados_v2 set. It throws if none is found.
                    CarregaRemetente();

                    pGnreCampoAdicionalExtra = new Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra();
                    pGnreCampoAdicionalExtra.codigo = 24;

                    if (string.IsNullOrEmpty(Remetente?.RazaoSocial?.Trim()))
                    {
                        throw new Exception(string.Format("A emissão de GNRE no estado do Acre exige a Razão Social do Remetente, porém, não foi possível localizar a Razão Social do Remente do Conhecimento Nr. {0}.", Conhecimento.Numero));
                    }

                    pGnreCampoAdicionalExtra.valor = Remetente.RazaoSocial;
                }
                else if (pCampoAdicional.codigo == 25)
                {
                    pGnreCampoAdicionalExtra = new Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra();
                    pGnreCampoAdicionalExtra.codigo = 25;

                    if (string.IsNullOrEmpty(Conhecimento?.Remetente?.Trim()))
                    {
                        throw new Exception(string.Format("A emissão de GNRE no estado do Acre exige o CNPJ do Remetente, porém, não foi possível localizar o CNPJ do Remetente do Conhecimento Nr. {0}.", Conhecimento.Numero));
                    }

                    pGnreCampoAdicionalExtra.valor = pConhecimento.Remetente;
                }
                else if (pCampoAdicional.codigo == 26)
                {
                    pGnreCampoAdicionalExtra = new Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra();
                    pGnreCampoAdicionalExtra.codigo = 26;
                    pGnreCampoAdicionalExtra.valor = pConhecimento.Numero.ToString();
                }
                else if (pCampoAdicional.codigo == 76)
                {
                    if (string.IsNullOrEmpty(pConhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception(string.Format("A emissão de GNRE no estado do Acre exige a chave de acesso de CTE, porém o Conhecimento Nr {0}, não possui chave de acesso.", Conhecimento.Numero));
                    }

                    pGnreCampoAdicionalExtra = new Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra();
                    pGnreCampoAdicionalExtra.codigo = 76;
                    pGnreCampoAdicionalExtra.valor = pConhecimento.ChaveAcessoCTe;
                }
            }

            return pGnreCampoAdicionalExtra;
        }

        /// <summary>
        /// For Alagoas, obrigatorio 0 with code 65 sends an empty value. Code 90 is reached only
        /// when obrigatorio is not 0, and then requires and sends the CTe key.
        /// </summary>
        private Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra ProcessaCamposAdicionaisAL_v2(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento)
        {
            Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra pGnreCampoAdicionalExtra = null;
            if (campoAdicional.obrigatorio == 0)
            {
                // Não exige nenhum campo adicional contudo, para manter o padrão e algo solicitado no futuro, deverá estar aqui,
                // sendo assim, optou-se por manter um único GNRE para todos estados, sempre que for sugerida melhoria é necessário adicionar a mesma.
                if (campoAdicional.codigo == 65)
                {
                    pGnreCampoAdicionalExtra = new Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra();
                    pGnreCampoAdicionalExtra.codigo = 65;
                    pGnreCampoAdicionalExtra.valor = "";
                }
            }
            else if (campoAdicional.codigo == 90)
            {
                if (string.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                {
                    throw new Exception(string.Format("A emissão de GNRE no estado de Alagoas exige a chave de acesso de CTE, porém o Conhecimento Nr {0}, não possui chave de acesso.", Conhecimento.Numero));
                }

                pGnreCampoAdicionalExtra = new Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra();
                pGnreCampoAdicionalExtra.codigo = 90;
                pGnreCampoAdicionalExtra.valor = conhecimento.ChaveAcessoCTe;
            }

            return pGnreCampoAdicionalExtra;
        }

        /// <summary>
        /// For Amazonas, code 14 needs a last manifest but sends an empty value. Only code 12 sends
        /// the CTe key in this layout.
        /// </summary>
        private Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra ProcessaCamposAdicionaisAM_v2(TConfigUfReceitaCampoAdicional pCampoAdicional, Conhecimento conhecimento)
        {
            Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra pGnreCampoAdicionalExtra = null;
            if (pCampoAdicional.obrigatorio == 0)
            {
                if (pCampoAdicional.codigo == 14)
                {
                    // Throws if the conhecimento has no manifest, which stops the send even though
                    // the value sent is empty.
                    CarregaManifesto();

                    pGnreCampoAdicionalExtra = new Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra();
                    pGnreCampoAdicionalExtra.codigo = 14;
                    pGnreCampoAdicionalExtra.valor = "";
                }
                else if (pCampoAdicional.codigo == 12)
                {
                    if (string.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception(string.Format("A emissão de GNRE no estado do Amazonas exige a chave de acesso de CTE, porém o Conhecimento Nr {0}, não possui chave de acesso.", Conhecimento.Numero));
                    }

                    pGnreCampoAdicionalExtra = new Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra();
                    pGnreCampoAdicionalExtra.codigo = pCampoAdicional.codigo.Value;
                    pGnreCampoAdicionalExtra.valor = conhecimento.ChaveAcessoCTe;
                }
            }

            return pGnreCampoAdicionalExtra;
        }

        /// <summary>
        /// For Amapá, codes 103 and 47 both require and send the CTe key, under the configuration's
        /// code.
        /// </summary>
        private Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra ProcessaCamposAdicionaisAP_v2(TConfigUfReceitaCampoAdicional pCampoAdicional, Conhecimento conhecimento)
        {
            Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra pGnreCampoAdicionalExtra = null;

            if (pCampoAdicional.obrigatorio == 0)
            {
                if (pCampoAdicional.codigo == 103 || pCampoAdicional.codigo == 47)
                {
                    if (string.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception(string.Format("A emissão de GNRE no estado do Amapá exige a chave de acesso de CTE, porém o Conhecimento Nr {0}, não possui chave de acesso.", Conhecimento.Numero));
                    }

                    pGnreCampoAdicionalExtra = new Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra();
                    pGnreCampoAdicionalExtra.codigo = pCampoAdicional.codigo.Value;
                    pGnreCampoAdicionalExtra.valor = conhecimento.ChaveAcessoCTe;
                }
            }

            return pGnreCampoAdicionalExtra;
        }

        /// <summary>
        /// For Goiás, only code 102 is handled in this layout. It requires and sends the CTe key.
        /// </summary>
        private Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra ProcessaCamposAdicionaisGO_v2(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento)
        {
            Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra pGnreCampoAdicionalExtra = null;
            if (campoAdicional.obrigatorio == 0)
            {
                if (campoAdicional.codigo == 102)
                {
                    if (string.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception(string.Format("A emissão de GNRE no estado do Ceará exige a chave de acesso de CTE, porém o Conhecimento Nr {0}, não possui chave de acesso.", Conhecimento.Numero));
                    }

                    pGnreCampoAdicionalExtra = new Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra();
                    pGnreCampoAdicionalExtra.codigo = 102;
                    pGnreCampoAdicionalExtra.valor = conhecimento.ChaveAcessoCTe;
                }
            }
            return pGnreCampoAdicionalExtra;
        }

        /// <summary>
        /// For Maranhão, codes 93 and 94 both require and send the CTe key.
        /// </summary>
        private Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra ProcessaCamposAdicionaisMA_v2(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento)
        {
            Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra pGnreCampoAdicionalExtra = null;
            if (campoAdicional.obrigatorio == 0)
            {
                if (campoAdicional.codigo == 93 || campoAdicional.codigo == 94)
                {
                    if (string.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception(string.Format("A emissão de GNRE no estado do Maranhão exige a chave de acesso de CTE, porém o Conhecimento Nr {0}, não possui chave de acesso.", Conhecimento.Numero));
                    }

                    pGnreCampoAdicionalExtra = new Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra();
                    pGnreCampoAdicionalExtra.codigo = campoAdicional.codigo.Value;
                    pGnreCampoAdicionalExtra.valor = conhecimento.ChaveAcessoCTe;
                }
            }

            return pGnreCampoAdicionalExtra;
        }

        /// <summary>
        /// For Mato Grosso do Sul, codes 88 and 27 both require and send the CTe key.
        /// </summary>
        private Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra ProcessaCamposAdicionaisMS_v2(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento)
        {
            Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra pGnreCampoAdicionalExtra = null;
            if (campoAdicional.obrigatorio == 0)
            {
                if (campoAdicional.codigo == 88 || campoAdicional.codigo == 27)
                {
                    if (string.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception(string.Format("A emissão de GNRE no estado do Mato Grosso do Sul exige a chave de acesso de CTE, porém o Conhecimento Nr {0}, não possui chave de acesso.", Conhecimento.Numero));
                    }

                    pGnreCampoAdicionalExtra = new Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra();
                    pGnreCampoAdicionalExtra.codigo = campoAdicional.codigo.Value;
                    pGnreCampoAdicionalExtra.valor = conhecimento.ChaveAcessoCTe;
                }
            }

            return pGnreCampoAdicionalExtra;
        }

        /// <summary>
        /// For Mato Grosso, codes 17 and 108 share one branch that requires and sends the CTe key.
        /// </summary>
        private Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra ProcessaCamposAdicionaisMT_v2(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento)
        {
            Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra pGnreCampoAdicionalExtra = null;
            if (campoAdicional.obrigatorio == 0)
            {
                if (campoAdicional.codigo == 17 || campoAdicional.codigo == 108)
                {
                    if (string.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception(string.Format("A emissão de GNRE no estado do Mato Grosso exige a chave de acesso de CTE, porém o Conhecimento Nr {0}, não possui chave de acesso.", Conhecimento.Numero));
                    }

                    pGnreCampoAdicionalExtra = new Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra();
                    pGnreCampoAdicionalExtra.codigo = campoAdicional.codigo.Value;
                    pGnreCampoAdicionalExtra.valor = conhecimento.ChaveAcessoCTe;
                }
            }

            return pGnreCampoAdicionalExtra;
        }

        /// <summary>
        /// For Paraíba, codes 99 and 30 both require and send the CTe key.
        /// </summary>
        private Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra ProcessaCamposAdicionaisPB_v2(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento)
        {
            Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra pGnreCampoAdicionalExtra = null;
            if (campoAdicional.obrigatorio == 0)
            {
                if (campoAdicional.codigo == 99 || campoAdicional.codigo == 30)
                {
                    if (string.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception(string.Format("A emissão de GNRE no estado da Paraíba exige a chave de acesso de CTE, porém o Conhecimento Nr {0}, não possui chave de acesso.", Conhecimento.Numero));
                    }

                    pGnreCampoAdicionalExtra = new Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra();
                    pGnreCampoAdicionalExtra.codigo = campoAdicional.codigo.Value;
                    pGnreCampoAdicionalExtra.valor = conhecimento.ChaveAcessoCTe;
                }
            }

            return pGnreCampoAdicionalExtra;
        }

        /// <summary>
        /// For Paraná, only code 107 is handled. It requires and sends the CTe key.
        /// </summary>
        private Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra ProcessaCamposAdicionaisPR_v2(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento)
        {
            Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra pGnreCampoAdicionalExtra = null;
            if (campoAdicional.obrigatorio == 0)
            {
                if (campoAdicional.codigo == 107)
                {
                    if (string.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception(string.Format("A emissão de GNRE no estado do Paraná exige a chave de acesso de CTE, porém o Conhecimento Nr {0}, não possui chave de acesso.", Conhecimento.Numero));
                    }

                    pGnreCampoAdicionalExtra = new Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra();
                    pGnreCampoAdicionalExtra.codigo = 107;
                    pGnreCampoAdicionalExtra.valor = conhecimento.ChaveAcessoCTe;
                }
            }

            return pGnreCampoAdicionalExtra;
        }

        /// <summary>
        /// For Rio de Janeiro, code 117 sends the conhecimento's emission date as yyyy-MM-dd.
        /// DtEmissao must have a value.
        /// </summary>
        private Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra ProcessaCamposAdicionaisRJ_v2(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento)
        {
            Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra pGnreCampoAdicionalExtra = null;
            if (campoAdicional.obrigatorio == 0)
            {
                if (campoAdicional.codigo == 117)
                {
                    pGnreCampoAdicionalExtra = new Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra();
                    pGnreCampoAdicionalExtra.codigo = 117;
                    pGnreCampoAdicionalExtra.valor = conhecimento.DtEmissao.Value.ToString("yyyy-MM-dd");
                }
            }

            return pGnreCampoAdicionalExtra;
        }

        /// <summary>
        /// For Rio Grande do Norte, only code 97 is handled in this layout. It requires and sends
        /// the CTe key.
        /// </summary>
        private Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra ProcessaCamposAdicionaisRN_v2(TConfigUfReceitaCampoAdicional pCampoAdicional, Conhecimento conhecimento)
        {
            Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra pGnreCampoAdicionalExtra = null;
            
            if (pCampoAdicional.obrigatorio == 0)
            {
                if (pCampoAdicional.codigo == 97)
                {
                    if (string.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception(string.Format("A emissão de GNRE no estado do Rio Grande do Norte exige a chave de acesso de CTE, porém o Conhecimento Nr {0}, não possui chave de acesso.", Conhecimento.Numero));
                    }

                    pGnreCampoAdicionalExtra = new Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra();
                    pGnreCampoAdicionalExtra.codigo = 97;
                    pGnreCampoAdicionalExtra.valor = conhecimento.ChaveAcessoCTe;
                }
            }

            return pGnreCampoAdicionalExtra;
        }

        /// <summary>
        /// For Rondônia, only code 83 is handled in this layout. It requires and sends the CTe key.
        /// </summary>
        private Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra ProcessaCamposAdicionaisRO_v2(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento)
        {
            Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra pGnreCampoAdicionalExtra = null;
            if (campoAdicional.obrigatorio == 0)
            {
                if (campoAdicional.codigo == 83)
                {
                    if (string.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception(string.Format("A emissão de GNRE no estado do Rondônia exige a chave de acesso de CTE, porém o Conhecimento Nr {0}, não possui chave de acesso.", Conhecimento.Numero));
                    }

                    pGnreCampoAdicionalExtra = new Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra();
                    pGnreCampoAdicionalExtra.codigo = campoAdicional.codigo.Value;
                    pGnreCampoAdicionalExtra.valor = conhecimento.ChaveAcessoCTe;
                }
            }

            return pGnreCampoAdicionalExtra;
        }

        /// <summary>
        /// For Roraima, only code 36 is handled. It requires and sends the CTe key.
        /// </summary>
        private Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra ProcessaCamposAdicionaisRR_v2(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento)
        {
            Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra pGnreCampoAdicionalExtra = null;
            if (campoAdicional.obrigatorio == 0)
            {
                if (campoAdicional.codigo == 36)
                {
                    if (string.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception(string.Format("A emissão de GNRE no estado de Roraima exige a chave de acesso de CTE, porém o Conhecimento Nr {0}, não possui chave de acesso.", Conhecimento.Numero));
                    }

                    pGnreCampoAdicionalExtra = new Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra();
                    pGnreCampoAdicionalExtra.codigo = 36;
                    pGnreCampoAdicionalExtra.valor = conhecimento.ChaveAcessoCTe;
                }
            }

            return pGnreCampoAdicionalExtra;
        }

        /// <summary>
        /// For Rio Grande do Sul, only code 74 is handled. It requires and sends the CTe key.
        /// </summary>
        private Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra ProcessaCamposAdicionaisRS_v2(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento)
        {
            Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra pGnreCampoAdicionalExtra = null;
            if (campoAdicional.obrigatorio == 0)
            {
                if (campoAdicional.codigo == 74)
                {
                    if (string.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception(string.Format("A emissão de GNRE no estado do Rio Grande do Sul exige a chave de acesso de CTE, porém o Conhecimento Nr {0}, não possui chave de acesso.", Conhecimento.Numero));
                    }

                    pGnreCampoAdicionalExtra = new Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra();
                    pGnreCampoAdicionalExtra.codigo = 74;
                    pGnreCampoAdicionalExtra.valor = conhecimento.ChaveAcessoCTe;
                }
            }

            return pGnreCampoAdicionalExtra;
        }

        /// <summary>
        /// For Santa Catarina, only code 84 is handled. It requires and sends the CTe key.
        /// </summary>
        private Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra ProcessaCamposAdicionaisSC_v2(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento)
        {
            Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra pGnreCampoAdicionalExtra = null;

            if (campoAdicional.obrigatorio == 0)
            {
                if (campoAdicional.codigo == 84)
                {
                    if (string.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception(string.Format("A emissão de GNRE no estado de Santa Catarina exige a chave de acesso de CTE, porém o Conhecimento Nr {0}, não possui chave de acesso.", Conhecimento.Numero));
                    }

                    pGnreCampoAdicionalExtra = new Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra();
                    pGnreCampoAdicionalExtra.codigo = 84;
                    pGnreCampoAdicionalExtra.valor = conhecimento.ChaveAcessoCTe;
                }
            }

            return pGnreCampoAdicionalExtra;
        }

        /// <summary>
        /// For Sergipe, code 77 requires and sends the CTe key. Code 115 sends DtExportacaoCliente
        /// through its default ToString, so the format follows the current culture.
        /// </summary>
        private Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra ProcessaCamposAdicionaisSE_v2(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento)
        {
            Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra pGnreCampoAdicionalExtra = null;
            if (campoAdicional.obrigatorio == 0)
            {
                if (campoAdicional.codigo == 77)
                {
                    if (string.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception(string.Format("A emissão de GNRE no estado de Sergipe do Sul exige a chave de acesso de CTE, porém o Conhecimento Nr {0}, não possui chave de acesso.", Conhecimento.Numero));
                    }

                    pGnreCampoAdicionalExtra = new Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra();
                    pGnreCampoAdicionalExtra.codigo = campoAdicional.codigo.Value;
                    pGnreCampoAdicionalExtra.valor = conhecimento.ChaveAcessoCTe;
                }
                else if (campoAdicional.codigo == 115)
                {
                    pGnreCampoAdicionalExtra = new Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra();
                    pGnreCampoAdicionalExtra.codigo = 115;
                    pGnreCampoAdicionalExtra.valor = conhecimento.DtExportacaoCliente.ToString();
                }
            }

            return pGnreCampoAdicionalExtra;
        }

        /// <summary>
        /// For Tocantins, code 80 sends the NFe access key of the first nota in the list. It throws
        /// if the list is empty or that nota's key is blank.
        /// </summary>
        private Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra ProcessaCamposAdicionaisTO_v2(TConfigUfReceitaCampoAdicional campoAdicional, 
            Conhecimento conhecimento, List<Conhecimento_NotaFiscal> pLtsConhecimentoNotaFiscal)
        {
            Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra pGnreCampoAdicionalExtra = null;
            if (campoAdicional.obrigatorio == 0)
            {
                if (campoAdicional.codigo == 80)
                {
                    if (pLtsConhecimentoNotaFiscal.Count == 0)
                        throw new Exception(String.Format("Não foi possível identificar a Nota Fiscal para o conhecimento: {0}/{1}/{2}/{3}/{4}/{5}/{6}.",
                            conhecimento.Grupo, conhecimento.Empresa, conhecimento.Filial, conhecimento.Unidade, conhecimento.DiferenciadorNumero, conhecimento.Serie, conhecimento.Numero));

                    if (string.IsNullOrEmpty(pLtsConhecimentoNotaFiscal[0].ChaveAcessoNFe))
                        throw new Exception(String.Format("Chave de acesso da Nota Fiscal {0}/{1}/{2}/{3}/{4}/{5} não está preenchida.",
                            pLtsConhecimentoNotaFiscal[0].Grupo, pLtsConhecimentoNotaFiscal[0].Empresa, pLtsConhecimentoNotaFiscal[0].Filial, pLtsConhecimentoNotaFiscal[0].Unidade, pLtsConhecimentoNotaFiscal[0].SerieNotaFiscal, pLtsConhecimentoNotaFiscal[0].NumeroNotaFiscal));

                    pGnreCampoAdicionalExtra = new Lote_Gnre_v2.TLote_GNRETDadosGNREItensGNREItemCampoExtra();
                    pGnreCampoAdicionalExtra.codigo = campoAdicional.codigo.Value;
                    pGnreCampoAdicionalExtra.valor = pLtsConhecimentoNotaFiscal[0].ChaveAcessoNFe;
                }
            }

            return pGnreCampoAdicionalExtra;
        }

        /// <summary>
        /// The 2.00 version of ConsultarDados, with the same outcome rules: 402 finished, 400 and
        /// 401 pending, anything else an error. It sends header "2.00", reads a structured guide
        /// array instead of fixed-width text, and disposes the stream, proxy and certificate once
        /// the call returns.
        /// </summary>
        internal RetornoWSDrateVio ConsultarDados_v2(DocumentoEletronicoLote documentoEletronicoLote, DocumentoEletronicoLote_Documento documentoEletronicoLote_Documento, Conhecimento conhecimento, Gnre_Transmissao gnre_transmissao, Gnre_Parametrizacao gnre_Parametrizacao, Gnre_Parametrizacao_Grupo_Empresa gnre_Parametrizacao_Grupo_Empresa)
        {
            RetornoWSDrateVio pRetorno = new RetornoWSDrateVio(); pRetorno.sucesso = false;
            try
            {
                XmlNode pNode;
                TConsLote_GNRE pConLote_GNRE = new TConsLote_GNRE();
                // Same environment value and receipt number as the 1.00 query. The receipt is the
                // one RegistraTransmissaoGNRE stored.
                pConLote_GNRE.ambiente = TConsLote_GNREAmbiente.Item1;
                pConLote_GNRE.numeroRecibo = gnre_transmissao.idsessao;

                XmlSerializer x = new XmlSerializer(typeof(TConsLote_GNRE));

                using (MemoryStream fs = new MemoryStream())
                {
                    using (StreamWriter w = new StreamWriter(fs, Encoding.UTF8))
                    {
                        XmlDocument pXml = new XmlDocument();

                        x.Serialize(w, pConLote_GNRE);
                        // The writer is rewound before reading, so the reader sees the serialized
                        // request from its first byte.
                        fs.Seek(0, SeekOrigin.Begin);

                        using (StreamReader sr = new StreamReader(fs, Encoding.UTF8))
                        {
                            pXml.LoadXml(sr.ReadToEnd());
                        }

                        // Same process-wide TLS, 100-continue and certificate-callback settings as
                        // the other calls.
                        ServicePointManager.ServerCertificateValidationCallback += AllwaysGoodCertificate;

                        ServicePointManager.Expect100Continue = true;

                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                        using (GnreResultadoLote gnreResultadoLote = new GnreResultadoLote())
                        {
                            gnreResultadoLote.Proxy = Network.CreateWebProxy(this.Configuracao.Proxy);

                            // The certificate is disposed when this block ends, after consultar
                            // has returned. pNode is an independent XmlNode, so it stays usable
                            // below.
                            using (X509Certificate2 certificado = CertificadoDigital.GetCertificado(this.Configuracao.SerialCertificadoDigital))
                            {
                                gnreResultadoLote.ClientCertificates.Add(certificado);

                                gnreResultadoLote.gnreCabecMsgValue = new WS.GNRE.PE.CONSULTA.gnreCabecMsg { versaoDados = "2.00" };

                                // Blocks until the service answers. A failure here throws before
                                // anything is saved and ends in the outer catch.
                                pNode = gnreResultadoLote.consultar(pXml.DocumentElement);
                            }
                        }
                    }
                }

                // Same upsert rule as the other methods: a null record or NumeroLote 0 means
                // insert, otherwise update.
                DrateVio.Virtual.Types.XmlDocumentoEletronicoLote xmlDoc = (new DrateVio.Virtual.BLL.XmlDocumentoEletronicoLote(conexao)).Select(documentoEletronicoLote.Grupo, documentoEletronicoLote.Empresa, documentoEletronicoLote.Uf, documentoEletronicoLote.TipoDocumento, documentoEletronicoLote.NumeroLote);
                bool pNovo = false;
                if (xmlDoc == null || xmlDoc?.NumeroLote == 0)
                {
                    xmlDoc = new DrateVio.Virtual.Types.XmlDocumentoEletronicoLote();
                    pNovo = true;
                }

                xmlDoc.Empresa = documentoEletronicoLote.Empresa;
                xmlDoc.Grupo = documentoEletronicoLote.Grupo;
                xmlDoc.NumeroLote = documentoEletronicoLote.NumeroLote;
                xmlDoc.TipoDocumento = documentoEletronicoLote.TipoDocumento;
                xmlDoc.Uf = documentoEletronicoLote.Uf;
                // Only the processing reply changes. On update, the stored send XML loaded by
                // Select is kept.
                xmlDoc.XmlRetornoProcessamento = pNode.OuterXml;

                if (pNovo)
                    (new DrateVio.Virtual.BLL.XmlDocumentoEletronicoLote(conexao)).Insert(xmlDoc);
                else
                    (new DrateVio.Virtual.BLL.XmlDocumentoEletronicoLote(conexao)).Update(xmlDoc);

                // The 2.00 result type. Its resultado is an array of guides, each with its own
                // situation, not a text block.
                Lote_Gnre_v2_Result.TResultLote_GNRE pResultLote_GNRE = Gnre.ConvertNode<Lote_Gnre_v2_Result.TResultLote_GNRE>(pNode);

                // "402": the transmission and lote go to Situacao 3, the guides are stored, and
                // the payable is generated, all in one transaction.
                if (pResultLote_GNRE.situacaoProcess.codigo == "402")
                {
                    //Processado com sucesso.
                    if (!conexao.InTransaction)
                        conexao.BeginTransaction();

                    // Commit and rollback check only InTransaction, so a transaction the caller
                    // already had open on the shared connection is finished here too.
                    try
                    {
                        gnre_transmissao.Situacao = 3;

                        (new DrateVio.Virtual.BLL.Gnre_Transmissao(conexao)).Update(gnre_transmissao);

                        documentoEletronicoLote.Situacao = 3;
                        documentoEletronicoLote.CodigoStatusResposta = int.Parse(pResultLote_GNRE.situacaoProcess.codigo);
                        documentoEletronicoLote.DescricaoStatusResposta = pResultLote_GNRE.situacaoProcess.descricao;
                        documentoEletronicoLote.DtResposta = DateTime.Now;
                        (new DrateVio.Virtual.BLL.DocumentoEletronicoLote(conexao)).Update(documentoEletronicoLote);

                        // Replaces the stored guides and messages for this transmission with those
                        // from the structured result.
                        ProcessaResultadoLote_v2(pResultLote_GNRE.resultado, gnre_transmissao, documentoEletronicoLote, conhecimento);

                        // GeraFinanceiro's result is disposed after the check. An Erro flag throws
                        // and rolls back every update in this branch, so the database keeps the
                        // earlier transmission state for the next poll.
                        using (DrateVio.Virtual.Types.Ixlanor.RetornoFncGeraContaapagarGnre pRetornoConta = (new DrateVio.Virtual.BLL.Gnre_Transmissao(conexao)).GeraFinanceiro(gnre_transmissao.id, documentoEletronicoLote.Usuario, gnre_transmissao.Grupo, gnre_transmissao.Empresa, conhecimento.Filial, conhecimento.Unidade))
                        {
                            if (pRetornoConta.Erro)
                                throw new Exception(pRetornoConta.Mensagem);
                        }
                       
                        if (conexao.InTransaction)
                            conexao.CommitTransaction();

                        // Success with an empty message, as in the 1.00 query.
                        pRetorno = new RetornoWSDrateVio
                        {
                            sucesso = true,
                            mensagem = ""
                        };
                    }
                    catch
                    {
                        if (conexao.InTransaction)
                            conexao.RollbackTransaction();

                        throw;
                    }
                }
                else if (pResultLote_GNRE.situacaoProcess.codigo == "400" || pResultLote_GNRE.situacaoProcess.codigo == "401")
                {
                    //Em processamento.
                    if (!conexao.InTransaction)
                        conexao.BeginTransaction();

                    try
                    {
                        gnre_transmissao.Situacao = 1;

                        (new DrateVio.Virtual.BLL.Gnre_Transmissao(conexao)).Update(gnre_transmissao);

                        ProcessaResultadoLote_v2(pResultLote_GNRE.resultado, gnre_transmissao, documentoEletronicoLote, conhecimento);
                        
                        if (conexao.InTransaction)
                            conexao.CommitTransaction();

                        // sucesso is true with the processing description, although the guide is
                        // not final yet.
                        pRetorno = new RetornoWSDrateVio
                        {
                            sucesso = true,
                            mensagem = pResultLote_GNRE.situacaoProcess.descricao
                        };
                    }
                    catch
                    {
                        if (conexao.InTransaction)
                            conexao.RollbackTransaction();

                        throw;
                    }
                }
                else
                {
                    //Erros
                    if (!conexao.InTransaction)
                        conexao.BeginTransaction();

                    try
                    {
                        // Any other code puts the transmission at 2 and the lote at 5, with single
                        // quotes removed from the stored description.
                        gnre_transmissao.Situacao = 2;

                        (new DrateVio.Virtual.BLL.Gnre_Transmissao(conexao)).Update(gnre_transmissao);

                        documentoEletronicoLote.Situacao = 5;
                        // int.Parse throws on a non-numeric code. The catch below rolls back and
                        // rethrows.
                        documentoEletronicoLote.CodigoStatusResposta = int.Parse(pResultLote_GNRE.situacaoProcess.codigo);
                        documentoEletronicoLote.DescricaoStatusResposta = pResultLote_GNRE.situacaoProcess.descricao.Replace("'", "");
                        documentoEletronicoLote.DtResposta = DateTime.Now;
                        (new DrateVio.Virtual.BLL.DocumentoEletronicoLote(conexao)).Update(documentoEletronicoLote);

                        ProcessaResultadoLote_v2(pResultLote_GNRE.resultado, gnre_transmissao, documentoEletronicoLote, conhecimento);

                        
                        if (conexao.InTransaction)
                            conexao.CommitTransaction();

                        pRetorno = new RetornoWSDrateVio
                        {
                            sucesso = false,
                            mensagem = pResultLote_GNRE.situacaoProcess.descricao
                        };
                    }
                    catch
                    {
                        if (conexao.InTransaction)
                            conexao.RollbackTransaction();

                        throw;
                    }
                }

            }
            catch (Exception ex)
            {
                // Exceptions from serialization, the call, the XML save or any branch become the
                // failed result.
                pRetorno = new RetornoWSDrateVio(ex);

            }

            return pRetorno;
        }

        /// <summary>
        /// Walks the result guides in order. A guide with situacaoGuia 0 becomes a guide row, and
        /// every other situation stores its rejection reasons as messages. The existing rows are
        /// deleted first, so only the latest poll's rows remain.
        /// </summary>
        private void ProcessaResultadoLote_v2(Lote_Gnre_v2_Result.TResultLote_GNREGuia[] pResultado, Gnre_Transmissao pGnre_transmissao, DocumentoEletronicoLote pDocumentoEletronicoLote, Conhecimento pConhecimento)
        {
            // The guides and messages an earlier poll stored are replaced by those of this result.
            (new DrateVio.Virtual.BLL.Gnre_Transmissao_Guia(conexao)).DeleteByTransmissao(pGnre_transmissao.id);
            (new DrateVio.Virtual.BLL.Gnre_Transmissao_Retorno(conexao)).DeleteByTransmissao(pGnre_transmissao.id);
            for (int Contador = 0; Contador < pResultado.Length; Contador++)
            {
                if (pResultado[Contador].situacaoGuia == 0)
                {
                    // Inserts one guide row when the result carries a digitable line.
                    ProcessaGuia_v2(pResultado[Contador], pGnre_transmissao, pDocumentoEletronicoLote, pConhecimento);
                }
                else
                {
                    // Erro de transmissão
                    ProcessaErroTransmissao_v2(pResultado[Contador], pGnre_transmissao, pDocumentoEletronicoLote, pConhecimento);
                }
            }
        }

        /// <summary>
        /// Collects the guide's data from the parallel Items and ItemsElementName arrays, then
        /// inserts a guide row with the amounts, dates, control number and complementary
        /// information.
        /// </summary>
        private void ProcessaGuia_v2(Lote_Gnre_v2_Result.TResultLote_GNREGuia pResultado, Gnre_Transmissao pGnre_transmissao, DocumentoEletronicoLote pDocumentoEletronicoLote, Conhecimento pConhecimento)
        {
            string pCodigoBarras = pResultado.codigoBarras;
            string pNumeroControle = string.Empty;
            string pLinhaDigitavel = pResultado.linhaDigitavel;
            string pDataLimitePagamento = string.Empty;
            string pValorATualizar = string.Empty;
            string pValorMulta = string.Empty;
            string pValorJuros = string.Empty;
            string pValorPrincipal = string.Empty;
            string pValorDesconto = string.Empty;
            string pMensagemComplementar = string.Empty;

            // Items[i] is read as the type that ItemsElementName[i] names, so each cast below
            // depends on the two arrays staying aligned by index.
            for (int Contador = 0; Contador < pResultado.ItemsElementName.Length; Contador++)
            {
                if (pResultado.ItemsElementName[Contador] == Lote_Gnre_v2_Result.ItemsChoiceType.itensGNRE)
                {
                    Lote_Gnre_v2_Result.TResultLote_GNREGuiaItensGNRE lItensGNRE = (Lote_Gnre_v2_Result.TResultLote_GNREGuiaItensGNRE)pResultado.Items[Contador];

                    // Every item is scanned, and each overwrites numeroControle and the amounts,
                    // so values from the last item are the ones stored.
                    for (int ContadorItensGNRE = 0; ContadorItensGNRE < lItensGNRE.item.Length; ContadorItensGNRE++)
                    {
                        pNumeroControle = lItensGNRE.item[ContadorItensGNRE].numeroControle;
                        Lote_Gnre_v2_Result.TResultLote_GNREGuiaItensGNREItemValor[] pValor = lItensGNRE.item[ContadorItensGNRE].valor;

                        for (int ContadorValor = 0; ContadorValor < pValor.Length; ContadorValor++)
                        {
                            // Value types map to fields: the enum's zero value to principal,
                            // Item21 to desconto, Item31 to multa, Item41 to juros. Other types
                            // are ignored.
                            if (pValor[ContadorValor].tipo == 0)
                            {
                                pValorPrincipal = pValor[ContadorValor].Value; // Valor Principal
                            }
                            else if (pValor[ContadorValor].tipo == Lote_Gnre_v2_Result.TResultLote_GNREGuiaItensGNREItemValorTipo.Item21)
                            {
                                pValorDesconto = pValor[ContadorValor].Value; // Valor Do Desconto
                            }
                            else if (pValor[ContadorValor].tipo == Lote_Gnre_v2_Result.TResultLote_GNREGuiaItensGNREItemValorTipo.Item31)
                            {
                                pValorMulta = pValor[ContadorValor].Value;  // Valor da multa
                            }
                            else if (pValor[ContadorValor].tipo == Lote_Gnre_v2_Result.TResultLote_GNREGuiaItensGNREItemValorTipo.Item41)
                            {
                                pValorJuros = pValor[ContadorValor].Value; // Valor Dos Juros
                            }
                        }
                    }
                }
                else if (pResultado.ItemsElementName[Contador] == Lote_Gnre_v2_Result.ItemsChoiceType.dataPagamento)
                {
                    // dataPagamento is always taken, overwriting any dataLimitePagamento read
                    // earlier.
                    pDataLimitePagamento = (string)pResultado.Items[Contador];
                }
                else if (pResultado.ItemsElementName[Contador] == Lote_Gnre_v2_Result.ItemsChoiceType.dataLimitePagamento)
                {
                    // dataLimitePagamento is used only while no date has been found, so
                    // dataPagamento wins wherever it appears in the array.
                    if (string.IsNullOrEmpty(pDataLimitePagamento))
                    {
                        pDataLimitePagamento = (string)pResultado.Items[Contador];
                    }
                }
                else if (pResultado.ItemsElementName[Contador] == Lote_Gnre_v2_Result.ItemsChoiceType.valorGNRE)
                {
                    // The guide's total value is kept aside in pValorATualizar.
                    pValorATualizar = (string)pResultado.Items[Contador];
                }
                else if (pResultado.ItemsElementName[Contador] == Lote_Gnre_v2_Result.ItemsChoiceType.informacoesComplementares)
                {
                    Lote_Gnre_v2_Result.TResultLote_GNREGuiaInformacoesComplementares pInfoComplement = (Lote_Gnre_v2_Result.TResultLote_GNREGuiaInformacoesComplementares)pResultado.Items[Contador];

                    // Complementary messages are joined with "; ", so "A" then "B" becomes "A; B".
                    foreach (string pMensGnre in pInfoComplement.informacao)
                    {
                        if (string.IsNullOrEmpty(pMensagemComplementar))
                        {
                            pMensagemComplementar = pMensGnre;
                        }
                        else
                        {
                            pMensagemComplementar = string.Format("{0}; {1}", pMensagemComplementar, pMensGnre);
                        }
                    }
                }
            }

            // A guide without a digitable line is not stored.
            if (!string.IsNullOrEmpty(pLinhaDigitavel))
            {
                Types.Ixlanor.Gnre_Transmissao_Guia gnre_Transmissao_Guia = new Types.Ixlanor.Gnre_Transmissao_Guia();
                gnre_Transmissao_Guia.CodigoBarras = pCodigoBarras; 
                // The date is read as yyyy-MM-dd by position: year from characters 0–3, month from
                // 5–6, day from 8–9. If neither date element was present the string is empty and
                // Substring throws, which rolls back the caller's transaction.
                DateTime pDataVencimento = new DateTime(Int32.Parse(pDataLimitePagamento.Substring(0, 4)), Int32.Parse(pDataLimitePagamento.Substring(5, 2)), Int32.Parse(pDataLimitePagamento.Substring(8, 2)));

                gnre_Transmissao_Guia.DTPagamento = pDataVencimento;
                gnre_Transmissao_Guia.iDTransmissao = pGnre_transmissao.id;
                gnre_Transmissao_Guia.RepresentacaoNumerica = pLinhaDigitavel; 

                if (string.IsNullOrEmpty(pValorPrincipal)) pValorPrincipal = pValorDesconto ?? pValorATualizar;

                // Dots are turned into commas before decimal.Parse, so "12.34" becomes "12,34",
                // which reads as 12.34 under a culture whose decimal separator is a comma. An
                // empty amount becomes 0.
                gnre_Transmissao_Guia.Valormora = (string.IsNullOrEmpty(pValorJuros) ? 0 : decimal.Parse(pValorJuros.Replace('.', ',')));
                gnre_Transmissao_Guia.ValorMulta = (string.IsNullOrEmpty(pValorMulta) ? 0 : decimal.Parse(pValorMulta.Replace('.', ',')));
                gnre_Transmissao_Guia.ValorprIncipal = (string.IsNullOrEmpty(pValorPrincipal) ? 0 : decimal.Parse(pValorPrincipal.Replace('.', ',')));
                // An empty control number is stored as 0. Otherwise it must parse as a long.
                gnre_Transmissao_Guia.NumeroControle = (string.IsNullOrEmpty(pNumeroControle) ? 0 : long.Parse(pNumeroControle)); 
                // Total is juros plus multa plus principal, with nulls counted as 0. Desconto is
                // not part of it.
                gnre_Transmissao_Guia.ValorTotal = (gnre_Transmissao_Guia.Valormora ?? 0) + (gnre_Transmissao_Guia.ValorMulta ?? 0) + (gnre_Transmissao_Guia.ValorprIncipal ?? 0);

                // The id comes from the sequence before the insert, as in the 1.00 guide path.
                gnre_Transmissao_Guia.id = (new DrateVio.Virtual.BLL.Gnre_Transmissao_Guia(conexao)).GeraSequencia();
                gnre_Transmissao_Guia.DtInc = DateTime.Now;
                // The joined complementary messages, or an empty string if there were none.
                gnre_Transmissao_Guia.InformacoesComplementares = pMensagemComplementar;

                (new DrateVio.Virtual.BLL.Gnre_Transmissao_Guia(conexao)).Insert(gnre_Transmissao_Guia, pDocumentoEletronicoLote.Usuario, 
                    pGnre_transmissao.Grupo, pGnre_transmissao.Empresa, pConhecimento.Filial, pConhecimento.Unidade);
            }
        }

        /// <summary>
        /// Stores one Gnre_Transmissao_Retorno row per rejection reason of a guide whose situation
        /// is not 0. Each row's text is "field - description", with single quotes removed and cut
        /// to 250 characters.
        /// </summary>
        private void ProcessaErroTransmissao_v2(Lote_Gnre_v2_Result.TResultLote_GNREGuia pResultado, Gnre_Transmissao gnre_transmissao, DocumentoEletronicoLote documentoEletronicoLote, Conhecimento conhecimento)
        {
            Gnre_Transmissao_Retorno gnre_Transmissao_Retorno = new Gnre_Transmissao_Retorno();

            string campo = string.Empty;
            string cdMensagem = string.Empty;
            string descricao = string.Empty;

            for (int Contador = 0; Contador < pResultado.motivosRejeicao.Length; Contador++)
            {
                campo = pResultado.motivosRejeicao[Contador].campo;
                cdMensagem = pResultado.motivosRejeicao[Contador].codigo;
                descricao = pResultado.motivosRejeicao[Contador].descricao;
                
                // Single quotes are removed and the text is trimmed before the field prefix is
                // added.
                descricao = descricao.Replace("'", "").Trim();

                // The field name is added as a prefix only when the reason names one. Otherwise
                // the row holds just the description.
                if (!string.IsNullOrEmpty(campo))
                {
                    descricao = campo.Trim() + " - " + descricao;
                }

                // Cut to 250 characters; the 1.00 fixed-width path cuts at 100.
                if (descricao.Length > 250) descricao = descricao.Substring(0, 250);

                // The reason code must be numeric or long.Parse throws, which rolls back the
                // caller's transaction.
                gnre_Transmissao_Retorno.CodigoMensagem = long.Parse(cdMensagem);
                gnre_Transmissao_Retorno.DescricaoMensagem = descricao;
                gnre_Transmissao_Retorno.DtRetorno = DateTime.Now;
                gnre_Transmissao_Retorno.iDTransmissao = gnre_transmissao.id;
                (new DrateVio.Virtual.BLL.Gnre_Transmissao_Retorno(conexao)).Insert(gnre_Transmissao_Retorno, documentoEletronicoLote.Usuario, gnre_transmissao.Grupo, gnre_transmissao.Empresa, conhecimento.Filial, conhecimento.Unidade);

            }
        }

        /// <summary>
        /// Chooses the origin-document value by document type. Type "22" returns the first nota's
        /// NFe key, or an empty string when there are no notas. Types "23" and "24" return the CTe
        /// key. Any other type returns the conhecimento number as text.
        /// </summary>
        public string GetNumeroDocumentoOriginal(Conhecimento pConhecimento, Types.Ixlanor.Gnre_Parametrizacao pGnre_Parametrizacao, Lote_Gnre_v2.TUf pUfColeta, List<Conhecimento_NotaFiscal> pLstConhecimentoNotaFiscal)
        {
            if (pGnre_Parametrizacao.CodigoTipoDocumento == "22")
            {
                if (pLstConhecimentoNotaFiscal.Count > 0)
                {
                    // Only the first nota is used, even when the conhecimento has several.
                    return pLstConhecimentoNotaFiscal[0].ChaveAcessoNFe;
                }
                return "";
            }

            if (pGnre_Parametrizacao.CodigoTipoDocumento == "23" || pGnre_Parametrizacao.CodigoTipoDocumento == "24")
            {
                return pConhecimento.ChaveAcessoCTe;
            }

            // For any type other than 22, 23 or 24, the conhecimento number is returned, the same
            // value the 1.00 layout always sends as docOrigem.
            return pConhecimento.Numero.ToString();
        }
    }
}
