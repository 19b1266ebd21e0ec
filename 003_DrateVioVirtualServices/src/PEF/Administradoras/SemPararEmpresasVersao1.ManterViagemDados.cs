/*
 * Maps a PEF record onto the pieces of a ManterViagem request for the SemPararEmpresas service
 * client: vehicles, driver, parties, values, taxes, bank data, documents, forum and payment
 * operations. Each private method reads only pPef, or one or more of its parcels, and returns one
 * generated request type or list. Only the vehicle mapper queries the database, through the
 * class's pelvivioConnection. Several list builders return null instead of an empty list, and
 * their callers then leave the optional array unassigned. The parcels can be sent in two shapes:
 * one operation per parcel (FRE), or a single deposit operation holding a total plus one event per
 * parcel (RDF).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Services.PEF.Administradoras;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    public partial class SemPararEmpresasVersao1 : BaseObject
    {
        /// <summary>
        /// Builds the vehicle list in a fixed order: tractor first, then trailers 1, 2 and 3. Each
        /// entry takes its plate and owner from the PEF. It takes its type, axle count and rolling
        /// type from the database rows for that plate.
        /// </summary>
        private List<ManterViagemRequestVeiculosViagem> ManterViagemRequestVeiculosViagem(Types.PEF.PEF pPef)
        {
            List<ManterViagemRequestVeiculosViagem> lstRetorno = new List<ManterViagemRequestVeiculosViagem>();

            ManterViagemRequestVeiculosViagem veiculoViagemRetorno = new ManterViagemRequestVeiculosViagem();
            Types.Veiculo bllVeiculo = new BLL.Veiculo(pelvivioConnection).Select(pPef.PlacaVeiculo);
            // A single TipoVeiculo BLL instance is reused for the tractor and every trailer
            // lookup.
            BLL.TipoVeiculo bllTipoVeiculo = new BLL.TipoVeiculo(pelvivioConnection);
            // The type row is looked up by the type key stored on the vehicle row, so the vehicle
            // must be fetched first.
            Types.TipoVeiculo tipoV = bllTipoVeiculo.Select(bllVeiculo.TipoVeiculo);
            veiculoViagemRetorno.PlacaVeiculo = pPef.PlacaVeiculo;
            veiculoViagemRetorno.TipoVeiculo = DefinirTipoVeiculoSemPararEmpresas(bllVeiculo, tipoV);
            // The owner's document and RNTRC come from the PEF's tractor owner, not from the
            // vehicle row.
            veiculoViagemRetorno.CNPJCPF = pPef.ProprietarioVeiculo.Codigo;
            veiculoViagemRetorno.RNTRC = pPef.ProprietarioVeiculo.NumeroRntrc;
            // QtdeEixos stays unset when no type row was found or the axle count is null. A count
            // of 3 is sent as "3".
            if (tipoV.HasRow)
            {
                if (tipoV.QuantidadeEixos != null)
                {
                    veiculoViagemRetorno.QtdeEixos = tipoV.QuantidadeEixos.Value.ToString();
                }
            }
            // Rolling type is D when the plate is flagged as dual-wheel, otherwise S.
            if (DrateVio.Virtual.BLL.Veiculo.VeiculoRodadoDuplo(pelvivioConnection, pPef.PlacaVeiculo))
            {
                veiculoViagemRetorno.TipoRodagem = TipoRodagemType.D;
            }
            else
            {
                veiculoViagemRetorno.TipoRodagem = TipoRodagemType.S;
            }
            lstRetorno.Add(veiculoViagemRetorno);

            // Each trailer slot is tested on its own. If Carreta1 is empty and Carreta2 holds a
            // plate, the list still gets Carreta2 as its second entry.
            if (!string.IsNullOrEmpty(pPef.PlacaCarreta1))
            {
                ManterViagemRequestVeiculosViagem veiculoViagemRetorno2 = new ManterViagemRequestVeiculosViagem();
                Types.Veiculo bllVeiculo2 = new BLL.Veiculo(pelvivioConnection).Select(pPef.PlacaCarreta1);
                Types.TipoVeiculo tipoV2 = bllTipoVeiculo.Select(bllVeiculo2.TipoVeiculo);
                veiculoViagemRetorno2.PlacaVeiculo = pPef.PlacaCarreta1;
                veiculoViagemRetorno2.TipoVeiculo = DefinirTipoVeiculoSemPararEmpresas(bllVeiculo2, tipoV2);
                // Each trailer takes its document and RNTRC from its own owner object on the PEF,
                // ProprietarioCarreta1 here.
                veiculoViagemRetorno2.CNPJCPF = pPef.ProprietarioCarreta1.Codigo;
                veiculoViagemRetorno2.RNTRC = pPef.ProprietarioCarreta1.NumeroRntrc;
                if (tipoV2.HasRow)
                {
                    if (tipoV2.QuantidadeEixos != null)
                    {
                        veiculoViagemRetorno2.QtdeEixos = tipoV2.QuantidadeEixos.Value.ToString();
                    }
                }
                if (DrateVio.Virtual.BLL.Veiculo.VeiculoRodadoDuplo(pelvivioConnection, pPef.PlacaCarreta1))
                {
                    veiculoViagemRetorno2.TipoRodagem = TipoRodagemType.D;
                }
                else
                {
                    veiculoViagemRetorno2.TipoRodagem = TipoRodagemType.S;
                }
                lstRetorno.Add(veiculoViagemRetorno2);

            }

            // Same mapping as the first trailer, using PlacaCarreta2 and ProprietarioCarreta2.
            if (!string.IsNullOrEmpty(pPef.PlacaCarreta2))
            {
                ManterViagemRequestVeiculosViagem veiculoViagemRetorno3 = new ManterViagemRequestVeiculosViagem();
                Types.Veiculo bllVeiculo3 = new BLL.Veiculo(pelvivioConnection).Select(pPef.PlacaCarreta2);
                Types.TipoVeiculo tipoV3 = bllTipoVeiculo.Select(bllVeiculo3.TipoVeiculo);
                veiculoViagemRetorno3.PlacaVeiculo = pPef.PlacaCarreta2;
                veiculoViagemRetorno3.TipoVeiculo = DefinirTipoVeiculoSemPararEmpresas(bllVeiculo3, tipoV3);
                veiculoViagemRetorno3.CNPJCPF = pPef.ProprietarioCarreta2.Codigo;
                veiculoViagemRetorno3.RNTRC = pPef.ProprietarioCarreta2.NumeroRntrc;
                if (tipoV3.HasRow)
                {
                    if (tipoV3.QuantidadeEixos != null)
                    {
                        veiculoViagemRetorno3.QtdeEixos = tipoV3.QuantidadeEixos.Value.ToString();
                    }
                }
                if (DrateVio.Virtual.BLL.Veiculo.VeiculoRodadoDuplo(pelvivioConnection, pPef.PlacaCarreta2))
                {
                    veiculoViagemRetorno3.TipoRodagem = TipoRodagemType.D;
                }
                else
                {
                    veiculoViagemRetorno3.TipoRodagem = TipoRodagemType.S;
                }
                lstRetorno.Add(veiculoViagemRetorno3);
            }

            // Same mapping again for the third trailer slot, using PlacaCarreta3 and
            // ProprietarioCarreta3.
            if (!string.IsNullOrEmpty(pPef.PlacaCarreta3))
            {
                ManterViagemRequestVeiculosViagem veiculoViagemRetorno4 = new ManterViagemRequestVeiculosViagem();
                Types.Veiculo bllVeiculo4 = new BLL.Veiculo(pelvivioConnection).Select(pPef.PlacaCarreta3);
                Types.TipoVeiculo tipoV4 = bllTipoVeiculo.Select(bllVeiculo4.TipoVeiculo);
                veiculoViagemRetorno4.PlacaVeiculo = pPef.PlacaCarreta3;
                veiculoViagemRetorno4.TipoVeiculo = DefinirTipoVeiculoSemPararEmpresas(bllVeiculo4, tipoV4);
                veiculoViagemRetorno4.CNPJCPF = pPef.ProprietarioCarreta3.Codigo;
                veiculoViagemRetorno4.RNTRC = pPef.ProprietarioCarreta3.NumeroRntrc;
                if (tipoV4.HasRow)
                {
                    if (tipoV4.QuantidadeEixos != null)
                    {
                        veiculoViagemRetorno4.QtdeEixos = tipoV4.QuantidadeEixos.Value.ToString();
                    }
                }
                if (DrateVio.Virtual.BLL.Veiculo.VeiculoRodadoDuplo(pelvivioConnection, pPef.PlacaCarreta3))
                {
                    veiculoViagemRetorno4.TipoRodagem = TipoRodagemType.D;
                }
                else
                {
                    veiculoViagemRetorno4.TipoRodagem = TipoRodagemType.S;
                }
                lstRetorno.Add(veiculoViagemRetorno4);
            }

            // The list holds between one and four entries, and the tractor is always first.
            return lstRetorno;
        }

        /// <summary>
        /// The list always holds exactly one driver: the PEF's Motorista. Its Codigo is sent as the
        /// CPF and its RazaoSocial as the name.
        /// </summary>
        private List<MotoristaViagemType> MotoristaViagem(Types.PEF.PEF pPef)
        {
            List<MotoristaViagemType> lstRetorno = new List<MotoristaViagemType>();

            MotoristaViagemType motoristaViagemRetorno = new MotoristaViagemType();
            motoristaViagemRetorno.CPFMotorista = pPef.Motorista.Codigo;
            motoristaViagemRetorno.NomeMotorista = pPef.Motorista.RazaoSocial;
            lstRetorno.Add(motoristaViagemRetorno);

            return lstRetorno;
        }

        /// <summary>
        /// Sets the freight type, then attaches the sender and recipient entries when at least one
        /// of them exists.
        /// </summary>
        private EnvolvidosTransporteViagemType EnvolvidosTransporteViagem(Types.PEF.PEF pPef)
        {
            EnvolvidosTransporteViagemType envolvidoTransporteViagemRetorno = new EnvolvidosTransporteViagemType();

            // Quando é um CIF o remetente paga o frete, senão o destinatário. UC01DREQ6
            if (pPef.Remetente != null && pPef.Remetente.Codigo == pPef.PagadorFrete.Codigo)
            {
                envolvidoTransporteViagemRetorno.TipoFrete = TipoFreteType.CIF;
            }
            else
            {
                // FOB is also chosen when there is no Remetente at all. That is because the CIF
                // test needs a sender whose Codigo matches the payer's.
                envolvidoTransporteViagemRetorno.TipoFrete = TipoFreteType.FOB;
            }

            // The helper returns null when there is neither a sender nor a recipient. In that case
            // EnvolvidosTransporte is left unassigned rather than set to an empty array.
            List<EnvolvidosTransporteViagemTypeEnvolvidosTransporte> arrayEnvolvidosTransporteViagemTypeEnvolvidosTransporte = EnvolvidosTransporteViagemTypeEnvolvidosTransporte(pPef);
            if (arrayEnvolvidosTransporteViagemTypeEnvolvidosTransporte != null)
            {
                envolvidoTransporteViagemRetorno.EnvolvidosTransporte = arrayEnvolvidosTransporteViagemTypeEnvolvidosTransporte.ToArray();
            }

            return envolvidoTransporteViagemRetorno;
        }

        /// <summary>
        /// Returns the sender (REM) first and then the recipient (DES), each with its document,
        /// name and address. Returns null when both are absent.
        /// </summary>
        private List<EnvolvidosTransporteViagemTypeEnvolvidosTransporte> EnvolvidosTransporteViagemTypeEnvolvidosTransporte(Types.PEF.PEF pPef)
        {
            List<EnvolvidosTransporteViagemTypeEnvolvidosTransporte> lstRetorno = null;

            if (pPef.Remetente != null)
            {
                // The list is created lazily by whichever party is present first, so null signals
                // that no party exists.
                if (lstRetorno == null)
                {
                    lstRetorno = new List<EnvolvidosTransporteViagemTypeEnvolvidosTransporte>();
                }

                EnvolvidosTransporteViagemTypeEnvolvidosTransporte envolvidosTransporteViagemRetorno = new EnvolvidosTransporteViagemTypeEnvolvidosTransporte();
                envolvidosTransporteViagemRetorno.TipoEnvolvido = EnvolvidosTransporteViagemTypeEnvolvidosTransporteTipoEnvolvido.REM;
                envolvidosTransporteViagemRetorno.CNPJCPF = pPef.Remetente.Codigo;
                envolvidosTransporteViagemRetorno.NomeEnvolvido = pPef.Remetente.RazaoSocial;
                envolvidosTransporteViagemRetorno.Endereco = Endereco(pPef.Remetente);

                lstRetorno.Add(envolvidosTransporteViagemRetorno);
            }

            if (pPef.Destinatario != null)
            {
                if (lstRetorno == null)
                {
                    lstRetorno = new List<EnvolvidosTransporteViagemTypeEnvolvidosTransporte>();
                }

                EnvolvidosTransporteViagemTypeEnvolvidosTransporte envolvidosTransporteViagemRetorno = new EnvolvidosTransporteViagemTypeEnvolvidosTransporte();
                envolvidosTransporteViagemRetorno.TipoEnvolvido = EnvolvidosTransporteViagemTypeEnvolvidosTransporteTipoEnvolvido.DES;
                envolvidosTransporteViagemRetorno.CNPJCPF = pPef.Destinatario.Codigo;
                envolvidosTransporteViagemRetorno.NomeEnvolvido = pPef.Destinatario.RazaoSocial;
                envolvidosTransporteViagemRetorno.Endereco = Endereco(pPef.Destinatario);

                lstRetorno.Add(envolvidosTransporteViagemRetorno);
            }

            return lstRetorno;
        }

        /// <summary>
        /// Fills the trip values. Expenses and fuel are fixed at zero, the payment type is fixed to
        /// VAL, and weight is always reported in KG.
        /// </summary>
        private ManterViagemRequestValoresViagem ManterViagemRequestValoresViagem(Types.PEF.PEF pPef)
        {
            ManterViagemRequestValoresViagem vlr = new ManterViagemRequestValoresViagem();
            vlr.ValorDespesas = 0;
            vlr.TipoPagamentoFrete = ManterViagemRequestValoresViagemTipoPagamentoFrete.VAL;
            // Each *Specified flag tells XmlSerializer whether to write the matching optional
            // element. Setting a value without its flag leaves that element out of the request.
            vlr.TipoPagamentoFreteSpecified = true;
            // Freight is sent gross, with the three withheld taxes added back. For example, 1000
            // net + 110 INSS + 15 IRRF + 25 Sest/Senat gives 1150.
            vlr.ValorFrete = pPef.ValorTotalFrete + pPef.ValorTotalINSS + pPef.ValorTotalIRRF + pPef.ValorTotalSestSenat;
            // The per-ton freight element is left out of the request.
            vlr.ValorFreteToneladaSpecified = false; ;
            vlr.ValorCombustivel = 0;
            // Cargo value is the sum of the goods values across all documents. It is 0 when there
            // are no documents.
            vlr.ValorCarga = pPef.Documentos.Sum(x => x.ValorMercadoria);
            vlr.ValorCargaSpecified = true;
            // Convert.ToInt32 rounds the summed quantity to an integer. If the sum is fractional,
            // halves go to the even neighbour: 2.5 becomes 2 and 3.5 becomes 4.
            vlr.QuantidadeCarga = Convert.ToInt32(pPef.Documentos.Sum(x => x.Quantidade));
            vlr.QuantidadeCargaSpecified = true;
            vlr.PesoCarga = pPef.PesoTotalCarga;
            vlr.PesoCargaSpecified = true;
            vlr.UnidadeMedidaPeso = ManterViagemRequestValoresViagemUnidadeMedidaPeso.KG;
            vlr.UnidadeMedidaPesoSpecified = true;

            return vlr;
        }

        /// <summary>
        /// Takes its taxes from a single manifest rather than from the PEF totals used for
        /// ValorFrete.
        /// </summary>
        private ManterViagemRequestImpostosViagem ManterViagemRequestImpostosViagem(Types.PEF.PEF pPef)
        {
            ManterViagemRequestImpostosViagem impostosViagemRetorno = new ManterViagemRequestImpostosViagem();
            // The manifest with the lowest SequenciaComposicao is the one used.
            DUV manifesto = pPef.Manifestos.OrderBy(x => x.SequenciaComposicao).FirstOrDefault();
            // The total is always filled in. For example, INSS 110, IRRF 0 and Sest/Senat 25 give
            // 135.
            impostosViagemRetorno.ValorTotalImpostos = manifesto.ValorINSS + manifesto.ValorIRRF + manifesto.ValorSestSenat;
            // The detail array is built only when at least one tax is positive. If all three are
            // zero, Impostos stays unassigned.
            if (manifesto.ValorINSS > 0 || manifesto.ValorIRRF > 0 || manifesto.ValorSestSenat > 0)
            {
                List<ManterViagemRequestImpostosViagemImpostos> lstRetorno = new List<ManterViagemRequestImpostosViagemImpostos>();

                // Only positive taxes get an entry, always in the order INSS, IRRF, SENAT, and
                // each is marked as withheld. For 110/0/25 the array holds INSS and SENAT.
                if (manifesto.ValorINSS > 0)
                {
                    ManterViagemRequestImpostosViagemImpostos impostosViagem = new ManterViagemRequestImpostosViagemImpostos();
                    impostosViagem.CodigoImposto = ManterViagemRequestImpostosViagemImpostosCodigoImposto.INSS;
                    impostosViagem.BaseCalculoImposto = manifesto.ValorBaseINSS;
                    impostosViagem.PercentualImposto = manifesto.PercINSS;
                    impostosViagem.ValorImposto = manifesto.ValorINSS;
                    impostosViagem.RetencaoImposto = true;
                    lstRetorno.Add(impostosViagem);
                }

                if (manifesto.ValorIRRF > 0)
                {
                    ManterViagemRequestImpostosViagemImpostos impostosViagem = new ManterViagemRequestImpostosViagemImpostos();
                    impostosViagem.CodigoImposto = ManterViagemRequestImpostosViagemImpostosCodigoImposto.IRRF;
                    impostosViagem.BaseCalculoImposto = manifesto.ValorBaseIRRF;
                    impostosViagem.PercentualImposto = manifesto.PercIRRF;
                    impostosViagem.ValorImposto = manifesto.ValorIRRF;
                    impostosViagem.RetencaoImposto = true;
                    lstRetorno.Add(impostosViagem);
                }

                if (manifesto.ValorSestSenat > 0)
                {
                    ManterViagemRequestImpostosViagemImpostos impostosViagem = new ManterViagemRequestImpostosViagemImpostos();
                    impostosViagem.CodigoImposto = ManterViagemRequestImpostosViagemImpostosCodigoImposto.SENAT;
                    impostosViagem.BaseCalculoImposto = manifesto.ValorBaseSestSenat;
                    impostosViagem.PercentualImposto = manifesto.PercSestSenat;
                    impostosViagem.ValorImposto = manifesto.ValorSestSenat;
                    impostosViagem.RetencaoImposto = true;
                    lstRetorno.Add(impostosViagem);
                }

                // The array is assigned only inside this branch, so it is never empty when
                // present.
                impostosViagemRetorno.Impostos = lstRetorno.ToArray();
            }


            return impostosViagemRetorno;
        }

        /// <summary>
        /// Returns null unless the balance is paid to a bank account. Otherwise it copies the bank,
        /// branch and account fields from InformacoesSaldoFrete.
        /// </summary>
        private ManterViagemRequestDadosBancarios ManterViagemRequestDadosBancarios(Types.PEF.PEF pPef)
        {
            ManterViagemRequestDadosBancarios retorno = null;

            if (pPef.InformacoesSaldoFrete.FormaPagamento == Types.PEF.Enums.FormaPagamento.DadosBancarios)
            {
                retorno = new ManterViagemRequestDadosBancarios();

                // The bank number is left-padded with zeros to three digits, so 1 becomes "001"
                // and 237 stays "237". A null bank gives a null code.
                retorno.CodigoBanco = !(pPef.InformacoesSaldoFrete.Banco == null) ? pPef.InformacoesSaldoFrete.Banco.Value.ToString().PadLeft(3, '0') : null;
                retorno.NumeroAgencia = pPef.InformacoesSaldoFrete.Agencia;
                retorno.DvAgencia = pPef.InformacoesSaldoFrete.DigitoAgencia;
                retorno.NumeroConta = pPef.InformacoesSaldoFrete.Conta;
                retorno.DVConta = pPef.InformacoesSaldoFrete.DigitoConta;
                // No extra payment information is sent.
                retorno.InformacoesPagamento = null;
            }

            return retorno;

        }

        /// <summary>
        /// Maps each PEF document to a request document entry. Returns null, not an empty list,
        /// when the PEF has no documents.
        /// </summary>
        private List<ArrayOfDocumentosViagemDocumentoDocumento> ListaDocumentosViagemDocumentoDocumento(Types.PEF.PEF pPef)
        {
            List<ArrayOfDocumentosViagemDocumentoDocumento> lstRetorno = null;

            foreach (Types.PEF.Documento doc in pPef.Documentos)
            {
                if (lstRetorno == null)
                {
                    lstRetorno = new List<ArrayOfDocumentosViagemDocumentoDocumento>();
                }

                ArrayOfDocumentosViagemDocumentoDocumento retorno = new ArrayOfDocumentosViagemDocumentoDocumento();

                // CTe and Manifesto each get their own code. Every other document type falls
                // through to DAC.
                switch ((Types.Enums.TipoDocumento)doc.TipoDocumento)
                {
                    case Types.Enums.TipoDocumento.CTe:
                        retorno.CodigoDocumento = "CTE";
                        break;
                    case Types.Enums.TipoDocumento.Manifesto:
                        retorno.CodigoDocumento = "MAN";
                        break;
                    default:
                        retorno.CodigoDocumento = "DAC";
                        break;
                }
                // The document's sequence number, converted to a string, is sent as its number.
                retorno.NumeroDocumento = doc.NumeroSequenciaDocumento.ToString();
                retorno.CodigoAuxiliar = null;
                // Every document is sent with the required flag set to N.
                retorno.DocumentoRequerido = ArrayOfDocumentosViagemDocumentoDocumentoDocumentoRequerido.N;
                retorno.NaturezaCarga = doc.NaturezaMercadoria;

                lstRetorno.Add(retorno);
            }

            return lstRetorno;
        }

        /// <summary>
        /// Builds the forum from the destination address: state when one is given, and city always.
        /// </summary>
        private ManterViagemRequestDadosViagemForo ManterViagemRequestDadosViagemForo(Types.PEF.PEF pPef)
        {
            ManterViagemRequestDadosViagemForo retorno = new ManterViagemRequestDadosViagemForo();

            if (!string.IsNullOrEmpty(pPef.EnderecoDestino.UF))
            {
                // The UF text is converted to the service's Estado enum by name. The conversion is
                // skipped for an empty UF, so Estado keeps its default.
                retorno.Estado = DrateVio.Virtual.OpenAccess.EnumHelper.EnumValueOf<WS.PEF.SemPararEmpresas1.Estado>(pPef.EnderecoDestino.UF);
            }

            // City is copied even when UF is empty.
            retorno.Cidade = pPef.EnderecoDestino.Cidade;

            return retorno;
        }

        /// <summary>
        /// FRE shape: one INC operation per parcel, each with its own ID and one event. Returns
        /// null when there are no parcels.
        /// </summary>
        private List<ArrayOfOperacaoViagemOperacaoViagem> ListaOperacaoViagemFRE(Types.PEF.PEF pPef)
        {
            List<ArrayOfOperacaoViagemOperacaoViagem> lstRetorno = null;

            foreach (Types.PEF.Parcela parc in pPef.Parcelas)
            {
                if (lstRetorno == null)
                {
                    lstRetorno = new List<ArrayOfOperacaoViagemOperacaoViagem>();
                }

                ArrayOfOperacaoViagemOperacaoViagem retorno = new ArrayOfOperacaoViagemOperacaoViagem();

                retorno.Operacao = TipoOperacaoType.INC;
                retorno.OperacaoSpecified = true;
                // The parcel ID is cast to int to fit the service's integer ID field.
                retorno.IDOperacaoViagem = (int)parc.IDParcelaPEF;
                retorno.IDOperacaoViagemSpecified = true;
                // An AdiantamentoFrete parcel gets ADF. Every other calculation type gets LSF.
                switch (parc.TipoCalculo)
                {
                    case TipoCalculo.AdiantamentoFrete:
                        retorno.CodigoOperacao = "ADF";
                        break;
                    default:
                        retorno.CodigoOperacao = "LSF";
                        break;
                }

                // Effectuation type 2 selects DAD. Any other value selects FIL and also sets the
                // place code QFL.
                if (parc.TipoEfetivacaoParcela == 2)
                {
                    retorno.CondicaoLiberacaoOperacao = "DAD";
                }
                else
                {
                    retorno.CondicaoLiberacaoOperacao = "FIL";
                    retorno.LocalRealizacao = "QFL";
                }

                // The operation date is sent only for DAD, using the parcel's due date. FIL
                // operations leave the date out.
                if (retorno.CondicaoLiberacaoOperacao == "DAD")
                {
                    retorno.DataOperacao = parc.DtVencimento;
                    retorno.DataOperacaoSpecified = true;
                }
                else
                {
                    retorno.DataOperacaoSpecified = false;
                }

                // The event builder always returns a one-item list, so every operation carries
                // exactly one event.
                List<ArrayOfOperacaoViagemOperacaoViagemEventoOperacao> lstOperacaoViagemEventoOperacao = ListaOperacaoViagemEventoOperacaoFRE(parc);
                if (lstOperacaoViagemEventoOperacao != null)
                {
                    retorno.EventoOperacao = lstOperacaoViagemEventoOperacao.ToArray();
                }

                lstRetorno.Add(retorno);
            }

            return lstRetorno;
        }

        /// <summary>
        /// Builds the single event of a FRE operation. The event carries the parcel's value and no
        /// date.
        /// </summary>
        private List<ArrayOfOperacaoViagemOperacaoViagemEventoOperacao> ListaOperacaoViagemEventoOperacaoFRE(Types.PEF.Parcela pParcela)
        {
            List<ArrayOfOperacaoViagemOperacaoViagemEventoOperacao> lstRetorno = new List<ArrayOfOperacaoViagemOperacaoViagemEventoOperacao>();

            ArrayOfOperacaoViagemOperacaoViagemEventoOperacao retorno = new ArrayOfOperacaoViagemOperacaoViagemEventoOperacao();

            // Receita maps to TSF and AdiantamentoFrete to TRF. Every other calculation type maps
            // to OCV.
            switch (pParcela.TipoCalculo)
            {
                case TipoCalculo.Receita:
                    retorno.CodigoEventoOperacao = "TSF";
                    break;
                case TipoCalculo.AdiantamentoFrete:
                    retorno.CodigoEventoOperacao = "TRF";
                    break;
                default:
                    retorno.CodigoEventoOperacao = "OCV";
                    break;
            }

            retorno.ValorEvento = pParcela.Valor;
            retorno.ValorEventoSpecified = true;
            retorno.DataEventoSpecified = false;

            lstRetorno.Add(retorno);

            return lstRetorno;
        }

        /// <summary>
        /// RDF shape: one INC operation, coded DEP with release condition ENC, that holds every
        /// parcel. Returns null when Parcelas is null or empty.
        /// </summary>
        private List<ArrayOfOperacaoViagemOperacaoViagem> ListaOperacaoViagemRDF(Types.PEF.PEF pPef)
        {
            List<ArrayOfOperacaoViagemOperacaoViagem> lstRetorno = null;

            if (pPef.Parcelas != null && pPef.Parcelas.Count() > 0)
            {
                lstRetorno = new List<ArrayOfOperacaoViagemOperacaoViagem>();

                ArrayOfOperacaoViagemOperacaoViagem retorno = new ArrayOfOperacaoViagemOperacaoViagem();

                retorno.Operacao = TipoOperacaoType.INC;
                retorno.OperacaoSpecified = true;
                // This aggregate operation is sent without an ID because it stands for no single
                // parcel.
                retorno.IDOperacaoViagemSpecified = false;
                retorno.CodigoOperacao = "DEP";
                retorno.CondicaoLiberacaoOperacao = "ENC";

                List<ArrayOfOperacaoViagemOperacaoViagemEventoOperacao> lstOperacaoViagemEventoOperacao = ListaOperacaoViagemEventoOperacaoRDF(pPef.Parcelas);
                if (lstOperacaoViagemEventoOperacao != null)
                {
                    retorno.EventoOperacao = lstOperacaoViagemEventoOperacao.ToArray();
                }

                lstRetorno.Add(retorno);
            }

            return lstRetorno;
        }

        /// <summary>
        /// Returns n + 1 events for n parcels. The first is the DEP total and the rest are one PAR
        /// event per parcel, in list order.
        /// </summary>
        private List<ArrayOfOperacaoViagemOperacaoViagemEventoOperacao> ListaOperacaoViagemEventoOperacaoRDF(List<Types.PEF.Parcela> pParcelas)
        {
            List<ArrayOfOperacaoViagemOperacaoViagemEventoOperacao> lstRetorno = new List<ArrayOfOperacaoViagemOperacaoViagemEventoOperacao>();

            ArrayOfOperacaoViagemOperacaoViagemEventoOperacao retornoTotalizador = new ArrayOfOperacaoViagemOperacaoViagemEventoOperacao();
            retornoTotalizador.CodigoEventoOperacao = "DEP";
            // For parcels of 300 and 700, the total event carries 1000 with quantity 2. It is
            // followed by two PAR events of 300 and 700.
            retornoTotalizador.ValorEvento = pParcelas.Sum(x => x.Valor);
            retornoTotalizador.ValorEventoSpecified = true;
            retornoTotalizador.DataEventoSpecified = false;
            retornoTotalizador.QuantidadeEvento = pParcelas.Count();
            retornoTotalizador.QuantidadeEventoSpecified = true;
            lstRetorno.Add(retornoTotalizador);

            // Unlike the total, each PAR event carries its parcel's due date.
            foreach (Types.PEF.Parcela parcela in pParcelas)
            {
                ArrayOfOperacaoViagemOperacaoViagemEventoOperacao retorno = new ArrayOfOperacaoViagemOperacaoViagemEventoOperacao();
                retorno.CodigoEventoOperacao = "PAR";
                retorno.ValorEvento = parcela.Valor;
                retorno.ValorEventoSpecified = true;
                retorno.DataEvento = parcela.DtVencimento;
                retorno.DataEventoSpecified = true;
                lstRetorno.Add(retorno);
            }

            return lstRetorno;
        }
    }
}
