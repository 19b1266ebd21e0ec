/*
 * Sends trip requests (SMP) to the risk manager's web service and cancels them, then records each
 * exchange. EnviarViagem loads each document and its configuration through the SolriRa business
 * layer, converts the stored model to the service proxy model with TrocaInstance, calls InsereSMP,
 * turns the reply into RetornoWSDrateVio results and writes the outcome back. CancelarViagem
 * follows the same path (load, configure, call) with CancelaSMP. Both then serialize the request
 * and the reply and store them twice: as a database row through GravaArquivos and as files in a
 * per-day folder through SaveXml. The only shared state is the connection given to the
 * constructor, which every business-layer call reuses.
 */
using DrateVio.Virtual.BLL.SolriRa;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.IntegracaoSMP;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.SolriRa;
using DrateVio.Virtual.Types.SolriRa.Apisul;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Helpers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml;

namespace DrateVio.Virtual.Services.SolriRa
{
    /// <summary>
    /// Each instance is bound to one connection. Every operation creates its own web-service client
    /// from the configuration it loads.
    /// </summary>
    public class Apisul200
    {
        private DrateVio.Virtual.OpenAccess.PelvivioConnection conexao;

        public Apisul200(DrateVio.Virtual.OpenAccess.PelvivioConnection pConexao)
        {
            conexao = pConexao;
        }

