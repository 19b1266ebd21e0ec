/*
 * Sends trip, cancellation and client-registration requests to an external SOAP service through
 * the WSImport proxy and turns each reply into a RetornoWSDrateVio marked Sucesso or Falha. Each
 * public operation runs in the same order: load data through the shared connection, call the
 * service, store request and reply with SaveXmlBD and SaveXml, then read the reply in its
 * ProcessarRetorno method. EnviarViagem reuses CadastrarCliente to register an origin or
 * destination client that the service rejected, then resends. Failures in each step are logged and
 * returned as Falha instead of thrown, except failures while storing XML, which are only logged.
 */
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.SolriRa;
using DrateVio.Virtual.DAL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.Shared;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Enums;
using DrateVio.Virtual.Util.Helpers;
using Newtonsoft.Json;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.SolriRa;
using DrateVio.Virtual.Types.SolriRa.Enums;
using DrateVio.Virtual.Types.SolriRa.Gerenciadora;
using DrateVio.Virtual.Types.SolriRa.Gerenciadora.Enums;
using DrateVio.Virtual.Types.Enums;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;

namespace DrateVio.Virtual.Services.SolriRa
{
    public class AngelLira
    {
        /// <summary>
        /// Connection received by the constructor and handed to each business-layer object built
        /// here that takes one. It holds whatever the caller passed, including null.
        /// </summary>
        private PelvivioConnection conexao = null;

