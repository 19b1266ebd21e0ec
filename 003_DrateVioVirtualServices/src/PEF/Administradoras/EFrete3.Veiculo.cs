/*
 * Queries the EFrete3 vehicle web service for a vehicle by plate and turns its replies into the
 * program's own result types. ObterVeiculoPorPlaca loads the freight contract if needed and logs
 * in when no token is held. It then builds the request from the local vehicle and owner records,
 * calls the service, and converts the reply through a Processar method. Both request and reply are
 * saved as XML, and a success or error status is reported back. The token, configuration,
 * connection and proxy live in fields shared with the rest of the partial class.
 */
namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    using System;
    using System.Linq;
    using System.Net;
    using System.Net.Security;
    using System.Security.Cryptography.X509Certificates;

    using DrateVio.Virtual.BLL;
    using DrateVio.Virtual.BLL.PEF;
    using DrateVio.Virtual.OpenAccess;
    using DrateVio.Virtual.Types;
    using DrateVio.Virtual.Types.PEF;
    using DrateVio.Virtual.Types.PEF.Enums;
    using DrateVio.Virtual.Util;
    using DrateVio.Virtual.Util.Structs;
    using DrateVio.Virtual.Util.Helpers;


    public partial class EFrete3 : BaseObject
    {
        /// <summary>
        /// Wraps a save-vehicle reply in a RetornoWSAdministradora holding exactly one message,
        /// authorized when Sucesso is true and rejected otherwise.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoGravarVeiculo(WS.PEF.efrete3.veiculosservice.GravarRequest envio, WS.PEF.efrete3.veiculosservice.GravarResponse retorno)
        {
            var retornoWSAdministradora = new RetornoWSAdministradora(Adiministradora.EFrete3);

            var mensagem = new MensagemRetorno();
            // On a successful reply Excecao is usually absent, so the null-conditional leaves the
            // error code and description null instead of throwing.
            mensagem.CodigoErroAdministradora = retorno.Excecao?.Codigo;
            mensagem.Descricao = retorno.Excecao?.Mensagem;
            if (retorno.Sucesso)
            {
                mensagem.Tipo = TipoMensagemRetorno.Autorizado;
            }
            else
            {
                mensagem.Tipo = TipoMensagemRetorno.Rejeitado;
            }

            retornoWSAdministradora.Mensagens.Add(mensagem);

            // These two lines are attached to both serialized files, so each saved XML records
            // which certificate and endpoint were used.
            var returnKeys = new[]
            {
                "Serial do Certificado: " + this.Configuracao.SerialCertificadoDigital,
                "URL Web Service: " + this.Configuracao.UrlWebService
            };

            retornoWSAdministradora.ArquivoEnvio = envio.Serialize(returnKeys);
            retornoWSAdministradora.ArquivoRetorno = retorno.Serialize(returnKeys);
            retornoWSAdministradora.TagRetorno = null;

            return retornoWSAdministradora;
        }

        #region Principais Métodos

        /// <summary>
        /// Failures inside the try come back as an ERRO result rather than an exception. Loading
        /// the contract happens before the try, so its failures still reach the caller.
        /// </summary>
        public RetornoWSDrateVio ObterVeiculoPorPlaca(long pSequenciaPEF, string pPlacaVeiculo, PEF pef = null)
        {
            // Callers that already hold the contract pass it in to skip this database load.
            if (pef == null)
                pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(this.pelvivioConnection, this.grupo, this.empresa, pSequenciaPEF, BLL.PEF.ContratoFrete.Situacao.DestravarManual);

            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio(true);
            retornoWSDrateVio.GrupoPEF = pef.Grupo;
            retornoWSDrateVio.EmpresaPEF = pef.Empresa;
            retornoWSDrateVio.SequenciaPEF = pef.SequenciaPEF;

            try
            {
                // Login is expected to fill efretetoken, which the request builder below then puts
                // into the request.
                if (string.IsNullOrEmpty(efretetoken))
                {
                    this.Login(pef.SequenciaPEF, (int)pef.Administradora);
                }

                var envio = this.GerarXmlObterVeiculoPorPlaca(pPlacaVeiculo);

                using (var webservice = new WS.PEF.efrete3.veiculosservice.VeiculosService())
                {
                    // The client certificate is attached only when there is still no token after
                    // the login step, so the certificate serves as the fallback credential.
                    if (string.IsNullOrEmpty(efretetoken))
                        webservice.ClientCertificates.Add(CertificadoDigital.GetCertificado(this.Configuracao.SerialCertificadoDigital));

                    webservice.Proxy = Network.CreateWebProxy(this.proxy);
                    webservice.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(this.pelvivioConnection, Adiministradora.EFrete3, this.Configuracao.AmbienteEmissao, Operacao.Consultar);
                    // The resolved URL is stored before the reply is processed, because the
                    // Processar method reads it from Configuracao for the serialized keys.
                    this.Configuracao.UrlWebService = webservice.Url;

                    // This sets the protocol process-wide on ServicePointManager, so it also
                    // affects other connections made later in the process.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                    var retorno = webservice.ObterPorPlaca(envio);

                    var retornoAdministradora = this.ProcessarRetornoObterVeiculoPorPlaca(envio, retorno);

                    SaveXml("ObterVeiculoPorPlaca", pSequenciaPEF.ToString(),
                            retornoAdministradora.ArquivoEnvio,
                            retornoAdministradora.ArquivoRetorno);

                    // FirstOrDefault is never null here because the Processar method always adds
                    // exactly one message.
                    if (retornoAdministradora.Mensagens.FirstOrDefault().Tipo == TipoMensagemRetorno.Autorizado)
                        retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Sucesso;
                    else
                        retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.ERRO;

                    // Descriptions are appended with no separator, and a null description adds
                    // nothing.
                    retornoAdministradora.Mensagens.ForEach(x => retornoWSDrateVio.MensagemCompleta += x.Descricao);
                }
            }
            catch (Exception ex)
            {
                // Code 1 marks a failure raised locally, such as a network error or a bad RNTRC,
                // as opposed to a rejection sent by the administrator.
                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.ERRO;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                retornoWSDrateVio.MensagemCompleta = ex.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);

                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Builds the plate query from stored records, not from the caller's string alone: the
        /// vehicle is looked up by plate and its owner supplies the RNTRC.
        /// </summary>
        private WS.PEF.efrete3.veiculosservice.ObterPorPlacaRequest GerarXmlObterVeiculoPorPlaca(string pPlacaVeiculo)
        {
            var envio = new WS.PEF.efrete3.veiculosservice.ObterPorPlacaRequest();
            // Without a token the field is left unset, and authentication relies on the client
            // certificate instead.
            if (!string.IsNullOrEmpty(efretetoken))
            {
                envio.Token = efretetoken;
            }
            envio.Integrador = this.efreteHash;
            envio.Versao = 1;

            var veiculoBLL = new BLL.Veiculo(pelvivioConnection);
            var veiculo = veiculoBLL.Select(pPlacaVeiculo);

            // The plate comes from the stored vehicle record, so the request uses the registered
            // form of the plate.
            envio.Placa = veiculo.Placa;

            var cadastroBLL = new BLL.Cadastro(pelvivioConnection);
            var cadastro = cadastroBLL.Select(veiculo.Proprietario);

            // Convert.ToInt64 gives 0 for a null string and throws FormatException for text such
            // as "12A", which the caller's catch turns into an ERRO result.
            envio.RNTRC = Convert.ToInt64(cadastro.NumeroRntrc);

            return envio;
        }

        /// <summary>
        /// Converts the plate-query reply the same way as the save-vehicle reply: one authorized or
        /// rejected message plus both serialized files.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoObterVeiculoPorPlaca(WS.PEF.efrete3.veiculosservice.ObterPorPlacaRequest envio, WS.PEF.efrete3.veiculosservice.ObterPorPlacaResponse retorno)
        {
            var retornoWSAdministradora = new RetornoWSAdministradora(Adiministradora.EFrete3);

            var mensagem = new MensagemRetorno();
            mensagem.CodigoErroAdministradora = retorno.Excecao?.Codigo;
            mensagem.Descricao = retorno.Excecao?.Mensagem;
            if (retorno.Sucesso)
            {
                mensagem.Tipo = TipoMensagemRetorno.Autorizado;
            }
            else
            {
                mensagem.Tipo = TipoMensagemRetorno.Rejeitado;
            }

            retornoWSAdministradora.Mensagens.Add(mensagem);

            var returnKeys = new[]
            {
                "Serial do Certificado: " + this.Configuracao.SerialCertificadoDigital,
                "URL Web Service: " + this.Configuracao.UrlWebService
            };

            retornoWSAdministradora.ArquivoEnvio = envio.Serialize(returnKeys);
            retornoWSAdministradora.ArquivoRetorno = retorno.Serialize(returnKeys);

            // No reply tag is extracted for this operation, so callers read the outcome only from
            // Mensagens.
            retornoWSAdministradora.TagRetorno = null;

            return retornoWSAdministradora;
        }

        #endregion
    }
}
