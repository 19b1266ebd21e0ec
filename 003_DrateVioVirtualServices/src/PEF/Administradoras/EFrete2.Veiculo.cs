/*
 * Registers a vehicle with the e-Frete vehicle web service and looks one up by plate, as two parts
 * of the EFrete2 class. Each public method loads the freight contract when none is passed and logs
 * in if no token is held. It then builds a request from the vehicle, owner and related database
 * records, calls VeiculosService, and converts the reply into a RetornoWSAdministradora holding
 * one message plus serialized request and reply documents. The shared efretetoken decides whether
 * Login runs, whether the request carries a token and whether the client certificate is attached.
 * Configuracao.UrlWebService must be set before the reply is processed, because it is written into
 * those documents.
 */
namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;
    using DrateVio.Virtual.Types.PEF;
    using DrateVio.Virtual.Types.PEF.Enums;
    using DrateVio.Virtual.OpenAccess;

    using DrateVio.Virtual.Services.WS.PEF.efrete2.veiculosservice;

    using Util;
    using Util.Helpers;

    public partial class EFrete2 : BaseObject
    {
        #region Métodos Adição Veículo

        /// <summary>
        /// Método principal para inclusão do veículo
        /// </summary>
        /// <param name="pSequenciaPEF">Sequencia do PEF no DrateVio</param>
        public RetornoWSDrateVio GravarVeiculo(long pSequenciaPEF, string pPlacaVeiculo, PEF pef = null)
        {
            // The contract is loaded outside the try block, so a failure here reaches the caller
            // instead of becoming an ERRO result.
            if (pef == null)
                pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(this.pelvivioConnection, this.grupo, this.empresa, pSequenciaPEF, 1);

            // The result is tagged with the contract's group, company and sequence before anything
            // is sent, so even a failed call returns an identifiable result.
            RetornoWSDrateVio retorno = new RetornoWSDrateVio(true) { GrupoPEF = pef.Grupo, EmpresaPEF = pef.Empresa, SequenciaPEF = pef.SequenciaPEF };

            try
            {
                // Login runs only when no token is held yet, so a token obtained earlier on this
                // instance is reused across calls.
                if (String.IsNullOrEmpty(efretetoken))
                {
                    Login(pef.SequenciaPEF, (int)pef.Administradora);
                }

                // The flag is true only when Ixlanor equals 1, and it allows a request without a
                // municipality code (see GerarXmlGravarVeiculo).
                GravarRequest Veiculo = GerarXmlGravarVeiculo(pPlacaVeiculo, pef.Ixlanor == 1);

                using (VeiculosService service = new VeiculosService())
                {
                    // When Login left no token, the call authenticates with the client certificate
                    // whose serial is configured; with a token, no certificate is attached.
                    if (String.IsNullOrEmpty(efretetoken) )
                    {
                        service.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    }

                    service.Proxy = Network.CreateWebProxy(proxy);

                    service.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, DrateVio.Virtual.Types.PEF.Enums.Adiministradora.EFrete2, Configuracao.AmbienteEmissao, Operacao.GravarVeiculo);
                    // The URL is stored in shared configuration because
                    // ProcessarRetornoGravarVeiculo writes it into the saved request and reply
                    // documents, so this must happen before that call.
                    Configuracao.UrlWebService = service.Url;

                    // ServicePointManager.SecurityProtocol is process-wide, so forcing TLS 1.2
                    // here also applies to any other connection opened afterwards in the process.
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                    GravarResponse result = service.Gravar(Veiculo);

                    RetornoWSAdministradora retornoAdm = ProcessarRetornoGravarVeiculo(Veiculo, result);

                    try
                    {
                        // The exchange is archived only when a reply document exists. Errors while
                        // archiving are swallowed so the status below is still computed.
                        if (retornoAdm.ArquivoRetorno != null)
                        {
                            BLL.PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, pef.Grupo, pef.Empresa, pef.SequenciaPEF, retornoAdm.AdministradoraPEF, TipoProcessamento.GravarVeiculo, null, retornoAdm.ArquivoEnvio, retornoAdm.ArquivoRetorno, true);
                        }
                    }
                    catch { }

                    SaveXml("GravarVeiculo", pSequenciaPEF.ToString(), (XmlDocument)retornoAdm.ArquivoEnvio, (XmlDocument)retornoAdm.ArquivoRetorno);

                    // ProcessarRetornoGravarVeiculo always adds exactly one message, so the first
                    // message alone decides between Enviado and ERRO.
                    if (retornoAdm.Mensagens.FirstOrDefault().Tipo == TipoMensagemRetorno.Sucesso)
                    {
                        retorno.SituacaoEnvio = SituacaoEnvio.Enviado;
                    }
                    else
                    {
                        retorno.SituacaoEnvio = SituacaoEnvio.ERRO;
                    }

                    // Descriptions are appended with no separator. On success with no Excecao the
                    // description is null, which adds nothing to the message.
                    retornoAdm.Mensagens.ForEach(x => retorno.MensagemCompleta += x.Descricao);
                }
            }
            catch (Exception ex)
            {
               
                // Every exception in the try block ends here, including the missing municipality
                // code thrown while building the request. CodigoSituacaoDrateVio 1 is set only on
                // this path.
                retorno.SituacaoEnvio = SituacaoEnvio.ERRO;
                retorno.CodigoSituacaoDrateVio = 1;
                retorno.MensagemCompleta = ex.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retorno.MensagemCompleta);

                try
                {
                    // The "DRATEVIO: " prefix tells locally raised errors apart from messages
                    // returned by the provider. A failure to record it is ignored so that logging
                    // below still runs.
                    BLL.PagamentoEletronicoFrete_Retorno.Gravar(this.pelvivioConnection, this.grupo, this.empresa, pSequenciaPEF, TipoProcessamento.GravarVeiculo, String.Format("DRATEVIO: {0}", retorno.MensagemCompleta));
                }
                catch { }

                // The message and the stack trace are written as two separate error lines to the
                // connection's log.
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return retorno;
        }

        /// <summary>
        /// Builds the registration request from the vehicle record, its owner, its plate city,
        /// make, model and type. When pIxlaNor is false, it throws if no municipality code can be
        /// found. When it is true, the request may go out with code 0.
        /// </summary>
        private GravarRequest GerarXmlGravarVeiculo(string pPlacaVeiculo, bool pIxlaNor)
        {
            // The Veiculo object is filled field by field and attached to the request only at the
            // end.
            GravarRequest req = new GravarRequest();
            Veiculo veiculo = new Veiculo();

            // The token is sent only when one exists; otherwise the certificate added by the
            // caller authenticates the call.
            if (!String.IsNullOrEmpty(efretetoken))
                req.Token = efretetoken;

            // Every request carries the integrator hash and version 1, whether or not a token is
            // present.
            req.Integrador = efreteHash;
            req.Versao = 1;

            var bllVeiculo = new BLL.Veiculo(this.pelvivioConnection);
            // The plate sent to the service is the one read from the stored record, not the raw
            // parameter.
            var objVeiculo = bllVeiculo.Select(pPlacaVeiculo);

            veiculo.Placa = objVeiculo.Placa;
            veiculo.Chassi = objVeiculo.NumeroChassi;
            // The RENAVAM is converted to the 64-bit number the request field takes. A conversion
            // failure propagates to GravarVeiculo's catch block.
            veiculo.Renavam = Convert.ToInt64(objVeiculo.CodigoRENAVAM);
            veiculo.AnoFabricacao = objVeiculo.AnoFabricacao;
            veiculo.AnoModelo = objVeiculo.AnoModelo;

            // Capacities and tare are set only when present; otherwise the request fields keep
            // their defaults.
            if (objVeiculo.CapacidadeCarga.HasValue)
                veiculo.CapacidadeKg = (int)objVeiculo.CapacidadeCarga;

            if (objVeiculo.CapacidadeM3.HasValue)
                veiculo.CapacidadeM3 = (int)objVeiculo.CapacidadeM3;

            if (objVeiculo.Tara.HasValue)
                veiculo.Tara = (int)objVeiculo.Tara;

            var bllCadastro = new BLL.Cadastro(this.pelvivioConnection);
            var objCadastro = bllCadastro.Select(objVeiculo.Proprietario);

            // The RNTRC comes from the owner's registration record, looked up by the vehicle's
            // Proprietario.
            veiculo.RNTRC = Convert.ToInt64(objCadastro.NumeroRntrc);

            var bllCidade_Parametro = new BLL.Cidade_Parametro(this.pelvivioConnection);
            var objCidade_Parametro = bllCidade_Parametro.Select(objVeiculo.PaisEmplacamento, objVeiculo.UfEmplacamento, objVeiculo.CidadeEmplacamento);
            // The IBGE code is taken only when the city row exists and has a code. In any other
            // case CodigoMunicipio stays at its default, which the next check treats as missing.
            if (objCidade_Parametro.HasRow)
            {
                if(objCidade_Parametro.CodigoIBGE.HasValue)
                    veiculo.CodigoMunicipio = objCidade_Parametro.CodigoIBGE.Value;
            }

            // With pIxlaNor false, a code of 0 aborts the whole request. For example, a plate city
            // with no row in Cidade_Parametro throws, while with pIxlaNor true the request goes
            // out with code 0.
            if (veiculo.CodigoMunicipio == 0 && !pIxlaNor)
                throw new Exception("Não foi possível determinar o código do IBGE do município do veículo.");

            // Colour, make and model are set only when their text is non-empty, so blank
            // descriptions are not sent.
            if (!String.IsNullOrEmpty(objVeiculo.CorCabine))
                veiculo.Cor = objVeiculo.CorCabine;

            var bllMarcaVeiculo = new BLL.MarcaVeiculo(this.pelvivioConnection);
            var objMarcaVeiculo = bllMarcaVeiculo.Select(objVeiculo.MarcaVeiculo);

            if (!String.IsNullOrEmpty(objMarcaVeiculo.Descricao))
                veiculo.Marca = objMarcaVeiculo.Descricao;

            var bllMarcaVeiculo_Modelo = new BLL.MarcaVeiculo_Modelo(this.pelvivioConnection);
            var objMarcaVeiculo_Modelo = bllMarcaVeiculo_Modelo.Select(objVeiculo.MarcaVeiculo, objVeiculo.ModeloVeiculo);

            if (!String.IsNullOrEmpty(objMarcaVeiculo_Modelo.Descricao))
                veiculo.Modelo = objMarcaVeiculo_Modelo.Descricao;

            var bllTipoVeiculo = new BLL.TipoVeiculo(this.pelvivioConnection);
            var objTipoVeiculo = bllTipoVeiculo.Select(objVeiculo.TipoVeiculo);

            // The axle count comes from the vehicle type record and is copied only when that
            // record has one.
            if (objTipoVeiculo.QuantidadeEixos.HasValue)
                veiculo.NumeroDeEixos = objTipoVeiculo.QuantidadeEixos;

            req.Veiculo = veiculo;

            return req;
        }

        /// <summary>
        /// Conversão do retorno da e-Frete para o padrão do DrateVio
        /// </summary>
        /// <param name="envio"></param>
        /// <param name="retorno"></param>
        private RetornoWSAdministradora ProcessarRetornoGravarVeiculo(GravarRequest envio, GravarResponse retorno)
        {
            // The reply is reduced to a single message, whose code and text come from Excecao when
            // it is present.
            RetornoWSAdministradora RetornoWSAdministradora = new RetornoWSAdministradora(DrateVio.Virtual.Types.PEF.Enums.Adiministradora.EFrete2);

            MensagemRetorno mensagemRetorno = new MensagemRetorno();

            mensagemRetorno.CodigoErroAdministradora = retorno.Excecao?.Codigo;
            mensagemRetorno.Descricao = retorno.Excecao?.Mensagem;

            // Only an explicit true counts as success; any other value yields an Erro message.
            if (retorno.Sucesso == true)
            {
                mensagemRetorno.Tipo = TipoMensagemRetorno.Sucesso;
            }
            else
            {
                mensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
            }


            //Adiciona as mensagens de retorno na lista
            RetornoWSAdministradora.Mensagens.Add(mensagemRetorno);

            // Both serialized documents carry the certificate serial and the service URL as extra
            // lines. They reflect whatever Configuracao held at the time of this call.
            List<String> listaAdicionais = new List<String>();

            listaAdicionais.Add("Serial do Certificado: " + Configuracao.SerialCertificadoDigital);
            listaAdicionais.Add("URL Web Service: " + Configuracao.UrlWebService);

            RetornoWSAdministradora.ArquivoEnvio = Serializacao.Serialize(envio, listaAdicionais.ToArray());
            RetornoWSAdministradora.ArquivoRetorno = Serializacao.Serialize(retorno, listaAdicionais.ToArray());

            // TagRetorno is cleared because the typed response object already holds the result.
            RetornoWSAdministradora.TagRetorno = null;

            return RetornoWSAdministradora;
        }

        #endregion Métodos Adição Veículo

        #region Métodos Consulta Veículo

        /// <summary>
        /// Método principal para consulta do veículo pela placa
        /// </summary>
        /// <param name="pSequenciaPEF">Sequencia do PEF no DrateVio</param>
        public RetornoWSDrateVio ObterVeiculoPorPlaca(long pSequenciaPEF, string pPlacaVeiculo, PEF pef = null)
        {
            // The lookup follows the same steps as GravarVeiculo: load the contract, log in if
            // needed, build, call and convert.
            if (pef == null)
                pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(this.pelvivioConnection, this.grupo, this.empresa, pSequenciaPEF, 1);

            RetornoWSDrateVio retorno = new RetornoWSDrateVio(true) { GrupoPEF = pef.Grupo, EmpresaPEF = pef.Empresa, SequenciaPEF = pef.SequenciaPEF };

            try
            {
                if (String.IsNullOrEmpty(efretetoken))
                {
                    Login(pef.SequenciaPEF, (int)pef.Administradora);
                }

                var Veiculo = GerarXmlObterVeiculoPorPlaca(pPlacaVeiculo);

                using (VeiculosService service = new VeiculosService())
                {
                    if (String.IsNullOrEmpty(efretetoken))
                    {
                        service.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    }

                    service.Proxy = Network.CreateWebProxy(proxy);

                    // The endpoint is looked up with the same Operacao key used for registration,
                    // so both calls go to the same configured URL.
                    service.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, DrateVio.Virtual.Types.PEF.Enums.Adiministradora.EFrete2, Configuracao.AmbienteEmissao, Operacao.GravarVeiculo);
                    Configuracao.UrlWebService = service.Url;

                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                    ObterPorPlacaResponse result = service.ObterPorPlaca(Veiculo);

                    RetornoWSAdministradora retornoAdm = ProcessarRetornoObterVeiculoPorPlaca(Veiculo, result);

                    // Unlike GravarVeiculo, the lookup exchange is only saved through SaveXml and
                    // is not archived with PagamentoEletronicoFrete_Arquivo.
                    SaveXml("ObterVeiculoPorPlaca", pSequenciaPEF.ToString(), (XmlDocument)retornoAdm.ArquivoEnvio, (XmlDocument)retornoAdm.ArquivoRetorno);

                    // ProcessarRetornoObterVeiculoPorPlaca always adds one message, so its type
                    // alone sets the status.
                    if (retornoAdm.Mensagens.FirstOrDefault().Tipo == TipoMensagemRetorno.Sucesso)
                    {
                        retorno.SituacaoEnvio = SituacaoEnvio.Enviado;
                    }
                    else
                    {
                        retorno.SituacaoEnvio = SituacaoEnvio.ERRO;
                    }

                    retornoAdm.Mensagens.ForEach(x => retorno.MensagemCompleta += x.Descricao);
                }
            }
            catch (Exception ex)
            {

                // Failures are logged and returned as ERRO. Unlike GravarVeiculo, nothing is
                // recorded in PagamentoEletronicoFrete_Retorno.
                retorno.SituacaoEnvio = SituacaoEnvio.ERRO;
                retorno.CodigoSituacaoDrateVio = 1;
                retorno.MensagemCompleta = ex.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retorno.MensagemCompleta);

                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return retorno;
        }

        /// <summary>
        /// The lookup request identifies the vehicle only by its stored plate and its owner's
        /// RNTRC, with the same token, hash and version rules as the registration request.
        /// </summary>
        private ObterPorPlacaRequest GerarXmlObterVeiculoPorPlaca(string pPlacaVeiculo)
        {
            ObterPorPlacaRequest req = new ObterPorPlacaRequest();

            if (!String.IsNullOrEmpty(efretetoken))
                req.Token = efretetoken;

            req.Integrador = efreteHash;
            req.Versao = 1;

            var bllVeiculo = new BLL.Veiculo(this.pelvivioConnection);
            var objVeiculo = bllVeiculo.Select(pPlacaVeiculo);

            req.Placa = objVeiculo.Placa;

            var bllCadastro = new BLL.Cadastro(this.pelvivioConnection);
            var objCadastro = bllCadastro.Select(objVeiculo.Proprietario);

            // The RNTRC is converted to a 64-bit number. A conversion failure propagates to
            // ObterVeiculoPorPlaca's catch block.
            req.RNTRC = Convert.ToInt64(objCadastro.NumeroRntrc);

            return req;
        }

        /// <summary>
        /// This does the same conversion as ProcessarRetornoGravarVeiculo: one message from Excecao
        /// and Sucesso, plus request and reply documents tagged with the certificate serial and
        /// URL.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoObterVeiculoPorPlaca(ObterPorPlacaRequest envio, ObterPorPlacaResponse retorno)
        {
            RetornoWSAdministradora RetornoWSAdministradora = new RetornoWSAdministradora(DrateVio.Virtual.Types.PEF.Enums.Adiministradora.EFrete2);

            MensagemRetorno mensagemRetorno = new MensagemRetorno();

            mensagemRetorno.CodigoErroAdministradora = retorno.Excecao?.Codigo;
            mensagemRetorno.Descricao = retorno.Excecao?.Mensagem;

            // Only an explicit true counts as success.
            if (retorno.Sucesso == true)
            {
                mensagemRetorno.Tipo = TipoMensagemRetorno.Sucesso;
            }
            else
            {
                mensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
            }


            //Adiciona as mensagens de retorno na lista
            RetornoWSAdministradora.Mensagens.Add(mensagemRetorno);

            // The extra lines read Configuracao at this moment, so the URL must already have been
            // stored by the caller.
            List<String> listaAdicionais = new List<String>();

            listaAdicionais.Add("Serial do Certificado: " + Configuracao.SerialCertificadoDigital);
            listaAdicionais.Add("URL Web Service: " + Configuracao.UrlWebService);

            RetornoWSAdministradora.ArquivoEnvio = Serializacao.Serialize(envio, listaAdicionais.ToArray());
            RetornoWSAdministradora.ArquivoRetorno = Serializacao.Serialize(retorno, listaAdicionais.ToArray());

            // TagRetorno is left empty; callers use only the message and the two documents.
            RetornoWSAdministradora.TagRetorno = null;

            return RetornoWSAdministradora;
        }

        #endregion Métodos Consulta Veículo
    }
}