        /// <summary>
        /// Registers one client with the service, identified by its CNPJ or CPF. The record is read
        /// from Cadastro and mapped to a single Cliente, then sent. The exchange is stored under
        /// Operacao.Incluir with the document number as complement, and the reply is judged by
        /// ProcessarRetornoCadastrarCliente. Any exception while loading, mapping or calling ends
        /// the method with Falha and the exception message. A pSequenciaGR of 0 skips the database
        /// row but not the file copy.
        /// </summary>
        public RetornoWSDrateVio CadastrarCliente(long pSequenciaGR, Configuracao pConfiguracao, string pCNPJCPF)
        {
            List<WS.SolriRa.AngelLira.Cliente> cadClienteList = new List<WS.SolriRa.AngelLira.Cliente>();
            List<WS.SolriRa.AngelLira.RetornoCliente> retornoWS = null;
            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio();

            #region > Carrega Informações do Objeto

            try
            {
                BLL.Cadastro bCadastro = new BLL.Cadastro(conexao);

                var cCadastro = bCadastro.Select(pCNPJCPF);

                WS.SolriRa.AngelLira.Cliente cadCliente = new WS.SolriRa.AngelLira.Cliente();
                // The document number is also the client id sent to the service, so the same value
                // appears in id and in either cnpj or cpf.
                cadCliente.id = pCNPJCPF;
                // Tipo decides which field gets the document: Juridica fills cnpj and Fisica fills
                // cpf. Any other value throws, and the catch below turns that into a Falha
                // carrying the message, so no request is sent.
                if (cCadastro.Tipo == (int)TipoPessoa.Juridica)
                    cadCliente.cnpj = pCNPJCPF;
                else if (cCadastro.Tipo == (int)TipoPessoa.Fisica)
                    cadCliente.cpf = pCNPJCPF;
                else
                    throw new Exception("Não é possível efetuar cadastro de cliente estrangeiro.");

                cadCliente.nome = cCadastro.RazaoSocial;
                cadCliente.fantasia = cCadastro.NomeFantasia;
                cadCliente.endereco = cCadastro.Endereco;
                cadCliente.numero = cCadastro.Numero.ToString();
                cadCliente.complemento = cCadastro.Complemento;
                cadCliente.bairro = cCadastro.Bairro;
                cadCliente.cidade = cCadastro.Cidade;
                cadCliente.uf = cCadastro.Uf;
                // A null Cep leaves cep unset; otherwise the number is turned into text and run
                // through LPad(8, '0') to give an eight-character value.
                if (cCadastro.Cep != null)
                    cadCliente.cep = cCadastro.Cep.ToString().LPad(8, '0');
                // Clients registered here are always sent with isTransportador false.
                cadCliente.isTransportador = false;


                cadClienteList.Add(cadCliente);

            }
            catch (Exception e)
            {

                // Only the exception message goes back to the caller in Mensagem. The longer text
                // with inner exception and stack trace goes only to the error log. Every catch
                // below that builds these strings follows the same pattern.
                string StringLog = string.Empty;
                string MsgExcp = e.Message == null ? "" : e.Message.ToString();
                string MsgInner = e.InnerException == null ? "" : e.InnerException.ToString();
                string MsgStack = e.StackTrace == null ? "" : e.StackTrace.ToString();

                StringLog = String.Format("{0}", MsgExcp);

                string StringLogEden = String.Format("Message: {0}," + Environment.NewLine +
                                                " InnerException: {1}," + Environment.NewLine +
                                                " StackTrace: {2}", MsgExcp, MsgInner, MsgStack);
                LogProvider.LogAtual.AddMensagem(StringLogEden, TipoMensagemLog.Erro);

                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Falha;
                retornoWSDrateVio.Mensagem = StringLog;
                return retornoWSDrateVio;
            }


            #endregion

            // The proxy is created outside the try so that the finally block can dispose it on the
            // normal path and also on the early return from the catch.
            WS.SolriRa.AngelLira.WSImport service = new WS.SolriRa.AngelLira.WSImport();
            try
            {
                #region > Carrega Informações do WebService

                WS.SolriRa.AngelLira.ValidationSoapHeader soapheader = new WS.SolriRa.AngelLira.ValidationSoapHeader();
                soapheader.userCod = pConfiguracao.LoginWS.Usuario;
                soapheader.userPwd = pConfiguracao.LoginWS.Senha;
                // Only Ambiente.Producao sends homologacao as false; every other environment value
                // sends true.
                soapheader.homologacao = pConfiguracao.AmbienteIntegracao == Types.Enums.Ambiente.Producao ? false : true;
                service.ValidationSoapHeaderValue = soapheader;
                service.Url = pConfiguracao.LoginWS.URL;

                #endregion

                #region > Chamada ao WebService

                // ToList gives retornoWS a non-null list once this line completes, which
                // ProcessarRetornoCadastrarCliente depends on when it filters the entries.
                retornoWS = service.CadastrarCliente(cadClienteList.ToArray()).ToList();

                #endregion

            }
            catch (Exception e)
            {
                string StringLog = string.Empty;

                string MsgExcp = e.Message == null ? "" : e.Message.ToString();
                string MsgInner = e.InnerException == null ? "" : e.InnerException.ToString();
                string MsgStack = e.StackTrace == null ? "" : e.StackTrace.ToString();

                StringLog = String.Format("{0}", MsgExcp);

                string StringLogEden = String.Format("Message: {0}," + Environment.NewLine +
                                                " InnerException: {1}," + Environment.NewLine +
                                                " StackTrace: {2}", MsgExcp, MsgInner, MsgStack);

                LogProvider.LogAtual.AddMensagem(StringLogEden, TipoMensagemLog.Erro);

                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Falha;
                retornoWSDrateVio.Mensagem = StringLog;
                return retornoWSDrateVio;
            }
            finally
            {
                service.Dispose();
            }

            #region > Salva XML no BD

            // Storing the exchange is best-effort: a failure here is logged but does not change
            // the result, which still comes from the service reply.
            try
            {
                XmlDocument docEnvio = null;
                XmlDocument docRetorno = null;
                // Each serialization is tried on its own and swallowed on failure, leaving that
                // document null, so one failure does not stop the other document from being
                // stored.
                try
                {
                    docEnvio = Serializacao.Serialize(cadClienteList);
                }
                catch (Exception) { }
                try
                {
                    docRetorno = Serializacao.Serialize(retornoWS);
                }
                catch (Exception) { }

                SaveXmlBD(pSequenciaGR, Operacao.Incluir, pCNPJCPF, docEnvio, docRetorno);
                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Debug);
                // The file copy gets only the request, because the reply is passed as null. Its
                // name joins the sequence and the document, e.g. sequence 42 and document
                // 12345678000190 give 42_12345678000190.
                SaveXml("CadastrarCliente", pSequenciaGR.ToString() + "_" + pCNPJCPF, docEnvio, null);
            }
            catch (Exception e)
            {
                string StringLog = string.Empty;

                string MsgExcp = e.Message == null ? "" : e.Message.ToString();
                string MsgInner = e.InnerException == null ? "" : e.InnerException.ToString();
                string MsgStack = e.StackTrace == null ? "" : e.StackTrace.ToString();

                StringLog = String.Format("{0}", MsgExcp);

                string StringLogEden = String.Format("Message: {0}," + Environment.NewLine +
                                                " InnerException: {1}," + Environment.NewLine +
                                                " StackTrace: {2}", MsgExcp, MsgInner, MsgStack);
                LogProvider.LogAtual.AddMensagem(StringLogEden, TipoMensagemLog.Erro);
            }

            #endregion

            try
            {
                // Reading the reply can still throw, so it is wrapped and the method returns Falha
                // instead of passing the exception on.
                return ProcessarRetornoCadastrarCliente(retornoWS);
            }
            catch (Exception e)
            {
                string StringLog = string.Empty;

                string MsgExcp = e.Message == null ? "" : e.Message.ToString();
                string MsgInner = e.InnerException == null ? "" : e.InnerException.ToString();
                string MsgStack = e.StackTrace == null ? "" : e.StackTrace.ToString();

                StringLog = String.Format("{0}", MsgExcp);

                string StringLogEden = String.Format("Message: {0}," + Environment.NewLine +
                                                " InnerException: {1}," + Environment.NewLine +
                                                " StackTrace: {2}", MsgExcp, MsgInner, MsgStack);

                LogProvider.LogAtual.AddMensagem(StringLogEden, TipoMensagemLog.Erro);

                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Falha;
                retornoWSDrateVio.Mensagem = StringLog;
                return retornoWSDrateVio;
            }
        }

