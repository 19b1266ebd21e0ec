/*
 * Builds, from one PEF, the pieces of an e-Frete trip request: recipient phones, taxes, driver,
 * observations, payments with bank details, service taker and its address, vehicles, the trip with
 * its values, and its invoice list. Each builder reads the PEF and returns a web-service object,
 * and none depends on another's result. Motorista, ObservacoesAoCredenciado and
 * EnderecoTomadorServico use the shared pelvivioConnection field for database lookups. Viagens and
 * Pagamentos both take a trip document string, which MontarDocumentoViagem can produce from the
 * document sequence numbers. Most builders throw an Exception with a Portuguese message on missing
 * or badly formatted data, so one bad field stops the whole build.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Services.WS.PEF.efrete2;
using System.Text.RegularExpressions;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    using PEF = DrateVio.Virtual.Types.PEF.PEF;
    using NotaFiscal = DrateVio.Virtual.Types.PEF.NotaFiscal;

    public partial class EFrete2 : BaseObject
    {
        /// <summary>
        /// Monta os telefones do destinatario.
        /// </summary>
        /// <param name="pef"></param>
        /// <returns></returns>
        private Telefones TelefonesDestinatario(PEF pef)
        {
            // The mobile, landline and fax numbers are built independently. A number is filled
            // only when both its DDD and its number are non-empty before and after stripping. A
            // number that fails this check is left unset instead of raising an error.
            Telefones telefones = new Telefones();
            Telefone telefone = new Telefone();
            // The pattern matches any non-digit, so Replace with "" keeps only the digits: "(11)"
            // becomes "11" and "98765-4321" becomes "987654321".
            Regex apenasNumeros = new Regex("[^\\d]"); //expressao regular

            string ddd = string.Empty;
            string numero = string.Empty;

            //phones
            if (!string.IsNullOrEmpty(pef.Destinatario.DddCelular)
                && !string.IsNullOrEmpty(pef.Destinatario.CelularSemDdd))
            {
                //remove qualquer caractere que nao for numerico de cada parametro
                ddd = apenasNumeros.Replace(pef.Destinatario.DddCelular, "");
                numero = apenasNumeros.Replace(pef.Destinatario.CelularSemDdd, "");

                // Checked again after stripping, because a value made only of punctuation or
                // spaces, such as "--", becomes empty. Convert.ToInt32 would then fail on the
                // empty string.
                if (!string.IsNullOrEmpty(ddd)
                    && !string.IsNullOrEmpty(numero))
                {
                    telefone = new Telefone();
                    // Convert.ToInt32 overflows on digit strings above 2147483647, such as the
                    // 11-digit 12345678901. That case and any other parse failure are reported as
                    // a format error naming the recipient code, and the original exception is
                    // discarded.
                    try
                    {
                        telefone.DDD = Convert.ToInt32(ddd);
                        telefone.Numero = Convert.ToInt32(numero);
                    }
                    catch (Exception)
                    {
                        throw new Exception("Telefone celular do destinatário " + pef.Destinatario.Codigo +
                                            " está em um formato inválido.");
                    }
                    telefones.Celular = telefone;
                }
            }

            // Follows the same rules as the mobile block. ddd and numero are shared variables, so
            // here they are reassigned from the landline fields before use.
            if (!string.IsNullOrEmpty(pef.Destinatario.DddFone)
                && !string.IsNullOrEmpty(pef.Destinatario.FoneSemDdd))
            {
                ddd = apenasNumeros.Replace(pef.Destinatario.DddFone, "");
                numero = apenasNumeros.Replace(pef.Destinatario.FoneSemDdd, "");

                if (!string.IsNullOrEmpty(ddd)
                    && !string.IsNullOrEmpty(numero))
                {
                    telefone = new Telefone();
                    try
                    {
                        telefone.DDD = Convert.ToInt32(ddd);
                        telefone.Numero = Convert.ToInt32(numero);
                    }
                    catch (Exception)
                    {
                        throw new Exception("Telefone do destinatário " + pef.Destinatario.Codigo +
                                            " está em um formato inválido.");
                    }
                    telefones.Fixo = telefone;
                }
            }

            // Follows the same rules for the fax pair. The error message names the fax so the
            // failing field can be told apart.
            if (!string.IsNullOrEmpty(pef.Destinatario.DddFax)
                && !string.IsNullOrEmpty(pef.Destinatario.FaxSemDdd))
            {
                ddd = apenasNumeros.Replace(pef.Destinatario.DddFax, "");
                numero = apenasNumeros.Replace(pef.Destinatario.FaxSemDdd, "");

                if (!string.IsNullOrEmpty(ddd)
                    && !string.IsNullOrEmpty(numero))
                {
                    telefone = new Telefone();
                    try
                    {
                        telefone.DDD = Convert.ToInt32(ddd);
                        telefone.Numero = Convert.ToInt32(numero);
                    }
                    catch (Exception)
                    {
                        throw new Exception("Fax do destinatário " + pef.Destinatario.Codigo +
                                            " está em um formato inválido.");
                    }
                    telefones.Fax = telefone;
                }
            }

            // The container is returned even when no number was filled, so callers never get null
            // from this method.
            return telefones;
        }

        /// <summary>
        /// Monta os impostos do serviço.
        /// </summary>
        /// <param name="pef"></param>
        /// <returns></returns>
        private Impostos Impostos(PEF pef)
        {
            // Zero and negative totals are sent as 0; for example, a ValorTotalIRRF of -5 becomes
            // 0 while 12.50 passes through.
            Impostos impostos = new Impostos();

            if (pef.ValorTotalIRRF > 0)
            {
                impostos.IRRF = pef.ValorTotalIRRF;
            }
            else
            {
                impostos.IRRF = 0;
            }

            if (pef.ValorTotalSestSenat > 0)
            {
                impostos.SestSenat = pef.ValorTotalSestSenat;
            }
            else
            {
                impostos.SestSenat = 0;
            }

            if (pef.ValorTotalINSS > 0)
            {
                impostos.INSS = pef.ValorTotalINSS;
            }
            else
            {
                impostos.INSS = 0;
            }

            // ISSQN is not read from the PEF and is set to 0 here.
            impostos.ISSQN = 0;

            return impostos;
        }

        /// <summary>
        /// Monta o Motorista.
        /// </summary>
        /// <param name="pef"></param>
        /// <returns></returns>
        private Motorista Motorista(PEF pef)
        {
            // Unlike the recipient's phones, the driver's mobile is mandatory, and its absence
            // raises an error.
            Motorista motorista = new Motorista();

            // Loads the driver's supplementary record by code through pelvivioConnection; the CNH
            // number comes from this record, not from the PEF.
            Virtual.Types.Cadastro_Continua cadastroContinuaMotorista = new Virtual.BLL.Cadastro_Continua(pelvivioConnection).Select(pef.Motorista.Codigo);

            // This conversion is not wrapped in try, so a non-numeric driver code raises the
            // conversion exception directly rather than a Portuguese message.
            motorista.CpfOuCnpj = Convert.ToInt64(pef.Motorista.Codigo);

            try
            {
                motorista.CNH = Convert.ToInt64(cadastroContinuaMotorista.NumeroRegistroCarteiraHabilitacao);
            }
            catch (Exception)
            {
                throw new Exception("Carteira de habilitação do Motorista está em um formato inválido.");
            }
            Telefone telefone = new Telefone();

            // The fields are checked both before and after stripping non-digits, so a missing
            // value and a value with no digits give the same message.
            if (string.IsNullOrEmpty(pef.Motorista.DddCelular))
                throw new Exception("Motorista não possui DDD do celular informado.");

            if (string.IsNullOrEmpty(pef.Motorista.CelularSemDdd))
                throw new Exception("Motorista não possui celular informado.");

            Regex apenasNumeros = new Regex("[^\\d]"); //expressao regular
            //remove qualquer caractere que nao for numerico de cada parametro
            var ddd = apenasNumeros.Replace(pef.Motorista.DddCelular, "");
            var fone = apenasNumeros.Replace(pef.Motorista.CelularSemDdd, "");

            if (string.IsNullOrEmpty(ddd))
                throw new Exception("Motorista não possui DDD do celular informado.");

            if (string.IsNullOrEmpty(fone))
                throw new Exception("Motorista não possui celular informado.");

            // As with the recipient, values above 2147483647 overflow Convert.ToInt32 and surface
            // as the format message.
            try
            {
                telefone.DDD = Convert.ToInt32(ddd);
                telefone.Numero = Convert.ToInt32(fone);
            }
            catch (Exception)
            {
                throw new Exception("Telefone do Motorista está em um formato inválido.");
            }

            motorista.Celular = telefone;    

            return motorista;
        }

        /// <summary>
        /// Monta as observacoes ao credenciado.
        /// </summary>
        /// <param name="pef"></param>
        /// <returns></returns>
        private List<string> ObservacoesAoCredenciado(PEF pef)
        {
            // Starts as null and is created only at the first usable observation, so the caller
            // gets null rather than an empty list when nothing qualifies.
            List<string> observacoes = null;
            var observacoesBd = new BLL.PagamentoEletronicoFrete(pelvivioConnection)
                .SelectPEFObservacoesCredenciado(pef.Grupo, pef.Empresa, pef.SequenciaPEF);
            foreach (var observacao in observacoesBd)
            {
                // Rows with Erro set or empty Conteudo are skipped; three rows, one flagged Erro
                // and one empty, give a one-item list.
                if (observacao.Erro == false &&
                    !string.IsNullOrEmpty(observacao.Conteudo))
                {
                    if (observacoes == null)
                    {
                        observacoes = new List<string>();
                    }
                    observacoes.Add(observacao.Conteudo);
                }
            }
            return observacoes;
        }

        /// <summary>
        /// Monta os pagamentos.
        /// </summary>
        /// <param name="pef"></param>
        /// <param name="pDocumentoViagem"></param>
        /// <returns></returns>
        private List<Pagamento> Pagamentos(PEF pef, string pDocumentoViagem)
        {
            // Stays null when the PEF has no parcels, so callers must handle a null list.
            List<Pagamento> retorno = null;

            foreach (Types.PEF.Parcela parcela in pef.Parcelas)
            {
                if (retorno == null)
                {
                    retorno = new List<Pagamento>();
                }

                Pagamento pagamento = new Pagamento();

                // Each parcel yields exactly one payment, identified by its parcel ID as text and
                // released on the parcel due date.
                pagamento.IdPagamentoCliente = parcela.IDParcelaPEF.ToString();
                pagamento.DataDeLiberacao = parcela.DtVencimento;
                pagamento.Valor = parcela.Valor;

                // An EfreteEmissaoGratuita of 1 selects bank transfer, and any other value selects
                // e-Frete. Viagens applies the same rule, so the trip and its payments agree.
                if (pef.EfreteEmissaoGratuita == 1) //Transferencia
                {
                    pagamento.TipoPagamento = TipoPagamento.TransferenciaBancaria;
                }
                else
                {
                    pagamento.TipoPagamento = TipoPagamento.eFRETE;
                }

                // Both "other" calculation types map to SemCategoria; a TipoCalculo not listed
                // leaves Categoria at its default.
                switch (parcela.TipoCalculo)
                {
                    case TipoCalculo.Quitacao:
                        pagamento.Categoria = CategoriaPagamento.Quitacao;
                        break;
                    case TipoCalculo.OutrosDebitos:
                        pagamento.Categoria = CategoriaPagamento.SemCategoria;
                        break;
                    case TipoCalculo.Adiantamento:
                        pagamento.Categoria = CategoriaPagamento.Adiantamento;
                        break;
                    case TipoCalculo.OutrosAdiantamentos:
                        pagamento.Categoria = CategoriaPagamento.SemCategoria;
                        break;
                }

                pagamento.Documento = pDocumentoViagem;

                // Bank details are attached only to transfer payments. informacoesbancarias reads
                // the parcel's InformacoesPagto directly, so every transfer parcel needs one.
                if (pagamento.TipoPagamento == TipoPagamento.TransferenciaBancaria)
                    pagamento.InformacoesBancarias = informacoesbancarias(parcela);
             
                retorno.Add(pagamento);
            }

            return retorno;
        }

        /// <summary>
        /// Adiciona informacoes do banco.
        /// </summary>
        /// <param name="parcela"></param>
        /// <returns></returns>
        private InformacoesBancarias informacoesbancarias(Types.PEF.Parcela parcela)
        {
            // The bank code is sent as the text of InformacoesPagto.Banco.
            InformacoesBancarias informacoesBancarias = new InformacoesBancarias();

            informacoesBancarias.InstituicaoBancaria = parcela.InformacoesPagto.Banco.ToString();

            // When a check digit is present, the agency is sent as AgenciaComDigito, a hyphen and
            // the digit: "1234" and "5" give "1234-5". Otherwise the plain Agencia field is used.
            if (!string.IsNullOrEmpty(parcela.InformacoesPagto.DigitoAgencia))
            {
                informacoesBancarias.Agencia = string.Format("{0}-{1}",
                                                             parcela.InformacoesPagto.AgenciaComDigito,
                                                             parcela.InformacoesPagto.DigitoAgencia);
            }
            else
            {
                informacoesBancarias.Agencia = parcela.InformacoesPagto.Agencia;
            }

            // The account follows the same rule, using ContaComDigito and DigitoConta, or the
            // plain Conta field when there is no digit.
            if (!string.IsNullOrEmpty(parcela.InformacoesPagto.DigitoConta))
            {
                informacoesBancarias.Conta = string.Format("{0}-{1}",
                                                           parcela.InformacoesPagto.ContaComDigito,
                                                           parcela.InformacoesPagto.DigitoConta);
            }
            else
            {
                informacoesBancarias.Conta = parcela.InformacoesPagto.Conta;
            }

            return informacoesBancarias;
        }

        /// <summary>
        /// Metodo que montas os dados do subcontratante.
        /// </summary>
        /// <param name="pef"></param>
        /// <returns></returns>
        private Subcontratante Subcontratante(PEF pef)
        {
            Subcontratante subcontratante = new Subcontratante();

            return null;
        }

        /// <summary>
        /// Metodo que monta os dados do tomador de serviço.
        /// </summary>
        /// <param name="pef"></param>
        /// <returns></returns>
        private TomadorServico TomadorServico(PEF pef)
        {
            TomadorServico tomadorServico = new TomadorServico();

            //cpf ou cnpj
            tomadorServico.CpfOuCnpj = Convert.ToInt64(pef.CnpjFilialContratante);

            //dados do cliente
            if (!string.IsNullOrEmpty(pef.Contratante.Codigo))
            {
                // Name, email and address are filled only when Contratante.Codigo is non-empty;
                // email is further skipped when empty, leaving it unset.
                tomadorServico.NomeOuRazaoSocial = pef.Contratante.RazaoSocial;
                if (!string.IsNullOrEmpty(pef.Contratante.Email))
                {
                    tomadorServico.EMail = pef.Contratante.Email;

                }

                tomadorServico.Endereco = EnderecoTomadorServico(pef);
                // Phones are sent as null for the service taker.
                tomadorServico.Telefones = null;
            }

            return tomadorServico;
        }

        /// <summary>
        /// Monta o endereço do tomador de serviço.
        /// </summary>
        /// <param name="pef"></param>
        /// <returns></returns>

        private Endereco EnderecoTomadorServico(PEF pef)
        {
            //garante que existe o endereco a ser inserido
            Endereco enderecoTomador = new Virtual.Services.WS.PEF.efrete2.Endereco();
            // Reads the Contratante directly. A missing CEP or IBGE municipality code aborts the
            // build.
            enderecoTomador.Bairro = pef.Contratante.Bairro;
            enderecoTomador.Rua = pef.Contratante.Endereco;

            // A missing street number is sent as the text "S/N".
            if (!pef.Contratante.Numero.HasValue)
                enderecoTomador.Numero = "S/N";
            else
                enderecoTomador.Numero = pef.Contratante.Numero.ToString();

            // The CEP is checked before the city lookup, so a missing CEP fails without a database
            // call.
            if (!pef.Contratante.Cep.HasValue)
                throw new Exception("Não foi possível determinar o CEP do tomador de serviço.");

            enderecoTomador.CEP = string.Format(Convert.ToInt32(pef.Contratante.Cep).ToString().LPad(8, '0'), "{0:0000-000");

            //força o preenchimento dos códigos do IBGE do GE
            Virtual.Types.Cidade_Parametro tabelaIBGE = new Virtual.BLL.Cidade_Parametro(pelvivioConnection).Select(pef.Contratante.Pais, pef.Contratante.Uf, pef.Contratante.Cidade);

            // The city parameters are looked up by country, UF and city; when that record has no
            // IBGE code, the address cannot be built.
            if (!tabelaIBGE.CodigoIBGE.HasValue)
                throw new Exception("Não foi possível determinar o código do IBGE do município do tomador de serviço.");

            enderecoTomador.CodigoMunicipio = Convert.ToInt32(tabelaIBGE.CodigoIBGE);

            return enderecoTomador;
        }

        /// <summary>
        /// Monta a lista de veiculos do calculo.
        /// </summary>
        /// <param name="pef"></param>
        /// <returns></returns>
        private List<Virtual.Services.WS.PEF.efrete2.Veiculo> Veiculos(PEF pef)
        {
            // Returns null when there is no main plate; trailer plates are then ignored even if
            // filled.
            List<Virtual.Services.WS.PEF.efrete2.Veiculo> veiculos = null;

            if (!String.IsNullOrEmpty(pef.PlacaVeiculo))
            {
                veiculos = new List<Virtual.Services.WS.PEF.efrete2.Veiculo>();


                Virtual.Services.WS.PEF.efrete2.Veiculo veiculo = new Virtual.Services.WS.PEF.efrete2.Veiculo();
                veiculo.Placa = pef.PlacaVeiculo;
                veiculos.Add(veiculo);

                // Trailers are appended in the order 1, 2, 3, and empty ones are skipped without
                // leaving gaps. With Carreta1 empty and Carreta2 set, the list has two entries:
                // the main plate and Carreta2.
                if (!String.IsNullOrEmpty(pef.PlacaCarreta1))
                {
                    veiculo = new Virtual.Services.WS.PEF.efrete2.Veiculo();
                    veiculo.Placa = pef.PlacaCarreta1;
                    veiculos.Add(veiculo);
                }

                if (!String.IsNullOrEmpty(pef.PlacaCarreta2))
                {
                    veiculo = new Virtual.Services.WS.PEF.efrete2.Veiculo();
                    veiculo.Placa = pef.PlacaCarreta2;
                    veiculos.Add(veiculo);
                }

                if (!String.IsNullOrEmpty(pef.PlacaCarreta3))
                {
                    veiculo = new Virtual.Services.WS.PEF.efrete2.Veiculo();
                    veiculo.Placa = pef.PlacaCarreta3;
                    veiculos.Add(veiculo);
                }
            }

            return veiculos;
        }

        /// <summary>
        /// Monta as viagens do calculo.
        /// </summary>
        /// <param name="pef"></param>
        /// <param name="cDocumentoViagem"></param>
        /// <returns></returns>
        private List<Virtual.Services.WS.PEF.efrete2.Viagem> Viagens(PEF pef, string cDocumentoViagem)
        {
            // One trip is built per PEF and returned as a single-element list.
            Virtual.Services.WS.PEF.efrete2.Viagem viagem = new Virtual.Services.WS.PEF.efrete2.Viagem();

            // Origin and destination IBGE codes below are copied only when present; otherwise
            // those fields keep their defaults.
            viagem.DocumentoViagem = cDocumentoViagem;

            //codigo ibge da cidade de origem
            if (pef.EnderecoOrigem.CodigoIbgeCidade.HasValue)
                viagem.CodigoMunicipioOrigem = pef.EnderecoOrigem.CodigoIbgeCidade.Value;

            //codigo ibge da cidade de destino
            if (pef.EnderecoDestino.CodigoIbgeCidade.HasValue)
                viagem.CodigoMunicipioDestino = pef.EnderecoDestino.CodigoIbgeCidade.Value;

            //Valores
            viagem.Valores = ViagemValores(pef);
            // Uses the same EfreteEmissaoGratuita rule as Pagamentos, so the trip and payment
            // types match.
            if (pef.EfreteEmissaoGratuita == 1) //Transferencia
            {
                viagem.TipoPagamento = TipoPagamento.TransferenciaBancaria;
            }
            else
            {
                viagem.TipoPagamento = TipoPagamento.eFRETE;
            }
            List<Virtual.Services.WS.PEF.efrete2.NotaFiscal> notasFiscais = null;

            // When EnviarComposicaoAdministradora is 1, DocumentosCarga sends one entry per
            // document. Otherwise NotasFiscais sends one entry per invoice inside each document.
            // For example, two documents with three invoices each give 2 entries or 6 entries.
            if (pef.EnviarComposicaoAdministradora == 1)
            {
                notasFiscais = DocumentosCarga(pef);
            }
            else
            {
                notasFiscais = NotasFiscais(pef);
            }

            // Both builders return null when they produce nothing, and the trip's NotasFiscais is
            // then left unset.
            if (notasFiscais != null)
                viagem.NotasFiscais = notasFiscais.ToArray();

            return new List<Virtual.Services.WS.PEF.efrete2.Viagem>() { viagem };
        }

        private ViagemValores ViagemValores(PEF pef)
        {
            // The operation total starts from freight plus INSS, IRRF and SestSenat, then adds
            // type-1 freight items and subtracts type-2 freight items.
            ViagemValores valores = new ViagemValores();
            valores.TotalOperacao = pef.ValorTotalFrete + pef.ValorTotalINSS + pef.ValorTotalIRRF + pef.ValorTotalSestSenat;
            
            // With freight 1000, INSS 50, IRRF 20, SestSenat 10, type-1 items totalling 30 and
            // type-2 items totalling 40, TotalOperacao is 1000 + 50 + 20 + 10 + 30 − 40 = 1070.
            var somaFreteItemTipoC = pef.FreteItem.Where(i => i.Tipo == 1).Sum(i => i.Valor);
            var somaFreteItemTipoD = pef.FreteItem.Where(i => i.Tipo == 2).Sum(i => i.Valor);
            valores.TotalOperacao = valores.TotalOperacao + somaFreteItemTipoC - somaFreteItemTipoD;

            // Only advance and settlement parcels count toward TotalViagem. Advances of 400,
            // settlements of 600 and an OutrosDebitos parcel of 100 give 1000.
            valores.TotalDeAdiantamento = pef.Parcelas.Where(x => x.TipoCalculo == TipoCalculo.Adiantamento).Sum(x => x.Valor);
            valores.TotalDeQuitacao = pef.Parcelas.Where(x => x.TipoCalculo == TipoCalculo.Quitacao).Sum(x => x.Valor);
            valores.TotalViagem = valores.TotalDeAdiantamento + valores.TotalDeQuitacao;

            // A zero or negative toll total is sent as 0.
            if (pef.ValorTotalPedagio > 0)
                valores.Pedagio = pef.ValorTotalPedagio;
            else
                valores.Pedagio = 0;

            // Fuel, other credits, insurance and other debits are sent as zero, and their
            // justifications as null, regardless of the PEF.
            valores.Combustivel = 0;
            valores.OutrosCreditos = 0;
            valores.JustificativaOutrosCreditos = null;

            valores.Seguro = 0;
            valores.OutrosDebitos = 0;
            valores.JustificativaOutrosDebitos = null;

            return valores;
        }

        /// <summary>
        /// Monta a lista de notas fiscais da viagem.
        /// </summary>
        /// <param name="pef"></param>
        /// <returns></returns>
        private List<Virtual.Services.WS.PEF.efrete2.NotaFiscal> NotasFiscais(PEF pef)
        {
            // Walks every invoice of every document; stays null when no document holds an invoice.
            List<Virtual.Services.WS.PEF.efrete2.NotaFiscal> notasFiscaisRetorno = null;

            try
            {
                foreach (Documento documento in pef.Documentos)
                {
                    foreach (NotaFiscal notaFiscalBd in documento.NotasFiscais)
                    {

                        Virtual.Services.WS.PEF.efrete2.NotaFiscal notaFiscal = new Virtual.Services.WS.PEF.efrete2.NotaFiscal();

                        notaFiscal.Numero = notaFiscalBd.NumeroNotaFiscal.ToString();
                        notaFiscal.Serie = notaFiscalBd.SerieNotaFiscal;
                        notaFiscal.Data = notaFiscalBd.DtEmissaoNotaFiscal;
                        notaFiscal.ValorTotal = notaFiscalBd.ValorTotal;
                        notaFiscal.ValorDaMercadoriaPorUnidade = notaFiscalBd.ValorMercadoriaPorUnidade;
                        notaFiscal.QuantidadeDaMercadoriaNoEmbarque = notaFiscalBd.QuantidadeMercadoriaEmbarque;

                        // The NCM code is set only when the source code is non-empty, and text
                        // that is not numeric raises the conversion exception.
                        if (!string.IsNullOrEmpty(notaFiscalBd.CodigoOmaNaturezaMercadoria))
                        {
                            notaFiscal.CodigoNCMNaturezaCarga = Convert.ToInt32(notaFiscalBd.CodigoOmaNaturezaMercadoria);
                        }

                        // Unit code 1 maps to Tonelada and 2 to Kg; any other value is sent as
                        // Indefinido rather than rejected.
                        switch (notaFiscalBd.UnidadeMedidaMercadoria)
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

                        // Only calculation codes 1, 2 and 3 are accepted. Any other code throws
                        // NotImplementedException, which abandons the whole list, not just this
                        // invoice.
                        switch (notaFiscalBd.TipoCalculo)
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
                                throw new NotImplementedException(string.Format("Tipo de Calculo {0} não está implementado. ", notaFiscalBd.TipoCalculo));
                        }

                        // The tolerance does not depend on the invoice; see
                        // toleranciadeperdademercadoriaNotaFiscal.
                        notaFiscal.ToleranciaDePerdaDeMercadoria = toleranciadeperdademercadoriaNotaFiscal(notaFiscalBd);

                        if (notasFiscaisRetorno == null)
                        {
                            notasFiscaisRetorno = new List<Virtual.Services.WS.PEF.efrete2.NotaFiscal>();
                        }
                        notasFiscaisRetorno.Add(notaFiscal);
                    }
                }
            }
            catch (Exception)
            {
                // throw; rethrows the same exception with its original stack trace, so callers see
                // the failure unchanged.
                throw;
            }

            return notasFiscaisRetorno;
        }

        /// <summary>
        /// Monta a lista de notas fiscais da viagem.
        /// </summary>
        /// <param name="pef"></param>
        /// <returns></returns>
        private List<Virtual.Services.WS.PEF.efrete2.NotaFiscal> DocumentosCarga(PEF pef)
        {
            // Builds one entry per document instead of per invoice, reading the same kinds of
            // values from document-level fields.
            List<Virtual.Services.WS.PEF.efrete2.NotaFiscal> notasFiscaisRetorno = null;

            try
            {
                foreach (Documento documento in pef.Documentos)
                {

                    Virtual.Services.WS.PEF.efrete2.NotaFiscal notaFiscal = new Virtual.Services.WS.PEF.efrete2.NotaFiscal();

                    // The document sequence number takes the place of the invoice number, and
                    // SerieSigla takes the place of the series.
                    notaFiscal.Numero = documento.NumeroSequenciaDocumento.ToString();
                    notaFiscal.Serie = documento.SerieSigla;
                    notaFiscal.Data = documento.DtEmissaoDocumento;
                    notaFiscal.ValorTotal = documento.ValorMercadoria;
                    notaFiscal.ValorDaMercadoriaPorUnidade = documento.ValorMercadoriaPorUnidade;
                    // A weight below 1 is sent as 1: 0.4 and 0 both become 1, while 2.5 stays 2.5.
                    notaFiscal.QuantidadeDaMercadoriaNoEmbarque = documento.Peso < 1 ? 1 : documento.Peso;

                    if (!string.IsNullOrEmpty(documento.NaturezaMercadoria))
                    {
                        notaFiscal.CodigoNCMNaturezaCarga = Convert.ToInt32(documento.NaturezaMercadoria);
                    }

                    // Uses the same unit mapping as NotasFiscais: 1 is Tonelada, 2 is Kg and
                    // anything else is Indefinido.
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

                    // Uses the same accepted codes as NotasFiscais; an unknown code aborts the
                    // whole list.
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

                    if (notasFiscaisRetorno == null)
                    {
                        notasFiscaisRetorno = new List<Virtual.Services.WS.PEF.efrete2.NotaFiscal>();
                    }
                    notasFiscaisRetorno.Add(notaFiscal);
                }
            }
            catch (Exception)
            {
                throw;
            }

            return notasFiscaisRetorno;
        }

        private String MontarDocumentoViagem(PEF pef)
        {
            // Joins the sequence numbers of all documents with ", ", so documents 101, 102 and 103
            // give "101, 102, 103". The result is null when there are no documents.
            String retorno = null;

            try
            {
                foreach (Documento documento in pef.Documentos)
                {
                    if (String.IsNullOrEmpty(retorno))
                    {
                        retorno = documento.NumeroSequenciaDocumento.ToString();
                    }
                    else
                    {
                        retorno += ", " + documento.NumeroSequenciaDocumento.ToString();
                    }
                }
            }
            catch (Exception)
            {
                // If the loop throws, for example because pef.Documentos is null, the text built
                // so far is returned instead of an error. That text is null when nothing was
                // added.
                return retorno;
            }
            return retorno;
        }

        private ToleranciaDePerdaDeMercadoria toleranciadeperdademercadoriaNotaFiscal(NotaFiscal notafiscal)
        {
            // The argument is not read; every invoice gets tolerance type Nenhum with value 0.
            return new ToleranciaDePerdaDeMercadoria()
                {
                    Tipo = TipoToleranciaDePerdaDeMercadoria.Nenhum,
                    Valor = 0
                };
        }

        private ToleranciaDePerdaDeMercadoria toleranciadeperdademercadoriaDocumento(Documento notafiscal)
        {
            // Like the invoice version, this ignores the document and returns type Nenhum with
            // value 0.
            return new ToleranciaDePerdaDeMercadoria()
            {
                Tipo = TipoToleranciaDePerdaDeMercadoria.Nenhum,
                Valor = 0
            };
        }
    }
}