        /// <summary>
        /// Documents are handled one at a time in list order, each with its own configuration,
        /// client and database writes. An empty list returns an empty list without calling the
        /// service. The result has one entry per document, because GeraRetornoWSDrateVio always
        /// yields exactly one. Any exception stops the loop and is rethrown, so the caller gets no
        /// results, even though the documents already processed have had their replies stored.
        /// </summary>
        public List<RetornoWSDrateVio> EnviarViagem(List<DUVResumido> pDUVList)
        {
            bool retornoSucesso;
            List<RetornoInsereSMP> retornoList = new List<RetornoInsereSMP>();
            List<RetornoWSDrateVio> retorno = new List<RetornoWSDrateVio>();

            if (pDUVList.Count > 0)
            {
                foreach (var duv in pDUVList)
                {
                    // Reset for each document so that a previous document's success cannot carry
                    // over into this one's outcome.
                    retornoSucesso = false;
                    var doctrans = new BLL.SolriRa.SolriRa(conexao).CarregaViagem(duv.Grupo, duv.Empresa, duv.Filial, duv.Unidade, duv.DiferenciadorNumero, duv.Serie, duv.NumeroSequencia);

                    LogProvider.LogAtual.AddMensagem("Carregado documento", TipoMensagemLog.Debug);

                    Configuracao config;
                    // A SequenciaGR of zero means the configuration is found from the document's
                    // full key as a CTe. Any other value selects the configuration tied to that
                    // risk-manager sequence. The same test later decides where the reply is
                    // recorded.
                    if (duv.SequenciaGR == 0)
                        config = BLL.SolriRa.SolriRa.ObterConfiguracao(conexao, Types.Enums.TipoDocumento.CTe, duv.Grupo, duv.Empresa, duv.Filial, duv.Unidade, duv.DiferenciadorNumero, duv.Serie, duv.NumeroSequencia);
                    else
                        config = BLL.SolriRa.SolriRa.ObterConfiguracao(conexao, duv.SequenciaGR);

                    LogProvider.LogAtual.AddMensagem("Carregada as configurações", TipoMensagemLog.Debug);

                    try
                    {
                        SMPClient smpClient = new SMPClient();

                        // The endpoint URL comes from this document's configuration, so each
                        // document may target a different address. It is set before Open.
                        smpClient.Endpoint.Address = new System.ServiceModel.EndpointAddress(config.LoginWS.URL);

                        smpClient.Open();

                        // The token read from the same configuration is passed with the call.
                        int token = config.LoginWS.Token;

                        LogProvider.LogAtual.AddMensagem("Antes de trocar a instancia", TipoMensagemLog.Debug);

                        // TrocaInstance throws when pre-validation finds problems, so an
                        // incomplete manifest never reaches InsereSMP. The exception is caught
                        // below, logged and rethrown.
                        DrateVio.Virtual.Services.IntegracaoSMP.SMPModeloIntegracao smp = TrocaInstance(doctrans.SMP);

                        LogProvider.LogAtual.AddMensagem("Depois de trocar a instancia", TipoMensagemLog.Debug);

                        RetornoInsereSMP retornoWS = smpClient.InsereSMP(token, smp);

                        LogProvider.LogAtual.AddMensagem("Inserido o SMP", TipoMensagemLog.Debug);

                        retornoList.Add(retornoWS);

                        // The result of each document is added to the list, so after the loop it
                        // holds the results of every document sent.
                        List<RetornoWSDrateVio> retornoDocumento = GeraRetornoWSDrateVio(retornoWS, duv.Grupo, duv.Empresa, duv.Filial, duv.Unidade, duv.NumeroSequencia.ToString());
                        retorno.AddRange(retornoDocumento);

                        // Any success message marks the document as accepted. Success here depends
                        // only on MensagensSucesso being non-empty, not on TransacaoOk, which
                        // GeraRetornoWSDrateVio checks. When there is no risk-manager sequence,
                        // the SMP number and year are written back once for every success message.
                        foreach (RetornoMensagem sucesso in retornoWS.MensagensSucesso)
                        {
                            retornoSucesso = true;
                            if (duv.SequenciaGR == 0)
                                BLL.SolriRa.SolriRa.RetornoInsereSMP200(conexao, retornoWS.NumeroSMP, (int)retornoWS.AnoSMP, duv.Grupo, duv.Empresa, duv.Filial, duv.Unidade, duv.DiferenciadorNumero, duv.Serie, duv.NumeroSequencia);
                        }

                        // When a document has a risk-manager sequence, the outcome is recorded
                        // there instead: authorised with the SMP number and year, or rejected with
                        // the result messages joined by commas. The list holds one item, so the
                        // reason is that item's message, for example "Rejeitado pela gerenciadora
                        // de risco: C". If there were no messages, the reason is empty.
                        if (duv.SequenciaGR != 0)
                        {
                            if (retornoSucesso)
                                BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao, duv.SequenciaGR, retornoWS.NumeroSMP.ToString(), (int)retornoWS.AnoSMP, Types.SolriRa.Enums.SituacaoEnvioGR.Autorizado,
                                    "Autorizado com sucesso.", "", "");
                            else
                                BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao, duv.SequenciaGR, "", 0, Types.SolriRa.Enums.SituacaoEnvioGR.Rejeitado,
                                    String.Join(",", retornoDocumento.Select(x => x.Mensagem)), "", "");
                        }

                        LogProvider.LogAtual.AddMensagem("Inserido o retorno da Apisul", TipoMensagemLog.Debug);

                        // The request and reply are serialized after the database updates above.
                        // They are stored with operation 1, and the document's NumeroSequencia is
                        // used both as the row's origin number and as the file name.
                        XmlDocument arquivoEnvio = Serializacao.Serialize(smp);
                        XmlDocument arquivoRetorno = Serializacao.Serialize(retornoWS);

                        GravaArquivos(duv.Grupo, duv.Empresa, duv.Filial, duv.Unidade, duv.NumeroSequencia, arquivoEnvio, arquivoRetorno, 1);

                        LogProvider.LogAtual.AddMensagem("Gravou Arquivo", TipoMensagemLog.Debug);

                        // This name selects the service subfolder that SaveXml writes into.
                        string nomeservicoapisul = "SMPversao2.0";

                        SaveXml(nomeservicoapisul, duv.NumeroSequencia.ToString(), arquivoEnvio, arquivoRetorno);

                        smpClient.Close();
                    }
                    catch (Exception ex)
                    {
                        // Each part is replaced by an empty string when null, so the log entry
                        // always has all three labelled sections.
                        string message = (ex.Message == null) ? "" : ex.Message.ToString();
                        string innerException = (ex.InnerException == null) ? "" : ex.InnerException.ToString();
                        string stackTrace = (ex.StackTrace == null) ? "" : ex.StackTrace.ToString();

                        string msg = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", message, innerException, stackTrace);

                        DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem(msg, TipoMensagemLog.Erro);

                        // Only the message is carried into the new exception. The inner exception
                        // and the stack trace survive only in the log entry above.
                        throw new Exception(ex.Message);
                    }
                }
            }