        /// <summary>
        /// Success depends on whether any reply entry has status 0; the first such entry adds its
        /// optional motivo to the message. Otherwise the motivo of every nonzero entry is joined
        /// with no separator, e.g. reasons A and B give "Rejeitado pela gerenciadora de risco: AB".
        /// An empty reply list also falls into the failure branch, with an empty reason.
        /// </summary>
        private RetornoWSDrateVio ProcessarRetornoCadastrarCliente(List<WS.SolriRa.AngelLira.RetornoCliente> retornoWS)
        {
            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio();

            var Aceitos = retornoWS.Where(x => x.status == 0).FirstOrDefault();
            if (Aceitos != null)
            {
                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Sucesso;

                if (!string.IsNullOrEmpty(Aceitos.motivo))
                {
                    retornoWSDrateVio.Mensagem = "Arquivo enviado com sucesso! " + Aceitos.motivo;
                }
                else
                {
                    retornoWSDrateVio.Mensagem = "Arquivo enviado com sucesso!";
                }
            }
            else
            {
                var Rejeitados = retornoWS.Where(x => x.status != 0);

                string cMensagemRejeicao = "";

                Rejeitados.ToList().ForEach(x =>
                cMensagemRejeicao += x.motivo);

                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Falha;
                retornoWSDrateVio.Mensagem = "Rejeitado pela gerenciadora de risco: " + cMensagemRejeicao;
            }
            return retornoWSDrateVio;
        }

