/*
 * Builds transport-operation requests for the Target administrator's SOAP service and turns its
 * answers into RetornoWSDrateVio results and stored records. Each public call follows the same
 * path. It builds an authentication request and an operation request from the shared PEF record,
 * points a BasicHttpBinding_FreteTMSService proxy at Configuracao.UrlWebService, saves the request
 * and response XML twice (SaveXml and PagamentoEletronicoFrete_Arquivo.Gravar), and then passes
 * the response to a Processa...Response method that decides success and writes through Conexao.
 * The administrator's operation id is kept in PEF.IDViagemAdministradora, so cancelling and
 * closing need an earlier registration that stored it.
 */
using System;
using DrateVio.Virtual.OpenAccess;
using System.Linq;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.PEF;
using DrateVio.Virtual.DAL;
using DrateVio.Virtual.Services.WS.PEF.TARGET2;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Helpers;

namespace DrateVio.Virtual.Services.PEF.Administradoras.Target.Versao2
{
    public partial class Target : ITarget
    {
        /// <summary>
        /// Assembles the create-or-update request for a transport operation from PEF. It first asks
        /// the administrator to register the transporter, driver and recipient. A failed
        /// registration does not stop the request from being built; the failure is only recorded as
        /// a message.
        /// </summary>
        private OperacaoTransporteRequest ObtemCadastrarAtualizarOperacaoTransporteRequest(int instrucao)
        {
            RetornoWSDrateVio retornoWSDrateVio = null;
            var req = new OperacaoTransporteRequest();

            // Cadastrar o Transportador, Motorista e Destinatario na Administradora
            retornoWSDrateVio = VerificarTransportador();
            
            // On a transporter failure the message is written under CadastrarTransportador. The
            // empty catch keeps a failure of that log write from aborting the request build.
            if (retornoWSDrateVio.Sucesso == false)
            {
                string err = string.Format(
                    "Ocorreu o seguinte erro no cadastro do Transportador {0} na Administradora: {1}",
                    PEF.Contratado.Codigo,
                    retornoWSDrateVio.MensagemCompleta);
                try
                {
                    PagamentoEletronicoFrete_Retorno.Gravar(Conexao, PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF,
                        TipoProcessamento.CadastrarTransportador, err);
                }
                catch
                {
                }
            }


            // Motorista
            retornoWSDrateVio = VerificaMotorista();
            // The driver check follows the same pattern, recorded under CadastrarMotorista.
            if (retornoWSDrateVio.Sucesso == false)
            {
                string err = string.Format(
                    "Ocorreu o seguinte erro no cadastro do Motorista {0} na Administradora: {1}.",
                    PEF.Motorista.Codigo,
                    retornoWSDrateVio.MensagemCompleta);
                try
                {
                    PagamentoEletronicoFrete_Retorno.Gravar(Conexao, PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF,
                        TipoProcessamento.CadastrarMotorista, err);
                }
                catch
                {
                }
            }

            // Destinatario
            retornoWSDrateVio = VerificarDestinatario();
            if (retornoWSDrateVio.Sucesso == false)
            {
                string err = string.Format(
                    "Ocorreu o seguinte erro no cadastro do Destinatário {0} na Administradora: {1}.",
                    PEF.Destinatario.Codigo,
                    retornoWSDrateVio.MensagemCompleta);
            }

            // With no stored administrator id, the caller's instrucao is overridden. For example,
            // a caller passing 3 while IDViagemAdministradora is empty ends up sending 2.
            req.IdOperacaoTransporte = ObtemIdOperacaoTransporte();
            if (!req.IdOperacaoTransporte.HasValue)
            {
                instrucao = 2;
            }
            req.Instrucao = instrucao;

            req.CodigoCentroDeCusto = null;
            req.NCM = ObtemNCM();
            req.ProprietarioCarga = 2;
            req.PesoCarga = PEF.PesoTotalCarga;
            // Agregado selects operation type 3; otherwise 1 is sent.
            req.TipoOperacao = (PEF.Agregado ? 3 : 1);

            req.MunicipioOrigemCodigoIBGE = PEF.EnderecoOrigem.CodigoIbgeCidade;
            req.MunicipioDestinoCodigoIBGE = PEF.EnderecoDestino.CodigoIbgeCidade;
            // The start time is the planned departure moved two hours later, so 08:00 becomes
            // 10:00. Calling .Value requires DtPrevisaoSaida to be set, otherwise an
            // InvalidOperationException is thrown before the request is returned.
            req.DataHoraInicio = PEF.DtPrevisaoSaida;
            req.DataHoraInicio = req.DataHoraInicio.Value.AddHours(2);
            // DtPrevisaoChegada must also have a value, for the same reason.
            req.DataHoraTermino = PEF.DtPrevisaoChegada.Value;
            
            req.CPFCNPJContratado = PEF.Contratado.Codigo;

            req.ValorFrete = PEF.ValorTotalFrete;
            req.ValorCombustivel = 0;
            req.ValorPedagio = PEF.ValorTotalPedagio;
            req.ValorDespesas = 0;

            // Impostos
            req.ValorImpostoSestSenat = PEF.ValorTotalSestSenat;
            req.ValorImpostoIRRF = PEF.ValorTotalIRRF;
            req.ValorImpostoINSS = PEF.ValorTotalINSS;
            req.ValorImpostoIcmsIssqn = 0;

            req.ModoCompraValePedagio = 4; // Sem contratação de benefício de VPO - Embarcador procede diretamente com a compra de VPO’s
            
            req.CategoriaVeiculo = ObtemCategoriaVeiculo(); // Vuc: 1 - Truck: 2 - Toco: 3 - Carreta Simples: 4 - Carreta Ls: 5 - Rodotrem: 6 - BiTrem: 7 - VanHB Basculante: 9 - Conjunto Dolly / Reboque 2 Eixos: 10
            
            // Uses the trade name when present and falls back to the legal name when the trade
            // name is null or empty.
            req.NomeMotorista = string.IsNullOrEmpty(PEF.Motorista.NomeFantasia) ? PEF.Motorista.RazaoSocial : PEF.Motorista.NomeFantasia;
            req.CPFMotorista = PEF.Motorista.Codigo;
            req.RNTRCMotorista = PEF.Motorista.NumeroRntrc;

            // The internal PEF sequence number, sent as text, identifies the financial item.
            req.ItemFinanceiro = PEF.SequenciaPEF.ToString();

            req.Parcelas = ObtemParcelas();
            // True only when ObtemParcelas yields exactly one installment. Zero or two or more
            // installments give false.
            req.ParcelaUnica = req.Parcelas.Count() == 1;

            req.Veiculos = ObtemVeiculos();

            req.IdRotaModelo = null;

            req.DeduzirImpostos = false;
            // Sums both tariff totals; for example, withdrawal 5.00 plus transfer 3.50 gives 8.50.
            req.TarifasBancarias = PEF.ValorTotalTarifaSaque + PEF.ValorTotalTarifaTransferencia;
            req.QuantidadeTarifasBancarias =  8;
            // Joins the internal keys with hyphens. Grupo 1, Empresa 2, Filial 3, Unidade 4 and
            // SequenciaPEF 55 produce "1-2-3-4-55".
            req.IdIntegrador = $"{PEF.Grupo}-{PEF.Empresa}-{PEF.Filial}-{PEF.Unidade}-{PEF.SequenciaPEF}";

            req.ValorDescontoAntecipado = 0;
            req.CPFCNPJParticipanteDestinatario = PEF.Destinatario.Codigo;
            req.CPFCNPJParticipanteSubcontratante = "";
            req.CPFCNPJParticipanteConsignatario = "";
            req.NumeroLacreTransporteCombustivel = "";
            req.ListaDestinatariosAdicionais = ObtemListaDestinatariosAdicionais();
            req.NumeroCartaoValePedagio = null;
            req.Quitacao = false;
            req.DadosQuitacao = ObtemDadosQuitacao();
            req.DocumentoValePedagio = "";

            #region Define os atribuidos opcionais para envio do Request
            // Under the XmlSerializer *Specified convention, a value-type field is serialized only
            // when its flag is true. Nullable fields use HasValue so that null ones are left out,
            // while always-set fields are forced to true.
            req.CategoriaVeiculoSpecified = true;
            req.DataHoraInicioSpecified = req.DataHoraInicio.HasValue;
            req.DataHoraTerminoSpecified = true;
            req.DeduzirImpostosSpecified = req.DeduzirImpostos.HasValue;
            // For a first registration with no stored id, this flag is false, so no operation id
            // goes in the XML.
            req.IdOperacaoTransporteSpecified = req.IdOperacaoTransporte.HasValue;
            req.IdRotaModeloSpecified = req.IdRotaModelo.HasValue;
            req.InstrucaoSpecified = true;
            req.ModoCompraValePedagioSpecified = true;
            req.MunicipioDestinoCodigoIBGESpecified = req.MunicipioDestinoCodigoIBGE.HasValue;
            req.MunicipioOrigemCodigoIBGESpecified = req.MunicipioOrigemCodigoIBGE.HasValue;
            req.ParcelaUnicaSpecified = true;
            req.PesoCargaSpecified = req.PesoCarga.HasValue;
            req.ProprietarioCargaSpecified = true;
            req.QuantidadeTarifasBancariasSpecified = true;
            req.QuitacaoSpecified = req.Quitacao.HasValue;
            req.TarifasBancariasSpecified = true;
            req.TipoOperacaoSpecified = true;
            req.ValorCombustivelSpecified = true;
            req.ValorDescontoAntecipadoSpecified = req.ValorDescontoAntecipado.HasValue;
            req.ValorDespesasSpecified = true;
            req.ValorFreteSpecified = true;
            req.ValorImpostoIcmsIssqnSpecified = true;
            req.ValorImpostoINSSSpecified = true;
            req.ValorImpostoIRRFSpecified = true;
            req.ValorImpostoSestSenatSpecified = true;
            req.ValorPedagioSpecified = true;
            #endregion

            return req;
        }

