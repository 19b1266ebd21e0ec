/*
 * Turns web-service replies for the setPreSM, setEfetivaPreSM, getStatusPreSM and getPreSM
 * operations into RetornoWSDrateVio results and records what they imply. The Processar* methods
 * check the erro flag of a retornoWSRaster, deserialize its xmlRetorno into the matching reply
 * type and branch on CodErro, where zero means success. The Transmitir* methods start the shared
 * sender with a fixed operation name and block until its task finishes. The Gravar* methods
 * serialize the request and parse the reply, then pass both to SaveXmlBD and/or SaveXml for
 * database and file storage, logging and swallowing their own failures. ProcessarRetornoSetPreSM
 * continues into SetEfetivaPreSM when the reply carries a positive code, and PesquisaMotorista
 * runs build, send, record and process in that order, turning a failure at each stage into a Falha
 * result.
 */
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Util.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Xml;

namespace DrateVio.Virtual.Services.SolriRa
{
    public partial class Raster
    {
        /// <summary>
        /// Produces the result of the first step. A positive PreSM.Codigo makes it return whatever
        /// SetEfetivaPreSM returns rather than cRetorno, so a caller of a successful send sees the
        /// outcome of the second call. A success reply without a positive code returns the Sucesso
        /// result here, with no record written.
        /// </summary>
        public DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio ProcessarRetornoSetPreSM(DrateVio.Virtual.Types.SolriRa.Configuracao pConfiguracao, retornoWSRaster pRetornoWS, DrateVio.Virtual.Types.SolriRa.GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect, List<string> pMensagemAdicional)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio cRetorno = new DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio();
            //
            if (pRetornoWS.erro == true)
            {
                cRetorno.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else
            {
                // All later branches read CodErro, MsgErro and PreSM from this object, so a reply
                // body that does not match the retPreSM shape fails here before any record is
                // written.
                DrateVio.Virtual.Types.SolriRa.Raster.retPreSM retorno = DrateVio.Virtual.Types.SolriRa.Raster.retPreSM.Deserialize(pRetornoWS.xmlRetorno);

                if (retorno.CodErro == 0)
                {
                    cRetorno.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                    cRetorno.Mensagem = "Arquivo enviado com sucesso!";

                    // Gravou e que é PreSM
                    if (retorno.PreSM.Codigo != null && retorno.PreSM.Codigo > 0)
                    {
                        // The returned code is stored as text with EnviadoAguardandoRetorno before
                        // the second call starts, so this record is already written when
                        // SetEfetivaPreSM runs.
                        BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao, pGerenciamentoRiscoSelect.Sequencia, null, 0, DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvioGR.EnviadoAguardandoRetorno, null, retorno.PreSM.Codigo.ToString(), null, true);
                        
                        // Value is read only after the null check above; the early return skips
                        // the final return of cRetorno.
                        return this.SetEfetivaPreSM(pConfiguracao, retorno.PreSM.Codigo.Value, pGerenciamentoRiscoSelect, pMensagemAdicional);
                    }
                }
                else
                {
                    string strRetorno = retorno.MsgErro;

                    string cMensagemAdicional = "";
                    // Joins the extra messages with no separator: a list of "A" and "B" yields
                    // "AB". The list must not be null, since ForEach is called on it directly.
                    pMensagemAdicional.ForEach(x => cMensagemAdicional += x);

                    cRetorno.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;                    
                    // The caller's message is the remote reason, a line break, then the joined
                    // extra messages; with an empty list it ends with the line break.
                    cRetorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + strRetorno + Environment.NewLine + cMensagemAdicional;

                    // This Erro record is written for every nonzero CodErro before the special
                    // codes below are checked, so codes 138 and 139 get both this record and the
                    // status change.
                    BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(this.conexao, pGerenciamentoRiscoSelect.Sequencia, "", 0, DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvioGR.Erro, strRetorno, "", "", false);

                    // Erro 139- já possui uma liberação pré-cadastrada para esta carga.
                    if (retorno.CodErro == 139)
                    {
                        // The risk record is reloaded by Sequencia and only its
                        // SituacaoPreGerenciamentoRisco is changed before Update; the result
                        // returned to the caller stays Falha.
                        using (var _bllGerenciamentoRisco = new DrateVio.Virtual.BLL.GerenciamentoRisco(this.conexao))
                        {
                            DrateVio.Virtual.Types.GerenciamentoRisco cGerenciamentoRisco = _bllGerenciamentoRisco.Select(pGerenciamentoRiscoSelect.Sequencia);
                            cGerenciamentoRisco.SituacaoPreGerenciamentoRisco = (int)DrateVio.Virtual.Types.SolriRa.Enums.SituacaoPreGerenciamentoRisco.ConcluidoAguardandoSolicitaoMonitoramento;
                            _bllGerenciamentoRisco.Update(cGerenciamentoRisco);
                        }
                    }
                    // Erro 138- Já possui uma liberação pré-cadastrada para o seguinte(s) motoristas, proprietários e/ou veículos
                    else if (retorno.CodErro == 138)
                    {
                        // Same reload-and-update as code 139 with a different status; any other
                        // nonzero code leaves the record's status untouched.
                        using (var _bllGerenciamentoRisco = new DrateVio.Virtual.BLL.GerenciamentoRisco(this.conexao))
                        {
                            DrateVio.Virtual.Types.GerenciamentoRisco cGerenciamentoRisco = _bllGerenciamentoRisco.Select(pGerenciamentoRiscoSelect.Sequencia);
                            cGerenciamentoRisco.SituacaoPreGerenciamentoRisco = (int)DrateVio.Virtual.Types.SolriRa.Enums.SituacaoPreGerenciamentoRisco.EnvioCanceladoPorEnvioDuplicado;
                            _bllGerenciamentoRisco.Update(cGerenciamentoRisco);
                        }
                    }
                }
            }