        /// <summary>
        /// Cancels the trip tied to a risk-management sequence. The stored record supplies the load
        /// control number and the shipping procedure code for one Cancelamento. After the call,
        /// request and reply are stored under Operacao.Cancelar, and ProcessarRetornoCancelarViagem
        /// builds the result and, on acceptance, marks the record Cancelado with pJustificativa. A
        /// pSequenciaGR of 0 is used as given, and SaveXmlBD then writes nothing.
        /// </summary>
        public RetornoWSDrateVio CancelarViagem(Configuracao configuracao, long pSequenciaGR = 0, string pJustificativa = "")
        {
            List<WS.SolriRa.AngelLira.Cancelamento> cancelamentoList = new List<WS.SolriRa.AngelLira.Cancelamento>();
            List<WS.SolriRa.AngelLira.RetornoViagem> retornoWS = null;
            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio();
            GerenciamentoRiscoSelectRetorno gerenciamentoRiscoSelect = null;
            long sequenciaGR = pSequenciaGR;

            #region > Carrega Informações do Objeto

            try
            {
                // The record loaded here is kept for ProcessarRetornoCancelarViagem, which needs
                // its Sequencia to store the new state.
                gerenciamentoRiscoSelect = new BLL.GerenciamentoRisco(conexao)
                                                 .SelectGerenciamentoRisco(sequenciaGR);
            }
            catch (Exception e)
            {
                string StringLog = string.Empty;

                string MsgExcp = e.Message == null ? "" : e.Message.ToString();
                string MsgInner = e.InnerException == null ? "" : e.InnerException.ToString();
                string MsgStack = e.StackTrace == null ? "" : e.StackTrace.ToString();

                StringLog = String.Format("{0}", MsgExcp);

                string StringLogEden = String.Format("Message: {0}," + Environment.NewLine +
                                                " InnerException: {1}," + Environment.NewLine +
                                                " StackTrace: {2}", MsgExcp, MsgInner, MsgStack);
                LogProvider.LogAtual.AddMensagem(StringLogEden, TipoMensagemLog.Erro);

                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Falha;
                retornoWSDrateVio.Mensagem = StringLog;
                return retornoWSDrateVio;
            }

            try
            {
                // Convert.ToInt32 throws when CodigoProcedimentoEmbarque can't be turned into an
                // int, and that ends the method with Falha before the service is reached. If the
                // lookup returned null, reading its members also throws here.
                cancelamentoList.Add(new WS.SolriRa.AngelLira.Cancelamento
                {
                    V_Carga = gerenciamentoRiscoSelect.NumeroControleInterno,
                    V_ProcedimentoEmbarque = Convert.ToInt32(gerenciamentoRiscoSelect.CodigoProcedimentoEmbarque)
                });
            }
            catch (Exception e)
            {
                string StringLog = string.Empty;

                string MsgExcp = e.Message == null ? "" : e.Message.ToString();
                string MsgInner = e.InnerException == null ? "" : e.InnerException.ToString();
                string MsgStack = e.StackTrace == null ? "" : e.StackTrace.ToString();

                StringLog = String.Format("{0}", MsgExcp);

                string StringLogEden = String.Format("Message: {0}," + Environment.NewLine +
                                                " InnerException: {1}," + Environment.NewLine +
                                                " StackTrace: {2}", MsgExcp, MsgInner, MsgStack);
                LogProvider.LogAtual.AddMensagem(StringLogEden, TipoMensagemLog.Erro);

                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Falha;
                retornoWSDrateVio.Mensagem = StringLog;
                return retornoWSDrateVio;
            }

            #endregion


            // Same header and dispose handling as in CadastrarCliente, here using the
            // configuration passed in by the caller.
            WS.SolriRa.AngelLira.WSImport service = new WS.SolriRa.AngelLira.WSImport();
            try
            {
                #region > Carrega Informações WebService

                WS.SolriRa.AngelLira.ValidationSoapHeader soapheader = new WS.SolriRa.AngelLira.ValidationSoapHeader();
                soapheader.userCod = configuracao.LoginWS.Usuario;
                soapheader.userPwd = configuracao.LoginWS.Senha;
                soapheader.homologacao = configuracao.AmbienteIntegracao == Types.Enums.Ambiente.Producao ? false : true;
                service.ValidationSoapHeaderValue = soapheader;
                service.Url = configuracao.LoginWS.URL;

                #endregion

                #region > Chamada ao WebService

                retornoWS = service.CancelarViagem(cancelamentoList.ToArray()).ToList();

                #endregion
            }
            catch (Exception e)
            {
                string StringLog = string.Empty;

                string MsgExcp = e.Message == null ? "" : e.Message.ToString();
                string MsgInner = e.InnerException == null ? "" : e.InnerException.ToString();
                string MsgStack = e.StackTrace == null ? "" : e.StackTrace.ToString();

                StringLog = String.Format("{0}", MsgExcp);

                string StringLogEden = String.Format("Message: {0}," + Environment.NewLine +
                                                " InnerException: {1}," + Environment.NewLine +
                                                " StackTrace: {2}", MsgExcp, MsgInner, MsgStack);

                LogProvider.LogAtual.AddMensagem(StringLogEden, TipoMensagemLog.Erro);

                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Falha;
                retornoWSDrateVio.Mensagem = StringLog;
                return retornoWSDrateVio;
            }
            finally
            {
                service.Dispose();
            }

            #region > Salva XML no BD

            try
            {
                XmlDocument docEnvio = null;
                XmlDocument docRetorno = null;
                try
                {
                    docEnvio = Serializacao.Serialize(cancelamentoList);
                }
                catch (Exception) { }
                try
                {
                    docRetorno = Serializacao.Serialize(retornoWS);
                }
                catch (Exception) { }

                // The complement is the fixed text GerenciamentoRisco, so repeated cancellations
                // of one sequence update the same row instead of adding new ones.
                SaveXmlBD(sequenciaGR, Operacao.Cancelar, "GerenciamentoRisco", docEnvio, docRetorno);
                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Debug);
                // As in CadastrarCliente, the file copy receives only the request document.
                SaveXml("CancelarViagem", sequenciaGR.ToString(), docEnvio, null);
            }
            catch (Exception e)
            {
                string StringLog = string.Empty;

                string MsgExcp = e.Message == null ? "" : e.Message.ToString();
                string MsgInner = e.InnerException == null ? "" : e.InnerException.ToString();
                string MsgStack = e.StackTrace == null ? "" : e.StackTrace.ToString();

                StringLog = String.Format("{0}", MsgExcp);

                string StringLogEden = String.Format("Message: {0}," + Environment.NewLine +
                                                " InnerException: {1}," + Environment.NewLine +
                                                " StackTrace: {2}", MsgExcp, MsgInner, MsgStack);
                LogProvider.LogAtual.AddMensagem(StringLogEden, TipoMensagemLog.Erro);
            }

            #endregion

