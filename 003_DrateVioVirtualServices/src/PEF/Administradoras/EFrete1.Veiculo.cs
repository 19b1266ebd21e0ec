/*
 * Registers a vehicle with a remote vehicles web service, and looks one up there by plate, for one
 * freight payment contract. Both public operations take the same path: load the contract if none
 * is given, log in when there is no token, and build the request from the local vehicle and owner
 * records. They then set up the client (certificate, proxy, URL from the database, TLS 1.2), call
 * the service, turn the response into one message plus serialized request and response documents,
 * save those documents, and map the outcome to StatusOK or Dratevio. They share the partial
 * class's token, hash, configuration and connection, and any exception becomes a Dratevio result
 * with code 1 instead of escaping.
 */
#region Usings

using System;
using System.Linq;
using System.ServiceModel;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.Util.Structs;
using System.Xml;
using System.Net;
using efrete = DrateVio.Virtual.Services.WS.PEF.efrete;

#endregion

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    public partial class EFrete1 : BaseObject
    {
        /// <summary>
        /// Registers the vehicle with the plate given at the e-Frete provider for one freight
        /// contract and returns the outcome; errors never escape, they are returned as status
        /// Dratevio with code 1.
        /// </summary>
        public RetornoWSDrateVio GravarVeiculo(long pSequenciaPEF, string pPlacaVeiculo, Types.PEF.PEF pef = null)
        {
            // The contract is loaded from the class's grupo and empresa fields plus the sequence.
            // When a contract is passed in, pSequenciaPEF is still what SaveXml and the error
            // record below use.
            if (pef == null)
                pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);

            // The result is created before the try so the catch can always set its status. Its
            // group, company and sequence come from pef, while the catch's error record uses the
            // grupo and empresa fields.
            RetornoWSDrateVio retorno = new RetornoWSDrateVio(true)
            {
                GrupoPEF = pef.Grupo,
                EmpresaPEF = pef.Empresa,
                SequenciaPEF = pef.SequenciaPEF
            };
            try
            {
                // Login runs before the request is built, so GerarXmlGravarVeiculo reads the token
                // field only after any login.
                if (string.IsNullOrEmpty(efretetoken))//Se token não é enviada no XML
                    Login(pef.SequenciaPEF, (int)pef.Administradora);//Faz o login

                // Building the request reads the vehicle, owner, city, brand, model and type
                // records. A missing IBGE code throws here, before any network call, and ends in
                // the catch below.
                efrete.veiculosservice.GravarRequest envio = GerarXmlGravarVeiculo(pPlacaVeiculo);

                using (efrete.veiculosservice.VeiculosService ws = new efrete.veiculosservice.VeiculosService())
                {
                    // The token is checked again after Login, so a certificate is attached only if
                    // the token is still empty at this point.
                    if (string.IsNullOrEmpty(efretetoken))//Se token não é enviada no XML, certificado digital na conexão
                        ws.ClientCertificates.Add(CertificadoDigital.GetCertificado(this.Configuracao.SerialCertificadoDigital));

                    ws.Proxy = DrateVio.Virtual.Util.Helpers.Network.CreateWebProxy(proxy);
                    // The URL depends on provider, emission environment and operation. Copying it
                    // into the configuration lets ProcessarRetornoGravarVeiculo embed it in the
                    // serialized documents.
                    ws.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Adiministradora.EFrete, Configuracao.AmbienteEmissao, Operacao.GravarVeiculo);
                    Configuracao.UrlWebService = ws.Url;

                    // ServicePointManager is process-wide, so this TLS 1.2 setting also applies to
                    // other connections the process makes later.
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    efrete.veiculosservice.GravarResponse retornoWS = ws.Gravar(envio);

                    RetornoWSAdministradora retornoFretebras = ProcessarRetornoGravarVeiculo(envio, retornoWS);

                    #region Grava via BLL
                    try
                    {
                        // The exchange is stored only when a response document exists. Any storage
                        // failure is swallowed so a database error cannot change the outcome of
                        // the call already made.
                        if (retornoFretebras.ArquivoRetorno != null)
                            BLL.PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, pef.Grupo, pef.Empresa, pef.SequenciaPEF,
                                                                    retornoFretebras.AdministradoraPEF, TipoProcessamento.ValidacaoPagamentoEletronico, null,
                                                                    retornoFretebras.ArquivoEnvio, retornoFretebras.ArquivoRetorno, true);
                    }
                    catch { }
                    #endregion

                    #region Grava Xml
                    // Runs even when the database record above failed, and is keyed by operation
                    // name and the sequence passed in.
                    SaveXml("GravarVeiculo", pSequenciaPEF.ToString(), (XmlDocument)retornoFretebras.ArquivoEnvio, (XmlDocument)retornoFretebras.ArquivoRetorno);
                    #endregion

                    // Only the first message decides the status, and ProcessarRetornoGravarVeiculo
                    // always adds exactly one, based on the response's Sucesso flag.
                    if (retornoFretebras.Mensagens.FirstOrDefault().Tipo == TipoMensagemRetorno.Sucesso)
                        retorno.SituacaoEnvio = SituacaoEnvio.StatusOK;
                    else
                        retorno.SituacaoEnvio = SituacaoEnvio.Dratevio;

                    // On success the description is usually empty because it comes from the
                    // response's exception; a null description adds nothing to the text.
                    retornoFretebras.Mensagens.ForEach(x => retorno.MensagemCompleta += x.Descricao);
                }
            }
            catch (Exception ex)
            {
                // Failures from login, data lookup, request building or the service call all land
                // here. The exception message replaces any text gathered so far.
                retorno.SituacaoEnvio = SituacaoEnvio.Dratevio;
                retorno.CodigoSituacaoDrateVio = 1;
                retorno.MensagemCompleta = ex.Message;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retorno.MensagemCompleta);

                #region Grava via BLL
                try
                {
                    // The error is stored with a "DRATEVIO: " prefix; a failure here is ignored so
                    // the original exception message stays in the result.
                    BLL.PagamentoEletronicoFrete_Retorno.Gravar(pelvivioConnection, grupo, empresa, pSequenciaPEF,
                          TipoProcessamento.ValidacaoPagamentoEletronico, string.Format("DRATEVIO: {0}", retorno.MensagemCompleta));
                }
                catch { }
                #endregion
                // Message and stack trace are written as two separate error lines.
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            // The method always returns a result, so callers check SituacaoEnvio rather than
            // catching exceptions.
            return retorno;
        }

        /// <summary>
        /// The token is set only when present, while the integrator hash and version 1 are always
        /// sent. The plate sent is the one from the stored record, not the parameter.
        /// </summary>
        private efrete.veiculosservice.GravarRequest GerarXmlGravarVeiculo(string pPlacaVeiculo)
        {
            efrete.veiculosservice.GravarRequest integradora = new efrete.veiculosservice.GravarRequest();
            efrete.veiculosservice.Veiculo r = new efrete.veiculosservice.Veiculo();

            if (!string.IsNullOrEmpty(efretetoken))
                integradora.Token = efretetoken;
            integradora.Integrador = efreteHash;
            integradora.Versao = 1;

            BLL.Veiculo oBLL = new BLL.Veiculo(pelvivioConnection);
            Types.Veiculo veic = oBLL.Select(pPlacaVeiculo);

            r.Placa = veic.Placa;
            r.Chassi = veic.NumeroChassi;
            // A conversion failure on the stored RENAVAM throws and reaches the caller's catch,
            // like the RNTRC conversion below.
            r.Renavam = Convert.ToInt64(veic.CodigoRENAVAM);
            r.AnoFabricacao = veic.AnoFabricacao;
            r.AnoModelo = veic.AnoModelo;
            // Capacities and tare are sent only when stored, otherwise the request fields keep
            // their defaults; each value is cast to int.
            if (veic.CapacidadeCarga.HasValue)
                r.CapacidadeKg = (int)veic.CapacidadeCarga;
            if (veic.CapacidadeM3.HasValue)
                r.CapacidadeM3 = (int)veic.CapacidadeM3;
            if (veic.Tara.HasValue)
                r.Tara = (int)veic.Tara;

            BLL.Cadastro oPropietario = new BLL.Cadastro(pelvivioConnection);
            Types.Cadastro cadPropi = oPropietario.Select(veic.Proprietario);
            // The RNTRC is taken from the vehicle owner's registration, not from the vehicle.
            r.RNTRC = Convert.ToInt64(cadPropi.NumeroRntrc);


            // The municipality code is found from the plate's country, state and city.
            Types.Cidade_Parametro cidaParam = new BLL.Cidade_Parametro(this.pelvivioConnection).Select(veic.PaisEmplacamento, veic.UfEmplacamento, veic.CidadeEmplacamento);

            if (cidaParam.HasRow)
            {
                if (cidaParam.CodigoIBGE.HasValue)
                    r.CodigoMunicipio = cidaParam.CodigoIBGE.Value;
            }
            // Zero covers both a missing city row and a row without an IBGE code; either way the
            // request is never sent.
            if (r.CodigoMunicipio == 0)
                throw new Exception("Não foi possível determinar o código do IBGE do município do veículo.");

            // Color, brand and model are sent only when their text is non-empty; brand and model
            // are looked up by their codes to get descriptions.
            if (!string.IsNullOrEmpty(veic.CorCabine))
                r.Cor = veic.CorCabine;

            Types.MarcaVeiculo marcaVeiculo = new BLL.MarcaVeiculo(this.pelvivioConnection).Select(veic.MarcaVeiculo);
            if (!string.IsNullOrEmpty(marcaVeiculo.Descricao))
                r.Marca = marcaVeiculo.Descricao;

            Types.MarcaVeiculo_Modelo modeloVeiculo = new BLL.MarcaVeiculo_Modelo(this.pelvivioConnection).Select(veic.MarcaVeiculo, veic.ModeloVeiculo);
            if (!string.IsNullOrEmpty(modeloVeiculo.Descricao))
                r.Modelo = modeloVeiculo.Descricao;

            Types.TipoVeiculo tpVeiculo = new BLL.TipoVeiculo(this.pelvivioConnection).Select(veic.TipoVeiculo);
            // The number of axles comes from the vehicle type record and is sent only when set.
            if (tpVeiculo.QuantidadeEixos.HasValue)
                r.NumeroDeEixos = tpVeiculo.QuantidadeEixos;

            integradora.Veiculo = r;
            return integradora;
        }

        /// <summary>
        /// The response's Sucesso flag becomes the single message's type, and its exception text,
        /// or null, becomes the description. Both request and response are serialized with the
        /// certificate serial and URL as extra properties, and TagRetorno is cleared.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoGravarVeiculo(efrete.veiculosservice.GravarRequest envio, efrete.veiculosservice.GravarResponse retorno)
        {
            Types.PEF.RetornoWSAdministradora retornoWs = new Types.PEF.RetornoWSAdministradora(Adiministradora.EFrete);
            Types.PEF.MensagemRetorno msgRetorno = new Types.PEF.MensagemRetorno();

            msgRetorno.Descricao = retorno.Excecao?.Mensagem;

            if (retorno.Sucesso)
                msgRetorno.Tipo = TipoMensagemRetorno.Sucesso;
            else
                msgRetorno.Tipo = TipoMensagemRetorno.Erro;

            retornoWs.Mensagens.Add(msgRetorno);

            // The URL here is the one the caller stored just before the call.
            string[] arrPropriedades = new string[] { "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService };

            retornoWs.ArquivoEnvio = Serializacao.Serialize(envio, arrPropriedades);
            retornoWs.ArquivoRetorno = Serializacao.Serialize(retorno, arrPropriedades);
            retornoWs.TagRetorno = null;

            return retornoWs;
        }

        /// <summary>
        /// Follows the same flow as GravarVeiculo, but the exchange is never stored through the
        /// BLL. On failure only the log is written, with no error record.
        /// </summary>
        public RetornoWSDrateVio ObterVeiculoPorPlaca(long pSequenciaPEF, string pPlacaVeiculo, Types.PEF.PEF pef = null)
        {
            if (pef == null)
                pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);

            RetornoWSDrateVio retorno = new RetornoWSDrateVio(true)
            {
                GrupoPEF = pef.Grupo,
                EmpresaPEF = pef.Empresa,
                SequenciaPEF = pef.SequenciaPEF
            };
            try
            {
                if (string.IsNullOrEmpty(efretetoken))//Se token não é enviada no XML
                    Login(pef.SequenciaPEF, (int)pef.Administradora);//Faz o login

                efrete.veiculosservice.ObterPorPlacaRequest envio = GerarXmlObterVeiculoPorPlaca(pPlacaVeiculo);

                using (efrete.veiculosservice.VeiculosService ws = new efrete.veiculosservice.VeiculosService())
                {
                    if (string.IsNullOrEmpty(efretetoken))//Se token não é enviada no XML, certificado digital na conexão
                        ws.ClientCertificates.Add(CertificadoDigital.GetCertificado(this.Configuracao.SerialCertificadoDigital));

                    ws.Proxy = DrateVio.Virtual.Util.Helpers.Network.CreateWebProxy(proxy);
                    ws.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(pelvivioConnection, Adiministradora.EFrete, Configuracao.AmbienteEmissao, Operacao.GravarVeiculo); ;
                    Configuracao.UrlWebService = ws.Url;

                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    efrete.veiculosservice.ObterPorPlacaResponse retornoWS = ws.ObterPorPlaca(envio);

                    RetornoWSAdministradora retornoFretebras = ProcessarRetornoObterVeiculoPorPlaca(envio, retornoWS);

                    #region Grava Xml
                    // Only the XML documents are saved for the lookup.
                    SaveXml("ObterVeiculoPorPlaca", pSequenciaPEF.ToString(), (XmlDocument)retornoFretebras.ArquivoEnvio, (XmlDocument)retornoFretebras.ArquivoRetorno);
                    #endregion

                    // Status comes from the one message ProcessarRetornoObterVeiculoPorPlaca adds.
                    if (retornoFretebras.Mensagens.FirstOrDefault().Tipo == TipoMensagemRetorno.Sucesso)
                        retorno.SituacaoEnvio = SituacaoEnvio.StatusOK;
                    else
                        retorno.SituacaoEnvio = SituacaoEnvio.Dratevio;

                    retornoFretebras.Mensagens.ForEach(x => retorno.MensagemCompleta += x.Descricao);
                }
            }
            catch (Exception ex)
            {
                retorno.SituacaoEnvio = SituacaoEnvio.Dratevio;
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
        /// The lookup needs only the plate from the stored vehicle and its owner's RNTRC, converted
        /// to a number.
        /// </summary>
        private efrete.veiculosservice.ObterPorPlacaRequest GerarXmlObterVeiculoPorPlaca(string pPlacaVeiculo)
        {
            efrete.veiculosservice.ObterPorPlacaRequest integradora = new efrete.veiculosservice.ObterPorPlacaRequest();

            if (!string.IsNullOrEmpty(efretetoken))
                integradora.Token = efretetoken;
            integradora.Integrador = efreteHash;
            integradora.Versao = 1;

            BLL.Veiculo oBLLVeiculo = new BLL.Veiculo(pelvivioConnection);
            Types.Veiculo veic = oBLLVeiculo.Select(pPlacaVeiculo);

            integradora.Placa = veic.Placa;

            BLL.Cadastro oBLLCadastro = new BLL.Cadastro(pelvivioConnection);
            Types.Cadastro cadPropi = oBLLCadastro.Select(veic.Proprietario);
            integradora.RNTRC = Convert.ToInt64(cadPropi.NumeroRntrc);

            return integradora;
        }

        /// <summary>
        /// Only Sucesso and Excecao are read from the response; the rest of it reaches the result
        /// only inside the serialized response document.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoObterVeiculoPorPlaca(efrete.veiculosservice.ObterPorPlacaRequest envio, efrete.veiculosservice.ObterPorPlacaResponse retorno)
        {
            Types.PEF.RetornoWSAdministradora retornoWs = new Types.PEF.RetornoWSAdministradora(Adiministradora.EFrete);
            Types.PEF.MensagemRetorno msgRetorno = new Types.PEF.MensagemRetorno();

            msgRetorno.Descricao = retorno.Excecao?.Mensagem;

            if (retorno.Sucesso)
                msgRetorno.Tipo = TipoMensagemRetorno.Sucesso;
            else
                msgRetorno.Tipo = TipoMensagemRetorno.Erro;

            retornoWs.Mensagens.Add(msgRetorno);

            string[] arrPropriedades = new string[] { "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService };

            retornoWs.ArquivoEnvio = Serializacao.Serialize(envio, arrPropriedades);
            retornoWs.ArquivoRetorno = Serializacao.Serialize(retorno, arrPropriedades);
            retornoWs.TagRetorno = null;

            return retornoWs;
        }
    }
}
