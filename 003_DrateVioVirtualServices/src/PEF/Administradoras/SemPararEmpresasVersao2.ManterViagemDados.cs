using DrateVio.Virtual.BLL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas2;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using VeiculoBLL = DrateVio.Virtual.BLL.Veiculo;
using TipoVeiculoBLL = DrateVio.Virtual.BLL.TipoVeiculo;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    using PEF = DrateVio.Virtual.Types.PEF.PEF;

    public partial class SemPararEmpresasVersao2 : BaseObject
    {
        /// <summary>
        /// The tractor entry is always added first, even when PlacaVeiculo is empty, followed by
        /// each trailer with a plate in order 1 to 3. Each entry carries its own owner's document
        /// and RNTRC, while the trip's Transportador is always the tractor owner.
        /// </summary>
        private List<ManterViagemRequestVeiculosViagem> ManterViagemRequestVeiculosViagem(PEF pPef)
        {
            List<ManterViagemRequestVeiculosViagem> lList = new List<ManterViagemRequestVeiculosViagem>();
            ManterViagemRequestVeiculosViagem lVigemVeiculoViagem = new ManterViagemRequestVeiculosViagem();
            var lVeiculoBLL = new VeiculoBLL(this.pelvivioConnection);
            var lVeiculo = lVeiculoBLL.Select(pPef.PlacaVeiculo);
            var lTipoVeiculoBLL = new TipoVeiculoBLL(pelvivioConnection);
            var lTipoVeiculo = lTipoVeiculoBLL.Select(lVeiculo.TipoVeiculo);
            lVigemVeiculoViagem.PlacaVeiculo = pPef.PlacaVeiculo;
            lVigemVeiculoViagem.TipoVeiculo = DefinirTipoVeiculoSemPararEmpresas(lVeiculo, lTipoVeiculo);
            lVigemVeiculoViagem.CNPJCPF = pPef.ProprietarioVeiculo.Codigo;
            lVigemVeiculoViagem.RNTRC = pPef.ProprietarioVeiculo.NumeroRntrc;
            // QtdeEixos is left unset when the vehicle type is not found or has no axle count.
            if (lTipoVeiculo.HasRow)
                if (lTipoVeiculo.QuantidadeEixos.HasValue)
                    lVigemVeiculoViagem.QtdeEixos = lTipoVeiculo.QuantidadeEixos.Value.ToString();
            // Dual wheels give D; anything else, including a plate the check does not recognise as
            // dual, gives S.
            if (VeiculoBLL.VeiculoRodadoDuplo(this.pelvivioConnection, pPef.PlacaVeiculo))
                lVigemVeiculoViagem.TipoRodagem = TipoRodagemType.D;
            else
                lVigemVeiculoViagem.TipoRodagem = TipoRodagemType.S;
            lList.Add(lVigemVeiculoViagem);

            if (!string.IsNullOrEmpty(pPef.PlacaCarreta1))
            {
                var lVigemVeiculoViagemCarreta1 = new ManterViagemRequestVeiculosViagem();
                // lVeiculo and lTipoVeiculo are reassigned for each trailer, so every entry uses
                // its own vehicle's type and axles.
                lVeiculo = lVeiculoBLL.Select(pPef.PlacaCarreta1);
                lTipoVeiculo = lTipoVeiculoBLL.Select(lVeiculo.TipoVeiculo);
                lVigemVeiculoViagemCarreta1.PlacaVeiculo = pPef.PlacaCarreta1;
                lVigemVeiculoViagemCarreta1.TipoVeiculo = DefinirTipoVeiculoSemPararEmpresas(lVeiculo, lTipoVeiculo);
                lVigemVeiculoViagemCarreta1.CNPJCPF = pPef.ProprietarioCarreta1.Codigo;
                lVigemVeiculoViagemCarreta1.RNTRC = pPef.ProprietarioCarreta1.NumeroRntrc;
                if (lTipoVeiculo.HasRow)
                    if (lTipoVeiculo.QuantidadeEixos.HasValue)
                        lVigemVeiculoViagemCarreta1.QtdeEixos = lTipoVeiculo.QuantidadeEixos.Value.ToString();
                if (VeiculoBLL.VeiculoRodadoDuplo(this.pelvivioConnection, pPef.PlacaCarreta1))
                    lVigemVeiculoViagemCarreta1.TipoRodagem = TipoRodagemType.D;
                else
                    lVigemVeiculoViagemCarreta1.TipoRodagem = TipoRodagemType.S;
                lList.Add(lVigemVeiculoViagemCarreta1);
            }

            if (!string.IsNullOrEmpty(pPef.PlacaCarreta2))
            {
                var lVigemVeiculoViagemCarreta2 = new ManterViagemRequestVeiculosViagem();
                lVeiculo = lVeiculoBLL.Select(pPef.PlacaCarreta2);
                lTipoVeiculo = lTipoVeiculoBLL.Select(lVeiculo.TipoVeiculo);
                lVigemVeiculoViagemCarreta2.PlacaVeiculo = pPef.PlacaCarreta2;
                lVigemVeiculoViagemCarreta2.TipoVeiculo = DefinirTipoVeiculoSemPararEmpresas(lVeiculo, lTipoVeiculo);
                lVigemVeiculoViagemCarreta2.CNPJCPF = pPef.ProprietarioCarreta2.Codigo;
                lVigemVeiculoViagemCarreta2.RNTRC = pPef.ProprietarioCarreta2.NumeroRntrc;
                if (lTipoVeiculo.HasRow)
                    if (lTipoVeiculo.QuantidadeEixos.HasValue)
                        lVigemVeiculoViagemCarreta2.QtdeEixos = lTipoVeiculo.QuantidadeEixos.Value.ToString();
                if (VeiculoBLL.VeiculoRodadoDuplo(this.pelvivioConnection, pPef.PlacaCarreta2))
                    lVigemVeiculoViagemCarreta2.TipoRodagem = TipoRodagemType.D;
                else
                    lVigemVeiculoViagemCarreta2.TipoRodagem = TipoRodagemType.S;
                lList.Add(lVigemVeiculoViagemCarreta2);
            }

            if (!string.IsNullOrEmpty(pPef.PlacaCarreta3))
            {
                var lVigemVeiculoViagemCarreta3 = new ManterViagemRequestVeiculosViagem();
                lVeiculo = lVeiculoBLL.Select(pPef.PlacaCarreta3);
                lTipoVeiculo = lTipoVeiculoBLL.Select(lVeiculo.TipoVeiculo);
                lVigemVeiculoViagemCarreta3.PlacaVeiculo = pPef.PlacaCarreta3;
                lVigemVeiculoViagemCarreta3.TipoVeiculo = DefinirTipoVeiculoSemPararEmpresas(lVeiculo, lTipoVeiculo);
                lVigemVeiculoViagemCarreta3.CNPJCPF = pPef.ProprietarioCarreta3.Codigo;
                lVigemVeiculoViagemCarreta3.RNTRC = pPef.ProprietarioCarreta3.NumeroRntrc;
                if (lTipoVeiculo.HasRow)
                    if (lTipoVeiculo.QuantidadeEixos.HasValue)
                        lVigemVeiculoViagemCarreta3.QtdeEixos = lTipoVeiculo.QuantidadeEixos.Value.ToString();
                if (VeiculoBLL.VeiculoRodadoDuplo(this.pelvivioConnection, pPef.PlacaCarreta3))
                    lVigemVeiculoViagemCarreta3.TipoRodagem = TipoRodagemType.D;
                else
                    lVigemVeiculoViagemCarreta3.TipoRodagem = TipoRodagemType.S;
                lList.Add(lVigemVeiculoViagemCarreta3);
            }
            return lList;
        }

        /// <summary>
        /// Exactly one driver is always sent, the one on the PEF.
        /// </summary>
        private List<MotoristaViagemType> MotoristaViagem(PEF pPef)
        {
            List<MotoristaViagemType> lList = new List<MotoristaViagemType>();
            MotoristaViagemType lMotorista = new MotoristaViagemType();
            lMotorista.CPFMotorista = pPef.Motorista.Codigo;
            lMotorista.NomeMotorista = pPef.Motorista.RazaoSocial;
            lList.Add(lMotorista);
            return lList;
        }

        private EnvolvidosTransporteViagemType EnvolvidosTransporteViagem(PEF pPef)
        {
            EnvolvidosTransporteViagemType lEnvolvidosTransporteViagem = new EnvolvidosTransporteViagemType();
            // The freight is CIF only when a sender exists and is also the payer. Otherwise it is
            // FOB, including when there is no sender.
            if (pPef.Remetente != null && pPef.Remetente.Codigo == pPef.PagadorFrete.Codigo)
                lEnvolvidosTransporteViagem.TipoFrete = TipoFreteType.CIF;
            else lEnvolvidosTransporteViagem.TipoFrete = TipoFreteType.FOB;
            var lList = EnvolvidosTransporteViagemTypeEnvolvidosTransporte(pPef);
            if (lList != null)
                lEnvolvidosTransporteViagem.EnvolvidosTransporte = lList.ToArray();
            return lEnvolvidosTransporteViagem;
        }

        /// <summary>
        /// The sender is listed before the recipient. The list stays null when both are missing,
        /// which leaves EnvolvidosTransporte unset.
        /// </summary>
        private List<EnvolvidosTransporteViagemTypeEnvolvidosTransporte> EnvolvidosTransporteViagemTypeEnvolvidosTransporte(PEF pPef)
        {
            List<EnvolvidosTransporteViagemTypeEnvolvidosTransporte> lList = null;
            if (pPef.Remetente != null)
            {
                if (lList == null)
                    lList = new List<EnvolvidosTransporteViagemTypeEnvolvidosTransporte>();
                var lEnvolvidosTransporte = new EnvolvidosTransporteViagemTypeEnvolvidosTransporte();
                lEnvolvidosTransporte.TipoEnvolvido = EnvolvidosTransporteViagemTypeEnvolvidosTransporteTipoEnvolvido.REM;
                lEnvolvidosTransporte.CNPJCPF = pPef.Remetente.Codigo;
                lEnvolvidosTransporte.NomeEnvolvido = pPef.Remetente.RazaoSocial;
                lEnvolvidosTransporte.Endereco = this.Endereco(pPef.Remetente);

                lList.Add(lEnvolvidosTransporte);
            }
            if (pPef.Destinatario != null)
            {
                if (lList == null)
                    lList = new List<EnvolvidosTransporteViagemTypeEnvolvidosTransporte>();
                var lEnvolvidosTransporte = new EnvolvidosTransporteViagemTypeEnvolvidosTransporte();
                lEnvolvidosTransporte.TipoEnvolvido = EnvolvidosTransporteViagemTypeEnvolvidosTransporteTipoEnvolvido.DES;
                lEnvolvidosTransporte.CNPJCPF = pPef.Destinatario.Codigo;
                lEnvolvidosTransporte.NomeEnvolvido = pPef.Destinatario.RazaoSocial;
                lEnvolvidosTransporte.Endereco = this.Endereco(pPef.Destinatario);

                lList.Add(lEnvolvidosTransporte);
            }

            return lList;
        }

        private ManterViagemRequestValoresViagem ManterViagemRequestValoresViagem(PEF pPef)
        {
            // ValorFrete is the freight plus the three withheld taxes. For example, 1000.00 + INSS
            // 110.00 + IRRF 15.00 + SestSenat 25.00 gives 1150.00. With no documents, ValorCarga
            // and QuantidadeCarga are both 0. A fractional quantity total is rounded to even by
            // Convert.ToInt32, so 1.25 + 1.25 = 2.5 is sent as 2.
            ManterViagemRequestValoresViagem lValoresViagem = new ManterViagemRequestValoresViagem()
            {
                ValorDespesas = 0,
                TipoPagamentoFrete = ManterViagemRequestValoresViagemTipoPagamentoFrete.VAL,
                TipoPagamentoFreteSpecified = true,
                ValorFrete = pPef.ValorTotalFrete + pPef.ValorTotalINSS + pPef.ValorTotalIRRF + pPef.ValorTotalSestSenat,
                ValorFreteToneladaSpecified = false,
                ValorCombustivel = 0,
                ValorCarga = pPef.Documentos.Sum(x => x.ValorMercadoria),
                ValorCargaSpecified = true,
                QuantidadeCarga = Convert.ToInt32(pPef.Documentos.Sum(x => x.Quantidade)),
                QuantidadeCargaSpecified = true,
                PesoCarga = pPef.PesoTotalCarga,
                PesoCargaSpecified = true,
                UnidadeMedidaPeso = ManterViagemRequestValoresViagemUnidadeMedidaPeso.KG,
                UnidadeMedidaPesoSpecified = true,
            };
            return lValoresViagem;
        }

        private ManterViagemRequestImpostosViagem ManterViagemRequestImpostosViagem(PEF pPef)
        {
            var lImpostosViagem = new ManterViagemRequestImpostosViagem();
            // Taxes come from a single manifest, the one with the lowest SequenciaComposicao, and
            // are not summed across manifests. With no manifests, lManifesto is null and the next
            // line throws. Example: INSS 110.00, IRRF 0 and SestSenat 25.00 give a total of 135.00
            // with two entries, INSS and SENAT.
            var lManifesto = pPef.Manifestos.OrderBy(x => x.SequenciaComposicao).FirstOrDefault();
            lImpostosViagem.ValorTotalImpostos = lManifesto.ValorINSS + lManifesto.ValorIRRF + lManifesto.ValorSestSenat;
            // ValorTotalImpostos is always sent, even as zero, but the Impostos list is attached
            // only when at least one tax is positive. Each entry is marked as withheld.
            if (lManifesto.ValorINSS > 0 || lManifesto.ValorIRRF > 0 || lManifesto.ValorSestSenat > 0)
            {
                var lDetalhamentoCobrancaList = new List<ManterViagemRequestImpostosViagemImpostos>();
                if (lManifesto.ValorINSS > 0)
                {
                    var lDetalhamentoCobranca = new ManterViagemRequestImpostosViagemImpostos();
                    lDetalhamentoCobranca.CodigoImposto = ManterViagemRequestImpostosViagemImpostosCodigoImposto.INSS;
                    lDetalhamentoCobranca.BaseCalculoImposto = lManifesto.ValorBaseINSS;
                    lDetalhamentoCobranca.PercentualImposto = lManifesto.PercINSS;
                    lDetalhamentoCobranca.ValorImposto = lManifesto.ValorINSS;
                    lDetalhamentoCobranca.RetencaoImposto = true;
                    lDetalhamentoCobrancaList.Add(lDetalhamentoCobranca);
                }
                if (lManifesto.ValorIRRF > 0)
                {
                    var lDetalhamentoCobranca = new ManterViagemRequestImpostosViagemImpostos();
                    lDetalhamentoCobranca.CodigoImposto = ManterViagemRequestImpostosViagemImpostosCodigoImposto.IRRF;
                    lDetalhamentoCobranca.BaseCalculoImposto = lManifesto.ValorBaseIRRF;
                    lDetalhamentoCobranca.PercentualImposto = lManifesto.PercIRRF;
                    lDetalhamentoCobranca.ValorImposto = lManifesto.ValorIRRF;
                    lDetalhamentoCobranca.RetencaoImposto = true;
                    lDetalhamentoCobrancaList.Add(lDetalhamentoCobranca);
                }
                if (lManifesto.ValorSestSenat > 0)
                {
                    var lDetalhamentoCobranca = new ManterViagemRequestImpostosViagemImpostos();
                    lDetalhamentoCobranca.CodigoImposto = ManterViagemRequestImpostosViagemImpostosCodigoImposto.SENAT;
                    lDetalhamentoCobranca.BaseCalculoImposto = lManifesto.ValorBaseSestSenat;
                    lDetalhamentoCobranca.PercentualImposto = lManifesto.PercSestSenat;
                    lDetalhamentoCobranca.ValorImposto = lManifesto.ValorSestSenat;
                    lDetalhamentoCobranca.RetencaoImposto = true;
                    lDetalhamentoCobrancaList.Add(lDetalhamentoCobranca);
                }
                lImpostosViagem.Impostos = lDetalhamentoCobrancaList.ToArray();
            }
            return lImpostosViagem;
        }

        private ManterViagemRequestDadosBancarios ManterViagemRequestDadosBancarios(PEF pPef)
        {
            ManterViagemRequestDadosBancarios lDadosBancario = null;
            // Bank data is built only for payment by account deposit. Otherwise, null leaves
            // DadosBancarios unset even on an RDF trip.
            if (pPef.InformacoesSaldoFrete.FormaPagamento == FormaPagamento.DepositoEmConta)
            {
                lDadosBancario = new ManterViagemRequestDadosBancarios();
                // The bank code is left-padded to three digits, so 1 becomes "001". It is null
                // when no bank is given.
                lDadosBancario.CodigoBanco = pPef.InformacoesSaldoFrete.Banco.HasValue ? pPef.InformacoesSaldoFrete.Banco.Value.ToString().PadLeft(3, '0') : null;
                if (pPef.InformacoesSaldoFrete.TipoConta == TipoContaDepositoFrete.EmBranco)
                {
                    lDadosBancario.TipoContaSpecified = false;
                }
                else
                {
                    // A savings account is sent as 2 and any other non-blank type as 3. A blank
                    // type leaves TipoConta out of the request.
                    lDadosBancario.TipoConta = pPef.InformacoesSaldoFrete.TipoConta == TipoContaDepositoFrete.ContaPoupanca ? 2 : 3;
                    lDadosBancario.TipoContaSpecified = true;
                }
                lDadosBancario.NumeroAgencia = pPef.InformacoesSaldoFrete.Agencia;
                lDadosBancario.DvAgencia = pPef.InformacoesSaldoFrete.DigitoAgencia;
                lDadosBancario.NumeroConta = pPef.InformacoesSaldoFrete.Conta;
                lDadosBancario.DVConta = pPef.InformacoesSaldoFrete.DigitoConta;
                lDadosBancario.InformacoesPagamento = null;
            }

            return lDadosBancario;
        }

        /// <summary>
        /// There is one entry per document: CTRC maps to CTE, Manifesto to MAN, and every other
        /// type to DAC. The list stays null when there are no documents.
        /// </summary>
        private List<ArrayOfDocumentosViagemDocumentoDocumento> ListaDocumentosViagemDocumentoDocumento(PEF pPef)
        {
            List<ArrayOfDocumentosViagemDocumentoDocumento> lDocumentosViagemDocumentoDocumentoList = null;
            foreach (Documento lDocumento in pPef.Documentos)
            {
                if (lDocumentosViagemDocumentoDocumentoList == null)
                    lDocumentosViagemDocumentoDocumentoList = new List<ArrayOfDocumentosViagemDocumentoDocumento>();
                var lDocumentosViagemDocumentoDocumento = new ArrayOfDocumentosViagemDocumentoDocumento();
                switch ((Types.Enums.TipoDocumento)lDocumento.TipoDocumento)
                {
                    case Types.Enums.TipoDocumento.CTRC:
                        lDocumentosViagemDocumentoDocumento.CodigoDocumento = "CTE";
                        break;
                    case Types.Enums.TipoDocumento.Manifesto:
                        lDocumentosViagemDocumentoDocumento.CodigoDocumento = "MAN";
                        break;
                    default:
                        lDocumentosViagemDocumentoDocumento.CodigoDocumento = "DAC";
                        break;
                }

                lDocumentosViagemDocumentoDocumento.NumeroDocumento = lDocumento.NumeroSequenciaDocumento.ToString();
                lDocumentosViagemDocumentoDocumento.CodigoAuxiliar = null;
                lDocumentosViagemDocumentoDocumento.DocumentoRequerido = ArrayOfDocumentosViagemDocumentoDocumentoDocumentoRequerido.N;
                lDocumentosViagemDocumentoDocumento.NaturezaCarga = lDocumento.NaturezaMercadoria;
                lDocumentosViagemDocumentoDocumentoList.Add(lDocumentosViagemDocumentoDocumento);
            }
            return lDocumentosViagemDocumentoDocumentoList;
        }

        private ManterViagemRequestDadosViagemForo ManterViagemRequestDadosViagemForo(PEF pPef)
        {
            ManterViagemRequestDadosViagemForo lDadosBancario = new ManterViagemRequestDadosViagemForo();
            // Estado is set only when the destination has a UF, while the city is always copied,
            // even when empty.
            if (!string.IsNullOrEmpty(pPef.EnderecoDestino.UF))
                lDadosBancario.Estado = EnumHelper.EnumValueOf<Services.WS.PEF.SemPararEmpresas2.Estado>(pPef.EnderecoDestino.UF);
            lDadosBancario.Cidade = pPef.EnderecoDestino.Cidade;
            return lDadosBancario;
        }

        /// <summary>
        /// FRE and AGR trips get one INC operation per parcel, in list order. The list stays null
        /// when there are no parcels.
        /// </summary>
        private List<ArrayOfOperacaoViagemOperacaoViagem> ListaOperacaoViagemFRE(PEF pPef)
        {
            List<ArrayOfOperacaoViagemOperacaoViagem> lOperacaoViagemList = null;
            foreach (Types.PEF.Parcela lParcela in pPef.Parcelas)
            {
                if (lOperacaoViagemList == null)
                    lOperacaoViagemList = new List<ArrayOfOperacaoViagemOperacaoViagem>();
                ArrayOfOperacaoViagemOperacaoViagem lOperacao = new ArrayOfOperacaoViagemOperacaoViagem();
                lOperacao.Operacao = TipoOperacaoType.INC;
                lOperacao.OperacaoSpecified = true;
                lOperacao.IDOperacaoViagemSpecified = false;

                switch (lParcela.TipoCalculo)
                {
                    case TipoCalculo.Adiantamento:
                        lOperacao.CodigoOperacao = "ADF";
                        break;
                    default:
                        lOperacao.CodigoOperacao = "LSF";
                        break;
                }

                // A parcel with TipoEfetivacaoParcela 2 gets DAD and its due date. Any other value
                // gets FIL with location QFL and no date.
                if (lParcela.TipoEfetivacaoParcela == 0x00000002)
                    lOperacao.CondicaoLiberacaoOperacao = "DAD";
                else
                {
                    lOperacao.CondicaoLiberacaoOperacao = "FIL";
                    lOperacao.LocalRealizacao = "QFL";
                }

                // The date is driven by the condition code set just above, so changing that
                // mapping also changes which operations carry a date.
                if (lOperacao.CondicaoLiberacaoOperacao == "DAD")
                {
                    lOperacao.DataOperacao = lParcela.DtVencimento;
                    lOperacao.DataOperacaoSpecified = true;
                }
                else
                {
                    lOperacao.DataOperacaoSpecified = false;
                }

                var lOperacaoEventoOperacaoList = this.ListaOperacaoViagemEventoOperacaoFRE(lParcela);
                if (lOperacaoEventoOperacaoList != null)
                    lOperacao.EventoOperacao = lOperacaoEventoOperacaoList.ToArray();
                lOperacaoViagemList.Add(lOperacao);
            }
            return lOperacaoViagemList;
        }

        /// <summary>
        /// Each parcel always yields exactly one event. Its DocumentoRefOperacao is the parcel id,
        /// which ties the event back to the parcel.
        /// </summary>
        private List<ArrayOfOperacaoViagemOperacaoViagemEventoOperacao> ListaOperacaoViagemEventoOperacaoFRE(Types.PEF.Parcela pParcela)
        {
            List<ArrayOfOperacaoViagemOperacaoViagemEventoOperacao> lOperacaoViagemEventoOperacaoList = new List<ArrayOfOperacaoViagemOperacaoViagemEventoOperacao>();
            ArrayOfOperacaoViagemOperacaoViagemEventoOperacao lEventoOperacao = new ArrayOfOperacaoViagemOperacaoViagemEventoOperacao();
            switch (pParcela.TipoCalculo)
            {
                case TipoCalculo.Saldo:
                    lEventoOperacao.CodigoEventoOperacao = "TSF"; // Tarifa Saldo Frete
                    break;
                case TipoCalculo.Adiantamento:
                    lEventoOperacao.CodigoEventoOperacao = "TRF";  // Tarifa Adiantamento
                    break;
                default:
                    lEventoOperacao.CodigoEventoOperacao = "OCV";  // Outros Custos Viagem
                    break;
            }

            lEventoOperacao.ValorEvento = pParcela.Valor;
            lEventoOperacao.ValorEventoSpecified = true;
            lEventoOperacao.DataEventoSpecified = false;
            lEventoOperacao.DocumentoRefOperacao = pParcela.IDParcelaPEF.ToString();
            lOperacaoViagemEventoOperacaoList.Add(lEventoOperacao);
            return lOperacaoViagemEventoOperacaoList;
        }

        /// <summary>
        /// RDF trips send one DEP operation for all parcels together. With no parcels, the list is
        /// null and ProgramacaoViagem is left unset.
        /// </summary>
        private List<ArrayOfOperacaoViagemOperacaoViagem> ListaOperacaoViagemRDF(PEF pPef)
        {
            List<ArrayOfOperacaoViagemOperacaoViagem> lOperacaoViagemRDFList = null;
            if (pPef.Parcelas != null && pPef.Parcelas.Count() > 0)
            {
                lOperacaoViagemRDFList = new List<ArrayOfOperacaoViagemOperacaoViagem>();
                ArrayOfOperacaoViagemOperacaoViagem lOperacaoViagem = new ArrayOfOperacaoViagemOperacaoViagem();
                lOperacaoViagem.Operacao = TipoOperacaoType.INC;
                lOperacaoViagem.OperacaoSpecified = true;
                lOperacaoViagem.IDOperacaoViagemSpecified = false;
                lOperacaoViagem.CodigoOperacao = "DEP";
                lOperacaoViagem.CondicaoLiberacaoOperacao = "ENC";
                var lOperacaoEventoOperacaoList = this.ListaOperacaoViagemEventoOperacaoRDF(pPef.Parcelas);
                if (lOperacaoEventoOperacaoList != null)
                    lOperacaoViagem.EventoOperacao = lOperacaoEventoOperacaoList.ToArray();
                lOperacaoViagemRDFList.Add(lOperacaoViagem);
            }
            return lOperacaoViagemRDFList;
        }

        /// <summary>
        /// The first event is a DEP with the sum and count of all parcels, followed by one PAR per
        /// parcel in list order with its due date. For example, parcels of 300 and 700 give DEP
        /// 1000 with quantity 2, then PAR 300 and PAR 700.
        /// </summary>
        private List<ArrayOfOperacaoViagemOperacaoViagemEventoOperacao> ListaOperacaoViagemEventoOperacaoRDF(List<Types.PEF.Parcela> pParcelas)
        {
            List<ArrayOfOperacaoViagemOperacaoViagemEventoOperacao> lOperacaoViagemEventoOperacaoList = new List<ArrayOfOperacaoViagemOperacaoViagemEventoOperacao>();
            ArrayOfOperacaoViagemOperacaoViagemEventoOperacao lEventoOperacao = new ArrayOfOperacaoViagemOperacaoViagemEventoOperacao();
            lEventoOperacao.CodigoEventoOperacao = "DEP";
            lEventoOperacao.ValorEvento = pParcelas.Sum(x => x.Valor);
            lEventoOperacao.ValorEventoSpecified = true;
            lEventoOperacao.DataEventoSpecified = false;
            lEventoOperacao.QuantidadeEvento = pParcelas.Count();
            lEventoOperacao.QuantidadeEventoSpecified = true;
            lOperacaoViagemEventoOperacaoList.Add(lEventoOperacao);
            foreach (Types.PEF.Parcela loParcela in pParcelas)
            {
                ArrayOfOperacaoViagemOperacaoViagemEventoOperacao lEventoOperacaoParcela = new ArrayOfOperacaoViagemOperacaoViagemEventoOperacao();
                lEventoOperacaoParcela.CodigoEventoOperacao = "PAR";
                lEventoOperacaoParcela.ValorEvento = loParcela.Valor;
                lEventoOperacaoParcela.ValorEventoSpecified = true;
                lEventoOperacaoParcela.DataEvento = loParcela.DtVencimento;
                lEventoOperacaoParcela.DataEventoSpecified = true;
                lOperacaoViagemEventoOperacaoList.Add(lEventoOperacaoParcela);
            }
            return lOperacaoViagemEventoOperacaoList;
        }
    }
}