            try
            {
                // pJustificativa is used only if the service accepts the cancellation.
                return ProcessarRetornoCancelarViagem(retornoWS, gerenciamentoRiscoSelect, pJustificativa);
            }
            catch (Exception e)
            {
                string StringLog = string.Empty;

                string MsgExcp = e.Message == null ? "" : e.Message.ToString();
                string MsgInner = e.InnerException == null ? "" : e.InnerException.ToString();
                string MsgStack = e.StackTrace == null ? "" : e.StackTrace.ToString();

                StringLog = String.Format("{0}", MsgExcp);

                string StringLogEden = String.Format("Message: {0}," + Environment.NewLine +
                                                " InnerException: {1}," + Environment.NewLine +
                                                " StackTrace: {2}", MsgExcp, MsgInner, MsgStack);
                LogProvider.LogAtual.AddMensagem(StringLogEden, TipoMensagemLog.Erro);

                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Falha;
                retornoWSDrateVio.Mensagem = StringLog;
                return retornoWSDrateVio;
            }
        }

        /// <summary>
        /// Uses the same status-0 rule as the client reply. On acceptance the reason follows
        /// "Viagem cancelada!" directly, and the Cancelado state with the justification is written
        /// for the record's Sequencia. On rejection nothing is written to the database, and the
        /// message carries the joined reasons, or a generic text when none came back.
        /// </summary>
        private RetornoWSDrateVio ProcessarRetornoCancelarViagem(List<WS.SolriRa.AngelLira.RetornoViagem> retornoWS, GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect, string pJustificativa = "")
        {
            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio();

            var Aceitos = retornoWS.Where(x => x.status == 0).FirstOrDefault();
            if (Aceitos != null)
            {
                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Sucesso;

                if (!string.IsNullOrEmpty(Aceitos.motivo))
                {
                    retornoWSDrateVio.Mensagem = "Viagem cancelada!" + Aceitos.motivo;
                }
                else
                {
                    retornoWSDrateVio.Mensagem = "Viagem cancelada!";
                }
                // An empty code and 0 are passed with Cancelado, and the justification supplied by
                // the caller is stored as the message.
                BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao, pGerenciamentoRiscoSelect.Sequencia, "", 0, DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvioGR.Cancelado, pJustificativa, "");
            }
            else
            {
                var Rejeitados = retornoWS.Where(x => x.status != 0);

                string cMensagemRejeicao = "";
                Rejeitados.ToList().ForEach(x =>
                cMensagemRejeicao += x.motivo);

                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Falha;
                if (!string.IsNullOrEmpty(cMensagemRejeicao))
                {
                    retornoWSDrateVio.Mensagem = string.Format("Não foi possível cancelar a viagem: {0}", cMensagemRejeicao);
                }
                else
                {
                    retornoWSDrateVio.Mensagem = "Não foi possível cancelar a viagem!";
                }
            }
            return retornoWSDrateVio;
        }

        /// <summary>
        /// Stores the connection used by every later call. No other state is kept between calls, so
        /// each operation works only from its own locals and this connection.
        /// </summary>
        public AngelLira(PelvivioConnection pConexao)
        {
            conexao = pConexao;
        }

        /// <summary>
        /// Sends the trip for the risk-management sequence read from the first DUV in the list; no
        /// other entry is read. The request XML comes from the stored record and the configuration
        /// comes from that sequence. The reply may trigger client registration and resends before
        /// ProcessarRetornoEnviarViagem stores Autorizado or Rejeitado. An empty list makes
        /// FirstOrDefault return null, so reading SequenciaGR throws and the method returns Falha.
        /// </summary>
        public RetornoWSDrateVio EnviarViagem(List<DUVResumido> pDUVList)
        {
            List<WS.SolriRa.AngelLira.RetornoViagem> retornoWS = null;
            List<string> pMensagemAdicional = new List<string>();
            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio();
            GerenciamentoRiscoSelectRetorno gerenciamentoRiscoSelect = null;
            // No initializer is needed because the catch that follows its assignment always
            // returns.
            Configuracao configuracao;
            XmlDocument xmlEnvio = new XmlDocument();
            long lSequenciaGR = 0;

            #region > Carrega Informações do Objeto

            try
            {
                lSequenciaGR = pDUVList.FirstOrDefault().SequenciaGR;

                gerenciamentoRiscoSelect = new BLL.GerenciamentoRisco(conexao)
                                                 .SelectGerenciamentoRisco(lSequenciaGR);

                // Credentials, URL and environment are chosen from the sequence here, while
                // CancelarViagem receives them from its caller.
                configuracao = BLL.SolriRa.SolriRa.ObterConfiguracao(conexao, lSequenciaGR);
            }
            catch (Exception e)
            {
                string StringLog = string.Empty;

                string MsgExcp = e.Message == null ? "" : e.Message.ToString();
                string MsgInner = e.InnerException == null ? "" : e.InnerException.ToString();
                string MsgStack = e.StackTrace == null ? "" : e.StackTrace.ToString();

                StringLog = String.Format("{0}", MsgExcp);

                string StringLogEden = String.Format("Message: {0}," + Environment.NewLine +
                                                " InnerException: {1}," + Environment.NewLine +
                                                " StackTrace: {2}", MsgExcp, MsgInner, MsgStack);

                LogProvider.LogAtual.AddMensagem(StringLogEden, TipoMensagemLog.Erro);

                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Falha;
                retornoWSDrateVio.Mensagem = StringLog;
                return retornoWSDrateVio;
            }

            #endregion

            #region > Gerar XML de Request

            try
            {
                // The generated text must be well-formed XML, because LoadXml throws otherwise;
                // that returns Falha before anything is sent or stored.
                string xmlRet = new Agendamento(conexao).GerarXmlGerenciamentoRisco(gerenciamentoRiscoSelect);
                xmlEnvio.LoadXml(xmlRet);
            }
            catch (Exception e)
            {
                string StringLog = string.Empty;

                string MsgExcp = e.Message == null ? "" : e.Message.ToString();
                string MsgInner = e.InnerException == null ? "" : e.InnerException.ToString();
                string MsgStack = e.StackTrace == null ? "" : e.StackTrace.ToString();

                StringLog = String.Format("{0}", MsgExcp);

                string StringLogEden = String.Format("Message: {0}," + Environment.NewLine +
                                                " InnerException: {1}," + Environment.NewLine +
                                                " StackTrace: {2}", MsgExcp, MsgInner, MsgStack);

                LogProvider.LogAtual.AddMensagem(StringLogEden, TipoMensagemLog.Erro);

                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Falha;
                retornoWSDrateVio.Mensagem = StringLog;
                return retornoWSDrateVio;
            }

            #endregion

            #region > Salva XML no BD

            // retornoWS has not been assigned yet, so this first save records the outgoing XML
            // before transmission. If the send then throws, this row is the only database record
            // of the attempt.
            try
            {
                XmlDocument docRetorno = null;
                try
                {
                    docRetorno = Serializacao.Serialize(retornoWS);
                }
                catch (Exception) { }

                SaveXmlBD(lSequenciaGR, Operacao.Enviar, "GerenciamentoRisco", xmlEnvio, docRetorno);
                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Debug);

                // This file copy holds only the request; the second save below writes it again
                // together with the reply.
                SaveXml("AgendarViagem", lSequenciaGR.ToString(), xmlEnvio, null);
            }
            catch (Exception e)
            {
                string StringLog = string.Empty;

                string MsgExcp = e.Message == null ? "" : e.Message.ToString();
                string MsgInner = e.InnerException == null ? "" : e.InnerException.ToString();
                string MsgStack = e.StackTrace == null ? "" : e.StackTrace.ToString();

                StringLog = String.Format("{0}", MsgExcp);

                string StringLogEden = String.Format("Message: {0}," + Environment.NewLine +
                                                " InnerException: {1}," + Environment.NewLine +
                                                " StackTrace: {2}", MsgExcp, MsgInner, MsgStack);

                LogProvider.LogAtual.AddMensagem(StringLogEden, TipoMensagemLog.Erro);
            }

            #endregion

            #region > Transmitir Viagem

            try
            {
                // An exception from this first send skips the retry block and returns Falha
                // through the outer catch, so the second save is never reached.
                retornoWS = TransmitirViagem(configuracao, xmlEnvio);

                // Exceptions inside this block are swallowed, so a failed registration or resend
                // leaves retornoWS with the last reply that did arrive, and processing continues
                // with it.
                try
                {
                    //Caso a gerenciadora informe error 11 (cliente origem inválido) ou error 13 (cliente destino inválido),
                    //o cliente é cadastrado na gerenciadora e a viagem é enviada novamente
                    if (retornoWS.Where(x => x.status == 11).FirstOrDefault() != null)
                    {
                        // OrigemViagem is passed as the CNPJ or CPF to register. Passing
                        // lSequenciaGR also makes the registration store its own row under
                        // Operacao.Incluir.
                        RetornoWSDrateVio retCadCliente = CadastrarCliente(lSequenciaGR, configuracao, gerenciamentoRiscoSelect.OrigemViagem);
                        // Only a successful registration triggers a resend. Otherwise the earlier
                        // reply is kept and the registration message is carried into the failure
                        // text.
                        if (retCadCliente.SituacaoEnvio == SituacaoEnvio.Sucesso)
                        {
                            retornoWS = TransmitirViagem(configuracao, xmlEnvio);
                        }
                        else
                        {
                            pMensagemAdicional.Add("[CADASTRO CLIENTE]: " + retCadCliente.Mensagem);
                        }
                    }

                    // This check runs on the latest reply. One call can therefore resend twice,
                    // after registering the origin and again after registering the destination,
                    // for three transmissions in all.
                    if (retornoWS.Where(x => x.status == 13).FirstOrDefault() != null)
                    {
                        RetornoWSDrateVio retCadCliente = CadastrarCliente(lSequenciaGR, configuracao, gerenciamentoRiscoSelect.DestinoViagem);
                        if (retCadCliente.SituacaoEnvio == SituacaoEnvio.Sucesso)
                        {
                            retornoWS = TransmitirViagem(configuracao, xmlEnvio);
                        }
                        else
                        {
                            pMensagemAdicional.Add("[CADASTRO CLIENTE]: " + retCadCliente.Mensagem);
                        }
                    }
                }
                catch (Exception)
                {

                }
            }
            catch (Exception e)
            {
                string StringLog = string.Empty;

                string MsgExcp = e.Message == null ? "" : e.Message.ToString();
                string MsgInner = e.InnerException == null ? "" : e.InnerException.ToString();
                string MsgStack = e.StackTrace == null ? "" : e.StackTrace.ToString();

                StringLog = String.Format("{0}", MsgExcp);

                string StringLogEden = String.Format("Message: {0}," + Environment.NewLine +
                                                " InnerException: {1}," + Environment.NewLine +
                                                " StackTrace: {2}", MsgExcp, MsgInner, MsgStack);

                LogProvider.LogAtual.AddMensagem(StringLogEden, TipoMensagemLog.Erro);

                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Falha;
                retornoWSDrateVio.Mensagem = StringLog;
                return retornoWSDrateVio;

            }

            #endregion

            #region > Salva XML no BD

            try
            {
                XmlDocument docRetorno = null;
                try
                {
                    docRetorno = Serializacao.Serialize(retornoWS);
                }
                catch (Exception) { }

                // This second save finds the row written before transmission, with the same
                // sequence, Operacao.Enviar and complement, and updates it with the final reply.
                SaveXmlBD(lSequenciaGR, Operacao.Enviar, "GerenciamentoRisco", xmlEnvio, docRetorno);
                LogProvider.LogAtual.AddMensagem("Gravou xml", TipoMensagemLog.Debug);

                // Unlike the other file copies, this one includes the reply document.
                SaveXml("AgendarViagem", lSequenciaGR.ToString(), xmlEnvio, docRetorno);
            }
            catch (Exception e)
            {
                string StringLog = string.Empty;

                string MsgExcp = e.Message == null ? "" : e.Message.ToString();
                string MsgInner = e.InnerException == null ? "" : e.InnerException.ToString();
                string MsgStack = e.StackTrace == null ? "" : e.StackTrace.ToString();

                StringLog = String.Format("{0}", MsgExcp);

                string StringLogEden = String.Format("Message: {0}," + Environment.NewLine +
                                                " InnerException: {1}," + Environment.NewLine +
                                                " StackTrace: {2}", MsgExcp, MsgInner, MsgStack);

                LogProvider.LogAtual.AddMensagem(StringLogEden, TipoMensagemLog.Erro);
            }

            #endregion

            try
            {
                return ProcessarRetornoEnviarViagem(retornoWS, gerenciamentoRiscoSelect, pMensagemAdicional);
            }
            catch (Exception e)
            {
                string StringLog = string.Empty;

                string MsgExcp = e.Message == null ? "" : e.Message.ToString();
                string MsgInner = e.InnerException == null ? "" : e.InnerException.ToString();
                string MsgStack = e.StackTrace == null ? "" : e.StackTrace.ToString();

                StringLog = String.Format("{0}", MsgExcp);

                string StringLogEden = String.Format("Message: {0}," + Environment.NewLine +
                                                " InnerException: {1}," + Environment.NewLine +
                                                " StackTrace: {2}", MsgExcp, MsgInner, MsgStack);

                LogProvider.LogAtual.AddMensagem(StringLogEden, TipoMensagemLog.Erro);

                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Falha;
                retornoWSDrateVio.Mensagem = StringLog;
                return retornoWSDrateVio;
            }
        }

        /// <summary>
        /// On acceptance, Autorizado is stored with the accepted entry's codigo as the returned
        /// code. On rejection, the message holds all nonzero reasons joined together, a newline,
        /// then any registration messages, and Rejeitado is stored with the reasons joined by
        /// commas. For entries with status 11 reason X and status 20 reason Y and no registration
        /// message, the caller sees "...: XY" plus a newline, and the database gets "X,Y".
        /// </summary>
        private RetornoWSDrateVio ProcessarRetornoEnviarViagem(List<WS.SolriRa.AngelLira.RetornoViagem> retornoWS, GerenciamentoRiscoSelectRetorno pGerenciamentoRiscoSelect, List<string> pMensagemAdicional)
        {
            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio();

            var Aceitos = retornoWS.Where(x => x.status == 0).FirstOrDefault();
            if (Aceitos != null)
            {

                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Sucesso;
                if (!string.IsNullOrEmpty(Aceitos.motivo))
                {
                    retornoWSDrateVio.Mensagem = "Arquivo enviado com sucesso! " + Aceitos.motivo;
                }
                else
                {
                    retornoWSDrateVio.Mensagem = "Arquivo enviado com sucesso!";
                }
                BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao, pGerenciamentoRiscoSelect.Sequencia, Aceitos.codigo.ToString(), 0, DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvioGR.Autorizado, "Autorizado com sucesso.", "");
            }
            else
            {

                var Rejeitados = retornoWS.Where(x => x.status != 0);

                string cMensagemRejeicao = "";
                Rejeitados.ToList().ForEach(x =>
                cMensagemRejeicao += x.motivo);

                string cMensagemAdicional = "";
                // Registration messages are joined with no separator between them.
                pMensagemAdicional.ForEach(x => { cMensagemAdicional += x; });

                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Falha;
                retornoWSDrateVio.Mensagem = "Rejeitado pela gerenciadora de risco: " + cMensagemRejeicao + Environment.NewLine + cMensagemAdicional;

                BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(conexao, pGerenciamentoRiscoSelect.Sequencia, "", 0, DrateVio.Virtual.Types.SolriRa.Enums.SituacaoEnvioGR.Rejeitado, string.Join(",", Rejeitados.Select(x => x.motivo)), "");
            }
            return retornoWSDrateVio;
        }

        /// <summary>
        /// Sends an already built trip document with the same header rules as the other operations.
        /// There is no catch here, so proxy errors reach EnviarViagem, which either ends with Falha
        /// (first send) or swallows them (resends). The using block disposes the proxy even when
        /// AgendarViagem throws.
        /// </summary>
        private List<WS.SolriRa.AngelLira.RetornoViagem> TransmitirViagem(Configuracao pConfiguracao, XmlDocument pXmlEnvio)
        {
            List<WS.SolriRa.AngelLira.RetornoViagem> retornoWS = null;

            WS.SolriRa.AngelLira.ValidationSoapHeader soapheader = new WS.SolriRa.AngelLira.ValidationSoapHeader();
            soapheader.userCod = pConfiguracao.LoginWS.Usuario;
            soapheader.userPwd = pConfiguracao.LoginWS.Senha;
            soapheader.homologacao = pConfiguracao.AmbienteIntegracao == Types.Enums.Ambiente.Producao ? false : true;

            using (WS.SolriRa.AngelLira.WSImport service = new WS.SolriRa.AngelLira.WSImport())
            {
                service.ValidationSoapHeaderValue = soapheader;
                service.Url = pConfiguracao.LoginWS.URL;

                // ToList means a call that completes always returns a non-null list.
                retornoWS = service.AgendarViagem(pXmlEnvio).ToList();
            }
            return retornoWS;
        }

        /// <summary>
        /// Sets up FileSystemHelper with the YearMonthDay directory style, the SolriRa integration
        /// name, the fixed partner name and the operation name. It then passes the name fragment
        /// and both documents to its SaveXml; a null pXmlRetorno is passed on unchanged.
        /// </summary>
        private void SaveXml(string pNomeServico, string pComplementoNome, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno)
        {
            using (FileSystemHelper fileSystemHelper = new FileSystemHelper())
            {
                fileSystemHelper.DirectoryStyle = DirectoryStyle.YearMonthDay;
                fileSystemHelper.ServiceName = DrateVio.Virtual.Services.Shared.Enums.TipoIntegracao.SolriRa.ToString();
                fileSystemHelper.PartnerName = "ANGELLIRA";
                fileSystemHelper.PartnerServiceName = pNomeServico;

                fileSystemHelper.SaveXml(pComplementoNome, pXmlEnvio, pXmlRetorno);
            }
        }

        /// <summary>
        /// Inserts or updates one row keyed by sequence, operation and complement. A sequence of 0
        /// returns at once, so nothing is written. When the row returned by Select has Sequencia
        /// above zero, it gets the new XML and DtAlt. Otherwise the same object is filled with the
        /// key and DtInc and inserted. Null documents are stored as null.
        /// </summary>
        private void SaveXmlBD(long pSequenciaGR, Operacao pOperacao, string pComplemento, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno)
        {
            if (pSequenciaGR == 0)
                return;

            BLL.GerenciamentoRisco_Xml bXml = new BLL.GerenciamentoRisco_Xml();
            Types.GerenciamentoRisco_Xml tXml = new Types.GerenciamentoRisco_Xml();
            tXml = bXml.Select(pSequenciaGR, (int)pOperacao, pComplemento);

            if (tXml.Sequencia > 0)
            {
                tXml.XmlEnvio = pXmlEnvio == null ? null : pXmlEnvio.OuterXml;
                tXml.XmlRetorno = pXmlRetorno == null ? null : pXmlRetorno.OuterXml;
                tXml.DtAlt = DateTime.Now;

                bXml.Update(tXml);
            }
            else
            {
                tXml.Sequencia = pSequenciaGR;
                tXml.Operacao = (int)pOperacao;
                tXml.Complemento = pComplemento;
                tXml.XmlEnvio = pXmlEnvio == null ? null : pXmlEnvio.OuterXml;
                tXml.XmlRetorno = pXmlRetorno == null ? null : pXmlRetorno.OuterXml;
                tXml.DtInc = DateTime.Now;

                bXml.Insert(tXml);
            }
        }

    }
}