            return retorno;
        }

        /// <summary>
        /// Cancels the SMP issued for a document. The document is found by its full key when
        /// pSequenciaGR is 0, and by the risk-manager sequence otherwise. The key parameters are
        /// copied into the result either way. Exceptions are not caught here and reach the caller
        /// directly. Returns null when the service reports failure without any error message.
        /// </summary>
        public RetornoWSDrateVio CancelarViagem(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciador, int pSerie, int pNumero, long pSequenciaGR = 0, string pJustificativa = "")
        {
            RetornoWSDrateVio retorno = null;
            Types.SolriRa.Apisul.CancelaSMPModeloIntegracao smpCancelar;

            if (pSequenciaGR == 0)
                smpCancelar = new BLL.SolriRa.SolriRa(conexao).CarregaDocCancelamento200(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciador, pSerie, pNumero);
            else
                smpCancelar = new BLL.SolriRa.SolriRa(conexao).CarregaDocCancelamento200(pSequenciaGR);

            Configuracao config;
            if (pSequenciaGR == 0)
                config = BLL.SolriRa.SolriRa.ObterConfiguracao(conexao, Types.Enums.TipoDocumento.CTe, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciador, pSerie, pNumero);
            else
                config = BLL.SolriRa.SolriRa.ObterConfiguracao(conexao, pSequenciaGR);

            int token = config.LoginWS.Token;

            SMPClient smpClient = new SMPClient();
            smpClient.Endpoint.Address = new System.ServiceModel.EndpointAddress(config.LoginWS.URL);
            smpClient.Open();

            RetornoCancelaSMP cancelar = new RetornoCancelaSMP();
            // Only the SMP year and number identify the trip to cancel. The year is narrowed to
            // short to fit the service model.
            DrateVio.Virtual.Services.IntegracaoSMP.CancelaSMPModeloIntegracao pesCancelar = new DrateVio.Virtual.Services.IntegracaoSMP.CancelaSMPModeloIntegracao();
            pesCancelar.AnoSMP = (short)smpCancelar.AnoSMP;
            pesCancelar.NumeroSMP = smpCancelar.NumeroSMP;

            cancelar = smpClient.CancelaSMP(token, pesCancelar);

            if (cancelar.TransacaoOk)
            {
                retorno = new RetornoWSDrateVio { Grupo = pGrupo, Empresa = pEmpresa, Filial = pFilial, Unidade = pUnidade, DiferenciadorNumero = pDiferenciador, Serie = pSerie, SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso, NumeroSequencia = pNumero, Mensagem = "Viagem cancelada!" };
                // Only a positive sequence records the cancellation with the caller's
                // justification. A negative value still selected the sequence-based lookups above,
                // but records nothing here.
                if (pSequenciaGR > 0)
                    BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao, pSequenciaGR, "", 0, Types.SolriRa.Enums.SituacaoEnvioGR.Cancelado, pJustificativa, "", "");
            }
            else
            {
                // Each error message overwrites retorno, so the last message decides the result.
                // Code 1007 is handled exactly like TransacaoOk. For example, errors [500 "X",
                // 1007] give success, while [1007, 500 "X"] give "Não foi possível cancelar a
                // viagem: X", after the sequence has already been recorded as cancelled on the
                // 1007 entry.
                foreach (RetornoMensagem item in cancelar.MensagensErro)
                {
                    if (item.Codigo == 1007)
                    {
                        retorno = new RetornoWSDrateVio { Grupo = pGrupo, Empresa = pEmpresa, Filial = pFilial, Unidade = pUnidade, DiferenciadorNumero = pDiferenciador, Serie = pSerie, SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso, NumeroSequencia = pNumero, Mensagem = "Viagem cancelada!" };
                        if (pSequenciaGR > 0)
                            BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao, pSequenciaGR, "", 0, Types.SolriRa.Enums.SituacaoEnvioGR.Cancelado, pJustificativa, "", "");
                    }
                    else
                    {
                        string mensagem = "";
                        // A generic text is used when the service sends an error without message
                        // text.
                        if (!string.IsNullOrEmpty(item.Mensagem))
                        {
                            mensagem = string.Format("Não foi possível cancelar a viagem: {0}", item.Mensagem);
                        }
                        else
                        {
                            mensagem = "Não foi possível cancelar a viagem!";
                        }
                        retorno = new RetornoWSDrateVio { Grupo = pGrupo, Empresa = pEmpresa, Filial = pFilial, Unidade = pUnidade, DiferenciadorNumero = pDiferenciador, Serie = pSerie, SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha, NumeroSequencia = pNumero, Mensagem = mensagem };
                    }
                }
            }

            XmlDocument arquivoEnvio = Serializacao.Serialize(pesCancelar);
            XmlDocument arquivoRetorno = Serializacao.Serialize(cancelar);

            // The row and the file are keyed by the SMP number rather than the document number,
            // with operation 1 as in sending.
            GravaArquivos(pGrupo, pEmpresa, pFilial, pUnidade, smpCancelar.NumeroSMP, arquivoEnvio, arquivoRetorno, 1);
            string nomeservicoapisul = "SMPversao2.0";
            SaveXml(nomeservicoapisul, smpCancelar.NumeroSMP.ToString(), arquivoEnvio, arquivoRetorno);
            smpClient.Close();

            return retorno;
        }

        /// <summary>
        /// Builds one ArquivoGerenciadoraRisco row and inserts it. The row gets a fresh sequence
        /// from the business layer, the origin keys, TipoArquivo fixed at 1, the local time and
        /// both documents as OuterXml text. pNumero is stored as the origin document number:
        /// EnviarViagem passes NumeroSequencia and CancelarViagem passes the SMP number.
        /// </summary>
        private void GravaArquivos(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pNumero, XmlDocument pArquivoEnvio, XmlDocument pArquivoRetorno, int pOperacao)
        {
            ArquivoGerenciadoraRisco pArquivoRisco = new ArquivoGerenciadoraRisco();
            pArquivoRisco.Sequencia = BLL.ArquivoGerenciadoraRisco.GeraSequencia(conexao);
            pArquivoRisco.GrupoDocumentoOrigem = pGrupo;
            pArquivoRisco.EmpresaDocumentoOrigem = pEmpresa;
            pArquivoRisco.FilialDocumentoOrigem = pFilial;
            pArquivoRisco.UnidadeDocumentoOrigem = pUnidade;
            pArquivoRisco.NumeroSequenciaDocumentoOrigem = pNumero;
            pArquivoRisco.TipoArquivo = 1;
            pArquivoRisco.DtInc = DateTime.Now;
            pArquivoRisco.ArquivoEnvio = pArquivoEnvio.OuterXml;
            pArquivoRisco.ArquivoRetorno = pArquivoRetorno.OuterXml;
            pArquivoRisco.Operacao = pOperacao;
            BLL.ArquivoGerenciadoraRisco.Insert(conexao, pArquivoRisco);
        }

        /// <summary>
        /// Takes the XML as text, parses it and delegates to GravaArquivos. The request must be
        /// well-formed XML or LoadXml throws. A null reply leaves a new, empty XmlDocument, so the
        /// row gets no reply text.
        /// </summary>
        private void GravaArquivosDB(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pNumero, string pArquivoEnvio, string pArquivoRetorno, int pOperacao)
        {
            XmlDocument arquivoEnvio = new XmlDocument();
            XmlDocument arquivoRetorno = new XmlDocument();
            arquivoEnvio.LoadXml(pArquivoEnvio);
            if (pArquivoRetorno != null)
                arquivoRetorno.LoadXml(pArquivoRetorno);

            GravaArquivos(pGrupo, pEmpresa, pFilial, pUnidade, pNumero, arquivoEnvio, arquivoRetorno, pOperacao);
        }

        /// <summary>
        /// Always returns a list with exactly one item. A single object is reused across the loops,
        /// so each message overwrites the previous one and the last message wins. On failure,
        /// errors are applied after warnings and so take precedence. Example: warnings [A] and
        /// errors [B, C] give Falha with "Rejeitado pela gerenciadora de risco: C". If the selected
        /// collection is empty, the item keeps its default values with no keys or message.
        /// documento is parsed with Convert.ToInt32, so it must be numeric text.
        /// </summary>
        private List<RetornoWSDrateVio> GeraRetornoWSDrateVio(RetornoInsereSMP retorno, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string documento)
        {
            List<RetornoWSDrateVio> retornoWSDrateVio = new List<RetornoWSDrateVio>();

            RetornoWSDrateVio retornoWSInternal = new RetornoWSDrateVio();

            if (!retorno.TransacaoOk)
            {
                foreach (RetornoMensagem alerta in retorno.MensagensAviso)
                {
                    retornoWSInternal.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                    retornoWSInternal.NumeroSMP = retorno.NumeroSMP.ToString();
                    retornoWSInternal.AnoSMP = retorno.AnoSMP;
                    retornoWSInternal.Grupo = pGrupo;
                    retornoWSInternal.Empresa = pEmpresa;
                    retornoWSInternal.Filial = pFilial;
                    retornoWSInternal.Unidade = pUnidade;
                    retornoWSInternal.NumeroSequencia = Convert.ToInt32(documento);
                    retornoWSInternal.Mensagem = "Rejeitado pela gerenciadora de risco: " + alerta.Mensagem;
                }

                foreach (RetornoMensagem erro in retorno.MensagensErro)
                {
                    retornoWSInternal.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                    retornoWSInternal.NumeroSMP = retorno.NumeroSMP.ToString();
                    retornoWSInternal.AnoSMP = retorno.AnoSMP;
                    retornoWSInternal.Grupo = pGrupo;
                    retornoWSInternal.Empresa = pEmpresa;
                    retornoWSInternal.Filial = pFilial;
                    retornoWSInternal.Unidade = pUnidade;
                    retornoWSInternal.NumeroSequencia = Convert.ToInt32(documento);
                    retornoWSInternal.Mensagem = "Rejeitado pela gerenciadora de risco: " + erro.Mensagem;
                }
            }
            else
            {
                foreach (RetornoMensagem sucesso in retorno.MensagensSucesso)
                {
                    retornoWSInternal.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                    retornoWSInternal.NumeroSMP = retorno.NumeroSMP.ToString();
                    retornoWSInternal.AnoSMP = retorno.AnoSMP;
                    retornoWSInternal.Grupo = pGrupo;
                    retornoWSInternal.Empresa = pEmpresa;
                    retornoWSInternal.Filial = pFilial;
                    retornoWSInternal.Unidade = pUnidade;
                    retornoWSInternal.NumeroSequencia = Convert.ToInt32(documento);
                    retornoWSInternal.Mensagem = "Arquivo enviado com sucesso! " + sucesso.Mensagem;
                }
            }

            retornoWSDrateVio.Add(retornoWSInternal);

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Maps only SMPCancelada to a status and a fixed message. No document keys and no SMP
        /// number are set on the result.
        /// </summary>
        private RetornoWSDrateVio GeraRetornoWSDrateVio(RetornoCancelaSMP cancelamento)
        {
            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio();

            if (cancelamento.SMPCancelada)
            {
                retornoWSDrateVio.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                retornoWSDrateVio.Mensagem = "Viagem cancelada!";
            }
            else
            {
                retornoWSDrateVio.SituacaoEnvio = Types.SolriRa.Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.Mensagem = "Não foi possível cancelar o arquivo!";
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Files go into one folder per day per service. The folder is named from the SolriRa
        /// integration type, with partner APISUL and the given service name; pComplementoNome names
        /// the file.
        /// </summary>
        private void SaveXml(string pNomeServicoApisul, string pComplementoNome, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno)
        {
            // A new helper is created and disposed for each pair of documents, so no settings
            // carry over between saves.
            using (DrateVio.Virtual.Util.FileSystemHelper fs = new DrateVio.Virtual.Util.FileSystemHelper())
            {
                fs.DirectoryStyle = Util.Enums.DirectoryStyle.ByDay;
                fs.ServiceName = Shared.Enums.TipoIntegracao.SolriRa.ToString();
                fs.PartnerName = "APISUL";
                fs.PartnerServiceName = pNomeServicoApisul;
                fs.SaveXml(pComplementoNome, pXmlEnvio, pXmlRetorno);
            }
        }

        /// <summary>
        /// Copies the stored trip model into the web-service proxy types field by field, narrowing
        /// some ids to short or byte, and checks required data along the way. Problems are
        /// collected in errosPreValidacao rather than thrown at once, so one exception at the end
        /// lists every problem, one per line. The converted object is returned only when no
        /// problems were found.
        /// </summary>
        private DrateVio.Virtual.Services.IntegracaoSMP.SMPModeloIntegracao TrocaInstance(Types.SolriRa.Apisul.SMPModeloIntegracao smp)
        {
            DrateVio.Virtual.Services.IntegracaoSMP.SMPModeloIntegracao smpNew = new DrateVio.Virtual.Services.IntegracaoSMP.SMPModeloIntegracao();
            List<DrateVio.Virtual.Services.IntegracaoSMP.MotoristaModeloIntegracao> motoristaList = new List<DrateVio.Virtual.Services.IntegracaoSMP.MotoristaModeloIntegracao>();
            List<DrateVio.Virtual.Services.IntegracaoSMP.SMPPontoModeloIntegracao> pontoList = new List<DrateVio.Virtual.Services.IntegracaoSMP.SMPPontoModeloIntegracao>();
            List<DrateVio.Virtual.Services.IntegracaoSMP.VeiculoModeloIntegracao> veiculoList = new List<DrateVio.Virtual.Services.IntegracaoSMP.VeiculoModeloIntegracao>();
            List<DrateVio.Virtual.Services.IntegracaoSMP.RastreadorModeloIntegracao> rastreadorList = new List<DrateVio.Virtual.Services.IntegracaoSMP.RastreadorModeloIntegracao>();
            StringBuilder errosPreValidacao = new StringBuilder();
            // This text is inserted into the tracker and vehicle-type messages.
            string localErro = "Cadastro basico/Integrações/Integrações/Manuteção";

            #region Populando o objeto manifesto.

            smpNew.AnoSMP = (short)smp.AnoSMP;
            smpNew.CNPJEmbarcador = smp.CNPJEmbarcador;
            smpNew.CNPJTransportadora = smp.CNPJTransportadora;
            smpNew.DataInicioViagem = smp.DataInicioViagem;
            smpNew.DocumentoControle = smp.DocumentoControle;
            smpNew.IdEmitenteEmbarcador = smp.IdEmitenteEmbarcador;
            smpNew.IdEmitenteTransportadora = smp.IdEmitenteTransportadora;
            smpNew.IdRota = smp.IdRota;
            smpNew.IdSMP = smp.IdSMP;
            smpNew.IdTipoOperacao = (short)smp.IdTipoOperacao;
            smpNew.Manifesto = smp.Manifesto;
            smpNew.NomeRota = smp.NomeRota;
            smpNew.NomeSolicitante = smp.NomeSolicitante;
            smpNew.NumeroSMP = smp.NumeroSMP;
            smpNew.Observacao = smp.Observacao;

            // These checks run on the copied values. A missing or non-positive operation type adds
            // a line, and so does a null carrier CNPJ or a null shipper CNPJ.
            if (smpNew.IdTipoOperacao <= 0) errosPreValidacao.AppendLine("Tipo de operação não informada no manifesto.");
            if (smpNew.CNPJTransportadora == null) errosPreValidacao.AppendLine("CNPJ da Transportadora não informado no manifesto.");
            if (smpNew.CNPJEmbarcador == null) errosPreValidacao.AppendLine("CNPJ do Cliente não informado no manifesto.");
            // Drivers are copied one to one, with no validation.
            foreach (var motorista in smp.Motoristas)
            {
                DrateVio.Virtual.Services.IntegracaoSMP.MotoristaModeloIntegracao motoristaNovo = null;

                motoristaNovo = new DrateVio.Virtual.Services.IntegracaoSMP.MotoristaModeloIntegracao();
                motoristaNovo.IdMotorista = motorista.IdMotorista;
                motoristaNovo.IdTipoDocumento = motorista.IdTipoDocumento;
                motoristaNovo.IdTipoMotorista = motorista.IdTipoMotorista;
                motoristaNovo.Nome = motorista.Nome;
                motoristaNovo.NumeroDocumento = motorista.NumeroDocumento;
                motoristaNovo.Sobrenome = motorista.Sobrenome;

                motoristaList.Add(motoristaNovo);
            }
            smpNew.Motoristas = motoristaList.ToArray();

            foreach (var ponto in smp.Pontos)
            {
                List<DrateVio.Virtual.Services.IntegracaoSMP.SMPPontoCargaModeloIntegracao> cargaList = new List<DrateVio.Virtual.Services.IntegracaoSMP.SMPPontoCargaModeloIntegracao>();
                DrateVio.Virtual.Services.IntegracaoSMP.SMPPontoModeloIntegracao pontoNovo = null;

                pontoNovo = new DrateVio.Virtual.Services.IntegracaoSMP.SMPPontoModeloIntegracao();
                pontoNovo.Apelido = ponto.Apelido;
                // Loads are copied only when the point has them; otherwise the new point's Cargas
                // stays unset. ValorCarga is copied only when it has a value.
                if (ponto.Cargas != null)
                {
                    foreach (var carga in ponto.Cargas)
                    {
                        DrateVio.Virtual.Services.IntegracaoSMP.SMPPontoCargaModeloIntegracao cargaNovo = null;
                        cargaNovo = new DrateVio.Virtual.Services.IntegracaoSMP.SMPPontoCargaModeloIntegracao();
                        cargaNovo.CNPJRemetente = carga.CNPJRemetente;
                        cargaNovo.TipoCarga = carga.TipoCarga;
                        if (carga.ValorCarga != null)
                            cargaNovo.ValorCarga = (int)carga.ValorCarga;
                        cargaNovo.Projeto = carga.Projeto;

                        cargaList.Add(cargaNovo);
                    }
                    pontoNovo.Cargas = cargaList.ToArray();
                }

                pontoNovo.CEP = ponto.CEP;
                pontoNovo.Cidade = ponto.Cidade;
                pontoNovo.CNPJ = ponto.CNPJ;
                pontoNovo.CodigoIBGECidade = ponto.CodigoIBGECidade;
                // Coordinates are always sent as null, whatever the source point holds.
                pontoNovo.Coordenadas = null;
                pontoNovo.Endereco = ponto.Endereco;
                pontoNovo.Estado = ponto.Estado;
                pontoNovo.Identificador = ponto.Identificador;
                pontoNovo.IdPontoGeografico = ponto.IdPontoGeografico;
                pontoNovo.IdSMPPonto = ponto.IdSMPPonto;
                pontoNovo.IdTipoPontoSMP = (byte)ponto.IdTipoPontoSMP;
                pontoNovo.JanelaFinal = ponto.JanelaFinal;
                pontoNovo.JanelaInicial = ponto.JanelaInicial;
                pontoNovo.Pais = ponto.Pais;
                pontoNovo.PrevisaoChegada = ponto.PrevisaoChegada;
                pontoNovo.Raio = ponto.Raio;
                pontoNovo.Telefone = ponto.Telefone;
                pontoNovo.TempoPermanencia = ponto.TempoPermanencia;

                if (ponto.Documentos != null)
                {
                    List<DrateVio.Virtual.Services.IntegracaoSMP.SMPPontoDocumentoSMPModeloIntegracao> documentoList = new List<DrateVio.Virtual.Services.IntegracaoSMP.SMPPontoDocumentoSMPModeloIntegracao>();

                    // Each document is copied with one nested level, ListDocumentoSMP. The nested
                    // entries are copied without their own inner lists.
                    foreach (var documento in ponto.Documentos)
                    {
                        DrateVio.Virtual.Services.IntegracaoSMP.SMPPontoDocumentoSMPModeloIntegracao documentoNovo = new DrateVio.Virtual.Services.IntegracaoSMP.SMPPontoDocumentoSMPModeloIntegracao();

                        documentoNovo.IdTipoDocumentoSMP = documento.IdTipoDocumentoSMP;
                        documentoNovo.Documento = documento.Documento;
                        documentoNovo.Valor = documento.Valor;

                        List<DrateVio.Virtual.Services.IntegracaoSMP.SMPPontoDocumentoSMPModeloIntegracao> listDocumentoSMPList = new List<DrateVio.Virtual.Services.IntegracaoSMP.SMPPontoDocumentoSMPModeloIntegracao>();
                        foreach (var listdocumentoSMP in documento.ListDocumentoSMP)
                        {
                            DrateVio.Virtual.Services.IntegracaoSMP.SMPPontoDocumentoSMPModeloIntegracao listdocumentoSMPNovo = new DrateVio.Virtual.Services.IntegracaoSMP.SMPPontoDocumentoSMPModeloIntegracao();

                            listdocumentoSMPNovo.IdTipoDocumentoSMP = listdocumentoSMP.IdTipoDocumentoSMP;
                            listdocumentoSMPNovo.Documento = listdocumentoSMP.Documento;
                            listdocumentoSMPNovo.Valor = listdocumentoSMP.Valor;

                            listDocumentoSMPList.Add(listdocumentoSMPNovo);
                        }
                        documentoNovo.ListDocumentoSMP = listDocumentoSMPList.ToArray();
                        documentoList.Add(documentoNovo);
                    }
                    pontoNovo.Documentos = documentoList.ToArray();
                }

                pontoList.Add(pontoNovo);
            }
            smpNew.Pontos = pontoList.ToArray();
            if (smpNew.Pontos == null) errosPreValidacao.AppendLine("Nenhum ponto informado no manifesto.");

            // Trip-level trackers are copied only when present. Unlike vehicle trackers, they are
            // not validated.
            if (smp.Rastreadores != null)
            {
                foreach (var rastreador in smp.Rastreadores)
                {
                    DrateVio.Virtual.Services.IntegracaoSMP.RastreadorModeloIntegracao rastreadorNovo = null;

                    rastreadorNovo = new DrateVio.Virtual.Services.IntegracaoSMP.RastreadorModeloIntegracao();
                    rastreadorNovo.EmitenteCNPJ = rastreador.EmitenteCNPJ;
                    rastreadorNovo.EquipamentoMovel = rastreador.EquipamentoMovel;
                    rastreadorNovo.IdFabricante = rastreador.IdFabricante;
                    rastreadorNovo.IdRastreador = rastreador.IdRastreador;
                    rastreadorNovo.IdTipoComunicacao = rastreador.IdTipoComunicacao;
                    rastreadorNovo.Numero = rastreador.Numero;
                    rastreadorList.Add(rastreadorNovo);
                }
                smpNew.Rastreadores = rastreadorList.ToArray();
            }
            smpNew.Status = smp.Status;

            foreach (var veiculo in smp.Veiculos)
            {
                List<DrateVio.Virtual.Services.IntegracaoSMP.RastreadorModeloIntegracao> rastreadorVeiculoList = new List<DrateVio.Virtual.Services.IntegracaoSMP.RastreadorModeloIntegracao>();
                DrateVio.Virtual.Services.IntegracaoSMP.VeiculoModeloIntegracao veiculoNovo = null;
                veiculoNovo = new DrateVio.Virtual.Services.IntegracaoSMP.VeiculoModeloIntegracao();
                veiculoNovo.AnoFabricacao = (short)veiculo.AnoFabricacao;
                veiculoNovo.AnoModelo = (short)veiculo.AnoModelo;
                veiculoNovo.ANTT = veiculo.ANTT;
                veiculoNovo.Autonomo = veiculo.Autonomo;
                veiculoNovo.Chassi = veiculo.Chassi;
                veiculoNovo.Emblemado = veiculo.Emblemado;
                veiculoNovo.EmitenteCNPJ = veiculo.EmitenteCNPJ;
                veiculoNovo.Frota = veiculo.Frota;
                veiculoNovo.IdCor = (short)veiculo.IdCor;
                veiculoNovo.IdPerfil = (short)veiculo.IdPerfil;
                veiculoNovo.IdTipoClassificacao = veiculo.IdTipoClassificacao;
                // The fuel type is sent only when it is set and positive; otherwise the proxy
                // keeps its default.
                if ((veiculo.IdTipoCombustivel != null) && (veiculo.IdTipoCombustivel > 0))
                    veiculoNovo.IdTipoCombustivel = (short)veiculo.IdTipoCombustivel;
                veiculoNovo.IdTipoFaturamento = (byte)veiculo.IdTipoFaturamento;
                veiculoNovo.IdVeiculo = veiculo.IdVeiculo;
                veiculoNovo.Marca = veiculo.Marca;
                veiculoNovo.Modelo = veiculo.Modelo;
                veiculoNovo.Observacao = veiculo.Observacao;
                veiculoNovo.Placa = veiculo.Placa;
                if (veiculo.Rastreadores != null)
                {
                    foreach (var rastreadorVeiculo in veiculo.Rastreadores)
                    {
                        DrateVio.Virtual.Services.IntegracaoSMP.RastreadorModeloIntegracao rastreadorVeiculoNovo = null;
                        rastreadorVeiculoNovo = new DrateVio.Virtual.Services.IntegracaoSMP.RastreadorModeloIntegracao();
                        rastreadorVeiculoNovo.EmitenteCNPJ = rastreadorVeiculo.EmitenteCNPJ;
                        rastreadorVeiculoNovo.EquipamentoMovel = rastreadorVeiculo.EquipamentoMovel;
                        rastreadorVeiculoNovo.IdFabricante = rastreadorVeiculo.IdFabricante;
                        rastreadorVeiculoNovo.IdRastreador = rastreadorVeiculo.IdRastreador;
                        rastreadorVeiculoNovo.IdTipoComunicacao = rastreadorVeiculo.IdTipoComunicacao;
                        rastreadorVeiculoNovo.Numero = rastreadorVeiculo.Numero;

                        // Each vehicle tracker can add up to three lines that name the plate:
                        // manufacturer id not positive, communication type not positive, number
                        // missing. Example: one tracker with IdFabricante 0 and Numero null adds
                        // two lines for that plate.
                        if (rastreadorVeiculoNovo.IdFabricante <= 0) errosPreValidacao.AppendLine("Verificar a rastreadora cadastrada na aba 5-Rastreamento do veiculo : " + veiculoNovo.Placa + ", caso exista verificar o cadastro do FABRICANTE dentro de " + localErro + " integração APISULLOG, tabela CADASTRO ");
                        if (rastreadorVeiculoNovo.IdTipoComunicacao <= 0) errosPreValidacao.AppendLine("Verificar a rastreadora cadastrada na aba 5-Rastreamento do veiculo : " + veiculoNovo.Placa + ", caso exista verificar o cadastro do TIPOCOMUNICACAO dentro de " + localErro + " integração APISULLOG, tabela CADASTRO ");
                        if (rastreadorVeiculoNovo.Numero == null) errosPreValidacao.AppendLine("Verificar o numero da antena cadastrado na aba 5-Rastreamento do veiculo : " + veiculoNovo.Placa);

                        rastreadorVeiculoList.Add(rastreadorVeiculoNovo);
                    }
                    veiculoNovo.Rastreadores = rastreadorVeiculoList.ToArray();
                }

                veiculoNovo.Renavam = veiculo.Renavam;
                veiculoNovo.TipoVeiculo = veiculo.TipoVeiculo;
                veiculoList.Add(veiculoNovo);

                // The vehicle is added to the list before this check, and the message names its
                // plate so the user can find the vehicle-type setup.
                if (veiculoNovo.TipoVeiculo == null) errosPreValidacao.AppendLine("Verificar o cadastro do CODIGO para o veiculo : " + veiculoNovo.Placa + ", dentro de " + localErro + " integração APISULLOG, tabela TIPOVEICULO ");
            }
            smpNew.Veiculos = veiculoList.ToArray();
            if (smpNew.Veiculos == null) errosPreValidacao.AppendLine("Nenhum veículo informado no manifesto.");

            #endregion Populando o objeto manifesto.

            // All collected lines are appended to one message. EnviarViagem logs the message and
            // rethrows it, so the whole list reaches its caller and nothing is sent.
            if (errosPreValidacao.Length > 0) throw new Exception("Manifesto não foi enviado a gerenciadora de risco pois foi encontrado problemas, favor verificar: " + errosPreValidacao.ToString());

            return smpNew;
        }
    }
}
