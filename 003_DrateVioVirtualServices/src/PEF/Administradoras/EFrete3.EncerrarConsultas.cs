/*
 * Runs four PEF operations against the administrator's web service: a freight-type query, closing
 * an operation, looking up the operation code by the client's own id, and fetching the operation
 * PDF. It also maps a cancellation response. Each public method follows the same path: log in,
 * build a request object, configure a PefService client, call it, map the response into a
 * RetornoWSAdministradora, hand the serialized request and response to SaveXml, then copy the
 * messages into the RetornoWSDrateVio it returns. The instance fields efretetoken and efreteHash
 * drive request authentication. Configuracao.UrlWebService is written before each mapping step
 * because the mapping reads it into the saved file headers. Exceptions are caught, logged and
 * turned into an ERRO result instead of propagating.
 */
using System;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using DrateVio.Virtual.BLL.PEF;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.PEF.efrete3;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Helpers;
using Enums = DrateVio.Virtual.Types.PEF.Enums;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    public partial class EFrete3 : BaseObject
    {
        #region CancelarOperacaoTransporte
        #region ProcessarRetornoCancelarOperacaoTransporte
        /// <summary>
        /// Maps a cancellation response into the common RetornoWSAdministradora shape. It holds one
        /// message whose type follows retorno.Sucesso, keeps the returned protocol as the
        /// cancellation protocol, and serializes both sides of the exchange under a two-line
        /// header.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoCancelarOperacaoTransporte(CancelarOperacaoTransporteRequest envio, CancelarOperacaoTransporteResponse retorno)
        {
            RetornoWSAdministradora retornoWSContratoFrete = new RetornoWSAdministradora(Enums.Adiministradora.EFrete3);
            MensagemRetorno mensagemRetorno = new MensagemRetorno();
            // The null-conditional reads leave code and description null when the service sends no
            // Excecao, as on a plain success; callers that concatenate Descricao then add nothing.
            mensagemRetorno.CodigoErroAdministradora = retorno.Excecao?.Codigo;
            mensagemRetorno.Descricao = retorno.Excecao?.Mensagem;

            // Only the Sucesso flag picks the message type; an Excecao sent alongside Sucesso true
            // still yields a Sucesso message carrying that text.
            if (retorno.Sucesso)
                mensagemRetorno.Tipo = Enums.TipoMensagemRetorno.Sucesso;
            else
                mensagemRetorno.Tipo = Enums.TipoMensagemRetorno.Erro;

            retornoWSContratoFrete.Mensagens.Add(mensagemRetorno);
            retornoWSContratoFrete.NumeroProtocoloCancelamento = retorno.Protocolo;
            // The header records the certificate serial and the URL the calling method stored in
            // Configuracao.UrlWebService just before the call; if that assignment moved after this
            // step, the header would show whatever value the shared configuration held before.
            string[] cabecalho = { "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService };
            retornoWSContratoFrete.ArquivoEnvio = Util.Helpers.Serializacao.Serialize(envio, cabecalho);
            retornoWSContratoFrete.ArquivoRetorno = Util.Helpers.Serializacao.Serialize(retorno, cabecalho);
            retornoWSContratoFrete.TagRetorno = null;
            return retornoWSContratoFrete;
        }

        #endregion
        #endregion

        #region ConsultarTipoCarga
        /// <summary>
        /// Sends the freight-type query and returns only the concatenated messages and a send
        /// state. No response field besides the exception is copied into the result, and unlike the
        /// closing and lookup methods nothing is passed to ProcessarRetornoAdministradora.
        /// </summary>
        public RetornoWSDrateVio ConsultarTipoCarga(DrateVio.Virtual.Types.PEF.PEF pPef)
        {
            // Group, company and sequence are copied first so that even the error result from the
            // catch block identifies which PEF it belongs to.
            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio(true)
            {
                GrupoPEF = pPef.Grupo,
                EmpresaPEF = pPef.Empresa,
                SequenciaPEF = pPef.SequenciaPEF
            };

            try
            {
                // Login runs before the request builder and the token test below, since both read
                // the instance fields efretetoken and efreteHash.
                this.Login(pPef.SequenciaPEF, (int)pPef.Administradora);

                ConsultarTipoCargaRequest xml = this.GerarXmlConsultarTipoCarga();
                // The using block disposes the client after the call, so each public method
                // configures a fresh PefService from scratch.
                using (PefService efreteExterno = new PefService())
                {
                    // The same emptiness test on efretetoken decides both authentication paths:
                    // with no token the client certificate for the configured serial is attached
                    // here, while GerarXml methods put the token into the request only when it is
                    // non-empty.
                    if (string.IsNullOrEmpty(efretetoken))
                        efreteExterno.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    efreteExterno.Proxy = Util.Helpers.Network.CreateWebProxy(proxy);
                    // The URL is looked up for Operacao.Emissao in the configured environment, the
                    // same lookup every method in this file uses.
                    efreteExterno.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Enums.Adiministradora.EFrete3, Configuracao.AmbienteEmissao, Enums.Operacao.Emissao);
                    Configuracao.UrlWebService = efreteExterno.Url;
                    // For a SOAP client proxy Timeout is in milliseconds, so 300000 allows five
                    // minutes per call.
                    efreteExterno.Timeout = 300000;
                    // SecurityProtocol is a process-wide static, so this forces TLS 1.2 for later
                    // connections across the whole process, not just this client; it has to be set
                    // before the call to apply to it.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                    ConsultarTipoCargaResponse retorno = efreteExterno.ConsultarTipoCarga(xml);

                    RetornoWSAdministradora retornoWSContratoFrete = ProcessarRetornoConsultarTipoCarga(xml, retorno);
                    // SaveXml takes XmlDocument instances; the casts throw InvalidCastException if
                    // Serialize returns anything else, and that would land in the catch below
                    // after the service call has already run.
                    this.SaveXml("ConsultarTipoCarga", pPef.SequenciaPEF.ToString(), (System.Xml.XmlDocument)retornoWSContratoFrete.ArquivoEnvio,
                        (System.Xml.XmlDocument)retornoWSContratoFrete.ArquivoRetorno);

                    // Descriptions are appended with no separator onto whatever MensagemCompleta
                    // already holds; a null Descricao from a success without Excecao adds nothing,
                    // since string concatenation treats null as empty.
                    retornoWSContratoFrete.Mensagens.ForEach(x => retornoWSDrateVio.MensagemCompleta += x.Descricao);
                    // Sucesso here means the call completed, not that the service accepted it; a
                    // response with Sucesso false still reaches this line and shows only through
                    // the message text.
                    retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Sucesso;

                }
            }
            catch (Exception e)
            {
                // Any failure from Login through the call to saving is reported as ERRO with
                // ESperarIntegracao as the contract state, and the exception message replaces any
                // messages gathered before the throw.
                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.ERRO;
                retornoWSDrateVio.CodigoSituacaoDrateVio = (int)Enums.SituacaoContratoFrete.ESperarIntegracao;
                retornoWSDrateVio.MensagemCompleta = e.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);

                this.pelvivioConnection.WriteLineLog(e.Message, TipoMensagemLog.Erro);
                this.pelvivioConnection.WriteLineLog(e.StackTrace, TipoMensagemLog.Erro);
            }

            return retornoWSDrateVio;
        }

        #region GerarXmlConsultarTipoCarga
        /// <summary>
        /// Builds the freight-type query with Versao 1 and only the authentication fields, since
        /// this query takes no PEF data.
        /// </summary>
        private ConsultarTipoCargaRequest GerarXmlConsultarTipoCarga()
        {
            ConsultarTipoCargaRequest xml = new ConsultarTipoCargaRequest();

            // Token stays unset when empty, matching the caller, which attaches the client
            // certificate in that case.
            if (!String.IsNullOrEmpty(efretetoken))
                xml.Token = this.efretetoken;

            // Integrador is sent on every request, with or without a token.
            xml.Integrador = this.efreteHash;
            xml.Versao = 1;

            return xml;
        }

        #endregion

        #region ProcessarRetornoConsultarTipoCarga
        /// <summary>
        /// Same mapping as for cancellation, but with no protocol to keep, so only the message and
        /// the serialized exchange are returned.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoConsultarTipoCarga(ConsultarTipoCargaRequest envio, ConsultarTipoCargaResponse retorno)
        {
            RetornoWSAdministradora retornoWSContratoFrete = new RetornoWSAdministradora(Enums.Adiministradora.EFrete3);
            MensagemRetorno mensagemRetorno = new MensagemRetorno();
            mensagemRetorno.CodigoErroAdministradora = retorno.Excecao?.Codigo;
            mensagemRetorno.Descricao = retorno.Excecao?.Mensagem;

            if (retorno.Sucesso)
                mensagemRetorno.Tipo = Enums.TipoMensagemRetorno.Sucesso;
            else
                mensagemRetorno.Tipo = Enums.TipoMensagemRetorno.Erro;

            retornoWSContratoFrete.Mensagens.Add(mensagemRetorno);
            string[] cabecalho = { "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService };
            retornoWSContratoFrete.ArquivoEnvio = Util.Helpers.Serializacao.Serialize(envio, cabecalho);
            retornoWSContratoFrete.ArquivoRetorno = Util.Helpers.Serializacao.Serialize(retorno, cabecalho);
            retornoWSContratoFrete.TagRetorno = null;
            return retornoWSContratoFrete;
        }
        #endregion

        #endregion

        #region EncerrarOperacaoTransporte
        /// <summary>
        /// Closes the transport operation identified by the PEF's administrator operation code. It
        /// feeds the mapped response to ProcessarRetornoAdministradora as ENCERRARCIOT and reports
        /// Encerrada when no exception occurs.
        /// </summary>
        public RetornoWSDrateVio EncerrarOperacaoTransporte(DrateVio.Virtual.Types.PEF.PEF pPef)
        {
            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio(true)
            {
                GrupoPEF = pPef.Grupo,
                EmpresaPEF = pPef.Empresa,
                SequenciaPEF = pPef.SequenciaPEF
            };

            try
            {
                this.Login(pPef.SequenciaPEF, (int)pPef.Administradora);

                //Gerar o Xml
                var xml = GerarXmlEncerrarOperacaoTransporte(pPef);

                using (PefService efreteExterno = new PefService())
                {
                    if (string.IsNullOrEmpty(efretetoken))
                        efreteExterno.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    efreteExterno.Proxy = Util.Helpers.Network.CreateWebProxy(proxy);
                    efreteExterno.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Enums.Adiministradora.EFrete3, Configuracao.AmbienteEmissao, Enums.Operacao.Emissao);
                    Configuracao.UrlWebService = efreteExterno.Url;
                    efreteExterno.Timeout = 300000;
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                    var retorno = efreteExterno.EncerrarOperacaoTransporte(xml);

                    //Processar o retorno
                    RetornoWSAdministradora retornoWSContratoFrete = ProcessarRetornoEncerrarOperacaoTransporte(xml, retorno);
                    // The exchange is handed to SaveXml before ProcessarRetornoAdministradora
                    // runs, so it is saved even if that processing throws. ArgumentContainter
                    // there takes grupo and empresa from the instance fields rather than from
                    // pPef, while the sequence comes from pPef.
                    this.SaveXml("EncerrarOperacaoTransporte", pPef.SequenciaPEF.ToString(), (System.Xml.XmlDocument)retornoWSContratoFrete.ArquivoEnvio,
                        (System.Xml.XmlDocument)retornoWSContratoFrete.ArquivoRetorno);

                    //Processar o retorno
                    BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(pelvivioConnection, new ArgumentContainter(grupo, empresa, pPef.SequenciaPEF), Enums.TipoProcessamento.ENCERRARCIOT, retornoWSContratoFrete, true);

                    retornoWSContratoFrete.Mensagens.ForEach(x => retornoWSDrateVio.MensagemCompleta += x.Descricao);
                    retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Sucesso;
                    // Encerrada is set whenever the call and processing finish without an
                    // exception, regardless of retorno.Sucesso; a refusal shows only in
                    // MensagemCompleta and in the message type handed to
                    // ProcessarRetornoAdministradora.
                    retornoWSDrateVio.CodigoSituacaoDrateVio = (int)Enums.SituacaoContratoFrete.Encerrada;
                }
            }
            catch (Exception e)
            {
                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.ERRO;
                retornoWSDrateVio.CodigoSituacaoDrateVio = (int)Enums.SituacaoContratoFrete.ESperarIntegracao;
                retornoWSDrateVio.MensagemCompleta = e.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);

                this.pelvivioConnection.WriteLineLog(e.Message, TipoMensagemLog.Erro);
                this.pelvivioConnection.WriteLineLog(e.StackTrace, TipoMensagemLog.Erro);
            }

            return retornoWSDrateVio;
        }

        #region GerarXmlEncerrarOperacaoTransporte

        /// <summary>
        /// Builds the closing request with Versao 2, the operation code, total cargo weight, taxes
        /// from Impostos, and the transaction counts from QtdTransacaoTarifaSaque and
        /// QtdTransacaoTarifaTransferencia.
        /// </summary>
        private EncerrarOperacaoTransporteRequest GerarXmlEncerrarOperacaoTransporte(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            var Xml = new EncerrarOperacaoTransporteRequest();

            if (!String.IsNullOrEmpty(efretetoken))
                Xml.Token = this.efretetoken;

            Xml.Integrador = this.efreteHash;
            Xml.Versao = 2;
            // The operation is addressed by NumeroCIOTAdministradoraPef, so the PEF must already
            // carry the administrator's operation code for the service to know which operation to
            // close.
            Xml.CodigoIdentificacaoOperacao = pef.NumeroCIOTAdministradoraPef;
            Xml.PesoCarga = pef.PesoTotalCarga;
            Xml.Impostos = Impostos(pef);

            Xml.QuantidadeSaques = pef.QtdTransacaoTarifaSaque;
            Xml.QuantidadeTransferencias = pef.QtdTransacaoTarifaTransferencia;
            return Xml;
        }

        #endregion

        #region ProcessarRetornoEncerrarOperacaoTransporte
        /// <summary>
        /// Maps the closing response like the other mappers, and also keeps the returned protocol
        /// as the closing protocol and the returned operation code as NumeroCIOT.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoEncerrarOperacaoTransporte(EncerrarOperacaoTransporteRequest envio, EncerrarOperacaoTransporteResponse retorno)
        {
            RetornoWSAdministradora retornoWSContratoFrete = new RetornoWSAdministradora(Enums.Adiministradora.EFrete3);
            MensagemRetorno mensagemRetorno = new MensagemRetorno();
            mensagemRetorno.CodigoErroAdministradora = retorno.Excecao?.Codigo;
            mensagemRetorno.Descricao = retorno.Excecao?.Mensagem;

            if (retorno.Sucesso)
                mensagemRetorno.Tipo = Enums.TipoMensagemRetorno.Sucesso;
            else
                mensagemRetorno.Tipo = Enums.TipoMensagemRetorno.Erro;

            retornoWSContratoFrete.Mensagens.Add(mensagemRetorno);
            retornoWSContratoFrete.NumeroProtocoloEncerramento = retorno.Protocolo;
            retornoWSContratoFrete.NumeroCIOT = retorno.CodigoIdentificacaoOperacao;
            string[] cabecalho = { "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService };
            retornoWSContratoFrete.ArquivoEnvio = Util.Helpers.Serializacao.Serialize(envio, cabecalho);
            retornoWSContratoFrete.ArquivoRetorno = Util.Helpers.Serializacao.Serialize(retorno, cabecalho);
            retornoWSContratoFrete.TagRetorno = null;
            return retornoWSContratoFrete;
        }
        #endregion
        #endregion

        #region ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente

        /// <summary>
        /// Looks the operation up by the client's own id (the PEF sequence) and the matrix CNPJ,
        /// then derives the contract state from what the mapping found and passes the result to
        /// ProcessarRetornoAdministradora as CONSULTARCIOT.
        /// </summary>
        public RetornoWSDrateVio ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente(DrateVio.Virtual.Types.PEF.PEF pPef)
        {
            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio(true)
            {
                GrupoPEF = pPef.Grupo,
                EmpresaPEF = pPef.Empresa,
                SequenciaPEF = pPef.SequenciaPEF
            };

            try
            {
                this.Login(pPef.SequenciaPEF, (int)pPef.Administradora);

                //Gerar o Xml
                var xml = GerarXmlObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente(pPef);
                using (PefService efreteExterno = new PefService())
                {
                    if (string.IsNullOrEmpty(efretetoken))
                        efreteExterno.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    efreteExterno.Proxy = Util.Helpers.Network.CreateWebProxy(proxy);
                    efreteExterno.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Enums.Adiministradora.EFrete3, Configuracao.AmbienteEmissao, Enums.Operacao.Emissao);
                    Configuracao.UrlWebService = efreteExterno.Url;
                    efreteExterno.Timeout = 300000;
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                    var retorno = efreteExterno.ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente(xml);

                    //Processar o retorno
                    RetornoWSAdministradora retornoWSContratoFrete = ProcessarRetornoObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente(xml, retorno);
                    this.SaveXml("ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente", pPef.SequenciaPEF.ToString(), (System.Xml.XmlDocument)retornoWSContratoFrete.ArquivoEnvio,
                        (System.Xml.XmlDocument)retornoWSContratoFrete.ArquivoRetorno);

                    //Processar o retorno
                    BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(pelvivioConnection, new ArgumentContainter(grupo, empresa, pPef.SequenciaPEF), Enums.TipoProcessamento.CONSULTARCIOT, retornoWSContratoFrete, true);

                    // The state chain below checks in order: no CIOT gives ESperarIntegracao, a
                    // cancellation protocol gives Cancelada, a closing protocol gives Encerrada,
                    // and anything else gives Aberta. The mapper fills at most one protocol from
                    // the single EstadoCiot value. For example, a code with EstadoCiot Encerrado
                    // yields Encerrada, and a code with a state that is neither Cancelado nor
                    // Encerrado yields Aberta.
                    retornoWSContratoFrete.Mensagens.ForEach(x => retornoWSDrateVio.MensagemCompleta += x.Descricao);

                    //Como o xml de retorno já informa o codigo de situação que está a viagem então aqui fazemos as devidas confrontacoes de status
                    if (String.IsNullOrEmpty(retornoWSContratoFrete.NumeroCIOT))
                        retornoWSDrateVio.CodigoSituacaoDrateVio = (int)Enums.SituacaoContratoFrete.ESperarIntegracao;
                    else if (!String.IsNullOrEmpty(retornoWSContratoFrete.NumeroProtocoloCancelamento))
                        retornoWSDrateVio.CodigoSituacaoDrateVio = (int)Enums.SituacaoContratoFrete.Cancelada;
                    else if (!String.IsNullOrEmpty(retornoWSContratoFrete.NumeroProtocoloEncerramento))
                        retornoWSDrateVio.CodigoSituacaoDrateVio = (int)Enums.SituacaoContratoFrete.Encerrada;
                    else
                        retornoWSDrateVio.CodigoSituacaoDrateVio = (int)Enums.SituacaoContratoFrete.Aberta;

                    //Codigo Situacao Administradora
                    retornoWSDrateVio.CodigoSituacaoAdministradora = retornoWSContratoFrete.StatusViagemConsultada;
                    retornoWSDrateVio.NumeroCIOT = retornoWSContratoFrete.NumeroCIOT;
                    retornoWSDrateVio.IdViagemAdministradora = retornoWSContratoFrete.IdViagemAdministradora;
                    // SituacaoEnvio is Sucesso even when the response carried no code; that case
                    // still maps to ESperarIntegracao in CodigoSituacaoDrateVio.
                    retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Sucesso;
                }
            }
            catch (Exception e)
            {
                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.ERRO;
                retornoWSDrateVio.CodigoSituacaoDrateVio = (int)Enums.SituacaoContratoFrete.ESperarIntegracao;
                retornoWSDrateVio.MensagemCompleta = e.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);

                this.pelvivioConnection.WriteLineLog(e.Message, TipoMensagemLog.Erro);
                this.pelvivioConnection.WriteLineLog(e.StackTrace, TipoMensagemLog.Erro);
            }

            return retornoWSDrateVio;
        }

        #region GerarXmlObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente
        /// <summary>
        /// Builds the lookup with Versao 1, the matrix CNPJ as a number, and the PEF sequence as
        /// text for IdOperacaoCliente, the same value used to name the saved files.
        /// </summary>
        private ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteRequest GerarXmlObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteRequest Xml = new ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteRequest();

            if (!String.IsNullOrEmpty(efretetoken))
                Xml.Token = this.efretetoken;

            Xml.Integrador = this.efreteHash;
            Xml.Versao = 1;
            // If CnpjFilialMatriz is text, Convert.ToInt64 needs digits only: a CNPJ written with
            // dots, slash or dash throws FormatException, which the caller reports as ERRO.
            // Leading zeros are lost, so 01234567000189 is sent as 1234567000189.
            Xml.MatrizCNPJ = Convert.ToInt64(pef.CnpjFilialMatriz);
            Xml.IdOperacaoCliente = pef.SequenciaPEF.ToString();
            return Xml;
        }
        #endregion

        #region ProcessarRetornoObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente
        /// <summary>
        /// Copies the operation code into both NumeroCIOT and NumeroCIOTAdministradoraPef. It
        /// routes the single Protocolo field to the cancellation or closing protocol by EstadoCiot,
        /// and drops it for any other state.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente(ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteRequest envio, ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteResponse retorno)
        {
            RetornoWSAdministradora retornoWSContratoFrete = new RetornoWSAdministradora(Enums.Adiministradora.EFrete3);
            MensagemRetorno mensagemRetorno = new MensagemRetorno();
            mensagemRetorno.CodigoErroAdministradora = retorno.Excecao?.Codigo;
            mensagemRetorno.Descricao = retorno.Excecao?.Mensagem;

            if (retorno.Sucesso)
                mensagemRetorno.Tipo = Enums.TipoMensagemRetorno.Sucesso;
            else
                mensagemRetorno.Tipo = Enums.TipoMensagemRetorno.Erro;

            retornoWSContratoFrete.Mensagens.Add(mensagemRetorno);

            retornoWSContratoFrete.NumeroCIOT = retorno.CodigoIdentificacaoOperacao;
            retornoWSContratoFrete.NumeroCIOTAdministradoraPef = retorno.CodigoIdentificacaoOperacao;

            if (retorno.EstadoCiot == EstadoCiot.Cancelado)
                retornoWSContratoFrete.NumeroProtocoloCancelamento = retorno.Protocolo;

            if (retorno.EstadoCiot == EstadoCiot.Encerrado)
                retornoWSContratoFrete.NumeroProtocoloEncerramento = retorno.Protocolo;

            string[] cabecalho = { "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService };
            retornoWSContratoFrete.ArquivoEnvio = Util.Helpers.Serializacao.Serialize(envio, cabecalho);
            retornoWSContratoFrete.ArquivoRetorno = Util.Helpers.Serializacao.Serialize(retorno, cabecalho);
            retornoWSContratoFrete.TagRetorno = null;
            return retornoWSContratoFrete;
        }
        #endregion
        #endregion

        #region ObterOperacaoTransportePdf
        /// <summary>
        /// Fetches the PDF of the operation. On success, CodigoSituacaoDrateVio is left as the
        /// constructor set it, and only the PDF and the messages are returned.
        /// </summary>
        public RetornoWSDrateVio ObterOperacaoTransportePdf(DrateVio.Virtual.Types.PEF.PEF pPef, string pDocumentoViagem)
        {
            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio(true)
            {
                GrupoPEF = pPef.Grupo,
                EmpresaPEF = pPef.Empresa,
                SequenciaPEF = pPef.SequenciaPEF
            };

            try
            {
                this.Login(pPef.SequenciaPEF, (int)pPef.Administradora);

                //Gerar o Xml
                var xml = GerarXmlObterOperacaoTransportePdf(pPef, pDocumentoViagem);

                using (PefService efreteExterno = new PefService())
                {
                    if (string.IsNullOrEmpty(efretetoken))
                        efreteExterno.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    efreteExterno.Proxy = Util.Helpers.Network.CreateWebProxy(proxy);
                    efreteExterno.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Enums.Adiministradora.EFrete3, Configuracao.AmbienteEmissao, Enums.Operacao.Emissao);
                    Configuracao.UrlWebService = efreteExterno.Url;
                    efreteExterno.Timeout = 300000;
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                    var retorno = efreteExterno.ObterOperacaoTransportePdf(xml);

                    //Processar o retorno
                    RetornoWSAdministradora retornoWSContratoFrete = ProcessarRetornoObterOperacaoTransportePdf(xml, retorno);
                    this.SaveXml("ObterOperacaoTransportePdf", pPef.SequenciaPEF.ToString(), (System.Xml.XmlDocument)retornoWSContratoFrete.ArquivoEnvio,
                        (System.Xml.XmlDocument)retornoWSContratoFrete.ArquivoRetorno);

                    retornoWSContratoFrete.Mensagens.ForEach(x => retornoWSDrateVio.MensagemCompleta += x.Descricao);
                    retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Sucesso;
                    retornoWSDrateVio.EFretePdf = retornoWSContratoFrete.EFretePdf;
                }
            }
            catch (Exception e)
            {
                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.ERRO;
                retornoWSDrateVio.CodigoSituacaoDrateVio = (int)Enums.SituacaoContratoFrete.ESperarIntegracao;
                retornoWSDrateVio.MensagemCompleta = e.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);

                this.pelvivioConnection.WriteLineLog(e.Message, TipoMensagemLog.Erro);
                this.pelvivioConnection.WriteLineLog(e.StackTrace, TipoMensagemLog.Erro);
            }

            return retornoWSDrateVio;
        }

        #region GerarXmlObterOperacaoTransportePdf
        private ObterOperacaoTransportePdfRequest GerarXmlObterOperacaoTransportePdf(DrateVio.Virtual.Types.PEF.PEF pef, string pDocumentoViagem)
        {
            var Xml = new ObterOperacaoTransportePdfRequest();

            if (!String.IsNullOrEmpty(efretetoken))
                Xml.Token = this.efretetoken;

            Xml.Integrador = this.efreteHash;
            Xml.Versao = 1;
            Xml.CodigoIdentificacaoOperacao = pef.NumeroCIOTAdministradoraPef;
            // An empty string and the text "0" both count as no document and leave the field
            // unset, so a caller passing "0" sends the same request as one passing null.
            if (!string.IsNullOrEmpty(pDocumentoViagem) && pDocumentoViagem != "0")
                Xml.DocumentoViagem = pDocumentoViagem;

            return Xml;
        }
        #endregion
        #endregion
    }
}