        /// <summary>
        /// Makes sure the given card belongs to cpfFavorecido on the administrator side. It may
        /// associate the card to the holder, link an unlinked card, or reject a card already held
        /// by another CPF. The returned value is the result of the last call made.
        /// </summary>
        private RetornoWSDrateVio VerificarCartao(string numeroCartao, string cpfFavorecido)
        {
            var ret = new RetornoWSDrateVio();

            // If the holder lookup fails or returns no data, the association step is skipped, but
            // the card information query below still runs.
            ret = BuscarCartoesPortador(cpfFavorecido);
            if (ret.Sucesso && ret.DataObject != null)
            {
                var response = (BuscarCartoesResponse)ret.DataObject;
                // Association happens only when the holder already has active cards and none of
                // them matches. Holding cards A and B while asking for C triggers it; holding no
                // active cards does not.
                if (response.ListaCartoesAtivos != null && response.ListaCartoesAtivos.Count() > 0 &&
                    response.ListaCartoesAtivos.Where(r => r.NumeroCartao == numeroCartao).Count() == 0)
                {
                    ret = AssociarSubstituirCartao(numeroCartao, cpfFavorecido, "");
                    if (ret.Sucesso == false)
                    {
                        return ret;
                    }
                }
            }

            // This result replaces any earlier one. If it carries no DataObject, it is returned
            // unchanged.
            ret = ObterInformacaoCartao(numeroCartao);
            if (ret.DataObject != null)
            {
                InformacaoCartaoResponse info = (InformacaoCartaoResponse)ret.DataObject;
                // An error reported inside the card information becomes a failure with the
                // administrator's message.
                if (info.Erro != null)
                {
                    ret.Sucesso = false;
                    ret.MensagemCompleta = info.Erro.MensagemErro;
                    return ret;
                }
                // An unlinked card is linked to the favored CPF. A linked card passes only if its
                // holder CPF equals cpfFavorecido; otherwise the message names the current holder.
                if (info.Vinculado == false)
                {
                    ret = VinculaBeneficiarioCartao(numeroCartao, cpfFavorecido);
                }
                else if (info.InfoPortador.Cpf != cpfFavorecido)
                {
                    ret.Sucesso = false;
                    ret.MensagemCompleta = "O Cartão " + numeroCartao + " está vinculado ao CPF " + info.InfoPortador.Cpf +
                        " em nome de " + info.InfoPortador.NomeCompleto + ".";
                }
            }

            return ret;
        }