            return cRetorno;
        }

        /// <summary>
        /// Handles the reply to the second step. It follows the same three-way shape as
        /// ProcessarRetornoSetPreSM but never chains further and treats every nonzero CodErro the
        /// same way.
        /// </summary>
        public DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio ProcessarRetornoSetEfetivaPreSM(DrateVio.Virtual.Types.SolriRa.Configuracao pConfiguracao, retornoWSRaster pRetornoWS, DrateVio.Virtual.Types.SolriRa.GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect, List<string> pMensagemAdicional)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio cRetorno = new DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio();
            //
            if (pRetornoWS.erro == true)
            {
                cRetorno.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
            }
            else
            {
                DrateVio.Virtual.Types.SolriRa.Raster.retEfetivaPreSM retorno = DrateVio.Virtual.Types.SolriRa.Raster.retEfetivaPreSM.Deserialize(pRetornoWS.xmlRetorno);

                if (retorno.CodErro == 0)
                {
                    cRetorno.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                    cRetorno.Mensagem = "Arquivo enviado com sucesso!";

                    // On success the reply's CodSolicitacao goes into the identifier slot, which
                    // the first step fills with null, together with Autorizado and a fixed
                    // confirmation text.
                    BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(this.conexao, 
                                                                       pGerenciamentoRiscoSelect.Sequencia, 
                                                                       retorno.CodSolicitacao.ToString(), 
                                                                       0, DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvioGR.Autorizado,
                                                                       "Autorizado com sucesso.", 
                                                                       "", 
                                                                       "", 
                                                                       false);
                }
                else
                {
                    string strRetorno = retorno.MsgErro;

                    string cMensagemAdicional = "";
                    // Same separator-free join as in ProcessarRetornoSetPreSM; pMensagemAdicional
                    // must not be null.
                    pMensagemAdicional.ForEach(x => cMensagemAdicional += x);

                    cRetorno.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;
                    cRetorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + strRetorno + Environment.NewLine + cMensagemAdicional;

                    // The same Erro record as the first step, with the remote MsgErro as its text;
                    // no error code receives special handling here.
                    BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(this.conexao, pGerenciamentoRiscoSelect.Sequencia, "", 0, DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvioGR.Erro, strRetorno, "", "", false);
                }
            }

