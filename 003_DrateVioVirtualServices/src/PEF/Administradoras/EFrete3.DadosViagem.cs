/*
 * Builds the trip-related parts of an e-Frete request from one PEF record: sender and recipient
 * addresses and phones, taxes, driver, payments with optional bank details, the service taker,
 * vehicles and a single trip with its values. Most helpers read only the PEF passed in, but
 * address, driver and observation lookups go through the shared pelvivioConnection field to BLL
 * classes for IBGE city codes, the driver's registration data and stored observations. Composite
 * helpers call narrower ones: Destinatario calls EnderecoDestinatario and TelefonesDestinatario,
 * TomadorServico calls EnderecoTomadorServico, Pagamentos calls informacoesbancarias and Viagens
 * calls ViagemValores. Missing required data is reported by throwing a plain Exception with a
 * Portuguese message, while optional sections are returned as null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.Services.WS.PEF.efrete3;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Types.PEF.Enums;
using System.Text.RegularExpressions;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.BLL;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    public partial class EFrete3 : BaseObject
    {
        /// <summary>
        /// Builds the sender address from pef.Remetente. A missing CEP or a city without an IBGE
        /// code throws instead of returning a partial address.
        /// </summary>
        private Endereco EnderecoRemetente(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            Endereco enderecoRemetente = new Endereco();
            enderecoRemetente.Bairro = pef.Remetente.Bairro;
            enderecoRemetente.Rua = pef.Remetente.Endereco;
            //
            if (!pef.Remetente.Numero.HasValue)
            {
                // A null street number is sent as the literal "S/N" rather than left empty.
                enderecoRemetente.Numero = "S/N";
            }
            else
            {
                enderecoRemetente.Numero = pef.Remetente.Numero.ToString();
            }
            //
            if (!pef.Remetente.Cep.HasValue)
            {
                // Checked before the CEP is formatted and before the city lookup, so a record
                // without a CEP never reaches the database.
                throw new Exception("Não foi possível determinar o CEP do remetente.");
            }
            enderecoRemetente.CEP = String.Format(pef.Remetente.Cep.ToString().LPad(8, '0'), "{0:0000-000");
            //
            Types.Cidade_Parametro cidade = new BLL.Cidade_Parametro(pelvivioConnection).Select(pef.Remetente.Pais, 
                                                                                 pef.Remetente.Uf,
                                                                                 pef.Remetente.Cidade);
            // The city is looked up by country, UF and city name through the shared connection; a
            // match without an IBGE code aborts the build because CodigoMunicipio is filled from
            // it.
            if ( !cidade.CodigoIBGE.HasValue )
            {
                throw new Exception("Não foi possível determinar o código do IBGE do município do remetente.");
            }
            enderecoRemetente.CodigoMunicipio = cidade.CodigoIBGE.Value;
            //
            if (!String.IsNullOrEmpty(pef.Remetente.Complemento))
            {
                // Complement is copied only when it has text, so an empty complement leaves the
                // field at its default.
                enderecoRemetente.Complemento = pef.Remetente.Complemento;
            }
            return enderecoRemetente;
        }

        /// <summary>
        /// Collects up to three sender phones (mobile, fixed, fax). Each is filled only when both
        /// its DDD and its number are present and still non-empty once non-digits are removed;
        /// otherwise that slot of Telefones stays unset.
        /// </summary>
        private Telefones TelefonesRemetente(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            Telefones telefones = new Telefones();
            Telefone telefone = new Telefone();
            // Matches every non-digit, so Replace keeps only digits, e.g. "(11)" becomes "11" and
            // "9876-5432" becomes "98765432".
            Regex formatarTel = new Regex(@"[^\d]");
            string sDDD = "";
            string sNumero = "";
            //
            if (!string.IsNullOrEmpty(pef.Remetente.DddCelular) &&
                !string.IsNullOrEmpty(pef.Remetente.CelularSemDdd))
            {
                // The digits are checked again after stripping, because input made only of
                // punctuation, such as "-", becomes empty here.
                sDDD = formatarTel.Replace(pef.Remetente.DddCelular, "");
                sNumero = formatarTel.Replace(pef.Remetente.CelularSemDdd, "");
                if (!string.IsNullOrEmpty(sDDD) &&
                    !string.IsNullOrEmpty(sNumero))
                {
                    telefone = new Telefone();
                    try
                    {
                        // Convert.ToInt32 fails on values above Int32.MaxValue (2147483647), so a
                        // number with ten or more digits that exceeds it lands in the catch below.
                        telefone.DDD = Convert.ToInt32(sDDD);
                        telefone.Numero = Convert.ToInt32(sNumero);
                    }
                    catch (Exception)
                    {
                        // Any conversion failure is turned into one message naming the sender
                        // code, without the original exception.
                        throw new Exception( "Telefone celular do remetente " + pef.Remetente.Codigo + " está em um formato inválido.");
                    }
                    //
                    telefones.Celular = telefone;
                }
            }
            //
            if (!string.IsNullOrEmpty(pef.Remetente.DddFone) &&
                !string.IsNullOrEmpty(pef.Remetente.FoneSemDdd))
            {
                sDDD = formatarTel.Replace(pef.Remetente.DddFone, "");
                sNumero = formatarTel.Replace(pef.Remetente.FoneSemDdd, "");
                //
                if (!string.IsNullOrEmpty(sDDD) &&
                    !string.IsNullOrEmpty(sNumero))
                {
                    telefone = new Telefone();
                    try
                    {
                        telefone.DDD = Convert.ToInt32(sDDD);
                        telefone.Numero = Convert.ToInt32(sNumero);
                    }
                    catch (Exception)
                    {
                        throw new Exception("Telefone do remetente" + pef.Remetente.Codigo + " está em um formato inválido.");
                    }
                    //
                    telefones.Fixo = telefone;
                }
            }
            //
            if (!string.IsNullOrEmpty(pef.Remetente.DddFax) &&
                !string.IsNullOrEmpty(pef.Remetente.FaxSemDdd))
            {
                sDDD = formatarTel.Replace(pef.Remetente.DddFax, "");
                sNumero = formatarTel.Replace(pef.Remetente.FaxSemDdd, "");
                //
                if (!string.IsNullOrEmpty(sDDD) &&
                    !string.IsNullOrEmpty(sNumero))
                {
                    telefone = new Telefone();
                    try
                    {
                        telefone.DDD = Convert.ToInt32(sDDD);
                        telefone.Numero = Convert.ToInt32(sNumero);
                    }
                    catch (Exception)
                    {
                        throw new Exception("Fax do remetente " + pef.Remetente.Codigo + " está em um formato inválido.");
                    }
                    //
                    telefones.Fax = telefone;
                }
            }

            // May come back with no phone set at all when the sender has no usable numbers.
            return telefones;
        }

        /// <summary>
        /// Returns null when the recipient has no code, so the request carries no recipient;
        /// otherwise fills identity, e-mail, address and phones.
        /// </summary>
        private Destinatario Destinatario(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            Destinatario destinatario = null;
            if (!string.IsNullOrEmpty(pef.Destinatario.Codigo))
            {
                destinatario = new Destinatario();
                // The code is parsed as a CPF/CNPJ number with Convert.ToInt64, so a code with
                // dots, slashes or dashes throws a FormatException here.
                destinatario.CpfOuCnpj = Convert.ToInt64(pef.Destinatario.Codigo);
                destinatario.NomeOuRazaoSocial = pef.Destinatario.RazaoSocial;
                // The recipient is always marked as not responsible for payment.
                destinatario.ResponsavelPeloPagamento = false;
                if (!string.IsNullOrEmpty(pef.Destinatario.Email))
                {
                    destinatario.EMail = pef.Destinatario.Email;
                }
                // Address and phones are built only in this branch, so their CEP and IBGE checks
                // apply only when a recipient code exists.
                destinatario.Endereco = EnderecoDestinatario(pef);
                destinatario.Telefones = TelefonesDestinatario(pef);
            }
            return destinatario;
        }

        /// <summary>
        /// Same steps as EnderecoRemetente applied to pef.Destinatario: "S/N" for a missing number,
        /// an exception for a missing CEP or IBGE code, complement only when filled.
        /// </summary>
        private Endereco EnderecoDestinatario(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            Endereco enderecoDestinatario = new Endereco();
            enderecoDestinatario.Bairro = pef.Destinatario.Bairro;
            enderecoDestinatario.Rua = pef.Destinatario.Endereco;
            //
            if (!pef.Destinatario.Numero.HasValue)
            {
                enderecoDestinatario.Numero = "S/N";
            }
            else
            {
                enderecoDestinatario.Numero = pef.Destinatario.Numero.ToString();
            }
            //
            if (!pef.Destinatario.Cep.HasValue)
            {
                throw new Exception("Não foi possível determinar o CEP do destinatário.");
            }
            enderecoDestinatario.CEP = String.Format(pef.Destinatario.Cep.ToString().LPad(8, '0'), "{0:0000-000");
            //
            Types.Cidade_Parametro cidade = new BLL.Cidade_Parametro(pelvivioConnection).Select(pef.Destinatario.Pais,
                                                                                 pef.Destinatario.Uf,
                                                                                 pef.Destinatario.Cidade);
            if (!cidade.CodigoIBGE.HasValue)
            {
                throw new Exception("Não foi possível determinar o código do IBGE do município do destinatário.");
            }
            enderecoDestinatario.CodigoMunicipio = cidade.CodigoIBGE.Value;
            //
            if (!String.IsNullOrEmpty(pef.Destinatario.Complemento))
            {
                enderecoDestinatario.Complemento = pef.Destinatario.Complemento;
            }
            return enderecoDestinatario;
        }

        /// <summary>
        /// Same rules as TelefonesRemetente applied to pef.Destinatario; each phone is optional and
        /// set only when DDD and number both survive digit stripping and fit in an Int32.
        /// </summary>
        private Telefones TelefonesDestinatario(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            Telefones telefones = new Telefones();
            Telefone telefone = new Telefone();
            Regex formatarTel = new Regex(@"[^\d]");
            string sDDD = "";
            string sNumero = "";
            //
            if (!string.IsNullOrEmpty(pef.Destinatario.DddCelular) &&
                !string.IsNullOrEmpty(pef.Destinatario.CelularSemDdd))
            {
                sDDD = formatarTel.Replace(pef.Destinatario.DddCelular, "");
                sNumero = formatarTel.Replace(pef.Destinatario.CelularSemDdd, "");
                if (!string.IsNullOrEmpty(sDDD) &&
                    !string.IsNullOrEmpty(sNumero))
                {
                    telefone = new Telefone();
                    try
                    {
                        telefone.DDD = Convert.ToInt32(sDDD);
                        telefone.Numero = Convert.ToInt32(sNumero);
                    }
                    catch (Exception)
                    {
                        throw new Exception("Telefone celular do destinatário " + pef.Destinatario.Codigo + " está em um formato inválido.");
                    }
                    //
                    telefones.Celular = telefone;
                }
            }
            //
            if (!string.IsNullOrEmpty(pef.Destinatario.DddFone) &&
                !string.IsNullOrEmpty(pef.Destinatario.FoneSemDdd))
            {
                sDDD = formatarTel.Replace(pef.Destinatario.DddFone, "");
                sNumero = formatarTel.Replace(pef.Destinatario.FoneSemDdd, "");
                //
                if (!string.IsNullOrEmpty(sDDD) &&
                    !string.IsNullOrEmpty(sNumero))
                {
                    telefone = new Telefone();
                    try
                    {
                        telefone.DDD = Convert.ToInt32(sDDD);
                        telefone.Numero = Convert.ToInt32(sNumero);
                    }
                    catch (Exception)
                    {
                        throw new Exception("Telefone do destinatário " + pef.Destinatario.Codigo + " está em um formato inválido.");
                    }
                    //
                    telefones.Fixo = telefone;
                }
            }
            //
            if (!string.IsNullOrEmpty(pef.Destinatario.DddFax) &&
                !string.IsNullOrEmpty(pef.Destinatario.FaxSemDdd))
            {
                sDDD = formatarTel.Replace(pef.Destinatario.DddFax, "");
                sNumero = formatarTel.Replace(pef.Destinatario.FaxSemDdd, "");
                //
                if (!string.IsNullOrEmpty(sDDD) &&
                    !string.IsNullOrEmpty(sNumero))
                {
                    telefone = new Telefone();
                    try
                    {
                        telefone.DDD = Convert.ToInt32(sDDD);
                        telefone.Numero = Convert.ToInt32(sNumero);
                    }
                    catch (Exception)
                    {
                        throw new Exception("Fax do destinatário " + pef.Destinatario.Codigo + " está em um formato inválido.");
                    }
                    //
                    telefones.Fax = telefone;
                }
            }

            return telefones;
        }

        /// <summary>
        /// Copies the withheld taxes from the PEF totals, clamping zero or negative totals to 0,
        /// e.g. an IRRF of -5 is sent as 0.
        /// </summary>
        private Impostos Impostos(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            Impostos imposto = new Impostos();

            if (pef.ValorTotalIRRF > 0)
            {
                imposto.IRRF = pef.ValorTotalIRRF;
            }
            else
            {
                imposto.IRRF = 0;
            }

            if (pef.ValorTotalSestSenat > 0)
            {
                imposto.SestSenat = pef.ValorTotalSestSenat;
            }
            else
            {
                imposto.SestSenat = 0;
            }

            if (pef.ValorTotalINSS > 0)
            {
                imposto.INSS = pef.ValorTotalINSS;
            }
            else
            {
                imposto.INSS = 0;
            }

            // ISSQN is always sent as 0; no PEF value feeds it.
            imposto.ISSQN = 0;

            return imposto;
        }

        /// <summary>
        /// Builds the driver from pef.Motorista plus the registration record read through
        /// Cadastro_Continua. Unlike sender and recipient, the driver's mobile phone is mandatory
        /// and every missing piece throws.
        /// </summary>
        private Motorista Motorista(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            Motorista motorista = new Motorista();
            // The registration record is fetched by the driver code before any validation, so this
            // database call happens even when the phone checks below fail.
            Types.Cadastro_Continua cadastroContinua = new BLL.Cadastro_Continua(pelvivioConnection)
                .Select(pef.Motorista.Codigo);
            //
            motorista.CpfOuCnpj = Convert.ToInt64(pef.Motorista.Codigo);

            try
            {
                // The licence number must convert to an Int64; a value with letters or separators
                // throws and is reported as an invalid licence.
                motorista.CNH = Convert.ToInt64(cadastroContinua
                    .NumeroRegistroCarteiraHabilitacao);
            }
            catch (Exception)
            {
                throw new Exception("Carteira de habilitação do Motorista está em um formato inválido.");
            }

            Telefone telefoneMotorista = new Telefone();
            // The raw DDD and number are checked first, then checked again after non-digits are
            // removed, so "()" passes here but fails at the later check with the same message.
            if (string.IsNullOrEmpty(pef.Motorista.DddCelular))
            {
                throw new Exception("Motorista não possui DDD do celular informado.");
            }
            if (string.IsNullOrEmpty(pef.Motorista.CelularSemDdd))
            {
                throw new Exception("Motorista não possui celular informado.");
            }
            Regex formatarTel = new Regex(@"[^\d]");
            string sDDD = formatarTel.Replace(pef.Motorista.DddCelular, "");
            string sNumero = formatarTel.Replace(pef.Motorista.CelularSemDdd, "");
            // Catches values that held only punctuation and became empty after stripping.
            if (string.IsNullOrEmpty(sDDD))
            {
                throw new Exception("Motorista não possui DDD do celular informado.");
            }
            if (string.IsNullOrEmpty(sNumero))
            {
                throw new Exception("Motorista não possui celular informado.");
            }
            try
            {
                // Both parts must fit in an Int32; otherwise the phone is reported as invalid.
                telefoneMotorista.DDD = Convert.ToInt32(sDDD);
                telefoneMotorista.Numero = Convert.ToInt32(sNumero);
            }
            catch (Exception)
            {
                throw new Exception("Telefone do Motorista está em um formato inválido.");
            }

            motorista.Celular = telefoneMotorista;

            return motorista;
        }

        /// <summary>
        /// Reads the observations stored for this PEF (group, company, sequence) and keeps the text
        /// of those not flagged as errors. Returns null rather than an empty list when none
        /// qualify.
        /// </summary>
        private List<string> ObservacoesAoCredenciado(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            List<string> observacoes = null;
            BLL.PagamentoEletronicoFrete pefBLL = new BLL.PagamentoEletronicoFrete(pelvivioConnection);
            List<DrateVio.Virtual.Types.PEF.PEFSelectObservacoesCredenciado> listaObservacoes = 
                pefBLL.SelectPEFObservacoesCredenciado(pef.Grupo, pef.Empresa, pef.SequenciaPEF);
            foreach (DrateVio.Virtual.Types.PEF.PEFSelectObservacoesCredenciado obs in listaObservacoes)
            {
                // Entries marked Erro or with empty content are skipped.
                if (!obs.Erro && !string.IsNullOrEmpty(obs.Conteudo))
                {
                    if (observacoes == null)
                    {
                        observacoes = new List<string>();
                    }
                    observacoes.Add(obs.Conteudo);
                }
            }
            // The list is created lazily on the first kept observation, which is why a PEF with
            // none yields null.
            return observacoes;
        }

        /// <summary>
        /// Turns each PEF instalment into a Pagamento tied to the given trip document. Returns null
        /// when there are no instalments, since the list is created only inside the loop.
        /// </summary>
        private List<Pagamento> Pagamentos(DrateVio.Virtual.Types.PEF.PEF pef, string pDocumentoViagem)
        {
            List<Pagamento> pagamentos = null;
            foreach (DrateVio.Virtual.Types.PEF.Parcela parcela in pef.Parcelas)
            {
                //
                if (pagamentos == null)
                {
                    pagamentos = new List<Pagamento>();
                }
                //
                Pagamento pagamento = new Pagamento();
                // The client payment id is the instalment id as text, and the release date is its
                // due date.
                pagamento.IdPagamentoCliente = parcela.IDParcelaPEF.ToString();
                pagamento.DataDeLiberacao = parcela.DtVencimento;
                pagamento.Valor = parcela.Valor;
                //
                if (pef.EfreteEmissaoGratuita == 1)
                {
                    // Same rule as in Viagens: EfreteEmissaoGratuita equal to 1 means bank
                    // transfer, any other value means eFRETE; both places must agree for a trip.
                    pagamento.TipoPagamento = TipoPagamento.TransferenciaBancaria;
                }
                else
                {
                    pagamento.TipoPagamento = TipoPagamento.eFRETE;
                }
                // Quitacao and Adiantamento map to their own categories, while Informado and
                // Pedagio both become SemCategoria; any other calculation type leaves Categoria at
                // its default.
                switch (parcela.TipoCalculo)
                {
                    case DrateVio.Virtual.Types.Enums.TipoCalculo.Quitacao:
                        pagamento.Categoria = CategoriaPagamento.Quitacao;
                        break;
                    case DrateVio.Virtual.Types.Enums.TipoCalculo.Informado:
                        pagamento.Categoria = CategoriaPagamento.SemCategoria;
                        break;
                    case DrateVio.Virtual.Types.Enums.TipoCalculo.Adiantamento:
                        pagamento.Categoria = CategoriaPagamento.Adiantamento;
                        break;
                    case DrateVio.Virtual.Types.Enums.TipoCalculo.Pedagio:
                        pagamento.Categoria = CategoriaPagamento.SemCategoria;
                        break;
                }
                //
                DrateVio.Virtual.Types.DUV duv = pef.Manifestos.FirstOrDefault();
                // Every payment points to the same trip document passed in by the caller.
                pagamento.Documento = pDocumentoViagem;
                //
                if (pagamento.TipoPagamento == TipoPagamento.TransferenciaBancaria)
                {
                    // Bank details are attached only for bank transfers; eFRETE payments go out
                    // without them.
                    pagamento.InformacoesBancarias = informacoesbancarias(parcela);
                }
                //
                pagamentos.Add(pagamento);
            }

            return pagamentos;
        }

        /// <summary>
        /// Maps an instalment's stored deposit data to the web-service bank structure: account
        /// type, bank code, and branch and account with an optional check digit.
        /// </summary>
        private InformacoesBancarias informacoesbancarias(DrateVio.Virtual.Types.PEF.Parcela parcela)
        {
            InformacoesBancarias informacoesBancarias = new InformacoesBancarias();

            // ContaCorrente, ContaPoupanca and NaoInformado map to ContaCorrente, ContaPoupanca
            // and Indefinido; any other value leaves TipoConta at its default.
            if (parcela.InformacoesPagto.TipoConta == TipoContaDepositoFrete.ContaCorrente)
            {
                informacoesBancarias.TipoConta = TipoConta.ContaCorrente;
            }
            else if (parcela.InformacoesPagto.TipoConta == TipoContaDepositoFrete.ContaPoupanca)
            {
                informacoesBancarias.TipoConta = TipoConta.ContaPoupanca;
            }
            else if (parcela.InformacoesPagto.TipoConta == TipoContaDepositoFrete.NaoInformado)
            {
                informacoesBancarias.TipoConta = TipoConta.Indefinido;
            }

            // The bank is sent as the text form of the stored Banco value.
            informacoesBancarias.InstituicaoBancaria = parcela.InformacoesPagto.Banco.ToString();

            if (!string.IsNullOrEmpty(parcela.InformacoesPagto.DigitoAgencia))
            {
                // With a check digit, the branch is sent as "AgenciaComDigito-DigitoAgencia", e.g.
                // "1234" and "5" give "1234-5"; without one, plain Agencia is sent.
                informacoesBancarias.Agencia = string.Format("{0}-{1}", parcela.InformacoesPagto.AgenciaComDigito, parcela.InformacoesPagto.DigitoAgencia);
            }
            else
            {
                informacoesBancarias.Agencia = parcela.InformacoesPagto.Agencia;
            }

            if (!string.IsNullOrEmpty(parcela.InformacoesPagto.DigitoConta))
            {
                // Same pattern for the account: "ContaComDigito-DigitoConta" when a digit exists,
                // plain Conta otherwise.
                informacoesBancarias.Conta = string.Format("{0}-{1}", parcela.InformacoesPagto.ContaComDigito, parcela.InformacoesPagto.DigitoConta);
            }
            else
            {
                informacoesBancarias.Conta = parcela.InformacoesPagto.Conta;
            }
            //
            return informacoesBancarias;
        }

        private Subcontratante Subcontratante(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            Subcontratante subcontratante = new Subcontratante();

            return null;
        }

        /// <summary>
        /// Builds the service taker. Its document number always comes from CnpjFilialContratante,
        /// while name, e-mail and address come from pef.Contratante only when the contracting party
        /// has a code.
        /// </summary>
        private TomadorServico TomadorServico(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            TomadorServico tomador = new TomadorServico();
            // Convert.ToInt64 requires a digits-only CNPJ here and throws before anything else is
            // filled.
            tomador.CpfOuCnpj = Convert.ToInt64(pef.CnpjFilialContratante);
            //
            if (!String.IsNullOrEmpty(pef.Contratante.Codigo))
            {
                // Without a contracting-party code the taker carries only the CNPJ, and the
                // address check below is never run.
                tomador.NomeOuRazaoSocial = pef.Contratante.RazaoSocial;
                if (!String.IsNullOrEmpty(pef.Contratante.Email))
                {
                    tomador.EMail = pef.Contratante.Email;
                }
                tomador.Endereco = EnderecoTomadorServico(pef);
                // Phones are never sent for the service taker.
                tomador.Telefones = null;
            }
            //
            return tomador;
        }

        /// <summary>
        /// Same address steps as for sender and recipient applied to pef.Contratante, with missing
        /// CEP or IBGE code throwing; no complement is copied here.
        /// </summary>
        private Endereco EnderecoTomadorServico(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            Endereco enderecoTomador = new Endereco();
            enderecoTomador.Bairro = pef.Contratante.Bairro;
            enderecoTomador.Rua = pef.Contratante.Endereco;
            //
            if (!pef.Contratante.Numero.HasValue)
            {
                enderecoTomador.Numero = "S/N";
            }
            else
            {
                enderecoTomador.Numero = pef.Contratante.Numero.ToString();
            }
            //
            if (!pef.Contratante.Cep.HasValue)
            {
                throw new Exception("Não foi possível determinar o CEP do tomador de serviço.");
            }
            enderecoTomador.CEP = String.Format(pef.Contratante.Cep.ToString().LPad(8, '0'), "{0:0000-000");
            //
            Types.Cidade_Parametro cidade = new BLL.Cidade_Parametro(pelvivioConnection).Select(pef.Contratante.Pais,
                                                                                 pef.Contratante.Uf,
                                                                                 pef.Contratante.Cidade);
            if (!cidade.CodigoIBGE.HasValue)
            {
                throw new Exception("Não foi possível determinar o código do IBGE do município do tomador de serviço.");
            }
            enderecoTomador.CodigoMunicipio = cidade.CodigoIBGE.Value;
            //
            return enderecoTomador;
        }

        /// <summary>
        /// Lists the vehicle plates in order: the tractor first, then trailers 1, 2 and 3. Returns
        /// null when there is no tractor plate.
        /// </summary>
        private List<WS.PEF.efrete3.Veiculo> Veiculos(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            List<WS.PEF.efrete3.Veiculo> veiculos = null;
            //
            if (!string.IsNullOrEmpty(pef.PlacaVeiculo))
            {
                // Trailers are read only inside this branch, so trailer plates without a tractor
                // plate are ignored.
                veiculos = new List<WS.PEF.efrete3.Veiculo>();
                WS.PEF.efrete3.Veiculo veiculo = new WS.PEF.efrete3.Veiculo();
                veiculo.Placa = pef.PlacaVeiculo;
                veiculos.Add(veiculo);
                //
                if (!string.IsNullOrEmpty(pef.PlacaCarreta1))
                {
                    // Each trailer is added only when its plate has text, so an empty trailer 1
                    // with a filled trailer 2 gives a two-item list of tractor and trailer 2.
                    veiculo = new WS.PEF.efrete3.Veiculo();
                    veiculo.Placa = pef.PlacaCarreta1;
                    veiculos.Add(veiculo);
                }
                //
                if (!string.IsNullOrEmpty(pef.PlacaCarreta2))
                {
                    veiculo = new WS.PEF.efrete3.Veiculo();
                    veiculo.Placa = pef.PlacaCarreta2;
                    veiculos.Add(veiculo);
                }
                //
                if (!string.IsNullOrEmpty(pef.PlacaCarreta3))
                {
                    veiculo = new WS.PEF.efrete3.Veiculo();
                    veiculo.Placa = pef.PlacaCarreta3;
                    veiculos.Add(veiculo);
                }
            }

            return veiculos;

        }

        /// <summary>
        /// Builds the request's single trip: document, origin and destination IBGE codes and CEPs,
        /// distance, values, payment type and the cargo document list.
        /// </summary>
        private List<Viagem> Viagens(DrateVio.Virtual.Types.PEF.PEF pef, string pDocumentoViagem)
        {
            Viagem viagem = new Viagem();
            viagem.DocumentoViagem = pDocumentoViagem;
            // Both addresses are cast to EnderecoGenerico, which throws InvalidCastException for
            // any other type; a missing IBGE code leaves the municipality at its default instead
            // of failing.
            if (((EnderecoGenerico)pef.EnderecoOrigem).CodigoIbgeCidade.HasValue)
            {
                viagem.CodigoMunicipioOrigem = ((EnderecoGenerico)pef.EnderecoOrigem).CodigoIbgeCidade.Value;
            }
            if (((EnderecoGenerico)pef.EnderecoDestino).CodigoIbgeCidade.HasValue)
            {
                viagem.CodigoMunicipioDestino = ((EnderecoGenerico)pef.EnderecoDestino).CodigoIbgeCidade.Value;
            }
            // The trip CEPs come from sender and recipient, left-padded to eight digits, e.g.
            // 1310100 becomes "01310100"; a missing CEP is sent as null.
            viagem.CepOrigem = pef.Remetente.Cep.HasValue ? pef.Remetente.Cep.Value.ToString().PadLeft(8, '0') : null;
            viagem.CepDestino = pef.Destinatario.Cep.HasValue ? pef.Destinatario.Cep.Value.ToString().PadLeft(8, '0') : null;
            //
            if (!pef.Agregado)
            {
                // Distance is sent only when the PEF is not Agregado; Convert.ToUInt32 throws on a
                // negative or overflowing value.
                viagem.DistanciaPercorrida = Convert.ToUInt32(pef.extensaotrajeto);
            }
            viagem.Valores = ViagemValores(pef);
            //
            if (pef.EfreteEmissaoGratuita == 1)
            {
                // Uses the same EfreteEmissaoGratuita rule as Pagamentos so the trip and its
                // payments share one payment type.
                viagem.TipoPagamento = TipoPagamento.TransferenciaBancaria;
            }
            else
            {
                viagem.TipoPagamento = TipoPagamento.eFRETE;
            }

            List<NotaFiscal> notasFiscais = null;

            // EnviarComposicaoAdministradora equal to 1 selects DocumentosCarga, any other value
            // selects NotasFiscais; either may return null.
            if (pef.EnviarComposicaoAdministradora == 1)
            {
                notasFiscais = DocumentosCarga(pef);
            }
            else
            {
                notasFiscais = NotasFiscais(pef);
            }

            // When no notes are returned, NotasFiscais stays unset rather than becoming an empty
            // array.
            if(notasFiscais != null)
            {
                viagem.NotasFiscais = notasFiscais.ToArray();
            }

            // Always one trip per PEF.
            return new List<Viagem>() { viagem };
        }

        /// <summary>
        /// Computes the trip amounts. TotalOperacao is freight plus INSS, IRRF and Sest/Senat, plus
        /// type-1 freight items minus type-2 items, while TotalViagem counts only advance and
        /// settlement instalments.
        /// </summary>
        private ViagemValores ViagemValores(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            ViagemValores viagemValores = new ViagemValores();

            // TotalOperacao são os impostos + o total do frete (somado os itens de acréscimo e decréscimo dele)
            viagemValores.TotalOperacao = pef.ValorTotalFrete + pef.ValorTotalINSS + pef.ValorTotalIRRF + pef.ValorTotalSestSenat;

            // Example: freight 1000, INSS 50, IRRF 20 and Sest/Senat 10 give 1080; with type-1
            // items summing 100 and type-2 items summing 30 the total becomes 1150. Items of any
            // other type are ignored.
            decimal acrescimos = pef.FreteItem.Where(i => i.Tipo == 1).Sum(i => i.Valor);
            decimal decrescimos = pef.FreteItem.Where(i => i.Tipo == 2).Sum(i => i.Valor);
            viagemValores.TotalOperacao = viagemValores.TotalOperacao + acrescimos - decrescimos;

            // Instalments are grouped by TipoCalculo; Informado and Pedagio instalments count in
            // neither total.
            viagemValores.TotalDeAdiantamento = pef.Parcelas.Where(x => x.TipoCalculo == TipoCalculo.Adiantamento)
                                                            .Sum(x => x.Valor); //Parcelas de adiantamento
            viagemValores.TotalDeQuitacao = pef.Parcelas.Where(x => x.TipoCalculo == TipoCalculo.Quitacao)
                                                        .Sum(x => x.Valor); // Parcelas de quitação
            // Example: advances of 400 and a settlement of 600 give 1000, even if the PEF also has
            // an 80 toll instalment.
            viagemValores.TotalViagem = viagemValores.TotalDeAdiantamento + viagemValores.TotalDeQuitacao; // Soma das parcelas de adiantamento com as de quitação.

            if (pef.ValorTotalPedagio > 0)
            {
                // Toll is copied only when positive; zero or negative totals are sent as 0.
                viagemValores.Pedagio = pef.ValorTotalPedagio;
            }
            else
            {
                viagemValores.Pedagio = 0;
            }

            // Fuel, other credits, insurance and other debits are always sent as 0 with null
            // justifications.
            viagemValores.Combustivel = 0;

            viagemValores.OutrosCreditos = 0;
            viagemValores.JustificativaOutrosCreditos = null;
            viagemValores.Seguro = 0;
            viagemValores.OutrosDebitos = 0;
            viagemValores.JustificativaOutrosDebitos = null;
            //
            return viagemValores;
        }

    }
}