        /// <summary>
        /// Linking uses the same association call with an empty third argument.
        /// </summary>
        private RetornoWSDrateVio VinculaBeneficiarioCartao(string numeroCartao, string cpfFavorecido)
        {
            var ret = new RetornoWSDrateVio();
            return AssociarSubstituirCartao(numeroCartao, cpfFavorecido, "");
        }

        /// <summary>
        /// Returns null for a null or empty stored id and the parsed number otherwise, so "123"
        /// gives 123. A non-numeric value makes int.Parse throw FormatException.
        /// </summary>
        private int? ObtemIdOperacaoTransporte()
        {
            return string.IsNullOrEmpty(PEF.IDViagemAdministradora) ? (int?)null : int.Parse(PEF.IDViagemAdministradora);
        }

        /// <summary>
        /// Converts the create-or-update response into a result. Success requires no error and a
        /// non-zero operation id. It always forwards the outcome to the contract layer.
        /// </summary>
        private RetornoWSDrateVio ProcessaCadastrarAtualizarOperacaoTransporteResponse(OperacaoTransporteResponse retorno)
        {
            var retAD = new RetornoWSAdministradora(Adiministradora.Target);
            var msgRetorno = new MensagemRetorno();
            var ret = new RetornoWSDrateVio();
            // A zero operation id counts as failure even when no error object is present. In that
            // case retorno.Erro is null and the else branch reports failure without its details.
            if (retorno.Erro == null && retorno.IdOperacaoTransporte != 0)
            {
                msgRetorno.Tipo = TipoMensagemRetorno.Sucesso;
                ret.Sucesso = true;
                ret.MensagemCompleta = "Sucesso!";
                ret.SituacaoEnvio = SituacaoEnvio.Aprovado;
                // On success the administrator's id and CIOT are carried over. The same CIOT fills
                // both CIOT fields.
                retAD.IdViagemAdministradora = retorno.IdOperacaoTransporte.ToString();
                retAD.NumeroCIOT = retorno.CIOT;
                retAD.NumeroCIOTAdministradoraPef = retorno.CIOT;
            }
            else
            {
                msgRetorno.Tipo = TipoMensagemRetorno.Erro;
                if (retorno.Erro != null)
                {
                    msgRetorno.CodigoErroAdministradora = retorno.Erro.CodigoErroEspecifico;
                }
                msgRetorno.Descricao = retorno.Erro?.MensagemErro;
                ret.Sucesso = false;
                ret.MensagemCompleta = retorno.Erro?.MensagemErro;
                ret.SituacaoEnvio = SituacaoEnvio.NaoAprovado;
                // Failures are recorded under CriarViagem; a failing log write is swallowed so the
                // result is still returned.
                try
                {
                    PagamentoEletronicoFrete_Retorno.Gravar(Conexao, PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF, TipoProcessamento.CriarViagem, string.Format("ProcessaCadastrarAtualizarParticipanteResponse: {0}", ret.MensagemCompleta));
                }
                catch
                {
                }
            }

            retAD.Mensagens.Add(msgRetorno);
            // Runs for both success and failure, always with CriarViagem and the message added
            // above.
            BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(Conexao, new ArgumentContainter(PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF), TipoProcessamento.CriarViagem, retAD, true);
            return ret;
        }

