/*
 * Turns a PEF record into the parts of an eFrete web-service request: recipient and driver phones,
 * taxes, payments with optional bank details, the service taker and its address, vehicle plates,
 * and a single trip with its totals and invoices. Each private method reads the PEF and returns
 * one request object, and some call others: Viagens calls ViagemValores and then DocumentosCarga
 * or NotasFiscais, and Pagamentos calls informacoesbancarias for bank-transfer instalments.
 * MontarDocumentoViagem joins document numbers into a string, and Viagens and Pagamentos copy a
 * document string parameter onto their output. Motorista and EnderecoTomadorServico query the
 * database through pelvivioConnection. Invalid or missing data is reported by throwing Exception
 * with a Portuguese message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Text.RegularExpressions;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.PEF.efrete;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Types.PEF;
using DateTime = System.DateTime;
using NotaFiscal = DrateVio.Virtual.Services.WS.PEF.efrete.NotaFiscal;
using DrateVio.Virtual.Services.WS.PEF;
using System.ServiceModel.Security;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DrateVio.Virtual.BLL.PEF;
using Viagem = DrateVio.Virtual.Services.WS.PEF.efrete.Viagem;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    public partial class EFrete1 : BaseObject
    {
        /// <summary>
        /// Builds up to three phone entries (mobile, fixed, fax) for the recipient. A slot is
        /// filled only when both area code and number are present and still non-empty after
        /// non-digits are stripped; otherwise it stays unset and no error is raised. Example:
        /// DddCelular "(11)" and CelularSemDdd "98765-4321" become DDD 11 and Numero 987654321.
        /// </summary>
        private Telefones TelefonesDestinatario(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            Telefones telefones = new Telefones();
            Telefone telefone = new Telefone();
            // Matches every non-digit character, so spaces, parentheses, hyphens and letters are
            // removed before conversion.
            Regex re = new Regex(@"[^\d]");

            string ddd = "";
            string numero = "";
            
            /* filtra o DDD E O NUMERO */
            if ((!string.IsNullOrEmpty(pef.Destinatario.DddCelular)) && (!string.IsNullOrEmpty(pef.Destinatario.CelularSemDdd)))
            {
                ddd = re.Replace(pef.Destinatario.DddCelular, "");
                numero = re.Replace(pef.Destinatario.CelularSemDdd, "");

                // Recheck after stripping: an input such as "( )" is non-empty but holds no
                // digits, and converting an empty string would fail.
                if ((!string.IsNullOrEmpty(ddd)) && (!string.IsNullOrEmpty(numero)))
                {
                    // A fresh instance per slot, so mobile, fixed and fax never share one Telefone
                    // object.
                    telefone = new Telefone();
                    try
                    {
                        // Convert.ToInt32 fails on values above 2147483647, so an eleven-digit
                        // number such as 98765432100 lands in the catch below and is reported with
                        // the recipient code.
                        telefone.DDD = Convert.ToInt32(ddd);
                        telefone.Numero = Convert.ToInt32(numero);
                    }
                    catch (Exception)
                    {
                        throw new Exception("Telefone celular do destinatário " + pef.Destinatario.Codigo + " está em um formato inválido.");
                    }

                    telefones.Celular = telefone;
                }
            }


            if ((!string.IsNullOrEmpty(pef.Destinatario.DddFone)) && (!string.IsNullOrEmpty(pef.Destinatario.FoneSemDdd)))
            {
                ddd = re.Replace(pef.Destinatario.DddFone, "");
                numero = re.Replace(pef.Destinatario.FoneSemDdd, "");

                if ((!string.IsNullOrEmpty(ddd)) && (!string.IsNullOrEmpty(numero)))
                {
                    telefone = new Telefone();
                    try
                    {
                        telefone.DDD = Convert.ToInt32(ddd);
                        telefone.Numero = Convert.ToInt32(numero);
                    }
                    catch (Exception)
                    {
                        throw new Exception("Telefone do destinatário " + pef.Destinatario.Codigo + " está em um formato inválido.");
                    }

                    telefones.Fixo = telefone;                                                           
                }
            }


            if ((!string.IsNullOrEmpty(pef.Destinatario.DddFax)) && (!string.IsNullOrEmpty(pef.Destinatario.FaxSemDdd)))
            {
                ddd = re.Replace(pef.Destinatario.DddFax, "");
                numero = re.Replace(pef.Destinatario.FaxSemDdd, "");

                if ((!string.IsNullOrEmpty(ddd)) && (!string.IsNullOrEmpty(numero)))
                {
                    telefone = new Telefone();
                    try
                    {
                        telefone.DDD = Convert.ToInt32(ddd);
                        telefone.Numero = Convert.ToInt32(numero);
                    }
                    catch (Exception)
                    {
                        throw new Exception("Fax do destinatário " + pef.Destinatario.Codigo + " está em um formato inválido.");
                    }

                    telefones.Fax = telefone;                                                           
                }
            }

            return telefones;
        }

        /// <summary>
        /// Copies the withholding totals, replacing any zero or negative value with 0; for example
        /// ValorTotalINSS of -5 becomes 0. ISSQN is set to 0 for every PEF.
        /// </summary>
        private Impostos Impostos(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            Impostos impostos = new Impostos();

            if (pef.ValorTotalIRRF > 0)
                impostos.IRRF = pef.ValorTotalIRRF;
            else
                impostos.IRRF = 0;

            if (pef.ValorTotalSestSenat > 0)
                impostos.SestSenat = pef.ValorTotalSestSenat;
            else
                impostos.SestSenat = 0;

            if (pef.ValorTotalINSS > 0)
                impostos.INSS = pef.ValorTotalINSS;
            else
                impostos.INSS = 0;

            impostos.ISSQN = 0;
            
            return impostos;
        }

        /// <summary>
        /// Builds the driver: CPF/CNPJ from the driver code, CNH from the registration record
        /// loaded for that code, and a mandatory mobile phone. The Convert.ToInt64 of the driver
        /// code is not wrapped, so a non-numeric code surfaces as the raw conversion exception
        /// rather than one of the messages below.
        /// </summary>
        private Motorista Motorista(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            Motorista motorista = new Motorista();
            // Database lookup by driver code runs before any phone validation. If it returns null,
            // reading the licence number inside the try below throws and is reported as an invalid
            // licence format.
            Types.Cadastro_Continua habilitacao = new BLL.Cadastro_Continua(pelvivioConnection).Select(pef.Motorista.Codigo);

            motorista.CpfOuCnpj = Convert.ToInt64(pef.Motorista.Codigo);

            try
            {
                motorista.CNH = Convert.ToInt64(habilitacao.NumeroRegistroCarteiraHabilitacao);
            }

            catch (Exception)
            {
                throw new Exception("Carteira de habilitação do Motorista está em um formato inválido.");
            }

            Telefone telefone = new Telefone();

            if (string.IsNullOrEmpty(pef.Motorista.DddCelular))
                throw new Exception("Motorista não possui DDD do celular informado.");

            if (string.IsNullOrEmpty(pef.Motorista.CelularSemDdd))
                throw new Exception("Motorista não possui celular informado.");

            // Both parts are checked again after stripping non-digits, because input made only of
            // punctuation passes the first checks but leaves an empty string.
            Regex re = new Regex(@"[^\d]");

            var DddCelular = re.Replace(pef.Motorista.DddCelular, "");
            var CelularSemDdd = re.Replace(pef.Motorista.CelularSemDdd, "");

            if (string.IsNullOrEmpty(DddCelular))
                throw new Exception("Motorista não possui DDD do celular informado.");

            if (string.IsNullOrEmpty(CelularSemDdd))
                throw new Exception("Motorista não possui celular informado.");
            // Conversion overflow or format errors for either part become a single message; unlike
            // the recipient phones, the driver phone is required.
            try
            {
                telefone.DDD = Convert.ToInt32(DddCelular);
                telefone.Numero = Convert.ToInt32(CelularSemDdd);
            }
            catch (Exception)
            {
                throw new Exception("Telefone do Motorista está em um formato inválido.");
            }

            motorista.Celular = telefone;

            return motorista;

        }

        /// <summary>
        /// Creates one Pagamento per instalment, in the order of Parcelas. Returns null, not an
        /// empty list, when there are no instalments. The payment type follows the same rule as
        /// Viagens: EfreteEmissaoGratuita equal to 1 means bank transfer, any other value means
        /// eFRETE.
        /// </summary>
        private List<Pagamento> Pagamentos(DrateVio.Virtual.Types.PEF.PEF pef, string pDocumentoViagem)
        {
            List<Pagamento> result = null;

            foreach (Types.PEF.Parcela p in pef.Parcelas)
            {
                if (result == null)
                    result = new List<Pagamento>();

                Pagamento pagamento = new Pagamento();
                pagamento.IdPagamentoCliente = p.IDParcelaPEF.ToString();
                pagamento.DataDeLiberacao = p.DtVencimento;
                pagamento.Valor = p.Valor;

                if (pef.EfreteEmissaoGratuita == 1)
                    pagamento.TipoPagamento = TipoPagamento.TransferenciaBancaria;
                else
                    pagamento.TipoPagamento = TipoPagamento.eFRETE;

                // Quitacao and Adiantamento keep their category; Valor and Taf both map to
                // SemCategoria. Any other TipoCalculo leaves Categoria at its default value.
                switch (p.TipoCalculo)
                {
                    case TipoCalculo.Quitacao:
                        pagamento.Categoria = CategoriaPagamento.Quitacao;
                        break;
                    case TipoCalculo.Valor:
                        pagamento.Categoria = CategoriaPagamento.SemCategoria;
                        break;
                    case TipoCalculo.Adiantamento:
                        pagamento.Categoria = CategoriaPagamento.Adiantamento;
                        break;
                    case TipoCalculo.Taf:
                        pagamento.Categoria = CategoriaPagamento.SemCategoria;
                        break;
                }

                pagamento.Documento = pDocumentoViagem;

                // Bank details are attached only for bank transfers, so InformacoesPagto is read
                // only in that case.
                if (pagamento.TipoPagamento == TipoPagamento.TransferenciaBancaria)
                    pagamento.InformacoesBancarias = informacoesbancarias(p);

                result.Add(pagamento);
            }

            return result;
        }

        /// <summary>
        /// Fills bank, agency and account from the instalment's payment information. Agency and
        /// account become "value-digit" when a check digit is present, taken from AgenciaComDigito
        /// and ContaComDigito; for example "1234" and digit "5" give "1234-5". Without a digit,
        /// Agencia or Conta is used as is.
        /// </summary>
        private InformacoesBancarias informacoesbancarias(Types.PEF.Parcela parcela)
        {
            InformacoesBancarias result = new InformacoesBancarias();

            result.InstituicaoBancaria = parcela.InformacoesPagto.Banco.ToString();

            if (!String.IsNullOrEmpty(parcela.InformacoesPagto.DigitoAgencia))
                result.Agencia = String.Format("{0}-{1}", parcela.InformacoesPagto.AgenciaComDigito, parcela.InformacoesPagto.DigitoAgencia);
            else
                result.Agencia = parcela.InformacoesPagto.Agencia;

            if (!String.IsNullOrEmpty(parcela.InformacoesPagto.DigitoConta))
                result.Conta = String.Format("{0}-{1}", parcela.InformacoesPagto.ContaComDigito, parcela.InformacoesPagto.DigitoConta);
            else
                result.Conta = parcela.InformacoesPagto.Conta;

            return result;
        }

        /// <summary>
        /// Returns null for every PEF.
        /// </summary>
        private Subcontratante Subcontratante(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            Subcontratante result = null;

            return result;
        }

        /// <summary>
        /// The document number always comes from CnpjFilialContratante and is converted to long,
        /// which throws on non-numeric text. Name, e-mail and address are filled only when the
        /// contractor has a code; otherwise only the document number is sent.
        /// </summary>
        private TomadorServico TomadorServico(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            TomadorServico result = new TomadorServico();

            result.CpfOuCnpj = Convert.ToInt64(pef.CnpjFilialContratante);
            if (!String.IsNullOrEmpty(pef.Contratante.Codigo))
            {
                result.NomeOuRazaoSocial = pef.Contratante.RazaoSocial;
                if (!String.IsNullOrEmpty(pef.Contratante.Email))
                    result.EMail = pef.Contratante.Email;
                // Address building can throw when the CEP or the municipality IBGE code is
                // missing, so a contractor with a code must have both.
                result.Endereco = this.EnderecoTomadorServico(pef);
                result.Telefones = null;
            }

            return result;
        }

        /// <summary>
        /// Maps the contractor address. A null street number becomes "S/N". A null CEP throws.
        /// </summary>
        private Endereco EnderecoTomadorServico(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            Endereco result = new Endereco();
            result.Bairro = pef.Contratante.Bairro;
            result.Rua = pef.Contratante.Endereco;

            if (pef.Contratante.Numero == null)
                result.Numero = "S/N";
            else
                result.Numero = pef.Contratante.Numero.ToString();
            
            if (pef.Contratante.Cep == null)
                throw new Exception("Não foi possível determinar o CEP do tomador de serviço.");

            // The CEP is turned into text and passed through LPad(8, '0') before formatting.
            result.CEP = String.Format("{0:0000-000}", pef.Contratante.Cep.ToString().LPad(8, '0'));

            // Looks up the city by country, state and city name to get its IBGE code; a missing
            // code aborts with an exception.
            Types.Cidade_Parametro cidade = new BLL.Cidade_Parametro(pelvivioConnection).Select(pef.Contratante.Pais, pef.Contratante.Uf, pef.Contratante.Cidade);
            if (cidade.CodigoIBGE == null)
                throw new Exception("Não foi possível determinar o código do IBGE do município do tomador de serviço.");

            result.CodigoMunicipio = (long)cidade.CodigoIBGE.Value;

            return result;
        }

        /// <summary>
        /// Lists the plates of the main vehicle followed by trailers 1, 2 and 3 in that order,
        /// skipping empty trailer plates. Returns null when the main plate is empty, and trailer
        /// plates are then ignored. Example: main "ABC1234", trailer 1 empty, trailer 2 "XYZ9876"
        /// gives two entries.
        /// </summary>
        private List<WS.PEF.efrete.Veiculo> Veiculos(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            List<WS.PEF.efrete.Veiculo> result = null;

            if (!String.IsNullOrEmpty(pef.PlacaVeiculo))
            {
                result = new List<WS.PEF.efrete.Veiculo>();
                WS.PEF.efrete.Veiculo veiculo = new WS.PEF.efrete.Veiculo();
                veiculo.Placa = pef.PlacaVeiculo;
                result.Add(veiculo);

                if (!String.IsNullOrEmpty(pef.PlacaCarreta1))
                {
                    veiculo = new WS.PEF.efrete.Veiculo();
                    veiculo.Placa = pef.PlacaCarreta1;
                    result.Add(veiculo);
                }

                if (!String.IsNullOrEmpty(pef.PlacaCarreta2))
                {
                    veiculo = new WS.PEF.efrete.Veiculo();
                    veiculo.Placa = pef.PlacaCarreta2;
                    result.Add(veiculo);
                }

                if (!String.IsNullOrEmpty(pef.PlacaCarreta3))
                {
                    veiculo = new WS.PEF.efrete.Veiculo();
                    veiculo.Placa = pef.PlacaCarreta3;
                    result.Add(veiculo);
                }
            }

            return result;
        }

        /// <summary>
        /// Always returns a list with exactly one trip.
        /// </summary>
        private List<Viagem> Viagens(DrateVio.Virtual.Types.PEF.PEF pef, string pDocumentoViagem)
        {
            Viagem viagem = new Viagem();

            viagem.DocumentoViagem = pDocumentoViagem;
            // Origin and destination municipality codes are set only when the IBGE code is known;
            // otherwise they keep their default value.
            if (pef.EnderecoOrigem.CodigoIbgeCidade != null)
                viagem.CodigoMunicipioOrigem = pef.EnderecoOrigem.CodigoIbgeCidade.Value;
            if (pef.EnderecoDestino.CodigoIbgeCidade != null)
                viagem.CodigoMunicipioDestino = pef.EnderecoDestino.CodigoIbgeCidade.Value;
            viagem.Valores = ViagemValores(pef);

            if (pef.EfreteEmissaoGratuita == 1)
                viagem.TipoPagamento = TipoPagamento.TransferenciaBancaria;
            else
                viagem.TipoPagamento = TipoPagamento.eFRETE;

            List<NotaFiscal> notafiscals = null;

            // A flag equal to 1 sends one entry per cargo document; any other value sends one
            // entry per invoice nested in the documents.
            if (pef.EnviarComposicaoAdministradora == 1)
                notafiscals = DocumentosCarga(pef);
            else
                notafiscals = NotasFiscais(pef);

            // When neither source yields entries, NotasFiscais is left unset rather than given an
            // empty array.
            if (notafiscals != null)
                viagem.NotasFiscais = notafiscals.ToArray();

            return new List<Viagem>() { viagem };
        }

        /// <summary>
        /// Computes the trip totals. TotalOperacao is freight plus INSS, IRRF and SestSenat, plus
        /// type 1 freight items, minus type 2 items. Example: freight 1000, INSS 50, IRRF 20,
        /// SestSenat 30 give 1100; a type 1 item of 100 and a type 2 item of 40 make 1160.
        /// </summary>
        private ViagemValores ViagemValores(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            ViagemValores result = new ViagemValores();

            result.TotalOperacao = pef.ValorTotalFrete + pef.ValorTotalINSS + pef.ValorTotalIRRF + pef.ValorTotalSestSenat;

            // Soma todos frete items tipo débito.
            decimal acresDecrescimoPEfPositivo = (from i in pef.FreteItem where i.Tipo == 1 select i.Valor).Sum();

            // Soma todos frete items tipo credito.
            decimal acrescDecrescimoPEfNegativo = (from i in pef.FreteItem where i.Tipo == 2 select i.Valor).Sum();

            result.TotalOperacao = result.TotalOperacao + acresDecrescimoPEfPositivo - acrescDecrescimoPEfNegativo ;

            // Only Adiantamento and Quitacao instalments count here; Valor and Taf instalments are
            // left out of TotalViagem. Example: advance 600, settlement 400, Taf 100 give
            // TotalViagem 1000.
            result.TotalDeAdiantamento = (from x in pef.Parcelas where x.TipoCalculo == TipoCalculo.Adiantamento select x.Valor).Sum();
            result.TotalDeQuitacao = (from x in pef.Parcelas where x.TipoCalculo == TipoCalculo.Quitacao select x.Valor).Sum();
            result.TotalViagem = result.TotalDeAdiantamento + result.TotalDeQuitacao;

            // A zero or negative toll total is sent as 0.
            if (pef.ValorTotalPedagio > 0)
                result.Pedagio = pef.ValorTotalPedagio;
            else
                result.Pedagio = 0;

            // Fuel, insurance, other credits and other debits are always sent as zero, with no
            // justifications.
            result.Combustivel = 0;
            result.OutrosCreditos = 0;
            result.JustificativaOutrosCreditos = null;
            result.Seguro = 0;
            result.OutrosDebitos = 0;
            result.JustificativaOutrosDebitos = null;

            return result;
        }

        /// <summary>
        /// Produces one entry per invoice across all documents, in document order and then invoice
        /// order.
        /// </summary>
        private List<NotaFiscal> NotasFiscais(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            List<NotaFiscal> result = null;

            // Any exception, including an unmapped TipoCalculo or a non-numeric NCM code, ends the
            // loop and is passed on to the caller. It returns null if there are no invoices.
            try
            {
                foreach (Documento d in pef.Documentos)
                {
                    foreach (Types.PEF.NotaFiscal nf in d.NotasFiscais)
                    {
                        NotaFiscal notaFiscal = new NotaFiscal
                        {
                            Numero = nf.NumeroNotaFiscal.ToString(),
                            Serie = nf.SerieNotaFiscal,
                            Data = nf.DtEmissaoNotaFiscal,
                            ValorTotal = nf.ValorTotal,
                            ValorDaMercadoriaPorUnidade = nf.ValorMercadoriaPorUnidade,
                            QuantidadeDaMercadoriaNoEmbarque = nf.QuantidadeMercadoriaEmbarque
                        };
                        if (!String.IsNullOrEmpty(nf.CodigoOmaNaturezaMercadoria))
                            notaFiscal.CodigoNCMNaturezaCarga = Convert.ToInt32(nf.CodigoOmaNaturezaMercadoria);

                        // Unit code 1 is tonnes, 2 is kilograms, and any other value is sent as
                        // Indefinido.
                        switch (nf.UnidadeMedidaMercadoria)
                        {
                            case 1:
                                notaFiscal.UnidadeDeMedidaDaMercadoria = UnidadeDeMedidaDaMercadoria.Tonelada;
                                break;
                            case 2:
                                notaFiscal.UnidadeDeMedidaDaMercadoria = UnidadeDeMedidaDaMercadoria.Kg;
                                break;
                            default:
                                notaFiscal.UnidadeDeMedidaDaMercadoria = UnidadeDeMedidaDaMercadoria.Indefinido;
                                break;
                        }

                        // Calculation codes 1 to 3 map to no loss, loss only above tolerance, and
                        // full loss. Any other code throws, so one bad invoice stops the whole
                        // list.
                        switch (nf.TipoCalculo)
                        {
                            case 1:
                                notaFiscal.TipoDeCalculo = ViagemTipoDeCalculo.SemQuebra;
                                break;
                            case 2:
                                notaFiscal.TipoDeCalculo = ViagemTipoDeCalculo.QuebraSomenteUltrapassado;
                                break;
                            case 3:
                                notaFiscal.TipoDeCalculo = ViagemTipoDeCalculo.QuebraIntegral;
                                break;
                            default:
                                throw new NotImplementedException(string.Format("Tipo de Calculo {0} não está implementado. ", nf.TipoCalculo));
                        }

                        // The tolerance is Nenhum with value 0 for every invoice.
                        notaFiscal.ToleranciaDePerdaDeMercadoria = toleranciadeperdademercadoriaNotaFiscal(nf);

                        if (result == null)
                            result = new List<NotaFiscal>();
                        result.Add(notaFiscal);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// Produces one entry per cargo document instead of per invoice, using the document
        /// sequence number, series, emission date and goods value. Returns null when there are no
        /// documents. Unknown calculation codes throw NotImplementedException, and the catch below
        /// rethrows it unchanged.
        /// </summary>
        private List<NotaFiscal> DocumentosCarga(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            List<NotaFiscal> result = null;

            try
            {
                foreach (DrateVio.Virtual.Types.PEF.Documento documento in pef.Documentos)
                {
                    NotaFiscal notaFiscal = new NotaFiscal
                    {
                        Numero = documento.NumeroSequenciaDocumento.ToString(),
                        Serie = documento.SerieSigla,
                        Data = documento.DtEmissaoDocumento,
                        ValorTotal = documento.ValorMercadoria,
                        ValorDaMercadoriaPorUnidade = documento.ValorMercadoriaPorUnidade,
                        QuantidadeDaMercadoriaNoEmbarque = documento.Peso < 1 ? 1 : documento.Peso
                    };
                    // A non-numeric NaturezaMercadoria makes Convert.ToInt32 throw, which ends the
                    // loop.
                    if (!String.IsNullOrEmpty(documento.NaturezaMercadoria))
                        notaFiscal.CodigoNCMNaturezaCarga = Convert.ToInt32(documento.NaturezaMercadoria);

                    // Same unit mapping as NotasFiscais: 1 tonnes, 2 kilograms, anything else
                    // Indefinido.
                    switch (documento.UnidadeMedidaMercadoria)
                    {
                        case 1:
                            notaFiscal.UnidadeDeMedidaDaMercadoria = UnidadeDeMedidaDaMercadoria.Tonelada;
                            break;
                        case 2:
                            notaFiscal.UnidadeDeMedidaDaMercadoria = UnidadeDeMedidaDaMercadoria.Kg;
                            break;
                        default:
                            notaFiscal.UnidadeDeMedidaDaMercadoria = UnidadeDeMedidaDaMercadoria.Indefinido;
                            break;
                    }

                    switch (documento.TipoCalculo)
                    {
                        case 1:
                            notaFiscal.TipoDeCalculo = ViagemTipoDeCalculo.SemQuebra;
                            break;
                        case 2:
                            notaFiscal.TipoDeCalculo = ViagemTipoDeCalculo.QuebraSomenteUltrapassado;
                            break;
                        case 3:
                            notaFiscal.TipoDeCalculo = ViagemTipoDeCalculo.QuebraIntegral;
                            break;
                        default:
                            throw new NotImplementedException(string.Format("Tipo de Calculo {0} não está implementado. ", documento.TipoCalculo));
                    }

                    notaFiscal.ToleranciaDePerdaDeMercadoria = toleranciadeperdademercadoriaDocumento(documento);

                    if (result == null)
                        result = new List<NotaFiscal>();
                    result.Add(notaFiscal);
                }
            }
            catch (Exception)
            {
                throw;
            }

            return result;
        }

        /// <summary>
        /// Joins the document sequence numbers with ", "; documents 101, 102 and 103 give "101,
        /// 102, 103". Returns null when there are no documents. Any exception returns whatever was
        /// built so far; for example a null Documents list yields null instead of an error.
        /// </summary>
        private string MontarDocumentoViagem(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            string result = null;

            try
            {
                foreach (Documento d in pef.Documentos)
                {
                    if (String.IsNullOrEmpty(result))
                        result = d.NumeroSequenciaDocumento.ToString();
                    else
                        result = result + ", " + d.NumeroSequenciaDocumento;
                }
            }
            catch (Exception)
            {
                return result;
            }

            return result;
        }

        /// <summary>
        /// Returns tolerance type Nenhum with value 0 for every invoice.
        /// </summary>
        private ToleranciaDePerdaDeMercadoria toleranciadeperdademercadoriaNotaFiscal(Types.PEF.NotaFiscal notafiscal)
        {
            var result = new ToleranciaDePerdaDeMercadoria();

            result.Tipo = TipoToleranciaDePerdaDeMercadoria.Nenhum;
            result.Valor = 0;

            return result;
        }

        /// <summary>
        /// Returns tolerance type Nenhum with value 0 for every document, matching the invoice
        /// version.
        /// </summary>
        private ToleranciaDePerdaDeMercadoria toleranciadeperdademercadoriaDocumento(Types.PEF.Documento notafiscal)
        {
            var result = new ToleranciaDePerdaDeMercadoria();

            result.Tipo = TipoToleranciaDePerdaDeMercadoria.Nenhum;
            result.Valor = 0;
            return result;
        }
    }
}
