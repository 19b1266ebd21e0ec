/*
 * Sends one instalment of a freight contract to the administrator's web service as a trip
 * operation, and turns the service's replies into the shared result types. RegistrarOperacaoViagem
 * drives the flow: it loads the contract, authenticates, and checks the instalment's state with
 * DetalharViagem. It then builds the request through the GerarXML and request-builder methods,
 * calls the Rodocred client and reads the reply with ProcessarRetornoRegistrarOperacaoViagem.
 * ProcessarRetornoManterViagem reads a trip-maintenance reply and copies the service's operation
 * ids back onto stored instalments. GerarXMLManterMotorista, Motorista, Endereco and CNHMotorista
 * build a driver-registration request from the contract's driver record and two extra database
 * lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas2;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.Util.Structs;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    public partial class SemPararEmpresasVersao2 : BaseObject
    {
        private FreteRetornoType FreteRetorno(Types.PEF.PEF pPef)
        {
            FreteRetornoType freteRetornoType = null;
            // Return-freight data is built only when the contract flag is exactly 1; any other
            // value returns null, so the return block is left out of the request.
            if (pPef.FreteRetorno == 1)
            {
                freteRetornoType = new FreteRetornoType();
                freteRetornoType.CepRetorno = pPef.CepRetorno;
                // Convert.ToInt32 is used because the request field is an int; it throws if the
                // stored distance is out of int range.
                freteRetornoType.DistanciaRetorno = Convert.ToInt32(pPef.DistanciaRetorno);
            }
            return freteRetornoType;
        }

        /// <summary>
        /// Builds one message from a trip-maintenance reply, keeps the service's trip and CIOT ids,
        /// and serialises the request and reply so the caller can store them.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoManterViagem(Types.PEF.PEF pPef, ManterViagemRequest pEnvio, ManterViagemResponse pRetorno)
        {
            RetornoWSAdministradora retornoWSAdministradora = new RetornoWSAdministradora(Adiministradora.SemPararEmpresas2);
            MensagemRetorno mensagemRetorno = new MensagemRetorno();
            // The exception code and text are copied whenever present, even when the reply is
            // judged a success below, so a success message can still carry the service's text.
            if (pRetorno.RetornoMensagem.Excecao != null)
            {
                mensagemRetorno.CodigoErroAdministradora = pRetorno.RetornoMensagem.Excecao.CodigoExcecao;
                mensagemRetorno.Descricao = pRetorno.RetornoMensagem.Excecao.MensagemExcecao;
            }
            // The same transport operation code fills both CIOT fields; the trip number is kept
            // only when a CIOT block came back.
            if (pRetorno.CIOT != null)
            {
                retornoWSAdministradora.NumeroCIOT = pRetorno.CIOT.CodigoOperacaoTransporte;
                retornoWSAdministradora.NumeroCIOTAdministradoraPef = pRetorno.CIOT.CodigoOperacaoTransporte;
                retornoWSAdministradora.IdViagemAdministradora = pRetorno.NumeroViagem;
            }
            // A reply counts as a success when its status is 0 or when a trip id was returned. For
            // example, status 1 with trip number "987" is still a success, while status 1 with no
            // CIOT block is an error.
            if (pRetorno.RetornoMensagem.StatusRetorno == 0 || !string.IsNullOrEmpty(retornoWSAdministradora.IdViagemAdministradora))
            {
                mensagemRetorno.Tipo = TipoMensagemRetorno.Sucesso;
            }
            else
            {
                mensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
            }
            retornoWSAdministradora.Mensagens.Add(mensagemRetorno);
            // Instalment ids are written back only when a trip id exists and the reply carries
            // programming details. ProcessarRetornoAtualizarParcelas catches its own exceptions,
            // so a failure there never stops this result from being returned.
            if (!string.IsNullOrEmpty(retornoWSAdministradora.IdViagemAdministradora) && pRetorno.DetalheProgramacaoViagem != null)
            {
                ProcessarRetornoAtualizarParcelas(pPef, pRetorno.DetalheProgramacaoViagem.ToList());
            }
            // Both documents get a header text naming the configured service URL, so the stored
            // XML shows which endpoint was called.
            retornoWSAdministradora.ArquivoEnvio = Serializacao.Serialize(pEnvio, $"URL Web Service: {Configuracao.UrlWebService}");
            retornoWSAdministradora.ArquivoRetorno = Serializacao.Serialize(pRetorno, $"URL Web Service: {Configuracao.UrlWebService}");
            retornoWSAdministradora.TagRetorno = null;
            return retornoWSAdministradora;
        }

        /// <summary>
        /// Matches each operation in the reply to an instalment of the contract and stores the
        /// service's operation id on the database row of that instalment.
        /// </summary>
        private void ProcessarRetornoAtualizarParcelas(Types.PEF.PEF pPef, List<ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagem> pLstOperacaoViagem)
        {
            // Any exception, such as a non-numeric document reference at the Convert call, is
            // logged and swallowed. It also ends the loop, so operations after the failing one are
            // not processed.
            try
            {
                foreach (ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagem item in pLstOperacaoViagem)
                {
                    // Operations without a positive id have nothing to store and are skipped.
                    if (item.IDOperacaoViagem <= 0L)
                    {
                        continue;
                    }
                    string documentoRefOperacao = null;
                    // Only the first event that has a document reference is used; that reference
                    // holds the instalment's IDParcelaPEF.
                    ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagemEventoOperacao obj = (item.EventoOperacao.Where((ArrayOfDetalheProgramacaoViagemOperacaoViagemOperacaoViagemEventoOperacao x) => !string.IsNullOrEmpty(x.DocumentoRefOperacao))).FirstOrDefault();
                    if (obj != null)
                    {
                        documentoRefOperacao = obj.DocumentoRefOperacao;
                    }
                    if (!string.IsNullOrEmpty(documentoRefOperacao))
                    {
                        // The reference is parsed to long and compared with IDParcelaPEF. For
                        // example, reference "123" picks the instalment whose IDParcelaPEF is 123.
                        // An instalment without sequenciaparcela cannot be found in the table and
                        // is skipped.
                        Types.PEF.Parcela parcela = pPef.Parcelas.Where((Types.PEF.Parcela x) => x.IDParcelaPEF == Convert.ToInt64(documentoRefOperacao)).FirstOrDefault();
                        if (parcela != null && parcela.sequenciaparcela.HasValue)
                        {
                            BLL.PagamentoEletronicoFrete_Parcela pagamentoEletronicoFrete_ParcelaCollection = new BLL.PagamentoEletronicoFrete_Parcela();
                            // The row is read again by group, company, contract sequence and
                            // instalment sequence, and is updated only if it exists. The operation
                            // id is stored as its decimal string.
                            Types.PagamentoEletronicoFrete_Parcela pagamentoEletronicoFrete_Parcela = pagamentoEletronicoFrete_ParcelaCollection.Select(pPef.Grupo, pPef.Empresa, pPef.SequenciaPEF, parcela.sequenciaparcela.Value);
                            if (pagamentoEletronicoFrete_Parcela.HasRow)
                            {
                                pagamentoEletronicoFrete_Parcela.IdParcelaAdministradora = item.IDOperacaoViagem.ToString();
                                pagamentoEletronicoFrete_ParcelaCollection.Update(pagamentoEletronicoFrete_Parcela);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Both the message and the stack trace are written to the connection log as
                // errors.
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }
        }

        /// <summary>
        /// Registers the payment of one instalment, identified by group, company, branch, unit and
        /// payable sequence, under contract pSequenciaPEF. It returns Sucesso with status code 5,
        /// or ERRO with the message that caused the abort.
        /// </summary>
        public RetornoWSDrateVio RegistrarOperacaoViagem(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia, long pSequenciaPEF)
        {
            new BLL.PEF.GPSPamcary.Parcela(pelvivioConnection);
            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio(true)
            {
                GrupoParcela = pGrupo,
                EmpresaParcela = pEmpresa,
                FilialParcela = pFilial,
                UnidadeParcela = pUnidade,
                SequenciaParcela = pSequencia
            };
            // Every exception thrown inside this block, including the aborts raised below, ends in
            // the catch, which calls Desmarcar on the instalment. The early returns for a failed
            // authentication and for an already-paid instalment leave through return statements,
            // so they skip that call.
            try
            {
                retornoWSDrateVio.GrupoPEF = pGrupo;
                retornoWSDrateVio.EmpresaPEF = pEmpresa;
                retornoWSDrateVio.SequenciaPEF = pSequenciaPEF;
                Types.PEF.PEF pef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);
                // The authentication result is returned unchanged on error, so the caller gets its
                // message and not this method's instalment fields.
                RetornoWSDrateVio retornoWSDrateVio2 = AutenticarCliente(pSequenciaPEF, (int)pef.Administradora);
                if (retornoWSDrateVio2.SituacaoEnvio == SituacaoEnvio.ERRO)
                {
                    return retornoWSDrateVio2;
                }
                // All five key parts must match. The instalment must also already carry the
                // service's operation id, because that id is sent as IDOperacaoViagem and is used
                // to query the trip.
                Types.PEF.Parcela parcela2 = pef.Parcelas.Where((Types.PEF.Parcela x) => x.Grupo == pGrupo && x.Empresa == pEmpresa && x.Filial == pFilial && x.Unidade == pUnidade && x.SequenciaContaAPagar == pSequencia).FirstOrDefault();
                if (parcela2 == null)
                {
                    throw new Exception("Processo Abortado! Parcela não encontrada.");
                }
                if (string.IsNullOrEmpty(parcela2.IDParcelaAdministradora))
                {
                    throw new Exception("Processo Abortado! Não foi possível definir o ID da Parcela na administradora.");
                }
                RetornoWSDrateVio retornoWSDrateVio3 = DetalharViagem(pef.SequenciaPEF, pef, parcela2.IDParcelaAdministradora);
                // When the service already reports the instalment's situation as "REG", nothing is
                // sent. The instalment is reported as paid with the same code 5 and Sucesso used
                // for a new registration.
                if (retornoWSDrateVio3.SituacaoEnvio == SituacaoEnvio.Sucesso && retornoWSDrateVio3.CodigoSituacaoAdministradora == "REG")
                {
                    retornoWSDrateVio.CodigoSituacaoDrateVio = 5;
                    retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Sucesso;
                    retornoWSDrateVio.MensagemCompleta = "Parcela já foi paga.";
                    return retornoWSDrateVio;
                }
                // Instalments whose TipoEfetivacaoParcela is 2 must first go through
                // ManterOperacaoViagem. An error there is logged and rethrown, so registration is
                // never attempted after a failed maintenance step.
                if (parcela2.TipoEfetivacaoParcela == 2)
                {
                    RetornoWSDrateVio retornoWSDrateVio4 = ManterOperacaoViagem(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia, pSequenciaPEF, pef, parcela2);
                    if (retornoWSDrateVio4.SituacaoEnvio == SituacaoEnvio.ERRO)
                    {
                        string text = $"Processo Abortado! Retorno ManterOperacaoViagem: {retornoWSDrateVio4.MensagemCompleta}";
                        pelvivioConnection.WriteLineLog(text, TipoMensagemLog.Erro);
                        throw new Exception(text);
                    }
                }
                RegistrarOperacaoViagemRequest registrarOperacaoViagemRequest = GerarXMLRegistrarOperacaoViagem(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia, pef, parcela2);
                RetornoWSAdministradora retornoWSAdministradora = null;
                using (Rodocred rodocred = new Rodocred())
                {
                    // The proxy and URL come from the instance settings. The 300000 ms timeout
                    // allows the call up to five minutes.
                    rodocred.Proxy = Network.CreateWebProxy(proxy);
                    rodocred.Url = Configuracao.UrlWebService;
                    rodocred.Timeout = 300000;
                    // ServicePointManager is process-wide, so this forces TLS 1.2 for every later
                    // .NET HTTP connection in the process, not only this client.
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    RegistrarOperacaoViagemResponse registrarOperacaoViagemResponse = rodocred.RegistrarOperacaoViagem(registrarOperacaoViagemRequest);
                    retornoWSAdministradora = ProcessarRetornoRegistrarOperacaoViagem(registrarOperacaoViagemRequest, registrarOperacaoViagemResponse);
                }
                // The XML exchange is saved and recorded as a payment file before validation, so
                // the documents are kept even when ValidarRetornoAdministradora throws.
                SaveXml("RegistrarOperacaoViagem", pef.SequenciaPEF.ToString(), (System.Xml.XmlDocument)retornoWSAdministradora.ArquivoEnvio, (System.Xml.XmlDocument)retornoWSAdministradora.ArquivoRetorno);
                BLL.PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, pGrupo, pEmpresa, retornoWSDrateVio.SequenciaPEF, Adiministradora.SemPararEmpresas2, TipoProcessamento.Pagamento, null, retornoWSAdministradora.ArquivoEnvio, retornoWSAdministradora.ArquivoRetorno, true);
                BLL.PEF.ContratoFrete.ValidarRetornoAdministradora(retornoWSAdministradora, pelvivioConnection, TipoProcessamento.Pagamento, pGrupo, pEmpresa, retornoWSDrateVio.SequenciaPEF);
                // Descriptions are joined with no separator. The result starts null, and a null
                // description adds nothing.
                foreach (MensagemRetorno mensagem in retornoWSAdministradora.Mensagens)
                {
                    retornoWSDrateVio.MensagemCompleta += mensagem.Descricao;
                }
                retornoWSDrateVio.CodigoSituacaoDrateVio = 5;
                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Sucesso;
            }
            catch (Exception ex)
            {
                BLL.PEF.Parcela.Desmarcar(pelvivioConnection, pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.ERRO;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
                return retornoWSDrateVio;
            }
            return retornoWSDrateVio;
        }

        /// <summary>
        /// Builds the registration request for the contract's stored trip number, with
        /// identification version "1.00" and a single operation entry.
        /// </summary>
        private RegistrarOperacaoViagemRequest GerarXMLRegistrarOperacaoViagem(int pGrupo, int pEmpresa, int pFilial, int pUnidade, long pSequencia, Types.PEF.PEF pPef, Types.PEF.Parcela pParcela)
        {
            return new RegistrarOperacaoViagemRequest
            {
                IdentificacaoIntegracao = IdentificacaoIntegracao("1.00"),
                NumeroViagem = pPef.IDViagemAdministradora,
                RegistroOperacaoViagem = RegistrarOperacaoViagemRequestRegistroOperacaoViagem(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia, pPef, pParcela)?.ToArray()
            };
        }

        /// <summary>
        /// Returns a list with exactly one operation, for the given instalment. Its branch id comes
        /// from the configured login, not from pFilial.
        /// </summary>
        private List<RegistrarOperacaoViagemRequestRegistroOperacaoViagem> RegistrarOperacaoViagemRequestRegistroOperacaoViagem(int pGrupo, int pEmpresa, int pFilial, int pUnidade, long pSequencia, Types.PEF.PEF pPef, Types.PEF.Parcela pParcela)
        {
            List<RegistrarOperacaoViagemRequestRegistroOperacaoViagem> list = null;
            if (list == null)
            {
                list = new List<RegistrarOperacaoViagemRequestRegistroOperacaoViagem>();
            }
            RegistrarOperacaoViagemRequestRegistroOperacaoViagem registrarOperacaoViagemRequestRegistroOperacaoViagem = new RegistrarOperacaoViagemRequestRegistroOperacaoViagem();
            registrarOperacaoViagemRequestRegistroOperacaoViagem.IDFilial = Configuracao.Login.ID;
            // The stored operation id must parse as an Int32. A non-numeric value, or one above
            // Int32.MaxValue such as "3000000000", throws, and the caller's catch turns this into
            // an error.
            registrarOperacaoViagemRequestRegistroOperacaoViagem.IDOperacaoViagem = Convert.ToInt32(pParcela.IDParcelaAdministradora);
            // Antecipacao instalments are sent as operation "ADF"; every other calculation type is
            // sent as "LSF".
            switch (pParcela.TipoCalculo)
            {
                case TipoCalculo.Antecipacao:
                    registrarOperacaoViagemRequestRegistroOperacaoViagem.CodigoOperacao = "ADF";
                    break;
                default:
                    registrarOperacaoViagemRequestRegistroOperacaoViagem.CodigoOperacao = "LSF";
                    break;
            }
            registrarOperacaoViagemRequestRegistroOperacaoViagem.EventoOperacao = RegistrarOperacaoViagemRequestRegistroOperacaoViagemEventoOperacao(pParcela);
            // The card number is sent only when the contractor is paid by credit to account; for
            // other payment forms the field stays empty.
            InformacoesPagtoParcela informacoesContratado = pPef.InformacoesContratado;
            if (informacoesContratado.FormaPagamento == FormaPagamento.CreditoEmConta)
            {
                registrarOperacaoViagemRequestRegistroOperacaoViagem.NumeroCartao = informacoesContratado.NumeroCartao;
            }
            registrarOperacaoViagemRequestRegistroOperacaoViagem.CPFMotorista = pPef.Motorista.Codigo;
            list.Add(registrarOperacaoViagemRequestRegistroOperacaoViagem);
            return list;
        }

        /// <summary>
        /// Builds the single event of the operation. Its code depends on the calculation type, and
        /// its value is the instalment value.
        /// </summary>
        private RegistrarOperacaoViagemRequestRegistroOperacaoViagemEventoOperacao RegistrarOperacaoViagemRequestRegistroOperacaoViagemEventoOperacao(Types.PEF.Parcela pParcela)
        {
            RegistrarOperacaoViagemRequestRegistroOperacaoViagemEventoOperacao registrarOperacaoViagemRequestRegistroOperacaoViagemEventoOperacao = new RegistrarOperacaoViagemRequestRegistroOperacaoViagemEventoOperacao();
            // Carga maps to "TSF", Antecipacao to "TRF" and every other type to "OCV". Together
            // with the operation code, an Antecipacao instalment is sent as ADF/TRF and a Carga
            // instalment as LSF/TSF.
            switch (pParcela.TipoCalculo)
            {
                case TipoCalculo.Carga:
                    registrarOperacaoViagemRequestRegistroOperacaoViagemEventoOperacao.CodigoEventoOperacao = "TSF";
                    break;
                case TipoCalculo.Antecipacao:
                    registrarOperacaoViagemRequestRegistroOperacaoViagemEventoOperacao.CodigoEventoOperacao = "TRF";
                    break;
                default:
                    registrarOperacaoViagemRequestRegistroOperacaoViagemEventoOperacao.CodigoEventoOperacao = "OCV";
                    break;
            }
            registrarOperacaoViagemRequestRegistroOperacaoViagemEventoOperacao.ValorEvento = pParcela.Valor;
            // These Specified flags follow the XmlSerializer pattern. The value is written because
            // its flag is true, while DataEvento is left out of the XML because its flag is false.
            registrarOperacaoViagemRequestRegistroOperacaoViagemEventoOperacao.ValorEventoSpecified = true;
            registrarOperacaoViagemRequestRegistroOperacaoViagemEventoOperacao.DataEvento = DateTime.Now;
            registrarOperacaoViagemRequestRegistroOperacaoViagemEventoOperacao.DataEventoSpecified = false;
            return registrarOperacaoViagemRequestRegistroOperacaoViagemEventoOperacao;
        }

        /// <summary>
        /// Reads a registration reply. Success needs both the top-level status and the status of
        /// the first operation result to be 0.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoRegistrarOperacaoViagem(RegistrarOperacaoViagemRequest pEnvio, RegistrarOperacaoViagemResponse pRetorno)
        {
            RetornoWSAdministradora retornoWSAdministradora = new RetornoWSAdministradora(Adiministradora.SemPararEmpresas2);
            MensagemRetorno mensagemRetorno = new MensagemRetorno();
            // The top-level exception text is copied first. An exception on the operation result
            // below replaces it, so the operation's own message wins when both exist.
            if (pRetorno.RetornoMensagem.Excecao != null)
            {
                mensagemRetorno.CodigoErroAdministradora = pRetorno.RetornoMensagem.Excecao.CodigoExcecao;
                mensagemRetorno.Descricao = pRetorno.RetornoMensagem.Excecao.MensagemExcecao;
            }
            if (pRetorno.RetornoMensagem.StatusRetorno == 0)
            {
                // Only the first operation result is read, since the request sends one operation.
                // With an empty or null result list the next line throws, and
                // RegistrarOperacaoViagem's catch reports it as an error.
                RegistrarOperacaoViagemResponseRegistroOperacaoRetorno registrarOperacaoViagemResponseRegistroOperacaoRetorno = pRetorno.RegistroOperacaoRetorno.FirstOrDefault();
                if (registrarOperacaoViagemResponseRegistroOperacaoRetorno.Excecao != null)
                {
                    mensagemRetorno.CodigoErroAdministradora = registrarOperacaoViagemResponseRegistroOperacaoRetorno.Excecao.CodigoExcecao;
                    mensagemRetorno.Descricao = registrarOperacaoViagemResponseRegistroOperacaoRetorno.Excecao.MensagemExcecao;
                }
                if (registrarOperacaoViagemResponseRegistroOperacaoRetorno.StatusRetorno == 0)
                {
                    mensagemRetorno.Tipo = TipoMensagemRetorno.Sucesso;
                }
                else
                {
                    mensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
                }
            }
            else
            {
                // A non-zero top-level status is an error no matter what the operation results
                // say.
                mensagemRetorno.Tipo = TipoMensagemRetorno.Erro;
            }
            retornoWSAdministradora.Mensagens.Add(mensagemRetorno);
            retornoWSAdministradora.ArquivoEnvio = Serializacao.Serialize(pEnvio, $"URL Web Service: {Configuracao.UrlWebService}");
            retornoWSAdministradora.ArquivoRetorno = Serializacao.Serialize(pRetorno, $"URL Web Service: {Configuracao.UrlWebService}");
            retornoWSAdministradora.TagRetorno = null;
            return retornoWSAdministradora;
        }

        /// <summary>
        /// Builds a driver-inclusion request (operation INC) with identification version "1.03".
        /// With IdClienteResponsavelSpecified false, the responsible-client field is left out.
        /// </summary>
        private ManterMotoristaRequest GerarXMLManterMotorista(Types.PEF.PEF pPef)
        {
            return new ManterMotoristaRequest
            {
                IdentificacaoIntegracao = IdentificacaoIntegracao("1.03"),
                Operacao = TipoOperacaoType.INC,
                IdClienteResponsavelSpecified = false,
                Motorista = Motorista(pPef)?.ToArray()
            };
        }

        /// <summary>
        /// Maps the contract's driver record to the one driver entry of the request. The record's
        /// Codigo is sent as the driver's CPF.
        /// </summary>
        private List<MotoristaType> Motorista(Types.PEF.PEF pPef)
        {
            List<MotoristaType> list = new List<MotoristaType>();
            MotoristaType motoristaType = new MotoristaType();
            motoristaType.CPFMotorista = pPef.Motorista.Codigo;
            motoristaType.NomeMotorista = pPef.Motorista.RazaoSocial;
            motoristaType.Endereco = Endereco(pPef.Motorista);
            motoristaType.Identidade = pPef.Motorista.Identidade;
            // Only Sexo 1 maps to M; every other value, including 0 or unset, maps to F.
            motoristaType.Sexo = ((pPef.Motorista.Sexo != 1) ? MotoristaTypeSexo.F : MotoristaTypeSexo.M);
            motoristaType.SexoSpecified = true;
            motoristaType.NomeMae = pPef.Motorista.NomeMae;
            // The birth date is sent only when present, because its Specified flag stays false
            // otherwise.
            if (pPef.Motorista.DtNascimento.HasValue)
            {
                motoristaType.DataNascimento = pPef.Motorista.DtNascimento.Value;
                motoristaType.DataNascimentoSpecified = true;
            }
            // The employment tie is looked up by group, company and driver code. Funcionario 1, 2
            // and 3 map to EMP, AUT and CON; any other value, or a missing row, leaves Relacao at
            // its default.
            Cadastro_Vinculo cadastro_Vinculo = new BLL.Cadastro_Vinculo(pelvivioConnection).Select(pPef.Grupo, pPef.Empresa, pPef.Motorista.Codigo, 3);
            if (cadastro_Vinculo.HasRow)
            {
                if (cadastro_Vinculo.Funcionario == 1)
                {
                    motoristaType.Relacao = MotoristaTypeRelacao.EMP;
                }
                else if (cadastro_Vinculo.Funcionario == 2)
                {
                    motoristaType.Relacao = MotoristaTypeRelacao.AUT;
                }
                else if (cadastro_Vinculo.Funcionario == 3)
                {
                    motoristaType.Relacao = MotoristaTypeRelacao.CON;
                }
            }
            // The licence block is added only when a continuation record exists for the driver;
            // otherwise CNHMotorista stays unset.
            Cadastro_Continua cadastro_Continua = new BLL.Cadastro_Continua(pelvivioConnection).Select(pPef.Motorista.Codigo);
            if (cadastro_Continua.HasRow)
            {
                motoristaType.CNHMotorista = CNHMotorista(cadastro_Continua);
            }
            list.Add(motoristaType);
            return list;
        }

        /// <summary>
        /// Builds the address block from a registry record; state, city, district, street and
        /// complement are copied as stored.
        /// </summary>
        private EnderecoType Endereco(Types.Cadastro pCad)
        {
            EnderecoType obj = new EnderecoType
            {
                TipoEnderecoSpecified = true,
                TipoEndereco = ((pCad.Codigo.Length != 11) ? EnderecoTypeTipoEndereco.C : EnderecoTypeTipoEndereco.R),
                TipoLogradouroSpecified = true
            };
            // The street type is guessed from the text, without regard to case. "Av. Paulista" or
            // "AVENIDA BRASIL" give Avenida; anything else, including an empty address, gives Rua.
            if (!string.IsNullOrEmpty(pCad.Endereco) && (pCad.Endereco.ToUpper().Contains("AV.") || pCad.Endereco.ToUpper().Contains("AVENIDA")))
            {
                obj.TipoLogradouro = EnderecoTypeTipoLogradouro.Avenida;
            }
            else
            {
                obj.TipoLogradouro = EnderecoTypeTipoLogradouro.Rua;
            }
            // The UF text is turned into the service's state enum by EnumHelper, so the stored UF
            // must name a member of that enum.
            obj.Estado = EnumHelper.EnumValueOf<Services.WS.PEF.SemPararEmpresas2.Estado>(pCad.Uf);
            obj.EstadoSpecified = true;
            obj.Cidade = pCad.Cidade;
            obj.Bairro = pCad.Bairro;
            obj.Logradouro = pCad.Endereco;
            obj.Complemento = pCad.Complemento;
            if (pCad.Cep.HasValue)
            {
                // The CEP is left-padded to eight digits, so a stored 1310100 is sent as
                // "01310100". No CEP leaves the field unset.
                obj.CEP = Convert.ToInt32(pCad.Cep).ToString().PadLeft(8, '0');
            }
            // A missing street number is sent as "S/N".
            if (!pCad.Numero.HasValue)
            {
                obj.Numero = "S/N";
            }
            else
            {
                obj.Numero = pCad.Numero.ToString();
            }
            return obj;
        }

        /// <summary>
        /// Builds the licence block. The category is set and flagged as specified only when one of
        /// the letters A to E is found in the stored category text.
        /// </summary>
        private CNHType CNHMotorista(Cadastro_Continua pCadCont)
        {
            CNHType obj = new CNHType
            {
                NumeroCNH = pCadCont.NumeroRegistroCarteiraHabilitacao,
                CNHCategoriaSpecified = false
            };
            // Letters are tested from E down to A, so the highest one present wins. For example,
            // "AE" gives E and "AB" gives B; with no matching letter, CNHCategoriaSpecified stays
            // false and the category is left out.
            if (pCadCont.CategoriaCarteiraHabilitacao.Contains("E"))
            {
                obj.CNHCategoria = CNHTypeCNHCategoria.E;
                obj.CNHCategoriaSpecified = true;
            }
            else if (pCadCont.CategoriaCarteiraHabilitacao.Contains("D"))
            {
                obj.CNHCategoria = CNHTypeCNHCategoria.D;
                obj.CNHCategoriaSpecified = true;
            }
            else if (pCadCont.CategoriaCarteiraHabilitacao.Contains("C"))
            {
                obj.CNHCategoria = CNHTypeCNHCategoria.C;
                obj.CNHCategoriaSpecified = true;
            }
            else if (pCadCont.CategoriaCarteiraHabilitacao.Contains("B"))
            {
                obj.CNHCategoria = CNHTypeCNHCategoria.B;
                obj.CNHCategoriaSpecified = true;
            }
            else if (pCadCont.CategoriaCarteiraHabilitacao.Contains("A"))
            {
                obj.CNHCategoria = CNHTypeCNHCategoria.A;
                obj.CNHCategoriaSpecified = true;
            }
            return obj;
        }
    }
}