        /// <summary>
        /// Cancels the stored operation with the given reason. It logs the exchange under Cancelar
        /// and applies the cancellation locally when the administrator accepts it.
        /// </summary>
        public RetornoWSDrateVio CancelarOperacaoTransporte(string motivocancelamento)
        {
            var request = ObtemAutenticacaoRequest();
            // Both requests are built before the proxy is created. An empty IDViagemAdministradora
            // makes ObtemCancelamentoOperacaoRequest throw, so no call is sent.
            var cancelOperRequest = ObtemCancelamentoOperacaoRequest(motivocancelamento);

            using (var proxy = new BasicHttpBinding_FreteTMSService())
            {
                proxy.Url = Configuracao.UrlWebService;
                Administradoras.Target.Target.SetSecurityProtocol();

                var cancelOperResponse = proxy.CancelarOperacaoTransporte(request, cancelOperRequest);
                // The XML is kept twice: once through SaveXml and once as a stored file row tied
                // to this PEF.
                Administradoras.Target.Target.SaveXml("CancelarOperacaoTransporte", "", Xml.Serializer(cancelOperRequest), Xml.Serializer(cancelOperResponse));

                PagamentoEletronicoFrete_Arquivo.Gravar(Conexao, PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF,
                    Adiministradora.Target, TipoProcessamento.Cancelar, null, Xml.Serializer(cancelOperRequest), Xml.Serializer(cancelOperResponse), true);
                
                return ProcessaCancelarOperacaoTransporteResponse(cancelOperResponse, motivocancelamento);
            }
        }

