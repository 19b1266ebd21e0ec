/*
 * Links the local integration tables with a Fusion web service: it pulls loads (cargas) in,
 * confirms that a load was used, and pushes deliveries, clients, drivers and vehicles out as JSON.
 * Each Buscar, Confirmar and Enviar method runs the same chain: read settings and local rows
 * through BLL classes, build the request where one is sent, call the FusiontrakWSService proxy
 * with the configured URL, user and password, record the exchange, then pass the raw reply to a
 * ProcessarRetorno method. That method maps the reply to an erro/mensagem result and, for loads,
 * confirmations and deliveries, updates local rows. Exceptions are logged in full and mostly
 * turned into an error result. EnviarEntrega runs EnviarCliente before sending the delivery.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using DrateVio.Virtual.OpenAccess;
using System.Web.Script.Serialization;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Fusion;
using DrateVio.Virtual.Services.WS.FUSIONDMS;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Types.Manutencao;
using DrateVio.Virtual.Services.Shared;

namespace DrateVio.Virtual.Services.Fusion
{
    /// <summary>
    /// Keeps no state except the connection, so each entry point loads what it needs on its own.
    /// ConfirmarUtilizacaoCarga can only succeed for a load row that already exists and whose
    /// linked number and link date are filled in. BuscarCargas is what creates such load rows.
    /// </summary>
    public class Fusion
    {
        #region Propriedades
        /// <summary>
        /// Connection given to the BLL objects that the methods create. The constructor sets it and
        /// nothing in this class replaces it.
        /// </summary>
        private PelvivioConnection conexao;
            #endregion

        #region Métodos Públicos
        #region BuscarCargas
        /// <summary>
        /// Fetches pending loads for one grupo/empresa and stores the new ones. It runs three
        /// stages, each with its own catch: settings, the getIntErp call, and processing. A failure
        /// in any stage is logged and returned as erro = true with the exception message, and the
        /// later stages are skipped. The raw reply is recorded between the call and the processing,
        /// so it is kept even when processing throws.
        /// </summary>
        public RetornoWSBuscarCargas BuscarCargas(int pGrupo, int pEmpresa)
        {
            RetornoWSBuscarCargas cRetorno = new RetornoWSBuscarCargas();
            DrateVio.Virtual.Types.Manutencao.Integracaofusion_Configuracao cIntegracaoConfiguracao = null;
            string cRetGetIntErp = null;
            List<string> cMensagemAdicional = new List<string>();

            try
            {
                // ObterConfiguracao throws when the row, URL, user or password is missing. The
                // catch below turns that text into the returned mensagem.
                cIntegracaoConfiguracao = ObterConfiguracao(pGrupo, pEmpresa);
            }
            catch (Exception ex)
            {
                // Each part is checked for null before ToString, so building the log text cannot
                // throw a second time inside the catch. The other logging catches in this class
                // use the same three-part pattern.
                string msgErrorConvert = (ex.Message == null) ? "" : ex.Message.ToString();
                string msgInnerExceptionConvert = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string msgStackTraceConvert = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                // The caller sees only the exception message. For example, a configuration without
                // a URL yields just that one sentence, while the log also gets the inner exception
                // and the stack trace.
                string cMensagemRetorno = string.Format("{0}", msgErrorConvert);
                string cMensagemErro = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", msgErrorConvert, msgInnerExceptionConvert, msgStackTraceConvert);

                LogProvider.LogAtual.AddMensagem(cMensagemErro, TipoMensagemLog.Erro);

                cRetorno.erro = true;
                cRetorno.mensagem = cMensagemRetorno;

                return cRetorno;
            }

            try
            {

                // A new proxy is created for each call and disposed by the using block. Its Url is
                // overwritten from the configuration, so each grupo/empresa can point at its own
                // endpoint.
                using (DrateVio.Virtual.Services.WS.FUSIONDMS.FusiontrakWSService FusionWS = new DrateVio.Virtual.Services.WS.FUSIONDMS.FusiontrakWSService())
                {
                    FusionWS.Url = cIntegracaoConfiguracao.UrlWebService;
                    // The third argument is the fixed text "20". The reply is a plain string,
                    // which ProcessarRetornoBuscarCargas expects to be a JSON array.
                    cRetGetIntErp = FusionWS.getIntErp(cIntegracaoConfiguracao.UsuarioWebService, cIntegracaoConfiguracao.SenhaWebService, "20");
                }
            }
            catch (Exception ex)
            {
                string msgErrorConvert = (ex.Message == null) ? "" : ex.Message.ToString();
                string msgInnerExceptionConvert = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string msgStackTraceConvert = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", msgErrorConvert);
                string cMensagemErro = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", msgErrorConvert, msgInnerExceptionConvert, msgStackTraceConvert);

                LogProvider.LogAtual.AddMensagem(cMensagemErro, TipoMensagemLog.Erro);

                cRetorno.erro = true;
                cRetorno.mensagem = cMensagemRetorno;

                return cRetorno;
            }

            // Called outside any try because GravarXMLBuscarCargas catches and logs its own
            // failures. A failed file or table write therefore never stops processing.
            GravarXMLBuscarCargas(cRetGetIntErp);

            try
            {
                return ProcessarRetornoBuscarCargas(pGrupo, pEmpresa, cRetGetIntErp, cMensagemAdicional);
            }
            catch (Exception ex)
            {
                string msgErrorConvert = (ex.Message == null) ? "" : ex.Message.ToString();
                string msgInnerExceptionConvert = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string msgStackTraceConvert = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", msgErrorConvert);
                string cMensagemErro = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", msgErrorConvert, msgInnerExceptionConvert, msgStackTraceConvert);

                LogProvider.LogAtual.AddMensagem(cMensagemErro, TipoMensagemLog.Erro);

                cRetorno.erro = true;
                cRetorno.mensagem = cMensagemRetorno;

                return cRetorno;
            }
        }

        /// <summary>
        /// Classifies the raw getIntErp reply, then inserts each qualifying load. The checks run in
        /// this order: null or empty means the call gave nothing; a first character other than [
        /// means the service answered in plain text, which becomes the error message; exactly [] is
        /// a success with no loads. Only text that passes these checks reaches the deserializer.
        /// The result is set to success before the loop, so per-load failures are logged but never
        /// change erro.
        /// </summary>
        public RetornoWSBuscarCargas ProcessarRetornoBuscarCargas(int pGrupo, int pEmpresa, string pRetGetIntErp, List<string> pMensagemAdicional)
        {
            RetornoWSBuscarCargas cRetorno = new RetornoWSBuscarCargas();

            if (string.IsNullOrEmpty(pRetGetIntErp))
            {
                cRetorno.erro = true;
                cRetorno.mensagem = "Ocorreu erro ao consumir o webservice não foi possível obter o retorno.";

                return cRetorno;
            }

            // Only the first character is checked. A reply with leading whitespace, such as " [
            // ... ]", is therefore reported as an error with the raw text.
            if (pRetGetIntErp.Substring(0, 1) != "[")
            {
                cRetorno.erro = true;
                cRetorno.mensagem = pRetGetIntErp;

                return cRetorno;
            }

            // Only the exact two-character text [] is caught here. "[ ]" with a space goes on,
            // deserializes to an empty list, inserts nothing and returns "Sucesso!".
            if (pRetGetIntErp == "[]")
            {
                cRetorno.erro = false;
                cRetorno.mensagem = "Não foram retornadas cargas.";

                return cRetorno;
            }

            cRetorno.erro = false;
            cRetorno.mensagem = "Sucesso!";

            // JavaScriptSerializer fills retGetIntErp by matching its member names to the JSON
            // keys. A malformed array throws here, and BuscarCargas's last catch reports it as the
            // result.
            List<retGetIntErp> cRegistros = new JavaScriptSerializer().Deserialize<List<retGetIntErp>>(pRetGetIntErp);

            if (cRegistros != null)
            {
                foreach (retGetIntErp cCarga in cRegistros)
                {
                    // Each load has its own try, so a failed lookup or insert is logged and the
                    // loop moves on to the next load.
                    try
                    {
                        // A load is skipped without any log entry when it has no code, when its
                        // type is not one of the two accepted texts, or when it has no deliveries.
                        if (cCarga.CODIGO_INT == null) { continue; }
                        if (!(new List<string> { "T10_ROMANEIO_MONTAGEM_CARGA", "T10_ROMANEIO_ROTEIRIZADO" }.Contains(cCarga.TIPO_INT))) { continue; }
                        if (cCarga.entregas == null || cCarga.entregas.Count() == 0) { continue; }

                        DrateVio.Virtual.BLL.Manutencao.Integracaofusion_Carga cIntegracaofusion_CargaBLL = new DrateVio.Virtual.BLL.Manutencao.Integracaofusion_Carga(conexao);

                        // Looks the load up by grupo, empresa and external code. If a row exists,
                        // the load was stored on an earlier run, so a repeated fetch skips it
                        // instead of inserting it again.
                        DrateVio.Virtual.Types.Manutencao.Integracaofusion_Carga cIntegracaofusion_Carga = cIntegracaofusion_CargaBLL.Select(pGrupo, pEmpresa, cCarga.CODIGO_INT.ToString());

                        if (cIntegracaofusion_Carga.HasRow) { continue; }

                        // A fresh object is built rather than filling in the lookup result. Its id
                        // is taken from the BLL sequence before the insert.
                        cIntegracaofusion_Carga = new Integracaofusion_Carga();
                        cIntegracaofusion_Carga.id = cIntegracaofusion_CargaBLL.GeraSequencia();
                        cIntegracaofusion_Carga.Grupo = pGrupo;
                        cIntegracaofusion_Carga.Empresa = pEmpresa;
                        // Newly fetched loads start with Situacao 1.
                        cIntegracaofusion_Carga.Situacao = 1;
                        cIntegracaofusion_Carga.CodigoexternoCarga = cCarga.CODIGO_INT.ToString();
                        cIntegracaofusion_Carga.TipoCargafusion = cCarga.TIPO_INT;
                        // DtCarga takes the record date sent by the service, while DtInc is the
                        // local insert time.
                        cIntegracaofusion_Carga.DtCarga = cCarga.t10_data_grava;
                        cIntegracaofusion_Carga.DtInc = DateTime.Now;
                        cIntegracaofusion_Carga.Veiculo = cCarga.placa;
                        // The whole load, deliveries included, is serialized again and stored as
                        // JSON, so fields that are not copied into columns stay available in the
                        // row.
                        cIntegracaofusion_Carga.Retornows = new JavaScriptSerializer().Serialize(cCarga);

                        cIntegracaofusion_CargaBLL.Insert(cIntegracaofusion_Carga);
                    }
                    catch (Exception ex)
                    {
                        string msgErrorConvert = (ex.Message == null) ? "" : ex.Message.ToString();
                        string msgInnerExceptionConvert = ex.InnerException == null ? "" : ex.InnerException.ToString();
                        string msgStackTraceConvert = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                        string cMensagemErro = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", msgErrorConvert, msgInnerExceptionConvert, msgStackTraceConvert);

                        LogProvider.LogAtual.AddMensagem(cMensagemErro, TipoMensagemLog.Erro);
                    }
                }
            }

            return cRetorno;
        }

        /// <summary>
        /// Records the getIntErp reply. With an id of 0, SaveXmlBD returns at once, so for this
        /// operation only the file copy is written, named after the current time. Any error is
        /// logged and swallowed, so recording never interrupts the fetch.
        /// </summary>
        private void GravarXMLBuscarCargas(string pRetGetIntErp)
        {
            try
            {
                // A fixed culture for the timestamp. The pattern yyyyMMddHHmmss gives 14 digits on
                // a 24-hour clock, so file names sort by time.
                System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo("pt-BR");

                string cMensagemRetorno = null;

                // Operation code 2 with id 0, which SaveXmlBD treats as nothing to store.
                SaveXmlBD(0, 2, null, pRetGetIntErp, cMensagemRetorno);

                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Diagnostico);

                // The file is named only by the timestamp, and there is no request body, so the
                // send part is null.
                SaveXml("GetIntErp", DateTime.Now.ToString("yyyyMMddHHmmss", cultureInfo), null, pRetGetIntErp);
            }
            catch (Exception ex)
            {
                string msgErrorConvert = (ex.Message == null) ? "" : ex.Message.ToString();
                string msgInnerExceptionConvert = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string msgStackTraceConvert = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemErro = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", msgErrorConvert, msgInnerExceptionConvert, msgStackTraceConvert);

                LogProvider.LogAtual.AddMensagem(cMensagemErro, TipoMensagemLog.Erro);
            }
        }
        #endregion

        #region ConfirmarUtilizacaoCarga
        /// <summary>
        /// Tells the service that a stored load was used. It sends the load's external code, its
        /// link date and its linked number. The load must exist and must have both NumeroVinculado
        /// and DtVinculacao. Each missing piece throws a "Processo Abortado" message, which the
        /// catch returns as the result. Settings are read for the load's own grupo and empresa, not
        /// for values passed in.
        /// </summary>
        public RetornoWSConfirmarUtilizacaoCarga ConfirmarUtilizacaoCarga(long pIDCarga)
        {
            RetornoWSConfirmarUtilizacaoCarga cRetorno = new RetornoWSConfirmarUtilizacaoCarga();
            DrateVio.Virtual.Types.Manutencao.Integracaofusion_Carga cIntegracaofusionCarga = null;
            DrateVio.Virtual.Types.Manutencao.Integracaofusion_Configuracao cIntegracaoConfiguracao = null;
            string cRetSetIntErp = null;
            List<string> cMensagemAdicional = new List<string>();

            try
            {
                // The load is read by its local id, and HasRow tells whether it was found.
                cIntegracaofusionCarga = new DrateVio.Virtual.BLL.Manutencao.Integracaofusion_Carga(conexao).Select(pIDCarga);

                if (!cIntegracaofusionCarga.HasRow)
                {
                    throw new Exception(string.Format("Processo Abortado! Carga de ID {0} não encontrada.", pIDCarga));
                }

                if (cIntegracaofusionCarga.NumeroVinculado == null)
                {
                    throw new Exception(string.Format("Processo Abortado! Carga não possui documento vinculado."));
                }

                if (!cIntegracaofusionCarga.DtVinculacao.HasValue)
                {
                    throw new Exception(string.Format("Processo Abortado! Data de vinculação não informada."));
                }

                // Reached only after all three checks pass, so a failing check never touches the
                // configuration.
                cIntegracaoConfiguracao = ObterConfiguracao(cIntegracaofusionCarga.Grupo, cIntegracaofusionCarga.Empresa);
            }
            catch (Exception ex)
            {
                string msgErrorConvert = (ex.Message == null) ? "" : ex.Message.ToString();
                string msgInnerExceptionConvert = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string msgStackTraceConvert = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", msgErrorConvert);
                string cMensagemErro = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", msgErrorConvert, msgInnerExceptionConvert, msgStackTraceConvert);

                LogProvider.LogAtual.AddMensagem(cMensagemErro, TipoMensagemLog.Erro);

                cRetorno.erro = true;
                cRetorno.mensagem = cMensagemRetorno;

                return cRetorno;
            }

            try
            {

                using (DrateVio.Virtual.Services.WS.FUSIONDMS.FusiontrakWSService FusionWS = new DrateVio.Virtual.Services.WS.FUSIONDMS.FusiontrakWSService())
                {
                    FusionWS.Url = cIntegracaoConfiguracao.UrlWebService;
                    // The link date is sent as dd/MM/yyyy: day 5 of month 3 becomes 05/03 followed
                    // by the four-digit year. The number is sent as its ToString text, and the
                    // last argument is null.
                    cRetSetIntErp = FusionWS.setIntErp(cIntegracaoConfiguracao.UsuarioWebService, cIntegracaoConfiguracao.SenhaWebService, cIntegracaofusionCarga.CodigoexternoCarga, cIntegracaofusionCarga.DtVinculacao.Value.ToString("dd/MM/yyyy", new System.Globalization.CultureInfo("pt-BR")), cIntegracaofusionCarga.NumeroVinculado.ToString(), null);
                }
            }
            catch (Exception ex)
            {
                string msgErrorConvert = (ex.Message == null) ? "" : ex.Message.ToString();
                string msgInnerExceptionConvert = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string msgStackTraceConvert = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", msgErrorConvert);
                string cMensagemErro = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", msgErrorConvert, msgInnerExceptionConvert, msgStackTraceConvert);

                LogProvider.LogAtual.AddMensagem(cMensagemErro, TipoMensagemLog.Erro);

                cRetorno.erro = true;
                cRetorno.mensagem = cMensagemRetorno;

                return cRetorno;
            }

            // With id 0 only the file copy is written. A failed recording is logged inside and
            // does not block processing.
            GravarXMLConfirmarUtilizacaoCarga(cRetSetIntErp);

            try
            {
                // Grupo and empresa come from the load read at the start. On an accepted reply,
                // the processing step reads the row again and updates it.
                return ProcessarRetornoConfirmarUtilizacaoCarga(cIntegracaofusionCarga.Grupo, cIntegracaofusionCarga.Empresa, pIDCarga, cRetSetIntErp, cMensagemAdicional);
            }
            catch (Exception ex)
            {
                string msgErrorConvert = (ex.Message == null) ? "" : ex.Message.ToString();
                string msgInnerExceptionConvert = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string msgStackTraceConvert = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", msgErrorConvert);
                string cMensagemErro = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", msgErrorConvert, msgInnerExceptionConvert, msgStackTraceConvert);

                LogProvider.LogAtual.AddMensagem(cMensagemErro, TipoMensagemLog.Erro);

                cRetorno.erro = true;
                cRetorno.mensagem = cMensagemRetorno;

                return cRetorno;
            }
        }

        /// <summary>
        /// This reply is plain text checked with a regular expression, unlike the JSON replies of
        /// the other operations. Null or empty means the call returned nothing. An accepted reply
        /// sets the load's SituacaoConfirmacaoFusion to 2 and saves the row. The row is found by
        /// pIDCarga.
        /// </summary>
        public RetornoWSConfirmarUtilizacaoCarga ProcessarRetornoConfirmarUtilizacaoCarga(int pGrupo, int pEmpresa, long pIDCarga, string pRetSaveEntregaServico, List<string> pMensagemAdicional)
        {
            RetornoWSConfirmarUtilizacaoCarga cRetorno = new RetornoWSConfirmarUtilizacaoCarga();

            if (string.IsNullOrEmpty(pRetSaveEntregaServico))
            {
                cRetorno.erro = true;
                cRetorno.mensagem = "Ocorreu erro ao consumir o webservice não foi possível obter o retorno.";

                return cRetorno;
            }

            // Any reply that contains "OK" as a whole word, in any letter case and anywhere in the
            // text, counts as accepted. Every other reply is returned as the error message.
            if (!Regex.IsMatch(pRetSaveEntregaServico, @"\bOK\b", RegexOptions.IgnoreCase))
            {
                // The service text itself becomes the message, so the caller sees exactly what was
                // answered.
                cRetorno.erro = true;
                cRetorno.mensagem = pRetSaveEntregaServico;

                return cRetorno;
            }

            cRetorno.erro = false;
            cRetorno.mensagem = "Sucesso!";

            DrateVio.Virtual.BLL.Manutencao.Integracaofusion_Carga cIntegracaofusionCargaBLL = new DrateVio.Virtual.BLL.Manutencao.Integracaofusion_Carga(conexao);
            // The load is read again from the database instead of reusing the object from
            // ConfirmarUtilizacaoCarga, so the update writes the current row.
            DrateVio.Virtual.Types.Manutencao.Integracaofusion_Carga cIntegracaofusionCarga = cIntegracaofusionCargaBLL.Select(pIDCarga);

            cIntegracaofusionCarga.SituacaoConfirmacaoFusion = 2;

            cIntegracaofusionCargaBLL.Update(cIntegracaofusionCarga);

            return cRetorno;
        }

        /// <summary>
        /// Works like GravarXMLBuscarCargas but with operation code 6 and the file service name
        /// SetIntErp. Id 0 again skips the table.
        /// </summary>
        private void GravarXMLConfirmarUtilizacaoCarga(string pRetSetIntErp)
        {
            try
            {
                System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo("pt-BR");

                string cMensagemRetorno = null;

                SaveXmlBD(0, 6, null, pRetSetIntErp, cMensagemRetorno);

                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Diagnostico);

                SaveXml("SetIntErp", DateTime.Now.ToString("yyyyMMddHHmmss", cultureInfo), null, pRetSetIntErp);
            }
            catch (Exception ex)
            {
                string msgErrorConvert = (ex.Message == null) ? "" : ex.Message.ToString();
                string msgInnerExceptionConvert = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string msgStackTraceConvert = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemErro = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", msgErrorConvert, msgInnerExceptionConvert, msgStackTraceConvert);

                LogProvider.LogAtual.AddMensagem(cMensagemErro, TipoMensagemLog.Erro);
            }
        }
        #endregion

        #region SendClientes
        /// <summary>
        /// Registers one client with the service. It takes either a configuration that is already
        /// loaded (EnviarEntrega passes its own) or null. For null it reads the configuration for
        /// pGrupo and pEmpresa. The lookup then uses the configuration's Grupo and Empresa.
        /// pIdEntrega ties the log row to a delivery; with the default 0, the exchange is only
        /// written to a file.
        /// </summary>
        public RetornoWSEnviarCliente EnviarCliente(DrateVio.Virtual.Types.Manutencao.Integracaofusion_Configuracao pIntegracaoFusionConfiguracao, int pGrupo, int pEmpresa, string pCnpjCpfCodigo, long pIdEntrega = 0)
        {
            RetornoWSEnviarCliente cRetorno = new RetornoWSEnviarCliente();
            RetornarIntegracaoFusionCliente cRetornoIntregracaoFusionCliente = null;
            string cEnvSendClientes = null;
            string cRetSendClientes = null;

            try
            {
                if (pIntegracaoFusionConfiguracao == null)
                {
                    pIntegracaoFusionConfiguracao = ObterConfiguracao(pGrupo, pEmpresa);
                }

                // Looks the client up by document code. This lookup reports problems through Erro
                // and Mensagem instead of throwing, and those are returned as they are.
                cRetornoIntregracaoFusionCliente = new DrateVio.Virtual.BLL.Manutencao.Integracaofusion_Entrega(conexao).SelectIntegracaoFusionCliente(pIntegracaoFusionConfiguracao.Grupo, pIntegracaoFusionConfiguracao.Empresa, pCnpjCpfCodigo);

                if (cRetornoIntregracaoFusionCliente.Erro)
                {
                    cRetorno.erro = true;
                    cRetorno.mensagem = cRetornoIntregracaoFusionCliente.Mensagem;

                    return cRetorno;
                }
            }
            catch (Exception ex)
            {
                string msgErrorConvert = (ex.Message == null) ? "" : ex.Message.ToString();
                string msgInnerExceptionConvert = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string msgStackTraceConvert = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", msgErrorConvert);
                string cMensagemErro = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", msgErrorConvert, msgInnerExceptionConvert, msgStackTraceConvert);

                LogProvider.LogAtual.AddMensagem(cMensagemErro, TipoMensagemLog.Erro);

                cRetorno.erro = true;
                cRetorno.mensagem = cMensagemRetorno;

                return cRetorno;
            }

            try
            {

                // The BLL turns the looked-up record into a request object. It is wrapped in a
                // one-item list, so the body sent is a JSON array with a single element.
                DrateVio.Virtual.BLL.Fusion.SendClientes cGerarRequisicaoSendCliente = new DrateVio.Virtual.BLL.Fusion.SendClientes(conexao);

                List<DrateVio.Virtual.Types.Fusion.SendClientes> cListaSendClientes = new List<DrateVio.Virtual.Types.Fusion.SendClientes>();

                cListaSendClientes.Add(cGerarRequisicaoSendCliente.GerarSendClientes(cRetornoIntregracaoFusionCliente));

                cEnvSendClientes = new JavaScriptSerializer().Serialize(cListaSendClientes);
            }
            catch (Exception ex)
            {
                string msgErrorConvert = (ex.Message == null) ? "" : ex.Message.ToString();
                string msgInnerExceptionConvert = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string msgStackTraceConvert = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", msgErrorConvert);
                string cMensagemErro = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", msgErrorConvert, msgInnerExceptionConvert, msgStackTraceConvert);

                LogProvider.LogAtual.AddMensagem(cMensagemErro, TipoMensagemLog.Erro);

                cRetorno.erro = true;
                cRetorno.mensagem = cMensagemRetorno;

                return cRetorno;
            }

            try
            {

                using (DrateVio.Virtual.Services.WS.FUSIONDMS.FusiontrakWSService FusionWS = new DrateVio.Virtual.Services.WS.FUSIONDMS.FusiontrakWSService())
                {
                    FusionWS.Url = pIntegracaoFusionConfiguracao.UrlWebService;
                    cRetSendClientes = FusionWS.sendClientes(pIntegracaoFusionConfiguracao.UsuarioWebService, pIntegracaoFusionConfiguracao.SenhaWebService, cEnvSendClientes);
                }
            }
            catch (Exception ex)
            {
                // When the call throws, the request is still recorded with a null reply, so the
                // log keeps what was sent.
                GravarXMLSendClientes(pIdEntrega, pCnpjCpfCodigo, cEnvSendClientes, null);

                string msgErrorConvert = (ex.Message == null) ? "" : ex.Message.ToString();
                string msgInnerExceptionConvert = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string msgStackTraceConvert = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", msgErrorConvert);
                string cMensagemErro = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", msgErrorConvert, msgInnerExceptionConvert, msgStackTraceConvert);

                LogProvider.LogAtual.AddMensagem(cMensagemErro, TipoMensagemLog.Erro);

                cRetorno.erro = true;
                cRetorno.mensagem = cMensagemRetorno;

                return cRetorno;
            }

            // Recorded before parsing, so the raw reply is kept even if
            // ProcessarRetornoSendClientes throws.
            GravarXMLSendClientes(pIdEntrega, pCnpjCpfCodigo, cEnvSendClientes, cRetSendClientes);

            try
            {
                return ProcessarRetornoSendClientes(cRetSendClientes, pCnpjCpfCodigo);
            }
            catch (Exception ex)
            {
                string msgErrorConvert = (ex.Message == null) ? "" : ex.Message.ToString();
                string msgInnerExceptionConvert = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string msgStackTraceConvert = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", msgErrorConvert);
                string cMensagemErro = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", msgErrorConvert, msgInnerExceptionConvert, msgStackTraceConvert);

                LogProvider.LogAtual.AddMensagem(cMensagemErro, TipoMensagemLog.Erro);

                cRetorno.erro = true;
                cRetorno.mensagem = cMensagemRetorno;

                return cRetorno;
            }
        }

        /// <summary>
        /// Maps the sendClientes reply to a result and changes no database row. An empty reply
        /// means no answer. A first character other than { means plain text, which is returned as
        /// the message. After that, a non-empty success list wins. Otherwise the errors are joined,
        /// so ["A","B"] gives "Erros: A; B", while an empty error list gives "Rejeitado pelo WS.".
        /// </summary>
        public RetornoWSEnviarCliente ProcessarRetornoSendClientes(string pRetSendClientes, string pCnpjCpfCodigo)
        {
            RetornoWSEnviarCliente cRetorno = new RetornoWSEnviarCliente();

            if (string.IsNullOrEmpty(pRetSendClientes))
            {
                cRetorno.erro = true;
                cRetorno.mensagem = "Ocorreu erro ao consumir o webservice não foi possível obter o retorno.";

                return cRetorno;
            }

            if (pRetSendClientes.Substring(0, 1) != "{")
            {
                cRetorno.erro = true;
                cRetorno.mensagem = pRetSendClientes;

                return cRetorno;
            }

            // Reached only for text that starts with {. Malformed JSON throws here and is reported
            // by the catch in EnviarCliente.
            retSendClientes cRegistros = new JavaScriptSerializer().Deserialize<retSendClientes>(pRetSendClientes);

            if (cRegistros == null)
            {
                cRetorno.erro = true;
                cRetorno.mensagem = "Ocorreu um erro ao processar o retorno do WS.";

                return cRetorno;
            }

            // Success depends only on the success list having at least one entry. The errors are
            // not read in that case.
            if (cRegistros.success != null && cRegistros.success.Count() > 0)
            {
                cRetorno.erro = false;
                cRetorno.mensagem = "Sucesso!";

                return cRetorno;
            }
            else
            {
                if (cRegistros.errors.Count() == 0)
                {
                    cRetorno.erro = true;
                    cRetorno.mensagem = "Rejeitado pelo WS.";

                    return cRetorno;
                }
                else
                {
                    cRetorno.erro = true;
                    cRetorno.mensagem = null;
                    // mensagem starts as null, so the first item gets the "Erros: " prefix and
                    // each later item is appended after "; ".
                    foreach (string item in cRegistros.errors)
                    {
                        if (string.IsNullOrEmpty(cRetorno.mensagem))
                        {
                            cRetorno.mensagem = "Erros: " + item;
                        }
                        else
                        {
                            cRetorno.mensagem = cRetorno.mensagem + "; " + item;
                        }
                    }

                    return cRetorno;
                }
            }
        }

        /// <summary>
        /// Records a client exchange under operation 3, with the document code as the complement.
        /// When a reply exists, it tries to build the same "Erros: ..." summary as
        /// ProcessarRetornoSendClientes for the detailed message column. A null reply, as after a
        /// failed call, skips that step. Any parse failure leaves the summary null and does not
        /// stop the recording.
        /// </summary>
        private void GravarXMLSendClientes(long pIdEntrega, string pCnpjCpfCodigo, string pEnvSendClientes, string pRetSendClientes)
        {
            try
            {
                System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo("pt-BR");

                string cMensagemRetorno = null;

                if (!string.IsNullOrEmpty(pRetSendClientes))
                {
                    try
                    {
                        retSendClientes cRegistros = new JavaScriptSerializer().Deserialize<retSendClientes>(pRetSendClientes);

                        if (cRegistros.errors.Count() > 0)
                        {
                            foreach (string item in cRegistros.errors)
                            {
                                if (string.IsNullOrEmpty(cMensagemRetorno))
                                {
                                    cMensagemRetorno = "Erros: " + item;
                                }
                                else
                                {
                                    cMensagemRetorno = cMensagemRetorno + "; " + item;
                                }
                            }
                        }
                    }
                    catch { }
                }

                // The table row is keyed by the delivery id and operation 3, so a second client
                // send for the same delivery overwrites the first. With id 0, only the file below
                // is written.
                SaveXmlBD(pIdEntrega, 3, pCnpjCpfCodigo, pEnvSendClientes, pRetSendClientes, cMensagemRetorno);
                
                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Diagnostico);

                // The file name is the delivery id (or the timestamp when the id is 0), then "_",
                // then the code. For example, id 57 with code 123 gives 57_123.
                SaveXml("SendClientes", (pIdEntrega == 0 ? DateTime.Now.ToString("yyyyMMddHHmmss", cultureInfo) : pIdEntrega.ToString()) + "_" + pCnpjCpfCodigo, pEnvSendClientes, pRetSendClientes);
            }
            catch (Exception ex)
            {
                string msgErrorConvert = (ex.Message == null) ? "" : ex.Message.ToString();
                string msgInnerExceptionConvert = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string msgStackTraceConvert = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemErro = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", msgErrorConvert, msgInnerExceptionConvert, msgStackTraceConvert);

                LogProvider.LogAtual.AddMensagem(cMensagemErro, TipoMensagemLog.Erro);
            }
        }
        #endregion
        #endregion

        #region Métodos Privados
        /// <summary>
        /// Stores the connection that the BLL calls of this instance are given.
        /// </summary>
        public Fusion(PelvivioConnection pConexao)
        {
            conexao = pConexao;
        }

        #region SaveEntregaServico
        /// <summary>
        /// Sends one delivery, by its local id, and returns the outcome. The steps are: load the
        /// delivery and check that it is pending, load settings for its grupo/empresa, register the
        /// client, build the request, call saveEntregaServico, record the exchange, then process
        /// the reply. Only situations 1 and 2 are sent. Success later sets 3, so a delivery that
        /// was accepted is refused on later calls, while a rejected one, set back to 2, can be sent
        /// again.
        /// </summary>
        public RetornoWSEnviarEntrega EnviarEntrega(long pID)
        {
            RetornoWSEnviarEntrega cRetorno = new RetornoWSEnviarEntrega();
            RetornarIntegracaoFusionEntrega cRetornoIntregracaoFusionEntrega = null;
            DrateVio.Virtual.Types.Manutencao.Integracaofusion_Configuracao cIntegracaoConfiguracao = null;
            string cEnvSaveEntregaServico = null;
            string cRetSaveEntregaServico = null;
            List<string> cMensagemAdicional = new List<string>();

            try
            {
                // Problems with the lookup come back through Erro and Mensagem and are returned
                // without throwing.
                cRetornoIntregracaoFusionEntrega = new DrateVio.Virtual.BLL.Manutencao.Integracaofusion_Entrega(conexao).SelectIntegracaoFusionEntrega(pID);

                if (cRetornoIntregracaoFusionEntrega.Erro)
                {
                    cRetorno.erro = true;
                    cRetorno.mensagem = cRetornoIntregracaoFusionEntrega.Mensagem;

                    return cRetorno;
                }

                // Any situation outside 1 and 2 throws. The catch below returns that text as an
                // error, and nothing is sent.
                if (!(new List<int>() { 1, 2 }.Contains(cRetornoIntregracaoFusionEntrega.SituacaoIntegracao.Value)))
                {
                    throw new Exception("Processo Abortado! Registro encontra-se em situação diferente de pendente.");
                }

                // Settings come from the delivery's own grupo and empresa.
                cIntegracaoConfiguracao = ObterConfiguracao(cRetornoIntregracaoFusionEntrega.Grupo.Value, cRetornoIntregracaoFusionEntrega.Empresa.Value);
            }
            catch (Exception ex)
            {
                string msgErrorConvert = (ex.Message == null) ? "" : ex.Message.ToString();
                string msgInnerExceptionConvert = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string msgStackTraceConvert = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", msgErrorConvert);
                string cMensagemErro = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", msgErrorConvert, msgInnerExceptionConvert, msgStackTraceConvert);

                LogProvider.LogAtual.AddMensagem(cMensagemErro, TipoMensagemLog.Erro);

                cRetorno.erro = true;
                cRetorno.mensagem = cMensagemRetorno;

                return cRetorno;
            }

            try
            {
                // The client is registered before the delivery is sent. A client failure is only
                // kept as an extra message, prefixed with "[CADASTRO CLIENTE]", and the delivery
                // send goes on. pID links the client's log row to this delivery.
                DrateVio.Virtual.Types.Fusion.RetornoWSEnviarCliente cRetornoEnviarCliente = EnviarCliente(cIntegracaoConfiguracao, cIntegracaoConfiguracao.Grupo, cIntegracaoConfiguracao.Empresa, cRetornoIntregracaoFusionEntrega.CnpjCpfCodigoCliente, pID);

                if (cRetornoEnviarCliente.erro)
                {
                    cMensagemAdicional.Add("[CADASTRO CLIENTE]: " + cRetornoEnviarCliente.mensagem);
                }
            }
            catch (Exception ex)
            {
                // An exception from the client step is logged only. Unlike the other catches, this
                // one does not return, so the delivery is still built and sent.
                string msgErrorConvert = (ex.Message == null) ? "" : ex.Message.ToString();
                string msgInnerExceptionConvert = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string msgStackTraceConvert = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", msgErrorConvert);
                string cMensagemErro = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", msgErrorConvert, msgInnerExceptionConvert, msgStackTraceConvert);

                LogProvider.LogAtual.AddMensagem(cMensagemErro, TipoMensagemLog.Erro);
            }

            try
            {

                // Builds the delivery request from the looked-up record and wraps it in a one-item
                // list, so the body is a JSON array.
                DrateVio.Virtual.BLL.Fusion.SaveEntregaServico cGerarRequisicaoSaveEntregaServico = new DrateVio.Virtual.BLL.Fusion.SaveEntregaServico(conexao);

                List<DrateVio.Virtual.Types.Fusion.saveEntregaServico> cListaEntrega = new List<DrateVio.Virtual.Types.Fusion.saveEntregaServico>();

                cListaEntrega.Add(cGerarRequisicaoSaveEntregaServico.GerarSaveEntregaServico(cRetornoIntregracaoFusionEntrega));

                cEnvSaveEntregaServico = new JavaScriptSerializer().Serialize(cListaEntrega);
            }
            catch (Exception ex)
            {
                string msgErrorConvert = (ex.Message == null) ? "" : ex.Message.ToString();
                string msgInnerExceptionConvert = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string msgStackTraceConvert = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", msgErrorConvert);
                string cMensagemErro = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", msgErrorConvert, msgInnerExceptionConvert, msgStackTraceConvert);

                LogProvider.LogAtual.AddMensagem(cMensagemErro, TipoMensagemLog.Erro);

                cRetorno.erro = true;
                cRetorno.mensagem = cMensagemRetorno;

                return cRetorno;
            }

            try
            {

                using (DrateVio.Virtual.Services.WS.FUSIONDMS.FusiontrakWSService FusionWS = new DrateVio.Virtual.Services.WS.FUSIONDMS.FusiontrakWSService())
                {
                    FusionWS.Url = cIntegracaoConfiguracao.UrlWebService;
                    cRetSaveEntregaServico = FusionWS.saveEntregaServico(cIntegracaoConfiguracao.UsuarioWebService, cIntegracaoConfiguracao.SenhaWebService, cEnvSaveEntregaServico);
                }
            }
            catch (Exception ex)
            {
                // Even when the call throws, the request is recorded against the delivery id with
                // a null reply, so the table keeps what was sent.
                GravarXMLSaveEntregaServico(pID, cEnvSaveEntregaServico, null);

                string msgErrorConvert = (ex.Message == null) ? "" : ex.Message.ToString();
                string msgInnerExceptionConvert = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string msgStackTraceConvert = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", msgErrorConvert);
                string cMensagemErro = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", msgErrorConvert, msgInnerExceptionConvert, msgStackTraceConvert);

                LogProvider.LogAtual.AddMensagem(cMensagemErro, TipoMensagemLog.Erro);

                cRetorno.erro = true;
                cRetorno.mensagem = cMensagemRetorno;

                return cRetorno;
            }

            // Recorded before processing, so the reply is stored even if the update in
            // ProcessarRetornoSaveEntregaServico throws.
            GravarXMLSaveEntregaServico(pID, cEnvSaveEntregaServico, cRetSaveEntregaServico);

            try
            {
                // Processing also writes the delivery row. An exception there is returned as an
                // error result, even when the service's reply itself was a success.
                return ProcessarRetornoSaveEntregaServico(cRetSaveEntregaServico, pID, cMensagemAdicional);
            }
            catch (Exception ex)
            {
                string msgErrorConvert = (ex.Message == null) ? "" : ex.Message.ToString();
                string msgInnerExceptionConvert = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string msgStackTraceConvert = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", msgErrorConvert);
                string cMensagemErro = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", msgErrorConvert, msgInnerExceptionConvert, msgStackTraceConvert);

                LogProvider.LogAtual.AddMensagem(cMensagemErro, TipoMensagemLog.Erro);

                cRetorno.erro = true;
                cRetorno.mensagem = cMensagemRetorno;

                return cRetorno;
            }
        }

        /// <summary>
        /// Parses the reply and writes the outcome to the delivery row. Empty replies and non-JSON
        /// replies return an error without touching the row, so it keeps its earlier situation. A
        /// non-empty success list sets SituacaoIntegracao to 3 with a fixed description. Otherwise
        /// the row gets 2 and the composed rejection text. DtEnviows and DtAlt are set to now in
        /// both cases.
        /// </summary>
        public RetornoWSEnviarEntrega ProcessarRetornoSaveEntregaServico(string pRetSaveEntregaServico, long pID, List<string> pMensagemAdicional)
        {
            RetornoWSEnviarEntrega cRetorno = new RetornoWSEnviarEntrega();

            if (string.IsNullOrEmpty(pRetSaveEntregaServico))
            {
                cRetorno.erro = true;
                cRetorno.mensagem = "Ocorreu erro ao consumir o webservice não foi possível obter o retorno.";

                return cRetorno;
            }

            if (pRetSaveEntregaServico.Substring(0, 1) != "{")
            {
                cRetorno.erro = true;
                cRetorno.mensagem = pRetSaveEntregaServico;

                return cRetorno;
            }

            // Malformed JSON throws here and is caught in EnviarEntrega, before any row update.
            retSaveEntregaServico cRegistros = new JavaScriptSerializer().Deserialize<retSaveEntregaServico>(pRetSaveEntregaServico);

            if (cRegistros == null)
            {
                cRetorno.erro = true;
                cRetorno.mensagem = "Ocorreu um erro ao processar o retorno do WS.";

                return cRetorno;
            }

            // Success depends only on the success list. erro_detalhes is not read in that case.
            if (cRegistros.success != null && cRegistros.success.Count() > 0)
            {
                cRetorno.erro = false;
                cRetorno.mensagem = "Sucesso!";

                DrateVio.Virtual.BLL.Manutencao.Integracaofusion_Entrega cIntegracaofusionEntregaBLL = new DrateVio.Virtual.BLL.Manutencao.Integracaofusion_Entrega(conexao);
                // The row is read again by id so that the update writes the current state.
                DrateVio.Virtual.Types.Manutencao.Integracaofusion_Entrega cIntegracaofusionEntrega = cIntegracaofusionEntregaBLL.Select(pID);

                cIntegracaofusionEntrega.SituacaoIntegracao = 3;
                cIntegracaofusionEntrega.DescricaoRespostaWS = "Enviado com sucesso!";
                cIntegracaofusionEntrega.DtEnviows = DateTime.Now;
                cIntegracaofusionEntrega.DtAlt = DateTime.Now;

                cIntegracaofusionEntregaBLL.Update(cIntegracaofusionEntrega);

                return cRetorno;
            }
            else
            {
                cRetorno.erro = true;

                // Errors here are objects that carry an order number and a description, unlike the
                // plain strings of the client, driver and vehicle replies.
                if (cRegistros.erro_detalhes.Count() == 0)
                {
                    cRetorno.mensagem = "Rejeitado pelo WS.";
                }
                else
                {
                    cRetorno.mensagem = null;
                    // For the details (10, "X") and (11, "Y"), this builds "Rejeitado: Pedido -
                    // 10, erro - X; Pedido - 11, erro - Y".
                    foreach (errodetalhe item in cRegistros.erro_detalhes)
                    {
                        if (string.IsNullOrEmpty(cRetorno.mensagem))
                        {
                            cRetorno.mensagem = "Rejeitado: Pedido - " + item.pedido + ", erro - " + item.descricao;
                        }
                        else
                        {
                            cRetorno.mensagem = cRetorno.mensagem + "; Pedido - " + item.pedido + ", erro - " + item.descricao;
                        }
                    }
                }

                DrateVio.Virtual.BLL.Manutencao.Integracaofusion_Entrega cIntegracaofusionEntregaBLL = new DrateVio.Virtual.BLL.Manutencao.Integracaofusion_Entrega(conexao);
                DrateVio.Virtual.Types.Manutencao.Integracaofusion_Entrega cIntegracaofusionEntrega = cIntegracaofusionEntregaBLL.Select(pID);

                // Setting 2 keeps the delivery sendable, because EnviarEntrega accepts situations
                // 1 and 2.
                cIntegracaofusionEntrega.SituacaoIntegracao = 2;
                // The same text that is returned to the caller is stored on the row.
                cIntegracaofusionEntrega.DescricaoRespostaWS = cRetorno.mensagem;
                cIntegracaofusionEntrega.DtEnviows = DateTime.Now;
                cIntegracaofusionEntrega.DtAlt = DateTime.Now;

                cIntegracaofusionEntregaBLL.Update(cIntegracaofusionEntrega);

                return cRetorno;
            }
        }
        #endregion

        #region Xml
        /// <summary>
        /// Writes the request and the reply to a file through FileSystemHelper. The directory
        /// style, the service name taken from TipoIntegracao.Fusion and the partner name are fixed;
        /// only the per-operation name and the file complement vary. Either text may be null, for
        /// example a fetch has no request and a failed call has no reply.
        /// </summary>
        private void SaveXml(string pNomeServico, string pComplementoNome, string pXmlEnvio, string pXmlRetorno)
        {
            FileSystemHelper cFileSystemHelper;

            cFileSystemHelper = new FileSystemHelper();
            cFileSystemHelper.DirectoryStyle = Util.Enums.DirectoryStyle.Directory_ymdhms;
            cFileSystemHelper.ServiceName = Shared.Enums.TipoIntegracao.Fusion.ToString();
            cFileSystemHelper.PartnerName = "FUSION";
            cFileSystemHelper.PartnerServiceName = pNomeServico;

            cFileSystemHelper.SaveXml(pComplementoNome, pXmlEnvio, pXmlRetorno);

            // Dispose is called right after the save, on the same path.
            cFileSystemHelper.Dispose();
        }

        /// <summary>
        /// Inserts or updates the log row keyed by id and operation code. The callers pass 1 for
        /// deliveries, 2 for getIntErp, 3 for clients, 4 for drivers, 5 for vehicles and 6 for
        /// setIntErp. An id of 0 writes nothing. Empty texts are stored as null. An update changes
        /// only the two texts, the detailed message and DtAlt, so Complemento keeps the value from
        /// the first insert.
        /// </summary>
        private void SaveXmlBD(long pIdIntegracaoFusion, int pOperacao, string pComplemento, string pXmlEnvio, string pXmlRetorno, string cMensagemRetornoDetalhada = null)
        {
            if (pIdIntegracaoFusion == 0)
            {
                return;
            }

            DrateVio.Virtual.BLL.Manutencao.Integracaofusion_Retornows cIntegracaofusionRetornowsBLL = new DrateVio.Virtual.BLL.Manutencao.Integracaofusion_Retornows();
            DrateVio.Virtual.Types.Manutencao.Integracaofusion_Retornows cIntegracaofusionRetornows = new DrateVio.Virtual.Types.Manutencao.Integracaofusion_Retornows();

            // Select by id and operation decides between the update and the insert below.
            cIntegracaofusionRetornows = cIntegracaofusionRetornowsBLL.Select(pIdIntegracaoFusion, pOperacao);

            if (cIntegracaofusionRetornows.HasRow)
            {
                // An empty string and null end up stored the same way, as null.
                cIntegracaofusionRetornows.XmlEnvio = string.IsNullOrEmpty(pXmlEnvio) ? null : pXmlEnvio;
                cIntegracaofusionRetornows.XmlRetorno = string.IsNullOrEmpty(pXmlRetorno) ? null : pXmlRetorno;
                cIntegracaofusionRetornows.MensagemRetornodetalhada = cMensagemRetornoDetalhada;
                cIntegracaofusionRetornows.DtAlt = DateTime.Now;

                cIntegracaofusionRetornowsBLL.Update(cIntegracaofusionRetornows);

                return;
            }

            // New rows take the next sequence id and record both keys, so a later call with the
            // same pair finds this row and updates it.
            cIntegracaofusionRetornows.id = cIntegracaofusionRetornowsBLL.GeraSequencia();
            cIntegracaofusionRetornows.Operacao = pOperacao;
            cIntegracaofusionRetornows.idIntegracaofusion = pIdIntegracaoFusion;
            cIntegracaofusionRetornows.Complemento = pComplemento;
            cIntegracaofusionRetornows.XmlEnvio = string.IsNullOrEmpty(pXmlEnvio) ? null : pXmlEnvio;
            cIntegracaofusionRetornows.XmlRetorno = string.IsNullOrEmpty(pXmlRetorno) ? null : pXmlRetorno;
            cIntegracaofusionRetornows.MensagemRetornodetalhada = cMensagemRetornoDetalhada;
            cIntegracaofusionRetornows.DtInc = DateTime.Now;

            cIntegracaofusionRetornowsBLL.Insert(cIntegracaofusionRetornows);
        }

        /// <summary>
        /// Records a delivery exchange under operation 1, with the delivery id as the file
        /// complement. The detailed message is built like the rejection text in
        /// ProcessarRetornoSaveEntregaServico, but only from erro_detalhes. A reply that parses
        /// with no details therefore stores null. A null reply skips parsing, and any parse failure
        /// is swallowed so the recording still happens.
        /// </summary>
        private void GravarXMLSaveEntregaServico(long pID, string pEnvSaveEntregaServico, string pRetSaveEntregaServico)
        {
            try
            {
                string cMensagemRetorno = null;

                if (!string.IsNullOrEmpty(pRetSaveEntregaServico))
                {
                    try
                    {
                        retSaveEntregaServico cRegistros = new JavaScriptSerializer().Deserialize<retSaveEntregaServico>(pRetSaveEntregaServico);

                        if (cRegistros.erro_detalhes.Count() > 0)
                        {
                            foreach (errodetalhe item in cRegistros.erro_detalhes)
                            {
                                if (string.IsNullOrEmpty(cMensagemRetorno))
                                {
                                    cMensagemRetorno = "Rejeitado: Pedido - " + item.pedido + ", erro - " + item.descricao;
                                }
                                else
                                {
                                    cMensagemRetorno = cMensagemRetorno + "; Pedido - " + item.pedido + ", erro - " + item.descricao;
                                }
                            }
                        }
                    }
                    catch { }
                }

                // Keyed by the delivery id with operation 1, so each send of the same delivery
                // overwrites its row. No complement is stored.
                SaveXmlBD(pID, 1, null, pEnvSaveEntregaServico, pRetSaveEntregaServico, cMensagemRetorno);

                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Diagnostico);

                // Unlike the client, driver and vehicle files, the name is only the id, with no
                // timestamp and no suffix.
                SaveXml("SaveEntregaServico", pID.ToString(), pEnvSaveEntregaServico, pRetSaveEntregaServico);
            }
            catch (Exception ex)
            {
                string msgErrorConvert = (ex.Message == null) ? "" : ex.Message.ToString();
                string msgInnerExceptionConvert = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string msgStackTraceConvert = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemErro = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", msgErrorConvert, msgInnerExceptionConvert, msgStackTraceConvert);

                LogProvider.LogAtual.AddMensagem(cMensagemErro, TipoMensagemLog.Erro);
            }
        }
        #endregion

        /// <summary>
        /// Loads the integration settings for grupo/empresa and checks, in this order, the row, the
        /// URL, the user and the password. The first missing item throws a message naming grupo and
        /// empresa, and the callers return that text as the result. A returned object has all three
        /// web service values non-empty.
        /// </summary>
        private DrateVio.Virtual.Types.Manutencao.Integracaofusion_Configuracao ObterConfiguracao(int pGrupo, int pEmpresa)
        {
            DrateVio.Virtual.Types.Manutencao.Integracaofusion_Configuracao cRetorno = new DrateVio.Virtual.BLL.Manutencao.Integracaofusion_Configuracao(conexao).Select(pGrupo, pEmpresa);

            if (!cRetorno.HasRow)
            {
                throw new Exception(string.Format("Processo Abortado! Não foi encontrada configuração de integração para o grupo {0} e empresa {1}.", pGrupo, pEmpresa));
            }

            if (string.IsNullOrEmpty(cRetorno.UrlWebService))
            {
                throw new Exception(string.Format("Processo Abortado! URL do webservice não definida para configuração de integração do grupo {0} e empresa {1}.", pGrupo, pEmpresa));
            }

            if (string.IsNullOrEmpty(cRetorno.UsuarioWebService))
            {
                throw new Exception(string.Format("Processo Abortado! Usuário do webservice não definido para configuração de integração do grupo {0} e empresa {1}.", pGrupo, pEmpresa));
            }

            if (string.IsNullOrEmpty(cRetorno.SenhaWebService))
            {
                throw new Exception(string.Format("Processo Abortado! Senha do webservice não definido para configuração de integração do grupo {0} e empresa {1}.", pGrupo, pEmpresa));
            }

            return cRetorno;
        }
        #endregion

        #region SendMotoristas
        /// <summary>
        /// Same chain as EnviarCliente, but for a driver. The record is read with
        /// SelectIntegracaoFusionCliente by document code, turned into a request by the
        /// SendMotoristas BLL and sent with sendMotoristas. A null configuration is loaded for
        /// pGrupo and pEmpresa, and the lookup then uses the configuration's own Grupo and Empresa.
        /// Id 0 means the exchange is only written to a file.
        /// </summary>
        public RetornoWSEnviarMotorista EnviarMotorista(DrateVio.Virtual.Types.Manutencao.Integracaofusion_Configuracao pIntegracaoFusionConfiguracao, int pGrupo, int pEmpresa, string pCnpjCpfCodigo, long pIdEntrega = 0)
        {
            RetornoWSEnviarMotorista cRetorno = new RetornoWSEnviarMotorista();
            RetornarIntegracaoFusionCliente cRetornoIntregracaoFusionCliente = null;
            string cEnvSendMotoristas = null;
            string cRetSendMotoristas = null;

            try
            {
                if (pIntegracaoFusionConfiguracao == null)
                {
                    pIntegracaoFusionConfiguracao = ObterConfiguracao(pGrupo, pEmpresa);
                }

                // Problems with the lookup come back through Erro and Mensagem and are returned as
                // they are, without throwing.
                cRetornoIntregracaoFusionCliente = new DrateVio.Virtual.BLL.Manutencao.Integracaofusion_Entrega(conexao).SelectIntegracaoFusionCliente(pIntegracaoFusionConfiguracao.Grupo, pIntegracaoFusionConfiguracao.Empresa, pCnpjCpfCodigo);

                if (cRetornoIntregracaoFusionCliente.Erro)
                {
                    cRetorno.erro = true;
                    cRetorno.mensagem = cRetornoIntregracaoFusionCliente.Mensagem;

                    return cRetorno;
                }
            }
            catch (Exception ex)
            {
                string msgErrorConvert = (ex.Message == null) ? "" : ex.Message.ToString();
                string msgInnerExceptionConvert = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string msgStackTraceConvert = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", msgErrorConvert);
                string cMensagemErro = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", msgErrorConvert, msgInnerExceptionConvert, msgStackTraceConvert);

                LogProvider.LogAtual.AddMensagem(cMensagemErro, TipoMensagemLog.Erro);

                cRetorno.erro = true;
                cRetorno.mensagem = cMensagemRetorno;

                return cRetorno;
            }

            try
            {

                DrateVio.Virtual.BLL.Fusion.SendMotoristas cGerarRequisicaoSendMotorista = new DrateVio.Virtual.BLL.Fusion.SendMotoristas(conexao);

                List<DrateVio.Virtual.Types.Fusion.SendMotoristas> cListaSendMotoristas = new List<DrateVio.Virtual.Types.Fusion.SendMotoristas>();

                // The single driver request is wrapped in a list, so the body sent is a JSON array
                // with one element.
                cListaSendMotoristas.Add(cGerarRequisicaoSendMotorista.GerarSendMotoristas(cRetornoIntregracaoFusionCliente));

                cEnvSendMotoristas = new JavaScriptSerializer().Serialize(cListaSendMotoristas);
            }
            catch (Exception ex)
            {
                string msgErrorConvert = (ex.Message == null) ? "" : ex.Message.ToString();
                string msgInnerExceptionConvert = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string msgStackTraceConvert = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", msgErrorConvert);
                string cMensagemErro = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", msgErrorConvert, msgInnerExceptionConvert, msgStackTraceConvert);

                LogProvider.LogAtual.AddMensagem(cMensagemErro, TipoMensagemLog.Erro);

                cRetorno.erro = true;
                cRetorno.mensagem = cMensagemRetorno;

                return cRetorno;
            }

            try
            {

                using (DrateVio.Virtual.Services.WS.FUSIONDMS.FusiontrakWSService FusionWS = new DrateVio.Virtual.Services.WS.FUSIONDMS.FusiontrakWSService())
                {
                    FusionWS.Url = pIntegracaoFusionConfiguracao.UrlWebService;
                    cRetSendMotoristas = FusionWS.sendMotoristas(pIntegracaoFusionConfiguracao.UsuarioWebService, pIntegracaoFusionConfiguracao.SenhaWebService, cEnvSendMotoristas);
                }
            }
            catch (Exception ex)
            {
                // When the call throws, the request is still recorded with a null reply.
                GravarXMLSendMotoristas(pIdEntrega, pCnpjCpfCodigo, cEnvSendMotoristas, null);

                string msgErrorConvert = (ex.Message == null) ? "" : ex.Message.ToString();
                string msgInnerExceptionConvert = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string msgStackTraceConvert = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", msgErrorConvert);
                string cMensagemErro = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", msgErrorConvert, msgInnerExceptionConvert, msgStackTraceConvert);

                LogProvider.LogAtual.AddMensagem(cMensagemErro, TipoMensagemLog.Erro);

                cRetorno.erro = true;
                cRetorno.mensagem = cMensagemRetorno;

                return cRetorno;
            }

            // Recorded before parsing, so the raw reply survives a processing exception.
            GravarXMLSendMotoristas(pIdEntrega, pCnpjCpfCodigo, cEnvSendMotoristas, cRetSendMotoristas);

            try
            {
                return ProcessarRetornoSendMotoristas(cRetSendMotoristas, pCnpjCpfCodigo);
            }
            catch (Exception ex)
            {
                string msgErrorConvert = (ex.Message == null) ? "" : ex.Message.ToString();
                string msgInnerExceptionConvert = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string msgStackTraceConvert = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", msgErrorConvert);
                string cMensagemErro = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", msgErrorConvert, msgInnerExceptionConvert, msgStackTraceConvert);

                LogProvider.LogAtual.AddMensagem(cMensagemErro, TipoMensagemLog.Erro);

                cRetorno.erro = true;
                cRetorno.mensagem = cMensagemRetorno;

                return cRetorno;
            }
        }

        /// <summary>
        /// Follows the same rules as ProcessarRetornoSendClientes: the reply must start with {, a
        /// non-empty success list decides success, errors are joined after "Erros: " with "; ", and
        /// an empty list gives "Rejeitado pelo WS.". No database row changes.
        /// </summary>
        public RetornoWSEnviarMotorista ProcessarRetornoSendMotoristas(string pRetSendMotoristas, string pCnpjCpfCodigo)
        {
            RetornoWSEnviarMotorista cRetorno = new RetornoWSEnviarMotorista();

            if (string.IsNullOrEmpty(pRetSendMotoristas))
            {
                cRetorno.erro = true;
                cRetorno.mensagem = "Ocorreu erro ao consumir o webservice não foi possível obter o retorno.";

                return cRetorno;
            }

            if (pRetSendMotoristas.Substring(0, 1) != "{")
            {
                cRetorno.erro = true;
                cRetorno.mensagem = pRetSendMotoristas;

                return cRetorno;
            }

            retSendMotoristas cRegistros = new JavaScriptSerializer().Deserialize<retSendMotoristas>(pRetSendMotoristas);

            if (cRegistros == null)
            {
                cRetorno.erro = true;
                cRetorno.mensagem = "Ocorreu um erro ao processar o retorno do WS.";

                return cRetorno;
            }

            // The error list is read only when success is missing or empty.
            if (cRegistros.success != null && cRegistros.success.Count() > 0)
            {
                cRetorno.erro = false;
                cRetorno.mensagem = "Sucesso!";

                return cRetorno;
            }
            else
            {
                if (cRegistros.errors.Count() == 0)
                {
                    cRetorno.erro = true;
                    cRetorno.mensagem = "Rejeitado pelo WS.";

                    return cRetorno;
                }
                else
                {
                    cRetorno.erro = true;
                    cRetorno.mensagem = null;
                    foreach (string item in cRegistros.errors)
                    {
                        if (string.IsNullOrEmpty(cRetorno.mensagem))
                        {
                            cRetorno.mensagem = "Erros: " + item;
                        }
                        else
                        {
                            cRetorno.mensagem = cRetorno.mensagem + "; " + item;
                        }
                    }

                    return cRetorno;
                }
            }
        }

        /// <summary>
        /// Records a driver exchange under operation 4, with the document code as the complement.
        /// It tries to build an "Erros: ..." summary from the reply for the detailed message
        /// column, and a parse failure just leaves that summary null.
        /// </summary>
        private void GravarXMLSendMotoristas(long pIdEntrega, string pCnpjCpfCodigo, string pEnvSendMotoristas, string pRetSendMotoristas)
        {
            try
            {
                System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo("pt-BR");

                string cMensagemRetorno = null;

                if (!string.IsNullOrEmpty(pRetSendMotoristas))
                {
                    try
                    {
                        retSendMotoristas cRegistros = new JavaScriptSerializer().Deserialize<retSendMotoristas>(pRetSendMotoristas);

                        if (cRegistros.errors.Count() > 0)
                        {
                            foreach (string item in cRegistros.errors)
                            {
                                if (string.IsNullOrEmpty(cMensagemRetorno))
                                {
                                    cMensagemRetorno = "Erros: " + item;
                                }
                                else
                                {
                                    cMensagemRetorno = cMensagemRetorno + "; " + item;
                                }
                            }
                        }
                    }
                    catch { }
                }

                // With a nonzero delivery id, the row for that id and operation 4 is inserted or
                // overwritten; with id 0 the table is skipped.
                SaveXmlBD(pIdEntrega, 4, pCnpjCpfCodigo, pEnvSendMotoristas, pRetSendMotoristas, cMensagemRetorno);

                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Diagnostico);

                // The name is the id (or the timestamp when the id is 0), then "_", then the code.
                // For example, id 57 with code 123 gives 57_123.
                SaveXml("SendMotoristas", (pIdEntrega == 0 ? DateTime.Now.ToString("yyyyMMddHHmmss", cultureInfo) : pIdEntrega.ToString()) + "_" + pCnpjCpfCodigo, pEnvSendMotoristas, pRetSendMotoristas);
            }
            catch (Exception ex)
            {
                string msgErrorConvert = (ex.Message == null) ? "" : ex.Message.ToString();
                string msgInnerExceptionConvert = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string msgStackTraceConvert = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemErro = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", msgErrorConvert, msgInnerExceptionConvert, msgStackTraceConvert);

                LogProvider.LogAtual.AddMensagem(cMensagemErro, TipoMensagemLog.Erro);
            }
        }
        #endregion

        #region SendVeiculos
        /// <summary>
        /// Same chain as EnviarCliente, but for a vehicle identified by its plate. The record is
        /// read with SelectIntegracaoFusionVeiculo, built into a request by the SendVeiculos BLL
        /// and sent with sendVeiculos. A null configuration is loaded for pGrupo and pEmpresa. Id 0
        /// means the exchange is only written to a file.
        /// </summary>
        public RetornoWSEnviarVeiculo EnviarVeiculo(DrateVio.Virtual.Types.Manutencao.Integracaofusion_Configuracao pIntegracaoFusionConfiguracao, int pGrupo, int pEmpresa, string pPlaca, long pIdEntrega = 0)
        {
            RetornoWSEnviarVeiculo cRetorno = new RetornoWSEnviarVeiculo();
            RetornarIntegracaoFusionVeiculo cRetornoIntregracaoFusionVeiculo = null;
            string cEnvSendVeiculos = null;
            string cRetSendVeiculos = null;

            try
            {
                if (pIntegracaoFusionConfiguracao == null)
                {
                    pIntegracaoFusionConfiguracao = ObterConfiguracao(pGrupo, pEmpresa);
                }

                // The lookup uses the configuration's Grupo and Empresa, and problems come back
                // through Erro and Mensagem without throwing.
                cRetornoIntregracaoFusionVeiculo = new DrateVio.Virtual.BLL.Manutencao.Integracaofusion_Entrega(conexao).SelectIntegracaoFusionVeiculo(pIntegracaoFusionConfiguracao.Grupo, pIntegracaoFusionConfiguracao.Empresa, pPlaca);

                if (cRetornoIntregracaoFusionVeiculo.Erro)
                {
                    cRetorno.erro = true;
                    cRetorno.mensagem = cRetornoIntregracaoFusionVeiculo.Mensagem;

                    return cRetorno;
                }
            }
            catch (Exception ex)
            {
                string msgErrorConvert = (ex.Message == null) ? "" : ex.Message.ToString();
                string msgInnerExceptionConvert = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string msgStackTraceConvert = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", msgErrorConvert);
                string cMensagemErro = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", msgErrorConvert, msgInnerExceptionConvert, msgStackTraceConvert);

                LogProvider.LogAtual.AddMensagem(cMensagemErro, TipoMensagemLog.Erro);

                cRetorno.erro = true;
                cRetorno.mensagem = cMensagemRetorno;

                return cRetorno;
            }

            try
            {

                DrateVio.Virtual.BLL.Fusion.SendVeiculos cGerarRequisicaoSendVeiculo = new DrateVio.Virtual.BLL.Fusion.SendVeiculos(conexao);

                List<DrateVio.Virtual.Types.Fusion.SendVeiculos> cListaSendVeiculos = new List<DrateVio.Virtual.Types.Fusion.SendVeiculos>();

                // The single vehicle request is wrapped in a list, so the body is a JSON array
                // with one element.
                cListaSendVeiculos.Add(cGerarRequisicaoSendVeiculo.GerarSendVeiculos(cRetornoIntregracaoFusionVeiculo));

                cEnvSendVeiculos = new JavaScriptSerializer().Serialize(cListaSendVeiculos);
            }
            catch (Exception ex)
            {
                string msgErrorConvert = (ex.Message == null) ? "" : ex.Message.ToString();
                string msgInnerExceptionConvert = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string msgStackTraceConvert = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", msgErrorConvert);
                string cMensagemErro = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", msgErrorConvert, msgInnerExceptionConvert, msgStackTraceConvert);

                LogProvider.LogAtual.AddMensagem(cMensagemErro, TipoMensagemLog.Erro);

                cRetorno.erro = true;
                cRetorno.mensagem = cMensagemRetorno;

                return cRetorno;
            }

            try
            {

                using (DrateVio.Virtual.Services.WS.FUSIONDMS.FusiontrakWSService FusionWS = new DrateVio.Virtual.Services.WS.FUSIONDMS.FusiontrakWSService())
                {
                    FusionWS.Url = pIntegracaoFusionConfiguracao.UrlWebService;
                    cRetSendVeiculos = FusionWS.sendVeiculos(pIntegracaoFusionConfiguracao.UsuarioWebService, pIntegracaoFusionConfiguracao.SenhaWebService, cEnvSendVeiculos);
                }
            }
            catch (Exception ex)
            {
                // When the call throws, the request is still recorded with a null reply.
                GravarXMLSendVeiculos(pIdEntrega, pPlaca, cEnvSendVeiculos, null);

                string msgErrorConvert = (ex.Message == null) ? "" : ex.Message.ToString();
                string msgInnerExceptionConvert = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string msgStackTraceConvert = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", msgErrorConvert);
                string cMensagemErro = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", msgErrorConvert, msgInnerExceptionConvert, msgStackTraceConvert);

                LogProvider.LogAtual.AddMensagem(cMensagemErro, TipoMensagemLog.Erro);

                cRetorno.erro = true;
                cRetorno.mensagem = cMensagemRetorno;

                return cRetorno;
            }

            // Recorded before parsing, so the raw reply survives a processing exception.
            GravarXMLSendVeiculos(pIdEntrega, pPlaca, cEnvSendVeiculos, cRetSendVeiculos);

            try
            {
                return ProcessarRetornoSendVeiculos(cRetSendVeiculos, pPlaca);
            }
            catch (Exception ex)
            {
                string msgErrorConvert = (ex.Message == null) ? "" : ex.Message.ToString();
                string msgInnerExceptionConvert = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string msgStackTraceConvert = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemRetorno = string.Format("{0}", msgErrorConvert);
                string cMensagemErro = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", msgErrorConvert, msgInnerExceptionConvert, msgStackTraceConvert);

                LogProvider.LogAtual.AddMensagem(cMensagemErro, TipoMensagemLog.Erro);

                cRetorno.erro = true;
                cRetorno.mensagem = cMensagemRetorno;

                return cRetorno;
            }
        }

        /// <summary>
        /// Follows the same rules as the client and driver parsers: empty means no answer, a first
        /// character other than { returns the raw text, and a non-empty success list is a success.
        /// Otherwise the errors are joined, so ["A","B"] gives "Erros: A; B", and an empty list
        /// gives "Rejeitado pelo WS.". No database row changes.
        /// </summary>
        public RetornoWSEnviarVeiculo ProcessarRetornoSendVeiculos(string pRetSendVeiculos, string pPlaca)
        {
            RetornoWSEnviarVeiculo cRetorno = new RetornoWSEnviarVeiculo();

            if (string.IsNullOrEmpty(pRetSendVeiculos))
            {
                cRetorno.erro = true;
                cRetorno.mensagem = "Ocorreu erro ao consumir o webservice não foi possível obter o retorno.";

                return cRetorno;
            }

            if (pRetSendVeiculos.Substring(0, 1) != "{")
            {
                cRetorno.erro = true;
                cRetorno.mensagem = pRetSendVeiculos;

                return cRetorno;
            }

            retSendVeiculos cRegistros = new JavaScriptSerializer().Deserialize<retSendVeiculos>(pRetSendVeiculos);

            if (cRegistros == null)
            {
                cRetorno.erro = true;
                cRetorno.mensagem = "Ocorreu um erro ao processar o retorno do WS.";

                return cRetorno;
            }

            if (cRegistros.success != null && cRegistros.success.Count() > 0)
            {
                cRetorno.erro = false;
                cRetorno.mensagem = "Sucesso!";

                return cRetorno;
            }
            else
            {
                if (cRegistros.errors.Count() == 0)
                {
                    cRetorno.erro = true;
                    cRetorno.mensagem = "Rejeitado pelo WS.";

                    return cRetorno;
                }
                else
                {
                    cRetorno.erro = true;
                    cRetorno.mensagem = null;
                    foreach (string item in cRegistros.errors)
                    {
                        if (string.IsNullOrEmpty(cRetorno.mensagem))
                        {
                            cRetorno.mensagem = "Erros: " + item;
                        }
                        else
                        {
                            cRetorno.mensagem = cRetorno.mensagem + "; " + item;
                        }
                    }

                    return cRetorno;
                }
            }
        }

        /// <summary>
        /// Records a vehicle exchange under operation 5, with the plate as the complement. It tries
        /// to build an "Erros: ..." summary from the reply, and a parse failure leaves that summary
        /// null without stopping the recording.
        /// </summary>
        private void GravarXMLSendVeiculos(long pIdEntrega, string pPlaca, string pEnvSendVeiculos, string pRetSendVeiculos)
        {
            try
            {
                System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo("pt-BR");

                string cMensagemRetorno = null;

                if (!string.IsNullOrEmpty(pRetSendVeiculos))
                {
                    try
                    {
                        retSendVeiculos cRegistros = new JavaScriptSerializer().Deserialize<retSendVeiculos>(pRetSendVeiculos);

                        if (cRegistros.errors.Count() > 0)
                        {
                            foreach (string item in cRegistros.errors)
                            {
                                if (string.IsNullOrEmpty(cMensagemRetorno))
                                {
                                    cMensagemRetorno = "Erros: " + item;
                                }
                                else
                                {
                                    cMensagemRetorno = cMensagemRetorno + "; " + item;
                                }
                            }
                        }
                    }
                    catch { }
                }

                // With a nonzero delivery id, the row for that id and operation 5 is inserted or
                // overwritten, and the plate is stored only on the first insert.
                SaveXmlBD(pIdEntrega, 5, pPlaca, pEnvSendVeiculos, pRetSendVeiculos, cMensagemRetorno);

                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Diagnostico);

                // The name is the id (or the timestamp when the id is 0), then "_", then the
                // plate.
                SaveXml("SendVeiculos", (pIdEntrega == 0 ? DateTime.Now.ToString("yyyyMMddHHmmss", cultureInfo) : pIdEntrega.ToString()) + "_" + pPlaca, pEnvSendVeiculos, pRetSendVeiculos);
            }
            catch (Exception ex)
            {
                string msgErrorConvert = (ex.Message == null) ? "" : ex.Message.ToString();
                string msgInnerExceptionConvert = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string msgStackTraceConvert = ex.StackTrace == null ? "" : ex.StackTrace.ToString();

                string cMensagemErro = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", msgErrorConvert, msgInnerExceptionConvert, msgStackTraceConvert);

                LogProvider.LogAtual.AddMensagem(cMensagemErro, TipoMensagemLog.Erro);
            }
        }
        #endregion
    }
}
