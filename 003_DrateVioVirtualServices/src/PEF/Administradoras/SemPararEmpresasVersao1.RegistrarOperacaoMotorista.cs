/*
 * Builds the requests for registering a payment operation on a trip with the freight
 * administrator's web service, sends them, and turns the responses into RetornoWSAdministradora
 * results. RegistrarOperacaoViagem is the entry point. It loads the contract, authenticates, and
 * finds the parcel. It then asks DetalharViagem whether the operation is already registered and,
 * for scheduled parcels, first runs ManterOperacaoViagem. Only after that does it build the
 * request with GerarXMLRegistrarOperacaoViagem, call the service, and store and validate the
 * exchange, unmarking the parcel on any exception. ProcessarRetornoManterViagem copies the CIOT
 * and trip number from a ManterViagem response and writes the administrator's operation ids back
 * onto the stored parcel rows. The ManterMotorista region assembles a driver-inclusion request
 * from the registration, link and continuation records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.PEF;
using DrateVio.Virtual.BLL.PEF.GPSPamcary;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.Util.Structs;
using System.Net;
using DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1;
using System.Xml;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    using Enums = DrateVio.Virtual.Types.PEF.Enums;
    public partial class SemPararEmpresasVersao1 : BaseObject
    {
        #region Response

        /// <summary>
        /// Turns a ManterViagem response into a single-message result. The exception code and text,
        /// if any, fill the message. The CIOT block fills both CIOT fields and the trip id. Parcel
        /// ids are then written back, and both request and response are serialized into the result.
        /// </summary>
        private Types.PEF.RetornoWSAdministradora ProcessarRetornoManterViagem(Types.PEF.PEF pPef, ManterViagemRequest pEnvio, ManterViagemResponse pRetorno)
        {
            Types.PEF.RetornoWSAdministradora retorno = new Types.PEF.RetornoWSAdministradora(Enums.Adiministradora.SemParar_Empresas_Versao_1);
            MensagemRetorno mensagemRetorno = new MensagemRetorno();
            // Without an exception the message keeps no code or description; only its Tipo is
            // decided below.
            if (pRetorno.RetornoMensagem.Excecao != null)
            {
                mensagemRetorno.CodigoErroAdministradora = pRetorno.RetornoMensagem.Excecao.CodigoExcecao;
                mensagemRetorno.Descricao = pRetorno.RetornoMensagem.Excecao.MensagemExcecao;
            }

            // When no CIOT block comes back, the trip id stays empty, which also turns off the
            // success fallback and the parcel update below.
            if (pRetorno.CIOT != null)
            {
                retorno.NumeroCIOT = pRetorno.CIOT.CodigoOperacaoTransporte;
                retorno.NumeroCIOTAdministradoraPef = pRetorno.CIOT.CodigoOperacaoTransporte;
                retorno.IdViagemAdministradora = pRetorno.NumeroViagem;
            }

            // Success is granted either by an OK status or by a returned trip id. For example, a
            // non-OK status with CIOT present and NumeroViagem "123" still yields Sucesso.
            if (pRetorno.RetornoMensagem.StatusRetorno == RetornoMensagemStatusRetorno.OK || !string.IsNullOrEmpty(retorno.IdViagemAdministradora))
                mensagemRetorno.Tipo = TipoMensagemRetorno.Sucesso;
            else
                mensagemRetorno.Tipo = TipoMensagemRetorno.Erro;

            retorno.Mensagens.Add(mensagemRetorno);

            // Parcel ids are written back only when a trip id exists and the response carries
            // programming details to read them from.
            if (!string.IsNullOrEmpty(retorno.IdViagemAdministradora) && pRetorno.DetalheProgramacaoViagem != null)
                ProcessarRetornoAtualizarParcelas(pPef, pRetorno.DetalheProgramacaoViagem.ToList());

            // Both serialized copies carry the service URL as extra text, so the stored files show
            // which endpoint was called.
            retorno.ArquivoEnvio = Serializacao.Serialize(pEnvio, "URL Web Service: " + Configuracao.UrlWebService);
            retorno.ArquivoRetorno = Serializacao.Serialize(pRetorno, "URL Web Service: " + Configuracao.UrlWebService);
            retorno.TagRetorno = null;
            return retorno;
        }

        /// <summary>
        /// For each returned operation, finds an event carrying a document reference and reads that
        /// reference as the local IDParcelaPEF. It then stores the operation id as
        /// IdParcelaAdministradora on the matching parcel row. Any exception is only logged, so the
        /// caller never learns of it. Operations handled before the exception keep their update,
        /// and the rest are skipped.
        /// </summary>
        private void ProcessarRetornoAtualizarParcelas(Types.PEF.PEF pPef, List<ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagem> pLstOperacaoViagem)
        {
            try
            {
                foreach (ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagem operacaoViagem in pLstOperacaoViagem)
                {
                    // Operations with an id of zero or less are ignored.
                    if (operacaoViagem.IDOperacaoViagem > 0)
                    {
                        string cNumeroDocumentoRefOperacao = null;
                        // Only the first event with a non-empty reference counts; any others on
                        // the same operation are ignored.
                        ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagemEventoOperacao eventoOperacao =
                            operacaoViagem.EventoOperacao.Where(x => !string.IsNullOrEmpty(x.DocumentoRefOperacao)).FirstOrDefault();
                        if (eventoOperacao != null)
                            cNumeroDocumentoRefOperacao = eventoOperacao.DocumentoRefOperacao;

                        if (!string.IsNullOrEmpty(cNumeroDocumentoRefOperacao))
                        {
                            // The reference must be numeric: "0042" converts to 42 and matches the
                            // parcel whose IDParcelaPEF is 42. Non-numeric text makes
                            // Convert.ToInt64 throw, which ends the whole loop through the catch
                            // below.
                            Types.PEF.Parcela parcela = pPef.Parcelas.Where(x => x.IDParcelaPEF == Convert.ToInt64(cNumeroDocumentoRefOperacao)).FirstOrDefault();
                            // The stored row is selected by sequence number, so a parcel without
                            // sequenciaparcela cannot be updated.
                            if (parcela != null && parcela.sequenciaparcela != null)
                            {
                                BLL.PagamentoEletronicoFrete_Parcela cPagamentoEletronicoFrete_ParcelaBLL = new BLL.PagamentoEletronicoFrete_Parcela();
                                Types.PagamentoEletronicoFrete_Parcela cPagamentoEletronicoFrete_Parcela = cPagamentoEletronicoFrete_ParcelaBLL.Select(pPef.Grupo, pPef.Empresa, pPef.SequenciaPEF, parcela.sequenciaparcela.Value);
                                // When no stored row is found, nothing is written for this
                                // operation.
                                if (cPagamentoEletronicoFrete_Parcela.HasRow)
                                {
                                    cPagamentoEletronicoFrete_Parcela.IdParcelaAdministradora = operacaoViagem.IDOperacaoViagem.ToString();
                                    cPagamentoEletronicoFrete_ParcelaBLL.Update(cPagamentoEletronicoFrete_Parcela);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The message and the stack trace are written as two separate error log entries.
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }
        }

        #endregion
        /// <summary>
        /// Método responsável por registrar um viagem na administradora.
        /// </summary>
        public RetornoWSDrateVio RegistrarOperacaoViagem(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia,
            long pSequenciaPEF)
        {
            // The five parcel keys are echoed in the result. The result starts as
            // RetornoWSDrateVio(true) and is overwritten on every path that reaches the end or the
            // catch.
            BLL.PEF.GPSPamcary.Parcela cParcelaBLL = new BLL.PEF.GPSPamcary.Parcela(pelvivioConnection);
            RetornoWSDrateVio retorno = new RetornoWSDrateVio(true)
            {
                GrupoParcela = pGrupo,
                EmpresaParcela = pEmpresa,
                FilialParcela = pFilial,
                UnidadeParcela = pUnidade,
                SequenciaParcela = pSequencia
            };
            try
            {
                // The contract keys are set first inside the try, so they are present in the
                // result even when a later step fails.
                retorno.GrupoPEF = pGrupo;
                retorno.EmpresaPEF = pEmpresa;
                retorno.SequenciaPEF = pSequenciaPEF;

                // Loads the contract with its Administradora and Parcelas, which the
                // authentication and the parcel lookup below depend on.
                Types.PEF.PEF cPef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);
                // An authentication failure is returned as is. This return happens before any
                // exception, so the parcel is not unmarked.
                RetornoWSDrateVio cProcessarAutenticacao = AutenticarCliente(pSequenciaPEF, (int)cPef.Administradora);
                if (cProcessarAutenticacao.SituacaoEnvio == SituacaoEnvio.ErroProcessamento)
                    return cProcessarAutenticacao;

                // The parcel must match all five keys; the first match is used.
                Types.PEF.Parcela parcela = cPef.Parcelas.Where(x => x.Grupo == pGrupo &&
                                                          x.Empresa == pEmpresa &&
                                                          x.Filial == pFilial &&
                                                          x.Unidade == pUnidade &&
                                                          x.SequenciaContaAPagar == pSequencia).FirstOrDefault();
                if (parcela == null)
                    throw new Exception("Processo Abortado! Parcela não encontrada.");

                // The administrator-side parcel id is needed twice: as the key for DetalharViagem,
                // and, converted to int, as IDOperacaoViagem in the request.
                if (string.IsNullOrEmpty(parcela.IDParcelaAdministradora))
                    throw new Exception("Processo Abortado! Não foi possível definir o ID da Parcela na administradora.");

                RetornoWSDrateVio cProcessarDetalharViagem = DetalharViagem(cPef.SequenciaPEF, cPef, parcela.IDParcelaAdministradora);
                // A successful query reporting situation "REG" is treated as already paid. The
                // method returns success with SituacaoParcela.Pagamento without sending a new
                // registration.
                if (cProcessarDetalharViagem.SituacaoEnvio == SituacaoEnvio.Sucesso && cProcessarDetalharViagem.CodigoSituacaoAdministradora == "REG")
                {
                    retorno.CodigoSituacaoDrateVio = (int)Enums.SituacaoParcela.Pagamento;
                    retorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
                    retorno.MensagemCompleta = "Parcela já foi paga.";
                    return retorno;
                }
                else if (parcela.TipoEfetivacaoParcela == (int)Enums.TipoEfetivacaoParcela.Programacao)
                {
                    // Only Programacao parcels call ManterOperacaoViagem first. Its processing
                    // error is logged and rethrown so the catch below unmarks the parcel.
                    RetornoWSDrateVio cProcessarManterOperacaoViagem = ManterOperacaoViagem(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia, pSequenciaPEF, cPef, parcela);
                    if (cProcessarManterOperacaoViagem.SituacaoEnvio == SituacaoEnvio.ErroProcessamento)
                    {
                        string msg = string.Format("Processo Abortado! Retorno ManterOperacaoViagem: {0}", cProcessarManterOperacaoViagem.MensagemCompleta);
                        pelvivioConnection.WriteLineLog(msg, TipoMensagemLog.Erro);
                        throw new Exception(msg);
                    }
                }

                // The request is built only after the checks above, so a parcel already registered
                // never reaches the web service.
                RegistrarOperacaoViagemRequest cRequest = GerarXMLRegistrarOperacaoViagem(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia, cPef, parcela);
                RetornoWSAdministradora cRetornoWS = null;
                // The client is disposed by the using block right after the single call and the
                // processing of its response.
                using (WS.PEF.SemPararEmpresas1.Rodocred cWS = new WS.PEF.SemPararEmpresas1.Rodocred())
                {
                    cWS.Proxy = Network.CreateWebProxy(proxy);
                    cWS.Url = Configuracao.UrlWebService;
                    // 300000 milliseconds gives the call five minutes before it times out.
                    cWS.Timeout = 300000;
                    // ServicePointManager.SecurityProtocol is process-wide, so this TLS 1.2
                    // setting also applies to other connections the process opens afterwards.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    WS.PEF.SemPararEmpresas1.RegistrarOperacaoViagemResponse cResponse = cWS.RegistrarOperacaoViagem(cRequest);
                    cRetornoWS = ProcessarRetornoRegistrarOperacaoViagem(cRequest, cResponse);
                }
                // The sent and received XML is saved to files and recorded through
                // PagamentoEletronicoFrete_Arquivo before validation. The exchange therefore stays
                // on record even when validation later raises an exception.
                SaveXml("RegistrarOperacaoViagem", cPef.SequenciaPEF.ToString(), (XmlDocument)cRetornoWS.ArquivoEnvio, (XmlDocument)cRetornoWS.ArquivoRetorno);
                BLL.PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, pGrupo, pEmpresa, retorno.SequenciaPEF, Enums.Adiministradora.SemParar_Empresas_Versao_1,
                                                           Enums.TipoProcessamento.RegistrarOperacaoViagem, null, cRetornoWS.ArquivoEnvio, cRetornoWS.ArquivoRetorno, true);
                // Any exception raised while validating the administrator's answer is handled by
                // the catch below, which unmarks the parcel and reports an error.
                BLL.PEF.ContratoFrete.ValidarRetornoAdministradora(cRetornoWS, pelvivioConnection, Enums.TipoProcessamento.RegistrarOperacaoViagem, pGrupo, pEmpresa, retorno.SequenciaPEF);
                // Descriptions are appended with no separator; a null description adds nothing.
                cRetornoWS.Mensagens.ForEach(x => retorno.MensagemCompleta += x.Descricao);

                // Reaching this point means every step above completed without an exception.
                retorno.CodigoSituacaoDrateVio = (int)Enums.SituacaoParcela.Pagamento;
                retorno.SituacaoEnvio = SituacaoEnvio.Sucesso;
            }
            catch (Exception ex)
            {
                // Every failure after authentication ends here, whether a missing parcel, a bad id
                // conversion or a web service fault. The parcel is unmarked through its five keys,
                // and the exception text becomes the returned message.
                BLL.PEF.Parcela.Desmarcar(pelvivioConnection, pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
                retorno.SituacaoEnvio = SituacaoEnvio.ErroProcessamento;
                retorno.MensagemCompleta = ex.Message;
                return retorno;
            }
            return retorno;
        }
        #region RegistrarOperacaoViagem - Request

        /// <summary>
        /// Uses integration version "1.00" and the PEF's administrator trip number, then attaches
        /// the operation list built below.
        /// </summary>
        private RegistrarOperacaoViagemRequest GerarXMLRegistrarOperacaoViagem(int pGrupo, int pEmpresa, int pFilial, int pUnidade, long pSequencia,
            Types.PEF.PEF pPef, Types.PEF.Parcela pParcela)
        {
            RegistrarOperacaoViagemRequest cRequest = new RegistrarOperacaoViagemRequest();
            cRequest.IdentificacaoIntegracao = IdentificacaoIntegracao("1.00");
            cRequest.NumeroViagem = pPef.IDViagemAdministradora;

            List<RegistrarOperacaoViagemRequestRegistroOperacaoViagem> cLstRegistroOperacaoViagem = RegistrarOperacaoViagemRequestRegistroOperacaoViagem(pGrupo, pEmpresa,
                                                    pFilial, pUnidade, pSequencia, pPef, pParcela);
            // The helper always returns a non-null list, so the array is always assigned.
            if (cLstRegistroOperacaoViagem != null)
                cRequest.RegistroOperacaoViagem = cLstRegistroOperacaoViagem.ToArray();

            return cRequest;
        }

        /// <summary>
        /// Builds a list holding exactly one operation for the given parcel. The operation code is
        /// ADF for AdiantamentoSemParada parcels and LSF for any other calculation type.
        /// </summary>
        private List<Services.WS.PEF.SemPararEmpresas1.RegistrarOperacaoViagemRequestRegistroOperacaoViagem> RegistrarOperacaoViagemRequestRegistroOperacaoViagem(int pGrupo, int pEmpresa, int pFilial, int pUnidade, long pSequencia,
                                                                                                                                              Types.PEF.PEF pPef, Types.PEF.Parcela pParcela)
        {
            List<Services.WS.PEF.SemPararEmpresas1.RegistrarOperacaoViagemRequestRegistroOperacaoViagem> cLstRegistroOperacaoViagem = null;
            if (cLstRegistroOperacaoViagem == null)
                cLstRegistroOperacaoViagem = new List<Services.WS.PEF.SemPararEmpresas1.RegistrarOperacaoViagemRequestRegistroOperacaoViagem>();

            Services.WS.PEF.SemPararEmpresas1.RegistrarOperacaoViagemRequestRegistroOperacaoViagem cRegistroOperacaoViagem = new Services.WS.PEF.SemPararEmpresas1.RegistrarOperacaoViagemRequestRegistroOperacaoViagem();
            // Convert.ToInt32 throws for a non-numeric id or one beyond the int range;
            // RegistrarOperacaoViagem's catch then unmarks the parcel.
            cRegistroOperacaoViagem.IDOperacaoViagem = Convert.ToInt32(pParcela.IDParcelaAdministradora);

            if (pParcela.TipoCalculo == DrateVio.Virtual.Types.Enums.TipoCalculo.AdiantamentoSemParada)
                cRegistroOperacaoViagem.CodigoOperacao = "ADF";
            else
                cRegistroOperacaoViagem.CodigoOperacao = "LSF";
            cRegistroOperacaoViagem.EventoOperacao = RegistrarOperacaoViagemRequestRegistroOperacaoViagemEventoOperacao(pParcela);

            // The card number is sent only for card payments; for other payment forms it stays
            // unset. The driver's CPF is always taken from Motorista.Codigo.
            InformacoesPagtoParcela cInformacoesPagtoParcela = pPef.InformacoesContratado;
            if (cInformacoesPagtoParcela.FormaPagamento == Enums.FormaPagamento.Cartao)
            {
                cRegistroOperacaoViagem.NumeroCartao = cInformacoesPagtoParcela.NumeroCartao;
            }
            cRegistroOperacaoViagem.CPFMotorista = pPef.Motorista.Codigo;
            cLstRegistroOperacaoViagem.Add(cRegistroOperacaoViagem);

            return cLstRegistroOperacaoViagem;
        }

        /// <summary>
        /// Maps the calculation type to an event code: Restituicao gives TSF, AdiantamentoSemParada
        /// gives TRF, and everything else gives OCV. Combined with the operation code, an
        /// AdiantamentoSemParada parcel sends ADF with TRF, and all others send LSF with TSF or
        /// OCV.
        /// </summary>
        private RegistrarOperacaoViagemRequestRegistroOperacaoViagemEventoOperacao RegistrarOperacaoViagemRequestRegistroOperacaoViagemEventoOperacao(Types.PEF.Parcela pParcela)
        {
            Services.WS.PEF.SemPararEmpresas1.RegistrarOperacaoViagemRequestRegistroOperacaoViagemEventoOperacao cEventoOperacao = new RegistrarOperacaoViagemRequestRegistroOperacaoViagemEventoOperacao();

            switch (pParcela.TipoCalculo)
            {
                case Types.Enums.TipoCalculo.Restituicao: cEventoOperacao.CodigoEventoOperacao = "TSF"; break;
                case Types.Enums.TipoCalculo.AdiantamentoSemParada: cEventoOperacao.CodigoEventoOperacao = "TRF"; break;
                default:
                    cEventoOperacao.CodigoEventoOperacao = "OCV"; break;
            }

            cEventoOperacao.ValorEvento = pParcela.Valor;
            // The Specified flag set to true makes the XML serializer emit ValorEvento.
            cEventoOperacao.ValorEventoSpecified = true;
            cEventoOperacao.DataEvento = DateTime.Now;
            // DataEvento is filled, but its Specified flag is false. Under the XmlSerializer
            // Specified convention, the date is therefore left out of the sent message.
            cEventoOperacao.DataEventoSpecified = false;
            return cEventoOperacao;
        }

        /// <summary>
        /// Reads the status at two levels. A non-OK overall status is an error. Otherwise the first
        /// per-operation record decides, and its exception overwrites any overall exception text.
        /// For example, an OK overall status with a non-OK first record yields Erro.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoRegistrarOperacaoViagem(RegistrarOperacaoViagemRequest pEnvio, RegistrarOperacaoViagemResponse pRetorno)
        {
            Types.PEF.RetornoWSAdministradora retorno = new Types.PEF.RetornoWSAdministradora(Enums.Adiministradora.SemParar_Empresas_Versao_1);
            MensagemRetorno mensagemRetorno = new MensagemRetorno();

            if (pRetorno.RetornoMensagem.Excecao != null)
            {
                mensagemRetorno.CodigoErroAdministradora = pRetorno.RetornoMensagem.Excecao.CodigoExcecao;
                mensagemRetorno.Descricao = pRetorno.RetornoMensagem.Excecao.MensagemExcecao;
            }

            if (pRetorno.RetornoMensagem.StatusRetorno == RetornoMensagemStatusRetorno.OK)
            {
                // Only the first record is checked, matching the single operation that the request
                // builder sends.
                RegistrarOperacaoViagemResponseRegistroOperacaoRetorno reg = pRetorno.RegistroOperacaoRetorno.FirstOrDefault();
                if (reg.Excecao != null)
                {
                    mensagemRetorno.CodigoErroAdministradora = reg.Excecao.CodigoExcecao;
                    mensagemRetorno.Descricao = reg.Excecao.MensagemExcecao;
                }
                if (reg.StatusRetorno == RegistrarOperacaoViagemResponseRegistroOperacaoRetornoStatusRetorno.OK)
                        mensagemRetorno.Tipo = TipoMensagemRetorno.Sucesso;
                else
                    mensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
            }
            else
                mensagemRetorno.Tipo = TipoMensagemRetorno.Erro;

            retorno.Mensagens.Add(mensagemRetorno);
            retorno.ArquivoEnvio = Serializacao.Serialize(pEnvio, "URL Web Service: " + Configuracao.UrlWebService);
            retorno.ArquivoRetorno = Serializacao.Serialize(pRetorno, "URL Web Service: " + Configuracao.UrlWebService);
            retorno.TagRetorno = null;
            return retorno;
        }
        #endregion

        #region ManterMotorista

        /// <summary>
        /// Uses integration version "1.03" and operation INC. IdClienteResponsavelSpecified is
        /// false, so that element is left out.
        /// </summary>
        private ManterMotoristaRequest GerarXMLManterMotorista(Types.PEF.PEF pPef)
        {
            ManterMotoristaRequest cRequest = new ManterMotoristaRequest();
            cRequest.IdentificacaoIntegracao = IdentificacaoIntegracao("1.03");
            cRequest.Operacao = TipoOperacaoType.INC;
            cRequest.IdClienteResponsavelSpecified = false;

            List<MotoristaType> cLstMotorista = Motorista(pPef);
            // Motorista always returns a one-item list, so the driver array is always set.
            if (cLstMotorista != null)
                cRequest.Motorista = cLstMotorista.ToArray();

            return cRequest;
        }

        /// <summary>
        /// Fills a single driver entry. Sexo 1 maps to M and any other value maps to F. The birth
        /// date is sent only when one is stored.
        /// </summary>
        private List<MotoristaType> Motorista(Types.PEF.PEF pPef)
        {
            List<MotoristaType> cMotorista = new List<MotoristaType>();
            MotoristaType cMotoristaType = new MotoristaType();
            cMotoristaType.CPFMotorista = pPef.Motorista.Codigo;
            cMotoristaType.NomeMotorista = pPef.Motorista.RazaoSocial;
            cMotoristaType.Endereco = Endereco(pPef.Motorista);
            cMotoristaType.Identidade = pPef.Motorista.Identidade;
            cMotoristaType.Sexo = pPef.Motorista.Sexo == 1 ? MotoristaTypeSexo.M : MotoristaTypeSexo.F;
            cMotoristaType.SexoSpecified = true;
            cMotoristaType.NomeMae = pPef.Motorista.NomeMae;
            if (pPef.Motorista.DtNascimento != null)
            {
                cMotoristaType.DataNascimento = pPef.Motorista.DtNascimento.Value;
                cMotoristaType.DataNascimentoSpecified = true;
            }

            // Relation comes from the driver's link record. Empregado gives EMP, Terceiro gives
            // AUT, and Cautonado gives CON. Any other value, or a missing row, leaves Relacao
            // unset.
            Types.Cadastro_Vinculo cCadastro_Vinculo = new BLL.Cadastro_Vinculo(pelvivioConnection).Select(pPef.Grupo, pPef.Empresa, pPef.Motorista.Codigo, (int)Enums.TipoVinculo.Motorista);
            if (cCadastro_Vinculo.HasRow)
            {
                if (cCadastro_Vinculo.Funcionario == (int)Enums.VinculoFuncionario.Empregado)
                    cMotoristaType.Relacao = MotoristaTypeRelacao.EMP;
                else if (cCadastro_Vinculo.Funcionario == (int)Enums.VinculoFuncionario.Terceiro)
                    cMotoristaType.Relacao = MotoristaTypeRelacao.AUT;
                else if (cCadastro_Vinculo.Funcionario == (int)Enums.VinculoFuncionario.Cautonado)
                    cMotoristaType.Relacao = MotoristaTypeRelacao.CON;
            }

            // CNH data is attached only when a continuation record exists for the driver's code.
            Types.Cadastro_Continua cCadastro_Continua = new BLL.Cadastro_Continua(pelvivioConnection).Select(pPef.Motorista.Codigo);
            if (cCadastro_Continua.HasRow)
            {
                cMotoristaType.CNHMotorista = CNHMotorista(cCadastro_Continua);
            }

            cMotorista.Add(cMotoristaType);

            return cMotorista;
        }

        /// <summary>
        /// An 11-character Codigo gives a residential address; any other length gives type C. Text
        /// containing "AV." or "AVENIDA", compared after ToUpper, gives Avenida; anything else
        /// gives Rua.
        /// </summary>
        private EnderecoType Endereco(Types.Cadastro pCad)
        {
            EnderecoType cEndereco = new EnderecoType();
            cEndereco.TipoEnderecoSpecified = true;

            //Se for 11 posições, e Pessoa Física então é Residencial
            if (pCad.Codigo.Length == 11)
                cEndereco.TipoEndereco = EnderecoTypeTipoEndereco.R;
            else
                cEndereco.TipoEndereco = EnderecoTypeTipoEndereco.C;

            cEndereco.TipoLogradouroSpecified = true;
            if (!string.IsNullOrEmpty(pCad.Endereco) && (pCad.Endereco.ToUpper().Contains("AV.") || pCad.Endereco.ToUpper().Contains("AVENIDA")))
                cEndereco.TipoLogradouro = EnderecoTypeTipoLogradouro.Avenida;
            else
                cEndereco.TipoLogradouro = EnderecoTypeTipoLogradouro.Rua;

            // The UF text is converted into the service's Estado enumeration through
            // EnumHelper.EnumValueOf.
            cEndereco.Estado = EnumHelper.EnumValueOf<DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1.Estado>(pCad.Uf);
            cEndereco.EstadoSpecified = true;
            cEndereco.Cidade = pCad.Cidade;
            cEndereco.Bairro = pCad.Bairro;
            cEndereco.Logradouro = pCad.Endereco;
            cEndereco.Complemento = pCad.Complemento;

            if (pCad.Cep != null)
                cEndereco.CEP = Convert.ToInt32(pCad.Cep).ToString().PadLeft(8, '0');

            // A missing street number is sent as the text "S/N".
            if (pCad.Numero == null)
                cEndereco.Numero = "S/N";
            else
                cEndereco.Numero = pCad.Numero.ToString();

            return cEndereco;
        }

        /// <summary>
        /// Picks the highest category letter by testing E, D, C, B and A in that order. For
        /// example, "AE" yields E. With none of these letters, CNHCategoriaSpecified stays false
        /// and the category is omitted.
        /// </summary>
        private CNHType CNHMotorista(Types.Cadastro_Continua pCadCont)
        {
            CNHType cCNHType = new CNHType();
            cCNHType.NumeroCNH = pCadCont.NumeroRegistroCarteiraHabilitacao;
            cCNHType.CNHCategoriaSpecified = false;
            if (pCadCont.CategoriaCarteiraHabilitacao.Contains("E"))
            {
                cCNHType.CNHCategoria = CNHTypeCNHCategoria.E;
                cCNHType.CNHCategoriaSpecified = true;
            }
            else if (pCadCont.CategoriaCarteiraHabilitacao.Contains("D"))
            {
                cCNHType.CNHCategoria = CNHTypeCNHCategoria.D;
                cCNHType.CNHCategoriaSpecified = true;
            }
            else if (pCadCont.CategoriaCarteiraHabilitacao.Contains("C"))
            {
                cCNHType.CNHCategoria = CNHTypeCNHCategoria.C;
                cCNHType.CNHCategoriaSpecified = true;
            }
            else if (pCadCont.CategoriaCarteiraHabilitacao.Contains("B"))
            {
                cCNHType.CNHCategoria = CNHTypeCNHCategoria.B;
                cCNHType.CNHCategoriaSpecified = true;
            }
            else if (pCadCont.CategoriaCarteiraHabilitacao.Contains("A"))
            {
                cCNHType.CNHCategoria = CNHTypeCNHCategoria.A;
                cCNHType.CNHCategoriaSpecified = true;
            }
            return cCNHType;
        }
        #endregion
    }
}