        private CancelamentoOperacaoRequest ObtemCancelamentoOperacaoRequest(string motivocancelamento)
        {
            // Calling .Value on the id requires a stored administrator id; without one an
            // InvalidOperationException is thrown.
            var cancelOperRequest = new CancelamentoOperacaoRequest()
            {
                IdOperacao = ObtemIdOperacaoTransporte().Value,
                MotivoCancelamento = motivocancelamento
            };

            cancelOperRequest.IdOperacaoSpecified = true;

            return cancelOperRequest;
        }

        private RetornoWSDrateVio ProcessaCancelarOperacaoTransporteResponse(CancelamentoOperacaoResponse retorno, string motivocancelamento)
        {
            var ret = new RetornoWSDrateVio();
            // Acceptance needs both no error object and a positive cancellation id.
            if (retorno.Erro == null && retorno.IdCancelamentoOperacaoTransporte > 0)
            {
                ret.Sucesso = true;
                ret.MensagemCompleta = "Sucesso!";
                ret.SituacaoEnvio = SituacaoEnvio.Aprovado;

                // The selected record is modified but never saved; the cancellation is persisted
                // through CancelarIxlaNor below.
                var fretePagtoEletronico = new BLL.PagamentoEletronicoFrete(Conexao).Select(PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF);

                fretePagtoEletronico.DtTransmissao = retorno.DataCancelamento;
                fretePagtoEletronico.DtCancelamento = retorno.DataCancelamento;
                fretePagtoEletronico.NumeroProtocoloCancelamento = retorno.ProtocoloCancelamento;
                fretePagtoEletronico.MotivoCancelamento = motivocancelamento;
                fretePagtoEletronico.SituacaoInterno = (int)SituacaoPEF.Cancelado;
                fretePagtoEletronico.SituacaoPEF = (int)SituacaoEnvio.Cancelado;

                // The local cancellation receives the reason, the protocol from the response and
                // the Cancelado situations.
                new BLL.PagamentoEletronicoFrete(Conexao).CancelarIxlaNor(Conexao
                    , PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF, (int)SituacaoEnvio.Cancelado
                    , motivocancelamento, retorno.ProtocoloCancelamento, (int)SituacaoPEF.Cancelado, "", (int)SituacaoEnvio.NaoAprovado);
            }
            else
            {
                ret.Sucesso = false;
                // Erro may be null here when the response has no error and a non-positive id.
                ret.MensagemCompleta = retorno.Erro?.MensagemErro;
                ret.SituacaoEnvio = SituacaoEnvio.NaoAprovado;
                try
                {
                    // A rejected cancellation is recorded under Backlog, and a failing log write
                    // is ignored.
                    PagamentoEletronicoFrete_Retorno.Gravar(Conexao, PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF, TipoProcessamento.Backlog, string.Format("ProcessaCadastrarAtualizarParticipanteResponse: {0}", ret.MensagemCompleta));
                }
                catch
                {
                }
            }

            return ret;
        }

