/*
 * Queries a remote PEF web service for one PEF record in four ways: the CIOT found by the client's
 * operation id, the operation's PDF, its transactions, and its transport link. Each public method
 * follows the same path: it calls Login, builds a request from the record and the shared
 * efretetoken and efreteHash fields, and sets up a PefService client with a certificate or token,
 * proxy, URL, timeout and TLS 1.2. It then sends the request, turns the response into a
 * RetornoWSAdministradora holding serialized copies of both messages, saves those through SaveXml
 * and maps the outcome into a RetornoWSDrateVio. Any exception is caught and returned as an
 * Inconsistencia result, so callers always get a result object.
 */
#region + using +
using System;
using System.Net;
using System.Linq;
using System.Runtime;

using System.Collections.Generic;
using System.ServiceModel.Description;
using System.Security.Cryptography.X509Certificates;

using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Services.WS.PEF.efrete2;
#endregion

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    public partial class EFrete2 : DrateVio.Virtual.OpenAccess.BaseObject
    {
        //Método para obter o CIOT pelo identificador da operação do cliente.
        public RetornoWSDrateVio ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente(Types.PEF.PEF pPef)
        {
            // The result starts from the record's group, company and sequence, so even a failed
            // call can be matched back to its PEF record.
            RetornoWSDrateVio retorno = new RetornoWSDrateVio(true) { GrupoPEF = pPef.Grupo, EmpresaPEF = pPef.Empresa, SequenciaPEF = pPef.SequenciaPEF };

            // Everything from Login to the final mapping sits in one try block, so a failure at
            // any step, including saving or persisting after a successful call, gives the same
            // Inconsistencia result.
            try
            {
                // Login is called before the request is built; both the request builder and the
                // certificate branch below then read the efretetoken and efreteHash fields.
                Login(pPef.SequenciaPEF, (int)pPef.Administradora);
                ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteRequest envio = GerarXmlObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente(pPef);

                using (PefService valepedagio = new PefService())
                {
                    // This pairs with the request builder: an empty token means no Token goes into
                    // the request, so the client authenticates with the configured digital
                    // certificate instead.
                    if (string.IsNullOrEmpty(efretetoken))
                    {
                        valepedagio.ClientCertificates.Add(Util.CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    }
                    valepedagio.Proxy = Util.Helpers.Network.CreateWebProxy(proxy);

                    // The URL is looked up on each call for the configured emission environment
                    // rather than being kept on the client.
                    valepedagio.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Adiministradora.SemParar, Configuracao.AmbienteEmissao, Virtual.Types.PEF.Enums.Operacao.PEF);

                    // The URL must be stored before the response is processed, because the
                    // processing step writes Configuracao.UrlWebService into the header lines of
                    // the serialized request and response.
                    Configuracao.UrlWebService = valepedagio.Url;
                    valepedagio.Timeout = 300000;

                    // ServicePointManager.SecurityProtocol is process-wide, so this affects every
                    // later connection in the process, not just this client.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                    ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteResponse resposta = valepedagio.ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente(envio);

                    // The processing step adds exactly one message and sets the CIOT number, plus
                    // a cancellation or closing protocol only when the CIOT state is Cancelado or
                    // Encerrado.
                    RetornoWSAdministradora retornoProcessado = ProcessarRetornoObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente(envio, resposta);

                    // The serialized request and response are saved under the operation name and
                    // the PEF sequence, so each query type gets its own saved pair per record.
                    SaveXml("ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente", pPef.SequenciaPEF.ToString(), retornoProcessado.ArquivoEnvio, retornoProcessado.ArquivoRetorno);

                    // Of the four queries, only the CIOT lookup passes its outcome on to
                    // ProcessarRetornoAdministradora for the record, using
                    // TipoProcessamento.Inicio.
                    BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(pelvivioConnection, new ArgumentContainter(grupo, empresa, pPef.SequenciaPEF), TipoProcessamento.Inicio, retornoProcessado, true);

                    // Descriptions are appended with no separator, and the processor adds one
                    // message per call, so MensagemCompleta ends up as that single description or
                    // whatever MensagemRetorno gives by default when the response carried no
                    // Excecao.
                    retornoProcessado.Mensagens.ForEach(delegate (MensagemRetorno x)
                    {
                        retorno.MensagemCompleta += x.Descricao;
                    });

                    //Verificando se existe o NumeroCIOT
                    if (string.IsNullOrEmpty(retornoProcessado.NumeroCIOT))
                        retorno.CodigoSituacaoDrateVio = 1;
                    else
                    {
                        // Cancellation is checked before closing. Because the processor sets at
                        // most one protocol, a Cancelado response yields 4, an Encerrado response
                        // yields 3, and any other state with a CIOT yields 2.
                        if (!string.IsNullOrEmpty(retornoProcessado.NumeroProtocoloCancelamento))
                            retorno.CodigoSituacaoDrateVio = 4;
                        else if (!string.IsNullOrEmpty(retornoProcessado.NumeroProtocoloEncerramento))
                            retorno.CodigoSituacaoDrateVio = 3;
                        else
                            retorno.CodigoSituacaoDrateVio = 2;
                    }
                    retorno.CodigoSituacaoAdministradora = retornoProcessado.StatusViagemConsultada;
                    retorno.NumeroCIOT = retornoProcessado.NumeroCIOT;
                    retorno.IdViagemAdministradora = retornoProcessado.IdViagemAdministradora;
                    retorno.SituacaoEnvio = SituacaoEnvio.Envio;
                }
            }
            catch (System.Exception e)
            {
                // Code 1 is also what a missing CIOT gives, so callers see a failed call and "no
                // CIOT found" as the same situation code and tell them apart by SituacaoEnvio.
                retorno.SituacaoEnvio = SituacaoEnvio.Inconsistencia;
                retorno.CodigoSituacaoDrateVio = 1;
                // The exception text replaces, not extends, any message collected before the
                // failure.
                retorno.MensagemCompleta = e.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retorno.MensagemCompleta);

                // The message and the stack trace are logged as two separate error lines on the
                // shared connection.
                pelvivioConnection.WriteLineLog(e.Message, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(e.StackTrace, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
            }

            return retorno;
        }

        //Método para gerar o XML para Envio da consulta do CIOT
        private ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteRequest GerarXmlObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente(Types.PEF.PEF pef)
        {
            ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteRequest env = new ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteRequest();

            //Autenticação no WS
            if (!string.IsNullOrEmpty(efretetoken)) { env.Token = efretetoken; };

            // The integrator hash is always sent, whether or not a token is present.
            env.Integrador = efreteHash;

            env.Versao = 1;

            // The CNPJ goes out as a 64-bit number, so a value that can't be converted throws
            // here, and the caller's catch turns that into an Inconsistencia result.
            env.MatrizCNPJ = Convert.ToInt64(pef.CnpjFilialMatriz);
            // The client operation id is the PEF sequence as text, so sequence 12345 is looked up
            // as "12345".
            env.IdOperacaoCliente = pef.SequenciaPEF.ToString();

            return env;
        }

        //Método para processar o retorno da consulta do CIOT
        private RetornoWSAdministradora ProcessarRetornoObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente(ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteRequest envio, DrateVio.Virtual.Services.WS.PEF.efrete2.ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoClienteResponse retorno)
        {
            RetornoWSAdministradora retVP = new RetornoWSAdministradora(Adiministradora.SemParar);

            MensagemRetorno msgRetorno = new MensagemRetorno();
            // Excecao is read only when the response carries one.
            if (retorno.Excecao != null)
            {
                msgRetorno.CodigoErroAdministradora = retorno.Excecao.Codigo;
                msgRetorno.Descricao = retorno.Excecao.Mensagem;
            }
            if (retorno.Sucesso)
            {
                msgRetorno.Tipo = TipoMensagemRetorno.Autorizado;
            }
            else
            {
                msgRetorno.Tipo = TipoMensagemRetorno.Reprovado;
            }
            retVP.Mensagens.Add(msgRetorno);

            // The same operation code fills both NumeroCIOT and NumeroCIOTAdministradoraPef; the
            // PDF and transaction requests send pef.NumeroCIOTAdministradoraPef as the operation
            // to query.
            retVP.NumeroCIOT = retorno.CodigoIdentificacaoOperacao;
            retVP.NumeroCIOTAdministradoraPef = retorno.CodigoIdentificacaoOperacao;
            if (retorno.EstadoCiot == DrateVio.Virtual.Services.WS.PEF.efrete2.EstadoCiot.Cancelado)
                retVP.NumeroProtocoloCancelamento = retorno.Protocolo;
            if (retorno.EstadoCiot == DrateVio.Virtual.Services.WS.PEF.efrete2.EstadoCiot.Encerrado)
                retVP.NumeroProtocoloEncerramento = retorno.Protocolo;

            // These two lines are put into both serialized documents, so each saved pair records
            // which certificate serial and endpoint were used.
            string[] infoCertificadoAdicional = { "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService };
            retVP.ArquivoEnvio = Util.Helpers.Serializacao.Serialize(envio, infoCertificadoAdicional);
            retVP.ArquivoRetorno = Util.Helpers.Serializacao.Serialize(retorno, infoCertificadoAdicional);

            retVP.TagRetorno = null;

            return retVP;
        }

        //Método para obter o PDF da Operação de Transporte
        public RetornoWSDrateVio ObterOperacaoTransportePdf(Types.PEF.PEF pPef, string pDocumentoViagem)
        {
            RetornoWSDrateVio retorno = new RetornoWSDrateVio(true) { GrupoPEF = pPef.Grupo, EmpresaPEF = pPef.Empresa, SequenciaPEF = pPef.SequenciaPEF };
            try
            {
                Login(pPef.SequenciaPEF, (int)pPef.Administradora);
                // The trip document is passed straight through to the request builder, which
                // decides whether it is sent at all.
                ObterOperacaoTransportePdfRequest envio = GerarXmlObterOperacaoTransportePdf(pPef, pDocumentoViagem);

                using (PefService valepedagio = new PefService())
                {
                    if (string.IsNullOrEmpty(efretetoken))
                    {
                        valepedagio.ClientCertificates.Add(Util.CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    }
                    valepedagio.Proxy = Util.Helpers.Network.CreateWebProxy(proxy);

                    valepedagio.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Adiministradora.SemParar, Configuracao.AmbienteEmissao, Virtual.Types.PEF.Enums.Operacao.PEF);

                    Configuracao.UrlWebService = valepedagio.Url;
                    valepedagio.Timeout = 300000;

                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                    // The PDF call goes through the same client setup as the CIOT lookup,
                    // including the certificate-or-token choice and the process-wide TLS setting.
                    ObterOperacaoTransportePdfResponse resposta = valepedagio.ObterOperacaoTransportePdf(envio);

                    RetornoWSAdministradora retornoProcessado = ProcessarRetornoObterOperacaoTransportePdf(envio, resposta);

                    SaveXml("ObterOperacaoTransportePdf", pPef.SequenciaPEF.ToString(), retornoProcessado.ArquivoEnvio, retornoProcessado.ArquivoRetorno);

                    retornoProcessado.Mensagens.ForEach(delegate (MensagemRetorno x)
                    {
                        retorno.MensagemCompleta += x.Descricao;
                    });

                    retorno.SituacaoEnvio = SituacaoEnvio.Envio;
                    // Only the PDF content is copied back. CodigoSituacaoDrateVio keeps the value
                    // the constructor gave it.
                    retorno.EFretePdf = retornoProcessado.EFretePdf;
                }
            }
            catch (System.Exception e)
            {
                retorno.SituacaoEnvio = SituacaoEnvio.Inconsistencia;
                retorno.CodigoSituacaoDrateVio = 1;
                retorno.MensagemCompleta = e.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retorno.MensagemCompleta);

                pelvivioConnection.WriteLineLog(e.Message, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(e.StackTrace, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
            }

            return retorno;
        }

        //Método para gerar o XML para Envio da consulta do PDF da Operação de Transporte
        private ObterOperacaoTransportePdfRequest GerarXmlObterOperacaoTransportePdf(Types.PEF.PEF pef, string pDocumentoViagem)
        {
            ObterOperacaoTransportePdfRequest env = new ObterOperacaoTransportePdfRequest();

            //Autenticação no WS
            if (!string.IsNullOrEmpty(efretetoken)) { env.Token = efretetoken; };

            env.Integrador = efreteHash;

            env.Versao = 1;

            // The PDF is requested by the operation code stored on the record, not by the client's
            // operation id.
            env.CodigoIdentificacaoOperacao = pef.NumeroCIOTAdministradoraPef;
            // DocumentoViagem is left unset for null, empty or "0"; for example, "7" is sent, but
            // "0" means the whole operation is requested without a trip document filter.
            if (!string.IsNullOrEmpty(pDocumentoViagem))
            {
                if (pDocumentoViagem != "0")
                {
                    env.DocumentoViagem = pDocumentoViagem;
                }
            }

            return env;
        }

        //Método para processar o retorno do PDF da Operação de Transporte
        private RetornoWSAdministradora ProcessarRetornoObterOperacaoTransportePdf(ObterOperacaoTransportePdfRequest envio, DrateVio.Virtual.Services.WS.PEF.efrete2.ObterOperacaoTransportePdfResponse retorno)
        {
            RetornoWSAdministradora retVP = new RetornoWSAdministradora(Adiministradora.SemParar);

            MensagemRetorno msgRetorno = new MensagemRetorno();
            if (retorno.Excecao != null)
            {
                msgRetorno.CodigoErroAdministradora = retorno.Excecao.Codigo;
                msgRetorno.Descricao = retorno.Excecao.Mensagem;
            }
            if (retorno.Sucesso)
            {
                msgRetorno.Tipo = TipoMensagemRetorno.Autorizado;
            }
            else
            {
                msgRetorno.Tipo = TipoMensagemRetorno.Reprovado;
            }
            retVP.Mensagens.Add(msgRetorno);

            // The PDF content is copied as received, with no check on Sucesso, so a failed
            // response passes along whatever Pdf field it carries.
            retVP.EFretePdf = retorno.Pdf;

            string[] infoCertificadoAdicional = { "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService };
            retVP.ArquivoEnvio = Util.Helpers.Serializacao.Serialize(envio, infoCertificadoAdicional);
            retVP.ArquivoRetorno = Util.Helpers.Serializacao.Serialize(retorno, infoCertificadoAdicional);

            retVP.TagRetorno = null;

            return retVP;
        }

        public RetornoWSDrateVio ObterTransacoes(Types.PEF.PEF pPef)
        {
            RetornoWSDrateVio retorno = new RetornoWSDrateVio(true) { GrupoPEF = grupo, EmpresaPEF = empresa, SequenciaPEF = pPef.SequenciaPEF };

            try
            {
                if (pPef.EfreteEmissaoGratuita == 1)
                {
                    retorno.SituacaoEnvio = SituacaoEnvio.Envio;
                    retorno.MensagemCompleta = "Emissão gratuita pagamento é por conta do cliente.";
                }

                Login(pPef.SequenciaPEF, (int)pPef.Administradora);
                // The transactions request sends single-item lists of one CNPJ and one CIOT, so
                // each call covers only this record's operation.
                ObterTransacoesRequest envio = GerarXmlObterTransacoes(pPef);

                using (PefService valepedagio = new PefService())
                {
                    if (string.IsNullOrEmpty(efretetoken))
                    {
                        valepedagio.ClientCertificates.Add(Util.CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    }
                    valepedagio.Proxy = Util.Helpers.Network.CreateWebProxy(proxy);

                    valepedagio.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Adiministradora.SemParar, Configuracao.AmbienteEmissao, Virtual.Types.PEF.Enums.Operacao.PEF);

                    Configuracao.UrlWebService = valepedagio.Url;
                    valepedagio.Timeout = 300000;

                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                    ObterTransacoesResponse resposta = valepedagio.ObterTransacoes(envio);

                    RetornoWSAdministradora retornoProcessado = ProcessarRetornoObterTransacoes(pPef.Grupo, pPef.Empresa, pPef.Filial, pPef.Unidade, pPef.SequenciaPEF, envio, resposta);

                    // The files are saved under retorno.SequenciaPEF, which was set from
                    // pPef.SequenciaPEF when the result was built.
                    SaveXml("ObterTransacoes", retorno.SequenciaPEF.ToString(), retornoProcessado.ArquivoEnvio, retornoProcessado.ArquivoRetorno);

                    // The DrateVio situation code is taken from the processed parcel status
                    // through Convert.ToInt32.
                    retorno.CodigoSituacaoDrateVio = Convert.ToInt32(retornoProcessado.StatusParcelaConsultada);

                    retornoProcessado.Mensagens.ForEach(delegate (MensagemRetorno x)
                    {
                        retorno.MensagemCompleta += x.Descricao;
                    });

                    retorno.SituacaoEnvio = SituacaoEnvio.Envio;
                }
            }
            catch (System.Exception e)
            {
                retorno.SituacaoEnvio = SituacaoEnvio.Inconsistencia;
                retorno.CodigoSituacaoDrateVio = 1;
                retorno.MensagemCompleta = e.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retorno.MensagemCompleta);

                pelvivioConnection.WriteLineLog(e.Message, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(e.StackTrace, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
            }

            return retorno;
        }

        //Método para gerar o XML para Envio da consulta de transações
        private ObterTransacoesRequest GerarXmlObterTransacoes(Types.PEF.PEF pef)
        {
            ObterTransacoesRequest env = new ObterTransacoesRequest();

            //Autenticação no WS
            if (!string.IsNullOrEmpty(efretetoken)) { env.Token = efretetoken; };

            env.Integrador = efreteHash;

            env.Versao = 1;

            // DataInicial is set to the local current time at the moment the request is built.
            env.DataInicial = DateTime.Now;
            // The matrix CNPJ list and the CIOT list both hold exactly one item, taken from the
            // record.
            env.MatrizCNPJ = new List<Int64> { Convert.ToInt64(pef.CnpjFilialMatriz) }.ToArray();
            env.CIOTs = new List<string> { pef.NumeroCIOTAdministradoraPef }.ToArray();

            return env;
        }

        //Método para processar o retorno da consulta de transações
        private RetornoWSAdministradora ProcessarRetornoObterTransacoes(int pGrupo, int pEmpresa, int pFilial, int pUnidade, long pSequencia, ObterTransacoesRequest envio, ObterTransacoesResponse retorno)
        {
            RetornoWSAdministradora retVP = new RetornoWSAdministradora(Adiministradora.SemParar);

            MensagemRetorno msgRetorno = new MensagemRetorno();
            // As in the other processors, the error code and description are filled only when the
            // response carries an Excecao, while the message type always follows Sucesso.
            if (retorno.Excecao != null)
            {
                msgRetorno.CodigoErroAdministradora = retorno.Excecao.Codigo;
                msgRetorno.Descricao = retorno.Excecao.Mensagem;
            }
            if (retorno.Sucesso)
            {
                msgRetorno.Tipo = TipoMensagemRetorno.Autorizado;
            }
            else
            {
                msgRetorno.Tipo = TipoMensagemRetorno.Reprovado;
            }
            retVP.Mensagens.Add(msgRetorno);

            // Only the message and the serialized copies are filled here; no CIOT or protocol
            // fields are set on this result.
            string[] infoCertificadoAdicional = { "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService };
            retVP.ArquivoEnvio = Util.Helpers.Serializacao.Serialize(envio, infoCertificadoAdicional);
            retVP.ArquivoRetorno = Util.Helpers.Serializacao.Serialize(retorno, infoCertificadoAdicional);

            retVP.TagRetorno = null;

            return retVP;
        }

        //Método para obter o Vínculo para Transporte
        public RetornoWSDrateVio ObterVinculoParaTransporte(Types.PEF.PEF pPef)
        {
            RetornoWSDrateVio retorno = new RetornoWSDrateVio(true) { GrupoPEF = pPef.Grupo, EmpresaPEF = pPef.Empresa, SequenciaPEF = pPef.SequenciaPEF };

            try
            {
                Login(pPef.SequenciaPEF, (int)pPef.Administradora);
                ObterVinculoParaTransporteRequest envio = GerarXmlObterVinculoParaTransporte(pPef);

                using (PefService valepedagio = new PefService())
                {
                    if (string.IsNullOrEmpty(efretetoken))
                    {
                        valepedagio.ClientCertificates.Add(Util.CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    }
                    valepedagio.Proxy = Util.Helpers.Network.CreateWebProxy(proxy);

                    valepedagio.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Adiministradora.SemParar, Configuracao.AmbienteEmissao, Virtual.Types.PEF.Enums.Operacao.PEF);

                    Configuracao.UrlWebService = valepedagio.Url;
                    valepedagio.Timeout = 300000;

                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                    // The transport link query goes through the same Login, client setup and TLS
                    // steps as the other three queries.
                    ObterVinculoParaTransporteResponse resposta = valepedagio.ObterVinculoParaTransporte(envio);

                    RetornoWSAdministradora retornoProcessado = ProcessarRetornoObterVinculoParaTransporte(envio, resposta);

                    SaveXml("ObterVinculoParaTransporte", pPef.SequenciaPEF.ToString(), retornoProcessado.ArquivoEnvio, retornoProcessado.ArquivoRetorno);

                    retornoProcessado.Mensagens.ForEach(delegate (MensagemRetorno x)
                    {
                        retorno.MensagemCompleta += x.Descricao;
                    });

                    // This query reports only Envio and the concatenated message text; it does not
                    // change CodigoSituacaoDrateVio.
                    retorno.SituacaoEnvio = SituacaoEnvio.Envio;
                }
            }
            catch (System.Exception e)
            {
                retorno.SituacaoEnvio = SituacaoEnvio.Inconsistencia;
                retorno.CodigoSituacaoDrateVio = 1;
                retorno.MensagemCompleta = e.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retorno.MensagemCompleta);

                pelvivioConnection.WriteLineLog(e.Message, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(e.StackTrace, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
            }

            return retorno;
        }

        //Método para gerar o XML para Envio do Vínculo para Transporte
        private ObterVinculoParaTransporteRequest GerarXmlObterVinculoParaTransporte(Types.PEF.PEF pef)
        {
            ObterVinculoParaTransporteRequest env = new ObterVinculoParaTransporteRequest();

            return env;
        }

        //Método para processar o retorno do Vínculo para Transporte
        private RetornoWSAdministradora ProcessarRetornoObterVinculoParaTransporte(ObterVinculoParaTransporteRequest envio, ObterVinculoParaTransporteResponse retorno)
        {
            RetornoWSAdministradora retVP = new RetornoWSAdministradora(Adiministradora.SemParar);

            MensagemRetorno msgRetorno = new MensagemRetorno();
            // Error details are copied only when present, and Sucesso alone decides between
            // Autorizado and Reprovado.
            if (retorno.Excecao != null)
            {
                msgRetorno.CodigoErroAdministradora = retorno.Excecao.Codigo;
                msgRetorno.Descricao = retorno.Excecao.Mensagem;
            }
            if (retorno.Sucesso)
            {
                msgRetorno.Tipo = TipoMensagemRetorno.Autorizado;
            }
            else
            {
                msgRetorno.Tipo = TipoMensagemRetorno.Reprovado;
            }
            retVP.Mensagens.Add(msgRetorno);

            // The certificate serial and the URL stored by the caller are written into both
            // serialized documents before they are saved.
            string[] infoCertificadoAdicional = { "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService };
            retVP.ArquivoEnvio = Util.Helpers.Serializacao.Serialize(envio, infoCertificadoAdicional);
            retVP.ArquivoRetorno = Util.Helpers.Serializacao.Serialize(retorno, infoCertificadoAdicional);

            retVP.TagRetorno = null;

            return retVP;
        }
    }
}