            return cRetorno;
        }

        /// <summary>
        /// Unlike the two send handlers, a transport error is raised as an exception rather than
        /// returned, and neither branch writes any record; only the result object is filled.
        /// </summary>
        public DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio ProcessarRetornoGetStatusPreSM(DrateVio.Virtual.Types.SolriRa.Configuracao pConfiguracao, retornoWSRaster pRetornoWS, DrateVio.Virtual.Types.SolriRa.GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio cRetorno = new DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio();
            //
            if (pRetornoWS.erro == true)
            {
                cRetorno.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
                // The message is built first so the exception text matches what cRetorno would
                // have carried; cRetorno itself is never returned on this path, so callers must
                // catch.
                throw new Exception(cRetorno.Mensagem);
            }
            else
            {
                DrateVio.Virtual.Types.SolriRa.Raster.retStatusPreSM retorno = DrateVio.Virtual.Types.SolriRa.Raster.retStatusPreSM.Deserialize(pRetornoWS.xmlRetorno);

                if (retorno.CodErro == 0)
                {
                    cRetorno.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                    cRetorno.Mensagem = "Arquivo enviado com sucesso!";
                }
                else
                {
                    string strRetorno = retorno.MsgErro;

                    cRetorno.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;
                    // No extra messages are appended here, because this method takes no
                    // pMensagemAdicional list.
                    cRetorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + strRetorno;
                }
            }

            return cRetorno;
        }

        /// <summary>
        /// Throws on a transport error like ProcessarRetornoGetStatusPreSM, but reads the reply as
        /// retPreSM and writes a record on rejection.
        /// </summary>
        public DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio ProcessarRetornoGetPreSM(DrateVio.Virtual.Types.SolriRa.Configuracao pConfiguracao, retornoWSRaster pRetornoWS, DrateVio.Virtual.Types.SolriRa.GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect)
        {
            DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio cRetorno = new DrateVio.Virtual.Types.SolriRa.RetornoWSDrateVio();
            //
            if (pRetornoWS.erro == true)
            {
                cRetorno.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = "Ocorreu erro ao consumir o webservice: " + pRetornoWS.mensagem;
                throw new Exception(cRetorno.Mensagem);
            }
            else
            {
                DrateVio.Virtual.Types.SolriRa.Raster.retPreSM retorno = DrateVio.Virtual.Types.SolriRa.Raster.retPreSM.Deserialize(pRetornoWS.xmlRetorno);

                if (retorno.CodErro == 0)
                {
                    cRetorno.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Sucesso;
                    cRetorno.Mensagem = "Arquivo enviado com sucesso!";
                }
                else
                {
                    string strRetorno = retorno.MsgErro;

                    cRetorno.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;
                    cRetorno.Mensagem = "Rejeitado pela gerenciadora de risco: " + strRetorno;

                    // On rejection this writes EnviadoAguardandoRetorno with the text "0" in the
                    // slot where ProcessarRetornoSetPreSM stores the returned PreSM code, and the
                    // same final flag value true.
                    BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(this.conexao, pGerenciamentoRiscoSelect.Sequencia, null, 0, DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvioGR.EnviadoAguardandoRetorno, null, "0", null, true);
                }
            }

            return cRetorno;
        }

        /// <summary>
        /// Sends the first-step request and hands back the raw reply for ProcessarRetornoSetPreSM.
        /// </summary>
        private retornoWSRaster TransmitirViagem(DrateVio.Virtual.Types.SolriRa.Configuracao pConfiguracao, DrateVio.Virtual.Types.SolriRa.Raster.SetPreSM pSetPreSM)
        {
            // The operation name passed here selects the remote method. It must match the request
            // type sent.
            var taskSetPreSM = WebServiceRasterEnviar(pSetPreSM, "setPreSM", pConfiguracao.LoginWS.URL);
            // Spins on the calling thread until the task finishes. Result then returns without
            // waiting, or throws an AggregateException wrapping the failure if the task faulted.
            while (!taskSetPreSM.IsCompleted) { }

            return taskSetPreSM.Result;
        }

        /// <summary>
        /// Sends the second-step request under the operation name "setEfetivaPreSM" and blocks the
        /// same way.
        /// </summary>
        private retornoWSRaster TransmitirSetEfetivaPreSM(DrateVio.Virtual.Types.SolriRa.Configuracao pConfiguracao, DrateVio.Virtual.Types.SolriRa.Raster.SetEfetivaPreSM pSetEfetivaPreSM)
        {
            // The operation name must stay paired with the SetEfetivaPreSM request type.
            var taskSetPreSM = WebServiceRasterEnviar(pSetEfetivaPreSM, "setEfetivaPreSM", pConfiguracao.LoginWS.URL);
            while (!taskSetPreSM.IsCompleted) { }

            return taskSetPreSM.Result;
        }

        /// <summary>
        /// Sends the status query under "getStatusPreSM" and blocks until the reply or failure is
        /// available.
        /// </summary>
        private retornoWSRaster TransmitirGetStatusPreSM(DrateVio.Virtual.Types.SolriRa.Configuracao pConfiguracao, DrateVio.Virtual.Types.SolriRa.Raster.GetStatusPreSM pGetStatusPreSM)
        {
            var taskSetPreSM = WebServiceRasterEnviar(pGetStatusPreSM, "getStatusPreSM", pConfiguracao.LoginWS.URL);
            while (!taskSetPreSM.IsCompleted) { }

            return taskSetPreSM.Result;
        }

        /// <summary>
        /// Sends the query read by ProcessarRetornoGetPreSM under "getPreSM", using the same
        /// blocking wait.
        /// </summary>
        private retornoWSRaster TransmitirGetPreSM(DrateVio.Virtual.Types.SolriRa.Configuracao pConfiguracao, DrateVio.Virtual.Types.SolriRa.Raster.GetPreSM pGetPreSM)
        {
            var taskSetPreSM = WebServiceRasterEnviar(pGetPreSM, "getPreSM", pConfiguracao.LoginWS.URL);
            while (!taskSetPreSM.IsCompleted) { }

            return taskSetPreSM.Result;
        }

        /// <summary>
        /// Writes a request/reply pair to disk through FileSystemHelper, in a per-day directory
        /// under the SolriRa integration name, partner "RASTER" and the given service name. The
        /// Gravar* methods pass the sequence or id as pComplementoNome, so each record gets its own
        /// file name. The reply document is optional.
        /// </summary>
        private void SaveXml(string pNomeServico, string pComplementoNome, System.Xml.XmlDocument pXmlEnvio, System.Xml.XmlDocument pXmlRetorno = null)
        {
            using (var fileSystemHelper = new DrateVio.Virtual.Util.FileSystemHelper())
            {
                fileSystemHelper.DirectoryStyle = Util.Enums.DirectoryStyle.ByDay;
                fileSystemHelper.ServiceName = DrateVio.Virtual.Services.Shared.Enums.TipoIntegracao.SolriRa.ToString();
                fileSystemHelper.PartnerName = "RASTER";
                fileSystemHelper.PartnerServiceName = pNomeServico;

                fileSystemHelper.SaveXml(pComplementoNome, pXmlEnvio, pXmlRetorno);
            }
        }

        /// <summary>
        /// Upserts one database row keyed by risk sequence, operation and complement text, so
        /// repeated saves for the same step replace earlier content instead of adding rows.
        /// </summary>
        private void SaveXmlBD(long pSequenciaGR, DrateVio.Virtual.Types.SolriRa.Enums.Operacao pOperacao, string pComplemento, string pXmlEnvio, string pXmlRetorno, string cMensagemRetornoDetalhada = null)
        {
            // A zero sequence stores nothing.
            if (pSequenciaGR == 0)
                return;

            DrateVio.Virtual.BLL.GerenciamentoRisco_Xml bllGerenciamentoRisco_Xml = new DrateVio.Virtual.BLL.GerenciamentoRisco_Xml();

            DrateVio.Virtual.Types.GerenciamentoRisco_Xml cGerenciamentoRisco_xml = new DrateVio.Virtual.Types.GerenciamentoRisco_Xml();

            // The Select result decides the branch: a Sequencia above zero means the row exists
            // and is updated; anything else is filled in and inserted.
            cGerenciamentoRisco_xml = bllGerenciamentoRisco_Xml.Select(pSequenciaGR, (int)pOperacao, pComplemento);

            if (cGerenciamentoRisco_xml.Sequencia > 0)
            {
                // Empty strings are stored as null in both branches, so "" and null give the same
                // column value.
                cGerenciamentoRisco_xml.XmlEnvio = String.IsNullOrEmpty(pXmlEnvio) ? null : pXmlEnvio;

                cGerenciamentoRisco_xml.XmlRetorno = String.IsNullOrEmpty(pXmlRetorno) ? null : pXmlRetorno;

                cGerenciamentoRisco_xml.MensagemRetornoDetalhada = cMensagemRetornoDetalhada;

                // Update touches only DtAlt, while the insert branch sets only DtInc.
                cGerenciamentoRisco_xml.DtAlt = DateTime.Now;

                bllGerenciamentoRisco_Xml.Update(cGerenciamentoRisco_xml);
            }
            else
            {
                // For a new row the key fields come from the parameters; the risk sequence itself
                // is the row's Sequencia.
                cGerenciamentoRisco_xml.Sequencia = pSequenciaGR;

                cGerenciamentoRisco_xml.Operacao = (int)pOperacao;

                cGerenciamentoRisco_xml.Complemento = pComplemento;

                cGerenciamentoRisco_xml.XmlEnvio = String.IsNullOrEmpty(pXmlEnvio) ? null : pXmlEnvio;

                cGerenciamentoRisco_xml.XmlRetorno = String.IsNullOrEmpty(pXmlRetorno) ? null : pXmlRetorno;

                cGerenciamentoRisco_xml.MensagemRetornoDetalhada = cMensagemRetornoDetalhada;

                cGerenciamentoRisco_xml.DtInc = System.DateTime.Now;

                bllGerenciamentoRisco_Xml.Insert(cGerenciamentoRisco_xml);
            }
        }

        /// <summary>
        /// Same upsert as SaveXmlBD for the pre-registration table, keyed by pID, operation and
        /// complement. The row has its own id separate from pID, and there is no early return for a
        /// zero pID.
        /// </summary>
        private void SaveXmlBDPreGR(long pID, DrateVio.Virtual.Types.SolriRa.Enums.Operacao pOperacao, string pComplemento, string pXmlEnvio, string pXmlRetorno, string cMensagemRetornoDetalhada = null)
        {
            DrateVio.Virtual.BLL.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco_Xml bllGerenciamentoRisco_Xml = new DrateVio.Virtual.BLL.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco_Xml();

            DrateVio.Virtual.Types.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco_Xml cGerenciamentoRisco_xml = new DrateVio.Virtual.Types.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco_Xml();

            // This lookup receives the instance connection explicitly, while the BLL object above
            // is created without one.
            cGerenciamentoRisco_xml = bllGerenciamentoRisco_Xml.Select(this.conexao, pID, (int)pOperacao, pComplemento);

            if (cGerenciamentoRisco_xml.id > 0)
            {
                cGerenciamentoRisco_xml.XmlEnvio = String.IsNullOrEmpty(pXmlEnvio) ? null : pXmlEnvio;

                cGerenciamentoRisco_xml.XmlRetorno = String.IsNullOrEmpty(pXmlRetorno) ? null : pXmlRetorno;

                cGerenciamentoRisco_xml.MensagemRetornodetalhada = cMensagemRetornoDetalhada;

                cGerenciamentoRisco_xml.DtAlt = DateTime.Now;

                bllGerenciamentoRisco_Xml.Update(cGerenciamentoRisco_xml);
            }
            else
            {
                // A new row takes its own id from GeraSequencia, and the pre-registration id goes
                // into idPreGerenciamentoRisco as the foreign key.
                cGerenciamentoRisco_xml.id = bllGerenciamentoRisco_Xml.GeraSequencia();

                cGerenciamentoRisco_xml.idPreGerenciamentoRisco = pID;

                cGerenciamentoRisco_xml.Operacao = (int)pOperacao;

                cGerenciamentoRisco_xml.Complemento = pComplemento;

                // Empty strings become null here just as in SaveXmlBD.
                cGerenciamentoRisco_xml.XmlEnvio = String.IsNullOrEmpty(pXmlEnvio) ? null : pXmlEnvio;

                cGerenciamentoRisco_xml.XmlRetorno = String.IsNullOrEmpty(pXmlRetorno) ? null : pXmlRetorno;

                cGerenciamentoRisco_xml.MensagemRetornodetalhada = cMensagemRetornoDetalhada;

                cGerenciamentoRisco_xml.DtInc = System.DateTime.Now;

                bllGerenciamentoRisco_Xml.Insert(cGerenciamentoRisco_xml);
            }
        }

        /// <summary>
        /// Appends one log row per call and never updates an existing one. Its id comes from
        /// GeraSequencia, and the XML strings are stored exactly as given, so unlike the two
        /// methods above an empty string is not turned into null. CodigoPesquisa is null unless a
        /// caller supplies it.
        /// </summary>
        private void SaveXmlBDGRRETWS(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, DrateVio.Virtual.Types.SolriRa.Enums.Operacao pOperacao, string pComplemento, string pXmlEnvio, string pXmlRetorno, string cMensagemRetornoDetalhada, int pCodigoUsuario, string pCodigoPesquisa = null)
        {
            DrateVio.Virtual.BLL.GerenciadoraRisco_Retornows bllGerenciadora_RetornoWS = new DrateVio.Virtual.BLL.GerenciadoraRisco_Retornows(this.conexao);

            DrateVio.Virtual.Types.GerenciadoraRisco_Retornows cGerenciadora_RetornoWS = new DrateVio.Virtual.Types.GerenciadoraRisco_Retornows();

            cGerenciadora_RetornoWS.id = bllGerenciadora_RetornoWS.GeraSequencia();
            cGerenciadora_RetornoWS.Grupo = pGrupo;
            cGerenciadora_RetornoWS.Empresa = pEmpresa;
            cGerenciadora_RetornoWS.idGerenciadoraRisco = pIdGerenciadoraRisco;
            cGerenciadora_RetornoWS.Operacao = (int)pOperacao;

            cGerenciadora_RetornoWS.XmlEnvio = pXmlEnvio;

            cGerenciadora_RetornoWS.XmlRetorno = pXmlRetorno;

            cGerenciadora_RetornoWS.MensagemRetornodetalhada = cMensagemRetornoDetalhada;

            cGerenciadora_RetornoWS.Complemento = pComplemento;

            cGerenciadora_RetornoWS.CodigoUsuario = pCodigoUsuario;

            cGerenciadora_RetornoWS.CodigoPesquisa = pCodigoPesquisa;

            cGerenciadora_RetornoWS.DtInc = System.DateTime.Now;

            bllGerenciadora_RetornoWS.Insert(cGerenciadora_RetornoWS);
        }

        /// <summary>
        /// Stores the first-step request and reply under operation RASTREAMENTO and complement
        /// "PreGerenciamentoRisco" in the database, and under service "SetPreSM" on disk.
        /// </summary>
        private void GravarXMLSetPreSM(long pSequenciaGerenciamentoRisco, DrateVio.Virtual.Types.SolriRa.Raster.SetPreSM pSetPreSM, Raster.retornoWSRaster pRetornoWS)
        {
            try
            {
                System.Xml.XmlDocument cXmlEnvio = null;
                System.Xml.XmlDocument cXmlRetorno = null;

                string cErroRetorno = null;

                if (pSetPreSM != null)
                {
                    // Each conversion sits in its own empty catch, so a failure leaves only that
                    // variable null and the remaining steps still run.
                    try
                    {
                        cXmlEnvio = DrateVio.Virtual.Util.Helpers.Serializacao.Serialize(pSetPreSM);
                    }
                    catch { }
                }

                if (pRetornoWS != null)
                {
                    try
                    {
                        // The document is created before LoadXml, so unparsable reply text leaves
                        // an empty XmlDocument rather than null.
                        cXmlRetorno = new System.Xml.XmlDocument();
                        cXmlRetorno.LoadXml(pRetornoWS.xmlRetorno);
                    }
                    catch { }

                    try
                    {
                        DrateVio.Virtual.Types.SolriRa.Raster.retPreSM retorno = DrateVio.Virtual.Types.SolriRa.Raster.retPreSM.Deserialize(pRetornoWS.xmlRetorno);

                        // Appending to a null string yields just the formatted text: CodErro 139
                        // with MsgErro "x" gives "CodErro: 139, MsgErro: x". If deserialization
                        // fails, the value stays null and the detail column gets null.
                        cErroRetorno += String.Format("CodErro: {0}, MsgErro: {1}", retorno.CodErro.ToString(), retorno.MsgErro);
                    }
                    catch {}
                    
                }


                // The database gets the raw strings from pRetornoWS, not the parsed documents
                // above. pRetornoWS is read directly here, so a null reply throws into the outer
                // catch and neither save runs.
                this.SaveXmlBD(pSequenciaGerenciamentoRisco, DrateVio.Virtual.Types.SolriRa.Enums.Operacao.RASTREAMENTO, "PreGerenciamentoRisco", pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, cErroRetorno);
                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem("Gravou xml", OpenAccess.TipoMensagemLog.Informacao);
                // The file copy is named by the risk sequence and holds the parsed documents, with
                // null passed for any that failed to build.
                this.SaveXml("SetPreSM", pSequenciaGerenciamentoRisco.ToString(), cXmlEnvio, cXmlRetorno);
            }
            catch (Exception ex)
            {
                // Every part of the exception is reduced to text, with an empty string for nulls.
                // The combined message is logged as Erro and not rethrown, so callers of a Gravar*
                // method never see a storage failure.
                string cMessage = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string ErrorMessage = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}",
                                              cMessage,
                                              cInnerException,
                                              cStackTrace);

                OpenAccess.LogProvider.LogAtual.AddMensagem(ErrorMessage, OpenAccess.TipoMensagemLog.Erro);
            }
        }

        /// <summary>
        /// Same sequence as GravarXMLSetPreSM for the second step, stored under operation GER_RISCO
        /// and complement "GerenciamentoRisco" in the database, and service "SetEfetivaPreSM" on
        /// disk.
        /// </summary>
        private void GravarXMLSetEfetivaPreSM(long pSequenciaGerenciamentoRisco, DrateVio.Virtual.Types.SolriRa.Raster.SetEfetivaPreSM pSetEfetivaPreSM, Raster.retornoWSRaster pRetornoWS)
        {
            try
            {
                System.Xml.XmlDocument cXmlEnvio = null;
                System.Xml.XmlDocument cXmlRetorno = null;

                String cErroRetorno = null;

                if (pSetEfetivaPreSM != null)
                {
                    try
                    {
                        cXmlEnvio = DrateVio.Virtual.Util.Helpers.Serializacao.Serialize(pSetEfetivaPreSM);
                    }
                    catch { }
                }

                if (pRetornoWS != null)
                {
                    try
                    {
                        cXmlRetorno = new System.Xml.XmlDocument();
                        cXmlRetorno.LoadXml(pRetornoWS.xmlRetorno);
                    }
                    catch { }

                    try
                    {
                        DrateVio.Virtual.Types.SolriRa.Raster.retEfetivaPreSM retorno = DrateVio.Virtual.Types.SolriRa.Raster.retEfetivaPreSM.Deserialize(pRetornoWS.xmlRetorno);

                        // Same null-plus-text build of the detail line, here from the
                        // retEfetivaPreSM reply.
                        cErroRetorno += String.Format("CodErro: {0}, MsgErro: {1}", retorno.CodErro.ToString(), retorno.MsgErro);
                    }
                    catch { }

                }


                // As in the first-step recorder, the raw reply strings go to the database, and a
                // null pRetornoWS throws here into the outer catch.
                this.SaveXmlBD(pSequenciaGerenciamentoRisco, DrateVio.Virtual.Types.SolriRa.Enums.Operacao.GER_RISCO, "GerenciamentoRisco", pRetornoWS.xmlEnvio, pRetornoWS.xmlRetorno, cErroRetorno);
                DrateVio.Virtual.OpenAccess.LogProvider.LogAtual.AddMensagem("Gravou xml", OpenAccess.TipoMensagemLog.Informacao);
                this.SaveXml("SetEfetivaPreSM", pSequenciaGerenciamentoRisco.ToString(), cXmlEnvio, cXmlRetorno);
            }
            catch (Exception ex)
            {
                string cMessage = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string ErrorMessage = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}",
                                              cMessage,
                                              cInnerException,
                                              cStackTrace);

                OpenAccess.LogProvider.LogAtual.AddMensagem(ErrorMessage, OpenAccess.TipoMensagemLog.Erro);
            }
        }

        /// <summary>
        /// Keeps status-query traffic in files only, with no database write. Each nonzero id
        /// produces its own file, so both ids set gives two copies and both zero gives none.
        /// </summary>
        private void GravarXMLGetStatusPreSM(long pSequenciaGerenciamentoRisco, long pIdPreGerenciamentoRisco, DrateVio.Virtual.Types.SolriRa.Raster.GetStatusPreSM pGetStatusPreSM, Raster.retornoWSRaster pRetornoWS)
        {
            try
            {
                System.Xml.XmlDocument cXmlEnvio = null;
                System.Xml.XmlDocument cXmlRetorno = null;

                string cErroRetorno = null;

                if (pGetStatusPreSM != null)
                {
                    try
                    {
                        cXmlEnvio = DrateVio.Virtual.Util.Helpers.Serializacao.Serialize(pGetStatusPreSM);
                    }
                    catch { }
                }

                if (pRetornoWS != null)
                {
                    try
                    {
                        cXmlRetorno = new System.Xml.XmlDocument();
                        cXmlRetorno.LoadXml(pRetornoWS.xmlRetorno);
                    }
                    catch { }

                    try
                    {
                        DrateVio.Virtual.Types.SolriRa.Raster.retStatusPreSM retorno = DrateVio.Virtual.Types.SolriRa.Raster.retStatusPreSM.Deserialize(pRetornoWS.xmlRetorno);

                        cErroRetorno += String.Format("CodErro: {0}, MsgErro: {1}", retorno.CodErro.ToString(), retorno.MsgErro);
                    }
                    catch { }

                }

                // This log line is written before and independently of the file saves below,
                // including when both ids are zero.
                OpenAccess.LogProvider.LogAtual.AddMensagem("Gravou xml", OpenAccess.TipoMensagemLog.Informacao);

                if (pSequenciaGerenciamentoRisco != 0)
                {
                    // The GR sequence and the pre-registration id use different service names,
                    // "GetStatusPreSM" and "GetStatusPreSM_PreGr", so their files do not collide
                    // when the numbers coincide.
                    this.SaveXml("GetStatusPreSM", pSequenciaGerenciamentoRisco.ToString(), cXmlEnvio, cXmlRetorno);
                }

                if (pIdPreGerenciamentoRisco != 0)
                {
                    this.SaveXml("GetStatusPreSM_PreGr", pIdPreGerenciamentoRisco.ToString(), cXmlEnvio, cXmlRetorno);
                }
            }
            catch (Exception ex)
            {
                string cMessage = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string ErrorMessage = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}",
                                              cMessage,
                                              cInnerException,
                                              cStackTrace);

                OpenAccess.LogProvider.LogAtual.AddMensagem(ErrorMessage, OpenAccess.TipoMensagemLog.Erro);
            }
        }

        /// <summary>
        /// Same file-only recording as GravarXMLGetStatusPreSM, for the getPreSM query and its
        /// retPreSM reply.
        /// </summary>
        private void GravarXMLGetPreSM(long pSequenciaGerenciamentoRisco, long pIdPreGerenciamentoRisco, DrateVio.Virtual.Types.SolriRa.Raster.GetPreSM pGetPreSM, Raster.retornoWSRaster pRetornoWS)
        {
            try
            {
                System.Xml.XmlDocument cXmlEnvio = null;
                System.Xml.XmlDocument cXmlRetorno = null;

                string cErroRetorno = null;

                if (pGetPreSM != null)
                {
                    try
                    {
                        cXmlEnvio = DrateVio.Virtual.Util.Helpers.Serializacao.Serialize(pGetPreSM);
                    }
                    catch { }
                }

                if (pRetornoWS != null)
                {
                    try
                    {
                        cXmlRetorno = new System.Xml.XmlDocument();
                        cXmlRetorno.LoadXml(pRetornoWS.xmlRetorno);
                    }
                    catch { }

                    try
                    {
                        DrateVio.Virtual.Types.SolriRa.Raster.retPreSM retorno = DrateVio.Virtual.Types.SolriRa.Raster.retPreSM.Deserialize(pRetornoWS.xmlRetorno);

                        cErroRetorno += String.Format("CodErro: {0}, MsgErro: {1}", retorno.CodErro.ToString(), retorno.MsgErro);
                    }
                    catch { }

                }

                OpenAccess.LogProvider.LogAtual.AddMensagem("Gravou xml", OpenAccess.TipoMensagemLog.Informacao);

                if (pSequenciaGerenciamentoRisco != 0)
                {
                    // Files go under "GetPreSM" and "GetPreSM_PreGr", chosen by which of the two
                    // ids is nonzero.
                    this.SaveXml("GetPreSM", pSequenciaGerenciamentoRisco.ToString(), cXmlEnvio, cXmlRetorno);
                }

                if (pIdPreGerenciamentoRisco != 0)
                {
                    this.SaveXml("GetPreSM_PreGr", pIdPreGerenciamentoRisco.ToString(), cXmlEnvio, cXmlRetorno);
                }
            }
            catch (Exception ex)
            {
                string cMessage = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string ErrorMessage = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}",
                                              cMessage,
                                              cInnerException,
                                              cStackTrace);

                OpenAccess.LogProvider.LogAtual.AddMensagem(ErrorMessage, OpenAccess.TipoMensagemLog.Erro);
            }
        }

        /// <summary>
        /// Runs a driver lookup in three guarded stages: build the request, transmit it, then
        /// process the reply. Each stage failure is logged in full and returned as Falha carrying
        /// only the exception message. The risk sequence and pre-registration id are only passed on
        /// to the recorder.
        /// </summary>
        public DrateVio.Virtual.Types.SolriRa.RetornoWSMotorista PesquisaMotorista(DrateVio.Virtual.Types.SolriRa.Configuracao pConfiguracao, int pGrupo, int pEmpresa, long pSequenciaGerenciamentoRisco, long pIdPreGerenciamentoRisco, string pMotorista, int pCodigoUsuario)
		{
            DrateVio.Virtual.Types.SolriRa.RetornoWSMotorista cRetorno = new DrateVio.Virtual.Types.SolriRa.RetornoWSMotorista();

            Raster.retornoWSRaster retornoWS = null;

            DrateVio.Virtual.Types.SolriRa.Raster.SetSolicitacaoPesquisaConsulta SetSolicitacaoPesquisaConsulta = null;
            try
            {
                // If building the request fails, the method returns before anything is transmitted
                // or recorded.
                SetSolicitacaoPesquisaConsulta = new DrateVio.Virtual.BLL.SolriRa.Raster.SetSolicitacaoPesquisaConsulta(conexao).GerarSetSolicitacaoPesquisaConsulta(pConfiguracao, pGrupo, pEmpresa, pMotorista, null);
            }
            catch (Exception ex)
            {
                string cMessage = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                // Formatting with "{0}" yields the message unchanged, so the caller sees only
                // ex.Message while the log gets the inner exception and stack trace as well.
                string cMessageLiberacao = String.Format("{0}", cMessage);

                string ErrorMessage = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}",
                                              cMessage,
                                              cInnerException,
                                              cStackTrace);

                OpenAccess.LogProvider.LogAtual.AddMensagem(ErrorMessage, OpenAccess.TipoMensagemLog.Erro);
                
                cRetorno.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = cMessageLiberacao;
                return cRetorno;
            }

            try
            {
                retornoWS = TransmitirPesquisaMotorista(pConfiguracao, SetSolicitacaoPesquisaConsulta);
            }
            catch (Exception ex)
            {

                // On a send failure the request is still recorded, with a null reply, before the
                // error is logged and Falha is returned.
                GravarXMLPesquisaMotorista(pConfiguracao, pGrupo, pEmpresa, pSequenciaGerenciamentoRisco, pIdPreGerenciamentoRisco, pMotorista, SetSolicitacaoPesquisaConsulta, null, pCodigoUsuario);

                string cMessage = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMessageLiberacao = String.Format("{0}", cMessage);

                string ErrorMessage = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}",
                                              cMessage,
                                              cInnerException,
                                              cStackTrace);

                OpenAccess.LogProvider.LogAtual.AddMensagem(ErrorMessage, OpenAccess.TipoMensagemLog.Erro);

                cRetorno.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = cMessageLiberacao;
                return cRetorno;
            }

            // Recording sits between transmission and processing and outside any try, so any
            // exception it raises reaches the caller of PesquisaMotorista.
            GravarXMLPesquisaMotorista(pConfiguracao, pGrupo, pEmpresa, pSequenciaGerenciamentoRisco, pIdPreGerenciamentoRisco, pMotorista, SetSolicitacaoPesquisaConsulta, retornoWS, pCodigoUsuario);

            try
            {
                // On success the processor's own result object is returned, and cRetorno is used
                // only on the failure paths.
                return ProcessarRetornoPesquisaMotorista(retornoWS);
            }
            catch (Exception ex)
            {
                string cMessage = ex.Message == null ? "" : ex.Message.ToString();
                string cInnerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string cStackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMessageLiberacao = String.Format("{0}", cMessage);

                string ErrorMessage = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}",
                                              cMessage,
                                              cInnerException,
                                              cStackTrace);

                OpenAccess.LogProvider.LogAtual.AddMensagem(ErrorMessage, OpenAccess.TipoMensagemLog.Erro);

                // A processing failure also becomes Falha; the request and reply have already been
                // recorded by this point.
                cRetorno.SituacaoEnvio = DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvio.Falha;
                cRetorno.Mensagem = cMessageLiberacao;
                return cRetorno;
			}
		}
	}
}