        /// <summary>
        /// Declares an operation identified by the caller's id string rather than the stored id.
        /// The exchange is logged under Backlog and the parsed result is returned.
        /// </summary>
        public RetornoWSDrateVio DeclararOperacaoTransporte(string pIDOperacaoTransporte)
        {
            var request = ObtemAutenticacaoRequest();
            // The string must be numeric; int.Parse throws FormatException otherwise, before any
            // service call.
            var declaraRequest = ObtemDeclaracaoOperacaoTransporteRequest(int.Parse(pIDOperacaoTransporte));

            using (var proxy = new BasicHttpBinding_FreteTMSService())
            {
                proxy.Url = Configuracao.UrlWebService;
                Administradoras.Target.Target.SetSecurityProtocol();

                var declaResponse = proxy.DeclararOperacaoTransporte(request, declaraRequest);
                Administradoras.Target.Target.SaveXml("DeclararOperacaoTransporte", "", Xml.Serializer(declaraRequest), Xml.Serializer(declaResponse));

                PagamentoEletronicoFrete_Arquivo.Gravar(Conexao, PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF,
                    Adiministradora.Target, TipoProcessamento.Backlog, null, Xml.Serializer(declaraRequest), Xml.Serializer(declaResponse), true);

                return ProcessaDeclararOperacaoTransporteResponse(declaResponse);
            }
        }

        private DeclaracaoOperacaoTransporteRequest ObtemDeclaracaoOperacaoTransporteRequest(int idOperacaoTransporte)
        {
            var declaOperRequest = new DeclaracaoOperacaoTransporteRequest()
            {
                IdOperacaoTransporte = idOperacaoTransporte
            };

            declaOperRequest.IdOperacaoTransporteSpecified = true;

            return declaOperRequest;
        }

        private RetornoWSDrateVio ProcessaDeclararOperacaoTransporteResponse(DeclaracaoOperacaoTransporteResponse retorno)
        {
            var retAD = new RetornoWSAdministradora(Adiministradora.Target);

            var msgRetorno = new MensagemRetorno();
            var ret = new RetornoWSDrateVio();
            // Unlike cancellation and closing, success here depends only on the absence of an
            // error object, with no check on the returned id.
            if (retorno.Erro == null)
            {
                msgRetorno.Tipo = TipoMensagemRetorno.Sucesso;
                msgRetorno.Descricao = "Sucesso!";
                ret.Sucesso = true;
                ret.MensagemCompleta = "Sucesso!";
                ret.SituacaoEnvio = SituacaoEnvio.Aprovado;

                retAD.IdViagemAdministradora = retorno.IdOperacaoTransporte.ToString();
                retAD.NumeroCIOT = retorno.NumeroCIOT;
                retAD.NumeroCIOTAdministradoraPef = retorno.NumeroCIOT;
            }
            else
            {
                msgRetorno.Tipo = TipoMensagemRetorno.Erro;

                // In this branch Erro is known to be non-null, so its fields are read directly.
                msgRetorno.CodigoErroAdministradora = retorno.Erro.CodigoErroEspecifico;
                msgRetorno.Descricao = retorno.Erro.MensagemErro;
                ret.Sucesso = false;
                ret.MensagemCompleta = retorno.Erro.MensagemErro;
                ret.SituacaoEnvio = SituacaoEnvio.NaoAprovado;
                try
                {
                    PagamentoEletronicoFrete_Retorno.Gravar(Conexao, PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF, TipoProcessamento.Backlog, string.Format("ProcessaCadastrarAtualizarParticipanteResponse: {0}", ret.MensagemCompleta));
                }
                catch
                {
                }
            }

            retAD.Mensagens.Add(msgRetorno);
            // The declaration outcome reaches the contract layer with the CriarViagem processing
            // type, just like registration.
            BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(Conexao, new ArgumentContainter(PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF), TipoProcessamento.CriarViagem, retAD, true);
            return ret;
        }

        /// <summary>
        /// Closes the stored operation and logs the exchange under EncerrarViagem. On acceptance
        /// the local PEF record is marked Encerrado.
        /// </summary>
        public RetornoWSDrateVio EncerrarOperacaoTransporte()
        {
            var request = ObtemAutenticacaoRequest();
            var encerraRequest = ObtemEncerramentoOperacaoTransporteRequest();
            using (var proxy = new BasicHttpBinding_FreteTMSService())
            {
                proxy.Url = Configuracao.UrlWebService;
                Administradoras.Target.Target.SetSecurityProtocol();

                var encerraResponse = proxy.EncerrarOperacaoTransporte(request, encerraRequest);
                Administradoras.Target.Target.SaveXml("EncerrarOperacaoTransporte", "", Xml.Serializer(encerraRequest), Xml.Serializer(encerraResponse));

                PagamentoEletronicoFrete_Arquivo.Gravar(Conexao, PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF,
                    Adiministradora.Target, TipoProcessamento.EncerrarViagem, null, Xml.Serializer(encerraRequest), Xml.Serializer(encerraResponse), true);

                return ProcessaEncerrarOperacaoTransporteResponse(encerraResponse);
            }
        }

