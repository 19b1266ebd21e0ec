/*
 * Downloads NFS-e XML documents for one import-queue entry through the Invoicy export web service.
 * The constructor loads the entry's Invoicy configuration and uses the entry's Situacao to fix
 * whether this instance sends a new download request or polls an existing protocol.
 * ImportarXMLNFSeTerceiroMigrate builds the request with GerarArquivoEnvio and calls the service.
 * It then optionally stores the raw reply through GravarXMLRetornoWS and passes the reply to
 * ProcessaRetornoImportarXMLNFSeTerceiroMigrate. That method imports the returned documents and
 * writes the entry's next state, protocols and message back to the queue. A stage that fails
 * returns a RetornoNFSe marked OcorreuErro instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.Maintenance;
using DrateVio.Virtual.Services.WS.NFSe.Migrate.InvoiCyExportarDocumentos;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Manutencao;
using DrateVio.Virtual.Types.NFSe;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.Types.NFSe.Migrate;
using System.Net;
using Enums = DrateVio.Virtual.Types.NFSe.Enums;

namespace DrateVio.Virtual.Services.NFSe
{
    public class MIGRATE_ImportarNFSeTerceiro
    {
        /// <summary>
        /// Passed to EDIWS to read the reply-saving flag, and used to log per-document import
        /// errors.
        /// </summary>
        private readonly PelvivioConnection conexao;
        private readonly Configuracao configuracao;
        /// <summary>
        /// Not readonly because the processing step replaces it with a copy read again by id before
        /// each queue update, so later reads in the same instance see the reloaded values.
        /// </summary>
        private FilaImportacaoXmlNFSemigrate filaImportacaoXMLNFSeMigrate;
        /// <summary>
        /// Set once in the constructor, and the reloads of the queue entry never change it, so one
        /// instance performs a single kind of operation. Its numeric value is also stored as the
        /// Operacao key of saved replies.
        /// </summary>
        private readonly enuTipoOperacao tipooperacao;

        public MIGRATE_ImportarNFSeTerceiro(PelvivioConnection pConexao,
            FilaImportacaoXmlNFSemigrate pFilaImportacaoXMLNFSeMigrate)
        {
            conexao = pConexao;
            filaImportacaoXMLNFSeMigrate = pFilaImportacaoXMLNFSeMigrate;
            // Situacao 1 or 3 sends a new request, and any other value polls the stored protocol.
            // The failure branches set Situacao 3, so an entry that failed is built as a fresh
            // request the next time an instance is created for it. State 4 leads to a poll.
            tipooperacao =
                (enuTipoOperacao)
                    (filaImportacaoXMLNFSeMigrate.Situacao == 1 ||
                     filaImportacaoXMLNFSeMigrate.Situacao == 3
                        ? enuTipoOperacao.EnvioConsulta
                        : enuTipoOperacao.ConsultaRetorno);
            // The URLs, environment, partner key and issuer CNPJ loaded here are read later by the
            // request-building and transmission steps.
            configuracao = new Configuracao(pConexao);
            configuracao.Carregar(pFilaImportacaoXMLNFSeMigrate.Grupo, pFilaImportacaoXMLNFSeMigrate.Empresa, pFilaImportacaoXMLNFSeMigrate.Filial,
                0, Enums.Integradora.Invoicy, true);
        }

        /// <summary>
        /// The values 1 and 2 are cast to int and saved with each stored reply. Renumbering them
        /// would stop existing rows from matching the lookup key.
        /// </summary>
        private enum enuTipoOperacao
        {
            EnvioConsulta = 1,
            ConsultaRetorno = 2,
        }

        /// <summary>
        /// Runs four stages in order: build, transmit, optionally save the raw reply, and process.
        /// Each failure is caught and turned into an OcorreuErro result whose message joins the
        /// exception's Message and InnerException. A null InnerException formats as empty text.
        /// </summary>
        public RetornoNFSe ImportarXMLNFSeTerceiroMigrate(long pID)
        {
            // The early error paths return this object as it is. The processing step replaces it
            // with its own result.
            var retorno = new RetornoNFSe
            {
                TipoDocumento = Types.Enums.TipoDocumento.DownloadNFSe_Xml,
                Grupo = 0,
                Empresa = 0,
                Filial = 0,
                Unidade = 0,
                DiferenciadorNumero = 0,
                Serie = 0,
                NumeroSequencia = 0
            };

            // Declared outside the try blocks because each stage's output feeds the next stage.
            InvoiCy envio = null;
            Invoicyretorno respostaProcessamento = null;

            try
            {
                // Throws when a poll is attempted with no stored protocol. That text then ends up
                // in Mensagem under the generation-error prefix.
                envio = GerarArquivoEnvio();
            }
            catch (Exception ex)
            {
                retorno.SituacaoProcessamento = Enums.SituacaoProcessamento.OcorreuErro;
                retorno.Mensagem = string.Format("Ocorreu um erro ao tentar gerar o arquivo:\r\n{0}\t{1}", ex.Message, ex.InnerException);
                return retorno;
            }

            try
            {
                using (var ws = new exportardocumentos())
                {
                    // Only Producao selects the production URL; every other environment value uses
                    // the homologation URL.
                    ws.Url = configuracao.AmbienteEmissao == Types.Enums.Ambiente.Producao
                        ? configuracao.UrlProducaoMigrate
                        : configuracao.UrlHomologacaoMigrate;
                    // Timeout is in milliseconds, so the call can block for up to five minutes.
                    ws.Timeout = 300000;
                    // ServicePointManager is process-wide, so this limits all later connections
                    // made by the process to TLS 1.2, not just this call.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    respostaProcessamento = ws.Execute(envio);
                }
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                // The SOAP fault catch must stay ahead of the general catch. It adds a hint about
                // network and proxy settings to the message.
                retorno.SituacaoProcessamento = Enums.SituacaoProcessamento.OcorreuErro;
                retorno.Mensagem = string.Format("Ocorreu um erro ao tentar transmitir o arquivo. Verifique as consigurações de Rede e Proxy:\r\n{0}\t{1}", ex.Message, ex.InnerException);
                return retorno;
            }
            catch (Exception ex)
            {
                retorno.SituacaoProcessamento = Enums.SituacaoProcessamento.OcorreuErro;
                retorno.Mensagem = string.Format("Ocorreu um erro ao tentar transmitir o arquivo:\r\n{0}\t{1}", ex.Message, ex.InnerException);
                return retorno;
            }

            // The EDIWS setting decides whether the raw reply is kept. Saving happens before
            // processing, so the reply is stored even if processing later throws.
            // GravarXMLRetornoWS logs its own failures and does not stop the import.
            var gravarxmlretenvio = new EDIWS(conexao, "EDIWS",
                                              "WebService", "NFSeMigrateSalvarRetornoWsImpXML");
            if (gravarxmlretenvio.NFSeMigrateSalvarRetornoWsImpXML)
            {
                GravarXMLRetornoWS(filaImportacaoXMLNFSeMigrate.id, respostaProcessamento);
            }

            try
            {
                // If this throws, retorno is still the initial object, so the error result carries
                // the zeroed identifiers.
                retorno = ProcessaRetornoImportarXMLNFSeTerceiroMigrate(respostaProcessamento);
            }
            catch (Exception ex)
            {
                retorno.SituacaoProcessamento = Enums.SituacaoProcessamento.OcorreuErro;
                retorno.Mensagem = string.Format("Ocorreu um erro ao tentar trocar a situação do documento:\r\n{0}\t{1}", ex.Message, ex.InnerException);
                return retorno;
            }

            return retorno;
        }

        /// <summary>
        /// Builds the envelope for the operation chosen in the constructor. A request asks for
        /// received documents (EmitidoRecebido R) with ResumoDocumento S between the entry's
        /// DtInicial and DtFinal. A poll sends the issuer CNPJ and a protocol number.
        /// </summary>
        private InvoiCy GerarArquivoEnvio()
        {
            string xml = null;
            if (tipooperacao == enuTipoOperacao.EnvioConsulta)
            {
                xml = new ExportacaoDocumentoEnvioLote
                {
                    ModeloDocumento = "nfse",
                    Versao = 1,
                    tpAmb = 2,
                    CnpjEmpresa = "00000000000000", // Cnpj da conta na invoicy, onde faz a consulta no banco de dados
                    StatutsDocumento = 0,
                    NumeroInicial = 0,
                    NumeroFinal = 0,
                    serie = null,
                    DataEmissaoInicial = filaImportacaoXMLNFSeMigrate.DtInicial,
                    DataEmissaoFinal = filaImportacaoXMLNFSeMigrate.DtFinal,
                    EmitidoRecebido = "R", // Sempre busca os recebidos
                    ResumoDocumento = "S"
                }.Serialize();
            }
            else // Tipo consulta retorno
            {
                // Se o protocolo nao for definido eh por que nao foi feita a solicitacao corretamente
                if (string.IsNullOrEmpty(filaImportacaoXMLNFSeMigrate.ProtocoloConsultaRetorno))
                {
                    // Thrown before anything is sent, and the caller reports it as a generation
                    // error.
                    throw new Exception("Processo Abortado! Número do protocolo não definido.");
                }

                var retconsulta = new ExportacaoDocumentoConsultaLote();
                retconsulta.CnpjEmpresa = configuracao.CNPJ_Emissor;
                // A continuation protocol, stored when an earlier poll returned a next protocol,
                // takes precedence over the original one. This makes paging resume where the last
                // reply stopped.
                if (!string.IsNullOrEmpty(filaImportacaoXMLNFSeMigrate.ProtocoloConsultaRetornoContinua))
                {
                    retconsulta.ProtNumero = filaImportacaoXMLNFSeMigrate.ProtocoloConsultaRetornoContinua;
                }
                else
                {
                    retconsulta.ProtNumero = filaImportacaoXMLNFSeMigrate.ProtocoloConsultaRetorno;
                }
                xml = retconsulta.Serialize();
            }
            // The declaration and default namespaces are removed before the hash is taken. EmpCK
            // is computed from this exact text, and the same text goes into Documento, so editing
            // xml after the hash is taken would make the two differ.
            xml = xml.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "");
            xml = Xml.RemoveDefaultNamespaces(xml);

            var envio = new InvoiCy();
            envio.Cabecalho = new InvoiCyRecepcaoCabecalho();
            envio.Cabecalho.EmpPK = configuracao.ChaveParceiro_PK;
            envio.Cabecalho.EmpCK = configuracao.GeraHashMD5(xml);
            envio.Cabecalho.EmpCO = "";


            // The envelope carries exactly one data item, which holds the document.
            var listaDados = new List<InvoiCyRecepcaoDadosItem>();
            var dadosItem = new InvoiCyRecepcaoDadosItem();

            dadosItem.Documento = xml;
            listaDados.Add(dadosItem);

            envio.Dados = listaDados.ToArray();
            return envio;
        }

        /// <summary>
        /// Only the first message of the reply is examined, and its code selects the branch. Codes
        /// 100 and 101 are reported as success and anything else as an error. Each branch that
        /// changes the queue reads the entry again by id, sets its fields, stamps DtAlt and updates
        /// it.
        /// </summary>
        private RetornoNFSe ProcessaRetornoImportarXMLNFSeTerceiroMigrate(Invoicyretorno pRetornoWS)
        {
            var retorno = new RetornoNFSe
            {
                TipoDocumento = Types.Enums.TipoDocumento.DownloadNFSe_Xml,
                Grupo = 0,
                Empresa = 0,
                Filial = 0,
                Unidade = 0,
                DiferenciadorNumero = 0,
                Serie = 0,
                NumeroSequencia = 0
            };
            if (tipooperacao == enuTipoOperacao.EnvioConsulta)
            {
                // A missing reply or message list returns an error without touching the queue, so
                // the entry keeps its current state.
                if (pRetornoWS == null || pRetornoWS.Mensagem == null)
                {
                    retorno.SituacaoProcessamento = Enums.SituacaoProcessamento.OcorreuErro;
                    retorno.Mensagem = "Processo Abortado! Ocorreu um erro ao obter o retorno do envio da solicitação de download.";
                    return retorno;
                }
                var primeiraMensagemRetorno = pRetornoWS.Mensagem.FirstOrDefault();
                if (primeiraMensagemRetorno.Codigo == 100)
                {
                    var solicitacaoretorno = retExportacaoDocumentoEnvioLote.Deserialize(primeiraMensagemRetorno.Documentos.FirstOrDefault().Documento);
                    retorno.SituacaoProcessamento = Enums.SituacaoProcessamento.OperacaoRealizadaComSucesso;
                    retorno.Mensagem = string.Format("Sucesso! Nro protocolo: {0}", solicitacaoretorno.ProtNumero);

                    //Altera fila, para consultar o resultado em X horas (Definido Pela Invoicy)
                    var proxima = new BLL.Manutencao.FilaImportacaoXmlNFSemigrate();
                    // Setting state 4 with the new protocol and release forecast makes the next
                    // instance poll that protocol, because any Situacao other than 1 or 3 selects
                    // ConsultaRetorno.
                    filaImportacaoXMLNFSeMigrate = proxima.Select(filaImportacaoXMLNFSeMigrate.id);
                    filaImportacaoXMLNFSeMigrate.Situacao = 4;
                    filaImportacaoXMLNFSeMigrate.ProtocoloConsultaRetorno = solicitacaoretorno.ProtNumero;
                    filaImportacaoXMLNFSeMigrate.DTPrevisaoProtocoloLiberado = solicitacaoretorno.ProxConsultaProtocolo;
                    filaImportacaoXMLNFSeMigrate.DtAlt = DateTime.Now;
                    proxima.Update(filaImportacaoXMLNFSeMigrate);
                }
                else if (primeiraMensagemRetorno.Codigo == 101)
                {
                    // Code 101 also stores the protocol and forecast, but moves the entry to state
                    // 2 instead of 4 and saves the reply's description as MensagemRetorno.
                    var solicitacaoretorno = retExportacaoDocumentoEnvioLote.Deserialize(primeiraMensagemRetorno.Documentos.FirstOrDefault().Documento);
                    retorno.SituacaoProcessamento = Enums.SituacaoProcessamento.OperacaoRealizadaComSucesso;
                    retorno.Mensagem = string.Format("Sucesso! Código: {0}; Mensagem: {1}.", primeiraMensagemRetorno.Codigo, primeiraMensagemRetorno.Descricao);

                    var novaconsulta = new BLL.Manutencao.FilaImportacaoXmlNFSemigrate();
                    filaImportacaoXMLNFSeMigrate = novaconsulta.Select(filaImportacaoXMLNFSeMigrate.id);
                    filaImportacaoXMLNFSeMigrate.Situacao = 2;
                    filaImportacaoXMLNFSeMigrate.MensagemRetorno = retorno.Mensagem;
                    filaImportacaoXMLNFSeMigrate.ProtocoloConsultaRetorno = solicitacaoretorno.ProtNumero;
                    filaImportacaoXMLNFSeMigrate.DTPrevisaoProtocoloLiberado = solicitacaoretorno.ProxConsultaProtocolo;
                    filaImportacaoXMLNFSeMigrate.DtAlt = DateTime.Now;
                    novaconsulta.Update(filaImportacaoXMLNFSeMigrate);
                }
                else
                {
                    retorno.SituacaoProcessamento = Enums.SituacaoProcessamento.OcorreuErro;
                    retorno.Mensagem = string.Format("Processo Abortado! Código: {0}; Mensagem: {1}.", primeiraMensagemRetorno.Codigo, primeiraMensagemRetorno.Descricao);

                    var ultimaconsulta = new BLL.Manutencao.FilaImportacaoXmlNFSemigrate();
                    filaImportacaoXMLNFSeMigrate = ultimaconsulta.Select(filaImportacaoXMLNFSeMigrate.id);
                    // State 3 records the failure. By the constructor's rule, the next run for
                    // this entry sends a new request.
                    filaImportacaoXMLNFSeMigrate.Situacao = 3;
                    filaImportacaoXMLNFSeMigrate.MensagemRetorno = retorno.Mensagem;
                    filaImportacaoXMLNFSeMigrate.DtAlt = DateTime.Now;
                    ultimaconsulta.Update(filaImportacaoXMLNFSeMigrate);
                }
            }
            else // Tipo por consulta protocoloxml
            {
                if (pRetornoWS == null || pRetornoWS.Mensagem == null)
                {
                    retorno.SituacaoProcessamento = Enums.SituacaoProcessamento.OcorreuErro;
                    retorno.Mensagem = "Processo Abortado! Ocorreu um erro ao obter o retorno da consulta da solicitação de download.";
                    return retorno;
                }
                var primeiraMensagemRetorno = pRetornoWS.Mensagem.FirstOrDefault();
                if (primeiraMensagemRetorno.Codigo == 100)
                {
                    // On code 100, the DocXML of each returned document is passed to the import
                    // routine together with the entry id.
                    var solicitacaoretorno = retExportacaoDocumentoConsultaLote.Deserialize(primeiraMensagemRetorno.Documentos.FirstOrDefault().Documento);
                    retorno.SituacaoProcessamento = Enums.SituacaoProcessamento.OperacaoRealizadaComSucesso;
                    retorno.Mensagem = string.Format("Sucesso!");

                    // CHAMA A FUNCAO PARA IMPORTAR O XML POR ITEM RETORNADO PELA INVOICY
                    if (solicitacaoretorno.DocumentosResumidos != null)
                    {
                        var fncXmlImportar = new BLL.Manutencao.FilaImportacaoXmlNFSemigrate_Xml();
                        foreach (var itemXmlProcessar in solicitacaoretorno.DocumentosResumidos)
                        {
                            FncFilaImportacaoXMLNFSEMigrateXMLProcessar retXmlProcessar =
                                fncXmlImportar.FncFilaImportacaoXMLNFSEMigrateXMLProcessar(filaImportacaoXMLNFSeMigrate.id, itemXmlProcessar.DocXML);
                            // A failed document does not change SituacaoProcessamento or stop the
                            // loop. Its number and message are appended to the result and logged.
                            // For example, two failures give "Sucesso!" followed by two error
                            // lines.
                            if (retXmlProcessar.Erro)
                            {
                                var erromsg = string.Format("Erro Importar XML Doc. Nro: {0}; Mensagem {1}.", itemXmlProcessar.DocNumero, retXmlProcessar.Mensagem);
                                retorno.Mensagem += "\r\n"+erromsg;
                                conexao.WriteLineLog(string.Format("Erro Importar NFS-e Consulta ID: {0}; {1}", filaImportacaoXMLNFSeMigrate.id, erromsg), TipoMensagemLog.Erro);
                            }
                        }
                    }

                    // VERIFICA SE EXISTE DOCUMENTOS PARA CONTINUAR DE ONDE PAROU, CASO TENHA ESGOTADO O NUMERO DE ARQUVISOS A RETORNAR
                    var fila = new BLL.Manutencao.FilaImportacaoXmlNFSemigrate();
                    filaImportacaoXMLNFSeMigrate = fila.Select(filaImportacaoXMLNFSeMigrate.id);
                    // With no next protocol the batch is complete and the entry goes to state 2.
                    // Otherwise the next protocol is stored as the continuation one and the state stays as
                    // it is, so the entry is polled again once the continuation time is reached.
                    if (string.IsNullOrEmpty(solicitacaoretorno.ProxProtocolo))
                    {
                        filaImportacaoXMLNFSeMigrate.Situacao = 2;
                    }
                    else
                    {
                        filaImportacaoXMLNFSeMigrate.ProtocoloConsultaRetornoContinua = solicitacaoretorno.ProxProtocolo;
                        filaImportacaoXMLNFSeMigrate.DTPrevisaoProtocoloContinuaLiberado = solicitacaoretorno.ProxConsultaProtocolo;
                    }
                    // The message, including any per-document errors, is saved whether or not a
                    // next protocol was returned.
                    filaImportacaoXMLNFSeMigrate.MensagemRetorno = retorno.Mensagem;
                    filaImportacaoXMLNFSeMigrate.DtAlt = DateTime.Now;
                    fila.Update(filaImportacaoXMLNFSeMigrate);
                }
                else if (primeiraMensagemRetorno.Codigo == 101)
                {
                    retorno.SituacaoProcessamento = Enums.SituacaoProcessamento.OperacaoRealizadaComSucesso;
                    retorno.Mensagem = string.Format("Sucesso! Código: {0}; Mensagem: {1}.", primeiraMensagemRetorno.Codigo, primeiraMensagemRetorno.Descricao);

                    var consulta = new BLL.Manutencao.FilaImportacaoXmlNFSemigrate();
                    filaImportacaoXMLNFSeMigrate = consulta.Select(filaImportacaoXMLNFSeMigrate.id);
                    // Code 101 on a poll closes the entry in state 2 without importing anything.
                    filaImportacaoXMLNFSeMigrate.Situacao = 2;
                    filaImportacaoXMLNFSeMigrate.MensagemRetorno = retorno.Mensagem;
                    filaImportacaoXMLNFSeMigrate.DtAlt = DateTime.Now;
                    consulta.Update(filaImportacaoXMLNFSeMigrate);
                }
                else
                {
                    retorno.SituacaoProcessamento = Enums.SituacaoProcessamento.OcorreuErro;
                    retorno.Mensagem = string.Format("Processo Abortado! Código: {0}; Mensagem: {1}.", primeiraMensagemRetorno.Codigo, primeiraMensagemRetorno.Descricao);
                    // Code 102 leaves the entry untouched, so it stays in its polling state and is
                    // queried again with the same protocol. Any other code moves it to state 3.
                    if (primeiraMensagemRetorno.Codigo != 102)
                    {
                        var ultimoerro = new BLL.Manutencao.FilaImportacaoXmlNFSemigrate();
                        filaImportacaoXMLNFSeMigrate = ultimoerro.Select(filaImportacaoXMLNFSeMigrate.id);
                        filaImportacaoXMLNFSeMigrate.Situacao = 3;
                        filaImportacaoXMLNFSeMigrate.MensagemRetorno = retorno.Mensagem;
                        filaImportacaoXMLNFSeMigrate.DtAlt = DateTime.Now;
                        ultimoerro.Update(filaImportacaoXMLNFSeMigrate);
                    }
                }
            }
            return retorno;
        }

        /// <summary>
        /// Stores the serialized reply in a side table keyed by entry id, operation number and the
        /// protocol in use. The protocol comes from the entry as given to the constructor, because
        /// this runs before processing replaces it. A row with the same key is overwritten and
        /// stamped with DtAlt. Otherwise a new row gets an id from GeraSequencia and a DtInc stamp.
        /// </summary>
        private void GravarXMLRetornoWS(Int64 pIdFilaimPortXmlNFSemig, Invoicyretorno pRetornoWS)
        {
            try
            {
                string complemento = null;
                if (!string.IsNullOrEmpty(filaImportacaoXMLNFSeMigrate.ProtocoloConsultaRetornoContinua))
                {
                    complemento = filaImportacaoXMLNFSeMigrate.ProtocoloConsultaRetornoContinua;
                }
                else
                {
                    complemento = filaImportacaoXMLNFSeMigrate.ProtocoloConsultaRetorno;
                }

                var conteudoarquivoserializado = Serializacao.Serialize(pRetornoWS).InnerXml;

                var iprwsmigrate = new BLL.Manutencao.FilaImportacaoXmlNFSemigrate_retws();
                var regretws = iprwsmigrate.Select(pIdFilaimPortXmlNFSemig, (int)tipooperacao, complemento);
                if (regretws.HasRow)
                {
                    regretws.XmlRetorno = conteudoarquivoserializado;
                    regretws.DtAlt = DateTime.Now;
                    iprwsmigrate.Update(regretws);
                }
                else
                {
                    regretws = new FilaImportacaoXmlNFSemigrate_retws();
                    regretws.id = iprwsmigrate.GeraSequencia();
                    regretws.idFilaimPortXmlNFSemig = pIdFilaimPortXmlNFSemig;
                    regretws.Operacao = (int)tipooperacao;
                    regretws.Complemento = complemento;
                    regretws.XmlRetorno = conteudoarquivoserializado;
                    regretws.DtInc = DateTime.Now;
                    iprwsmigrate.Insert(regretws);
                }
            }
            catch (Exception ex)
            {
                // Every exception is caught here and only logged with its message, inner exception
                // and stack trace, each empty when null. The caller therefore never sees a failure
                // to save.
                var strMessage = ex.Message == null ? "" : ex.Message.ToString();
                var strInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                var strStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                var mensagemErro =
                    string.Format("Message: {0},\r\n InnerException: {1},\r\n StackTrace: {2}",
                                  strMessage, strInnerException, strStackTrace);
                LogProvider.LogAtual.AddMensagem(mensagemErro, TipoMensagemLog.Erro);
            }
        }
    }
}