        private EncerramentoOperacaoTransporteRequest ObtemEncerramentoOperacaoTransporteRequest()
        {
            // Convert.ToInt32 turns a null id into 0 and throws FormatException for non-numeric
            // text. The trip list, damage note and rectification are sent as null.
            return new EncerramentoOperacaoTransporteRequest
            {
                CodigoOperacao = Convert.ToInt32(PEF.IDViagemAdministradora),
                CodigoOperacaoSpecified = true,
                Viagens = null,
                ObservacaoAvariaContratante = null,
                Retificacao = null
            };
        }
        
        private RetornoWSDrateVio ProcessaEncerrarOperacaoTransporteResponse(EncerramentoOperacaoTransporteResponse retorno)
        {
            var ret = new RetornoWSDrateVio();
            // Success requires no error and a positive closing id. On success MensagemCompleta
            // stays unset.
            if (retorno.Erro == null && retorno.IdEncerramentoOperacaoTransporte > 0)
            {
                ret.Sucesso = true;

                // Unlike the cancellation path, the loaded record is saved here through Update.
                // Transmission, change and closing dates all receive the administrator's closing
                // date.
                var fretePagtoEletronico = new BLL.PagamentoEletronicoFrete(Conexao).Select(PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF);
                fretePagtoEletronico.NumeroProtocoloEncerramento = retorno.ProtocoloEncerramento;
                fretePagtoEletronico.DtTransmissao = retorno.DataEncerramento;
                fretePagtoEletronico.DtAlt = retorno.DataEncerramento;
                fretePagtoEletronico.DtEncerramento = retorno.DataEncerramento;
                fretePagtoEletronico.SituacaoPEF = (int)SituacaoEnvio.Encerrado;
                
                new BLL.PagamentoEletronicoFrete(Conexao).Update(fretePagtoEletronico);
            }
            else
            {

                ret.Sucesso = false;
                // When there is no error object but the id is not positive, the message is null.
                ret.MensagemCompleta = retorno.Erro?.MensagemErro;
                try
                {
                    PagamentoEletronicoFrete_Retorno.Gravar(Conexao, PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF, TipoProcessamento.Backlog, string.Format("ProcessaCadastrarAtualizarParticipanteResponse: {0}", ret.MensagemCompleta));
                }
                catch
                {
                }
            }

            return ret;
        }

        /// <summary>
        /// Finalizing follows the same send-and-log sequence as closing, and is stored under the
        /// same EncerrarViagem processing type. Reading the response is left to
        /// ProcessaFinalizarOperacaoTransporteResponse.
        /// </summary>
        public RetornoWSDrateVio FinalizarOperacaoTransporte()
        {
            var request = ObtemAutenticacaoRequest();
            var finalizaRequest = ObtemFinalizacaoOperacaoTransporteRequest();

            using (var proxy = new BasicHttpBinding_FreteTMSService())
            {
                proxy.Url = Configuracao.UrlWebService;
                Administradoras.Target.Target.SetSecurityProtocol();

                var finalizaResponse = proxy.FinalizarOperacaoTransporte(request, finalizaRequest);
                Administradoras.Target.Target.SaveXml("FinalizarOperacaoTransporte", "", Xml.Serializer(finalizaRequest), Xml.Serializer(finalizaResponse));

                PagamentoEletronicoFrete_Arquivo.Gravar(Conexao, PEF.Grupo, PEF.Empresa, PEF.SequenciaPEF,
                    Adiministradora.Target, TipoProcessamento.EncerrarViagem, null, Xml.Serializer(finalizaRequest), Xml.Serializer(finalizaResponse), true);

                return ProcessaFinalizarOperacaoTransporteResponse(finalizaResponse);
            }
        }
    }
}
