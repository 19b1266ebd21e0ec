/*
 * Sends additional payment installments and additional trips for an existing operation to the
 * e-Frete PefService web service, and turns each reply into a RetornoWSDrateVio.
 * AdicionarPagamento and AdicionarViagem follow the same path: Login, build the request from the
 * PEF, set up a PefService, call it, wrap the reply in a RetornoWSAdministradora, then save and
 * store the sent and returned XML. The PefService setup is a certificate only when there is no
 * token, a proxy, a URL read through the connection, a five-minute timeout and TLS 1.2. The
 * request builders read the shared efretetoken and efreteHash fields. Configuracao.UrlWebService
 * is set before the reply is processed, so the serialized XML names that URL. The fiscal-note
 * helpers map notes or documents into the service's NotaFiscal type with a tolerance of type
 * Nenhum and value 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.PEF;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.PEF.efrete3;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.Util.Structs;
using NotaFiscal = DrateVio.Virtual.Services.WS.PEF.efrete3.NotaFiscal;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    public partial class EFrete3 : BaseObject
    {
        /// <summary>
        /// Maps every fiscal note of every document into the service's NotaFiscal type. The result
        /// stays null when there are no notes. Any exception, including the NotImplementedException
        /// for an unknown calculation type or a FormatException from the cargo code, ends the loop
        /// and is passed on to the caller.
        /// </summary>
        private List<NotaFiscal> NotasFiscais(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            List<NotaFiscal> nnf = null;
            try
            {

                // Notes from all documents are flattened into one list, kept in document order and
                // then in note order within each document.
                foreach (Documento documento in pef.Documentos)
                {
                    foreach (DrateVio.Virtual.Types.PEF.NotaFiscal notafiscal in documento.NotasFiscais)
                    {
                        NotaFiscal nf = new NotaFiscal();
                        nf.Numero = notafiscal.NumeroNotaFiscal.ToString();
                        nf.Serie = notafiscal.SerieNotaFiscal;
                        nf.Data = notafiscal.DtEmissaoNotaFiscal;
                        nf.ValorTotal = notafiscal.ValorTotal;
                        nf.ValorDaMercadoriaPorUnidade = notafiscal.ValorMercadoriaPorUnidade;
                        nf.QuantidadeDaMercadoriaNoEmbarque = notafiscal.QuantidadeMercadoriaEmbarque;
                        if (!string.IsNullOrEmpty(notafiscal.CodigoOmaNaturezaMercadoria))
                        {
                            // Convert.ToInt32 throws on non-numeric text and on values beyond int
                            // range. That throw is passed on to the caller by the outer handler.
                            nf.CodigoNCMNaturezaCarga = Convert.ToInt32(notafiscal.CodigoOmaNaturezaMercadoria);
                        }
                        // Unit code 1 maps to ton and 2 to kg. Any other code, for example 0 or 5,
                        // becomes Indefinido without an error.
                        switch (notafiscal.UnidadeMedidaMercadoria)
                        {
                            case 1:
                                nf.UnidadeDeMedidaDaMercadoria = UnidadeDeMedidaDaMercadoria.Tonelada;
                                break;
                            case 2:
                                nf.UnidadeDeMedidaDaMercadoria = UnidadeDeMedidaDaMercadoria.Kg;
                                break;
                            default:
                                nf.UnidadeDeMedidaDaMercadoria = UnidadeDeMedidaDaMercadoria.Indefinido;
                                break;
                        }
                        // Unlike the unit, an unknown calculation type throws. The catch below
                        // passes it on to the caller.
                        switch (notafiscal.TipoCalculo)
                        {
                            case 1:
                                nf.TipoDeCalculo = ViagemTipoDeCalculo.SemQuebra;
                                break;
                            case 2:
                                nf.TipoDeCalculo = ViagemTipoDeCalculo.QuebraSomenteUltrapassado;
                                break;
                            case 3:
                                nf.TipoDeCalculo = ViagemTipoDeCalculo.QuebraIntegral;
                                break;
                            default:
                                throw new NotImplementedException(string.Format("Tipo de Calculo {0} não está implementado. ", notafiscal.TipoCalculo));
                        }
                        // Every note gets the same tolerance, because the helper does not read the
                        // note.
                        nf.ToleranciaDePerdaDeMercadoria = toleranciadeperdademercadoriaNotaFiscal(notafiscal);
                        if (nnf == null)
                        {
                            nnf = new List<NotaFiscal>();
                        }
                        nnf.Add(nf);
                    }
                }

            }
            catch (Exception)
            {
                // The bare throw keeps the original stack trace for the caller.
                throw;
            }
            return nnf;
        }

        /// <summary>
        /// Builds one NotaFiscal per transport document, not per note, from the document's own
        /// totals. It has the same lazy-null and exception-propagating behaviour as
        /// NotasFiscais.
        /// </summary>
        private List<NotaFiscal> DocumentosCarga(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            List<NotaFiscal> nnf = null;
            try
            {

                foreach (Documento documento in pef.Documentos)
                {
                    NotaFiscal nf = new NotaFiscal();
                    // Numero and Serie come from the document's sequence number and series sigla,
                    // and the date from the document's issue date.
                    nf.Numero = documento.NumeroSequenciaDocumento.ToString();
                    nf.Serie = documento.SerieSigla;
                    nf.Data = documento.DtEmissaoDocumento;
                    nf.ValorTotal = documento.ValorMercadoria;
                    nf.ValorDaMercadoriaPorUnidade = documento.ValorMercadoriaPorUnidade;
                    // The quantity has a floor of 1. For example, Peso 0.4 or 0 is sent as 1,
                    // while Peso 25 is sent as 25.
                    nf.QuantidadeDaMercadoriaNoEmbarque = documento.Peso >= 1 ? documento.Peso : 1;
                    if (!string.IsNullOrEmpty(documento.NaturezaMercadoria))
                    {
                        // As in NotasFiscais, non-numeric or out-of-range text makes
                        // Convert.ToInt32 throw, and the catch passes the exception on.
                        nf.CodigoNCMNaturezaCarga = Convert.ToInt32(documento.NaturezaMercadoria);
                    }
                    switch (documento.UnidadeMedidaMercadoria)
                    {
                        case 1:
                            nf.UnidadeDeMedidaDaMercadoria = UnidadeDeMedidaDaMercadoria.Tonelada;
                            break;
                        case 2:
                            nf.UnidadeDeMedidaDaMercadoria = UnidadeDeMedidaDaMercadoria.Kg;
                            break;
                        default:
                            nf.UnidadeDeMedidaDaMercadoria = UnidadeDeMedidaDaMercadoria.Indefinido;
                            break;
                    }
                    // Same mapping as NotasFiscais. An unknown TipoCalculo throws
                    // NotImplementedException, which ends the loop over all documents.
                    switch (documento.TipoCalculo)
                    {
                        case 1:
                            nf.TipoDeCalculo = ViagemTipoDeCalculo.SemQuebra;
                            break;
                        case 2:
                            nf.TipoDeCalculo = ViagemTipoDeCalculo.QuebraSomenteUltrapassado;
                            break;
                        case 3:
                            nf.TipoDeCalculo = ViagemTipoDeCalculo.QuebraIntegral;
                            break;
                        default:
                            throw new NotImplementedException(string.Format("Tipo de Calculo {0} não está implementado. ", documento.TipoCalculo));
                    }
                    nf.ToleranciaDePerdaDeMercadoria = toleranciadeperdademercadoriaDocumento(documento);
                    if (nnf == null)
                    {
                        nnf = new List<NotaFiscal>();
                    }
                    nnf.Add(nf);
                }

            }
            catch (Exception)
            {
                throw;
            }
            return nnf;
        }

        /// <summary>
        /// Joins the sequence numbers of all documents with ", ", so documents 101 and 102 give
        /// "101, 102". With no documents it returns null. If an exception arises during the loop,
        /// it returns the text built so far instead of throwing. Pagamentos3 uses the result as the
        /// payment's Documento.
        /// </summary>
        private string MontarDocumentoViagem(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            string doc = null;
            try
            {

                foreach (DrateVio.Virtual.Types.PEF.Documento documento in pef.Documentos)
                {

                    // The first number is taken alone so that the result does not start with a
                    // separator.
                    if (string.IsNullOrEmpty(doc))
                    {
                        doc = documento.NumeroSequenciaDocumento.ToString();
                    }
                    else
                    {
                        doc += ", " + documento.NumeroSequenciaDocumento.ToString();
                    }
                }
            }
            catch (Exception)
            {
                return doc;
            }
            return doc;
        }

        /// <summary>
        /// Returns tipo Nenhum with Valor 0 whatever note is passed; the parameter is not read.
        /// </summary>
        private ToleranciaDePerdaDeMercadoria toleranciadeperdademercadoriaNotaFiscal(DrateVio.Virtual.Types.PEF.NotaFiscal notafiscal)
        {
            ToleranciaDePerdaDeMercadoria toleranciadeperdademercadoria = new ToleranciaDePerdaDeMercadoria();
            toleranciadeperdademercadoria.Tipo = TipoToleranciaDePerdaDeMercadoria.Nenhum;
            toleranciadeperdademercadoria.Valor = 0;

            return toleranciadeperdademercadoria;

        }

        /// <summary>
        /// Gives the same tolerance of tipo Nenhum and Valor 0 for documents; the Documento passed
        /// in is not read.
        /// </summary>
        private ToleranciaDePerdaDeMercadoria toleranciadeperdademercadoriaDocumento(DrateVio.Virtual.Types.PEF.Documento notafiscal)
        {
            ToleranciaDePerdaDeMercadoria toleranciadeperdademercadoria = new ToleranciaDePerdaDeMercadoria();
            toleranciadeperdademercadoria.Tipo = TipoToleranciaDePerdaDeMercadoria.Nenhum;
            toleranciadeperdademercadoria.Valor = 0;

            return toleranciadeperdademercadoria;

        }

        /// <summary>
        /// Sends the PEF's installments as additional payments and reports the outcome. Grupo,
        /// Empresa and SequenciaPEF are copied first, so even a failed call returns a result that
        /// names its PEF. Sucesso ends as the service's verdict, and SituacaoEnvio as Processado or
        /// ProcessadaComErro. Any exception becomes ProcessadaComErro with code 1.
        /// </summary>
        public RetornoWSDrateVio AdicionarPagamento(DrateVio.Virtual.Types.PEF.PEF pPef)
        {

            RetornoWSDrateVio RetornoWSDrateVio = new RetornoWSDrateVio(true);

            RetornoWSDrateVio.GrupoPEF = pPef.Grupo;
            RetornoWSDrateVio.EmpresaPEF = pPef.Empresa;
            RetornoWSDrateVio.SequenciaPEF = pPef.SequenciaPEF;
            RetornoWSDrateVio.Sucesso = true;
            try
            {
                // Login runs before the request is built, so GerarXmlAdicionarPagamento reads
                // efretetoken as it stands after this call.
                Login(pPef.SequenciaPEF, (int)pPef.Administradora);
                AdicionarPagamentoRequest enviar = GerarXmlAdicionarPagamento(pPef);

                using (PefService pefAdicionarPagamento = new PefService())
                {
                    // The client certificate, found by the configured serial, is attached only
                    // when there is no token. When a token exists, the request carries it in Token
                    // instead.
                    if (string.IsNullOrEmpty(efretetoken))
                    {
                        pefAdicionarPagamento.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    }
                    pefAdicionarPagamento.Proxy = DrateVio.Virtual.Util.Helpers.Network.CreateWebProxy(proxy);
                    // The URL is looked up through the connection for EFrete3, the configured
                    // environment and Operacao.EnvioCarga. AdicionarViagem uses the same
                    // operation.
                    pefAdicionarPagamento.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(
                        pelvivioConnection,
                        Adiministradora.EFrete3,
                        Configuracao.AmbienteEmissao,
                        Operacao.EnvioCarga
                   );
                    // Stored in Configuracao before ProcessarRetornoAdicionarPagamento runs,
                    // because that method writes this URL into the serialized XML.
                    Configuracao.UrlWebService = pefAdicionarPagamento.Url;
                    // The timeout is in milliseconds, so 300000 is five minutes.
                    pefAdicionarPagamento.Timeout = 300000;
                    // ServicePointManager.SecurityProtocol is process-wide, so this setting also
                    // holds for connections the process opens later.
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    AdicionarPagamentoResponse retorno = pefAdicionarPagamento.AdicionarPagamento(enviar);
                    RetornoWSDrateVio.Sucesso = retorno.Sucesso;
                    RetornoWSAdministradora retornoWS = ProcessarRetornoAdicionarPagamento(enviar, retorno);

                    // Here the XML is saved before it is stored in the database. If SaveXml
                    // throws, the outer catch reports ProcessadaComErro and the Gravar step below
                    // does not run.
                    SaveXml("AdicionarPagamento", pPef.SequenciaPEF.ToString(), (XmlDocument)retornoWS.ArquivoEnvio, (XmlDocument)retornoWS.ArquivoRetorno);

                    try
                    {
                        if (retornoWS.ArquivoRetorno != null)
                        {
                            // Files are stored only when a reply file exists. The empty catch
                            // swallows any storage failure, so the outcome of the service call is
                            // still returned.
                            PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection,
                                                                     pPef.Grupo,
                                                                     pPef.Empresa,
                                                                     pPef.SequenciaPEF,
                                                                     retornoWS.AdministradoraPEF,
                                                                     TipoProcessamento.AdicionarPagamentoIntegracao,
                                                                     null,
                                                                     retornoWS.ArquivoEnvio,
                                                                     retornoWS.ArquivoRetorno);
                        }
                    }
                    catch { }

                    // Descriptions are appended with no separator, so "Erro A" and then "Erro B"
                    // give "Erro AErro B". ProcessarRetorno adds one message, whose description is
                    // null when the reply has no Excecao, and appending null adds nothing.
                    retornoWS.Mensagens.ForEach(x => RetornoWSDrateVio.MensagemCompleta += x.Descricao);
                    if (retorno.Sucesso)
                    {
                        RetornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Processado;
                    }
                    else
                    {
                        RetornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.ProcessadaComErro;
                    }
                }
            }
            catch (Exception ex)
            {
                // The message is replaced, not appended to. Failure is also recorded when the
                // service answered but a later step threw.
                RetornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.ProcessadaComErro;
                RetornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                RetornoWSDrateVio.MensagemCompleta = ex.Message;
                RetornoWSDrateVio.Sucesso = false;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(RetornoWSDrateVio.MensagemCompleta);
                // The message and the stack trace go to the connection's log as separate lines.
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.log);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.log);
            }
            return RetornoWSDrateVio;
        }



        /// <summary>
        /// Token is set only when one exists. The integrator hash is always set, the version is
        /// fixed at 3, and the operation is identified by the administrator's CIOT number.
        /// </summary>
        private AdicionarPagamentoRequest GerarXmlAdicionarPagamento(DrateVio.Virtual.Types.PEF.PEF pef)
        {

            AdicionarPagamentoRequest enviar = new AdicionarPagamentoRequest();
            if (!string.IsNullOrEmpty(efretetoken))
            {
                enviar.Token = efretetoken;
            }
            enviar.Integrador = efreteHash;
            enviar.Versao = 3;
            enviar.CodigoIdentificacaoOperacao = pef.NumeroCIOTAdministradoraPef;

            // Pagamentos stays unset when the PEF has no installments, because Pagamentos3 then
            // returns null.
            List<Pagamento3> pagamentos = Pagamentos3(pef);
            if (pagamentos != null)
            {
                enviar.Pagamentos = pagamentos.ToArray();
            }

            return enviar;
        }

        /// <summary>
        /// Builds one Pagamento3 per installment, or returns null when there are none. Type,
        /// category, document reference and bank data are chosen for each installment from the
        /// installment itself and from PEF-level flags.
        /// </summary>
        private List<Pagamento3> Pagamentos3(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            List<Pagamento3> Pagamentos = null;

            foreach (DrateVio.Virtual.Types.PEF.Parcela parcela in pef.Parcelas)
            {
                if (Pagamentos == null)
                {
                    Pagamentos = new List<Pagamento3>();
                }
                Pagamento3 Pagamento = new Pagamento3();

                // The installment's ID is sent as text, so each payment can be matched back to its
                // installment.
                Pagamento.IdPagamentoCliente = parcela.IDParcelaPEF.ToString();
                Pagamento.DataDeLiberacao = parcela.DtVencimento;
                Pagamento.Valor = parcela.Valor;

                // EfreteEmissaoGratuita equal to 1 selects bank transfer, and any other value,
                // including 0, selects eFRETE. This choice also decides whether bank data is
                // attached further down.
                if (pef.EfreteEmissaoGratuita == 1)
                {
                    Pagamento.TipoPagamento = TipoPagamento.TransferenciaBancaria;
                }
                else
                {
                    Pagamento.TipoPagamento = TipoPagamento.eFRETE;
                }

                // For an Agregado PEF every payment is SemCategoria; otherwise the installment's
                // TipoCalculo decides. Normal and Quebra also give SemCategoria, and a TipoCalculo
                // outside the four cases leaves Categoria at its default value.
                if (pef.Agregado == true)
                {
                    Pagamento.Categoria = CategoriaPagamento.SemCategoria;
                }
                else
                {
                    switch (parcela.TipoCalculo)
                    {
                        case DrateVio.Virtual.Types.Enums.TipoCalculo.Quitacao:
                            Pagamento.Categoria = CategoriaPagamento.Quitacao;
                            break;
                        case DrateVio.Virtual.Types.Enums.TipoCalculo.Normal:
                            Pagamento.Categoria = CategoriaPagamento.SemCategoria;
                            break;
                        case DrateVio.Virtual.Types.Enums.TipoCalculo.Antecipacao:
                            Pagamento.Categoria = CategoriaPagamento.Adiantamento;
                            break;
                        case DrateVio.Virtual.Types.Enums.TipoCalculo.Quebra:
                            Pagamento.Categoria = CategoriaPagamento.SemCategoria;
                            break;
                    }
                }

                // The manifest with the lowest NumeroSequencia is chosen, so manifests 12 and 9
                // select 9. Min throws InvalidOperationException when Manifestos is empty, and
                // that exception reaches AdicionarPagamento's catch. The lookup is repeated for
                // every installment and gives the same manifest each time.
                int nNumeroSequencia = pef.Manifestos.Min(x => x.NumeroSequencia);
                DUV manifesto = pef.Manifestos.Where(x => x.NumeroSequencia == nNumeroSequencia).FirstOrDefault();

                // When EnviarComposicaoAdministradora is 1, the document always comes from the
                // manifest. For an averbado MDF, Grupo 1, Empresa 2, Filial 3, Unidade 4,
                // Diferenciador 5, Serie 6 and number 9 give "1-2-3-4-5-6-9". Other document types
                // give "201-1-2-5-9".
                if (pef.EnviarComposicaoAdministradora == 1)
                {
                    if (manifesto.TipoDocumento == Types.Enums.TipoDocumento.MDFaAverbado)
                    {
                        Pagamento.Documento = string.Format("{0}-{1}-{2}-{3}-{4}-{5}-{6}", manifesto.Grupo,
                                                                                           manifesto.Empresa,
                                                                                           manifesto.Filial,
                                                                                           manifesto.Unidade,
                                                                                           manifesto.DiferenciadorNumero,
                                                                                           manifesto.Serie,
                                                                                           manifesto.NumeroSequencia);
                    }
                    else
                    {
                        Pagamento.Documento = string.Format("{0}-{1}-{2}-{3}-{4}", "201",
                                                                                            manifesto.Grupo,
                                                                                            manifesto.Empresa,
                                                                                            manifesto.DiferenciadorNumero,
                                                                                            manifesto.NumeroSequencia);
                    }
                }
                else
                {
                    // Otherwise the joined document numbers are used. The manifest formats apply
                    // only when MontarDocumentoViagem returns null or an empty string, as it does
                    // for a PEF with no documents.
                    Pagamento.Documento = MontarDocumentoViagem(pef);
                    if (string.IsNullOrEmpty(Pagamento.Documento))
                    {
                        if (manifesto.TipoDocumento == Types.Enums.TipoDocumento.MDFaAverbado)
                        {
                            Pagamento.Documento = string.Format("{0}-{1}-{2}-{3}-{4}-{5}-{6}", manifesto.Grupo,
                                                                                           manifesto.Empresa,
                                                                                           manifesto.Filial,
                                                                                           manifesto.Unidade,
                                                                                           manifesto.DiferenciadorNumero,
                                                                                           manifesto.Serie,
                                                                                           manifesto.NumeroSequencia);
                        }
                        else
                        {
                            Pagamento.Documento = string.Format("{0}-{1}-{2}-{3}-{4}", "201",
                                                                                            manifesto.Grupo,
                                                                                            manifesto.Empresa,
                                                                                            manifesto.DiferenciadorNumero,
                                                                                            manifesto.NumeroSequencia);
                        }
                    }
                }

                // Bank data, built from the installment, is attached only to bank-transfer
                // payments.
                if (Pagamento.TipoPagamento == TipoPagamento.TransferenciaBancaria)
                {
                    Pagamento.InformacoesBancarias = informacoesbancarias(parcela);
                }
                Pagamentos.Add(Pagamento);
            }
            return Pagamentos;
        }

        /// <summary>
        /// Wraps the reply in a single message. Code and description come from Excecao and are null
        /// when the service sent none; the message type follows Sucesso.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoAdicionarPagamento(AdicionarPagamentoRequest envio, AdicionarPagamentoResponse retorno)
        {
            RetornoWSAdministradora ret = new RetornoWSAdministradora(Adiministradora.EFrete3);
            MensagemRetorno m = new MensagemRetorno();

            m.CodigoErroAdministradora = retorno.Excecao?.Codigo;
            m.Descricao = retorno.Excecao?.Mensagem;

            if (retorno.Sucesso)
            {
                m.Tipo = TipoMensagemRetorno.Sucesso;
            }
            else
            {
                m.Tipo = TipoMensagemRetorno.Erro;
            }
            ret.Mensagens.Add(m);

            // These lines go into both serializations and carry the certificate serial and the URL
            // that the caller set just before.
            string[] xmlOptions = { "Serial do Certificado: " + Configuracao.SerialCertificadoDigital, "URL Web Service: " + Configuracao.UrlWebService };

            ret.ArquivoEnvio = Serializacao.Serialize(envio, xmlOptions);
            ret.ArquivoRetorno = Serializacao.Serialize(retorno, xmlOptions);
            ret.TagRetorno = null;
            return ret;

        }

        /// <summary>
        /// Adds trips to an existing operation, but only for Agregado PEFs. For any other PEF it
        /// returns Processado with a fixed message and never logs in or calls the service.
        /// Otherwise it follows AdicionarPagamento, with the differences noted below.
        /// </summary>
        public RetornoWSDrateVio AdicionarViagem(DrateVio.Virtual.Types.PEF.PEF pPef)
        {
            RetornoWSDrateVio RetornoWSDrateVio = new RetornoWSDrateVio(true);

            RetornoWSDrateVio.GrupoPEF = pPef.Grupo;
            RetornoWSDrateVio.EmpresaPEF = pPef.Empresa;
            RetornoWSDrateVio.SequenciaPEF = pPef.SequenciaPEF;
            RetornoWSDrateVio.Sucesso = true;
            try
            {
                if (!pPef.Agregado)
                {
                    RetornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Processado;
                    RetornoWSDrateVio.MensagemCompleta = "CIOT terceiro não possui viagens adicionais.";
                    return RetornoWSDrateVio;
                }
                // As in AdicionarPagamento, the request is built after Login, so it reads
                // efretetoken as it stands after this call.
                Login(pPef.SequenciaPEF, (int)pPef.Administradora);
                AdicionarViagemRequest enviar = GerarXmlAdicionarViagem(pPef);

                using (PefService pefAdicionarViagem = new PefService())
                {
                    if (string.IsNullOrEmpty(efretetoken))
                    {
                        pefAdicionarViagem.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));
                    }
                    pefAdicionarViagem.Proxy = DrateVio.Virtual.Util.Helpers.Network.CreateWebProxy(proxy);
                    pefAdicionarViagem.Url = BLL.PEF.ContratoFrete.PegaUrlWebService(
                        pelvivioConnection,
                        Adiministradora.EFrete3,
                        Configuracao.AmbienteEmissao,
                        Operacao.EnvioCarga
                   );
                    Configuracao.UrlWebService = pefAdicionarViagem.Url;
                    pefAdicionarViagem.Timeout = 300000;
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    // A response with Sucesso false is still reported as Processado below. Only
                    // RetornoWSDrateVio.Sucesso carries the service's verdict.
                    AdicionarViagemResponse retorno = pefAdicionarViagem.AdicionarViagem(enviar);
                    RetornoWSDrateVio.Sucesso = retorno.Sucesso;
                    RetornoWSAdministradora retornoWS = ProcessarRetornoAdicionarViagem(enviar, retorno);

                    try
                    {
                        if (retornoWS.ArquivoRetorno != null)
                        {
                            PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection,
                                                                     pPef.Grupo,
                                                                     pPef.Empresa,
                                                                     pPef.SequenciaPEF,
                                                                     retornoWS.AdministradoraPEF,
                                                                     TipoProcessamento.EnvioViagemAdicionaisIntegracao,
                                                                     null,
                                                                     retornoWS.ArquivoEnvio,
                                                                     retornoWS.ArquivoRetorno);
                        }
                    }
                    catch { }

                    // Here SaveXml runs after the database storage. If SaveXml throws, the stored
                    // files remain, but the call is reported as ProcessadaComErro.
                    SaveXml("AdicionarViagem", pPef.SequenciaPEF.ToString(), (XmlDocument)retornoWS.ArquivoEnvio, (XmlDocument)retornoWS.ArquivoRetorno);

                    // Descriptions are concatenated with no separator, as in AdicionarPagamento.
                    retornoWS.Mensagens.ForEach(x => RetornoWSDrateVio.MensagemCompleta += x.Descricao);
                    RetornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Processado;
                }
            }
            catch (Exception ex)
            {
                RetornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.ProcessadaComErro;
                RetornoWSDrateVio.CodigoSituacaoDrateVio = 1;
                RetornoWSDrateVio.MensagemCompleta = ex.Message;
                RetornoWSDrateVio.Sucesso = false;
                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(RetornoWSDrateVio.MensagemCompleta);
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.log);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.log);
            }
            return RetornoWSDrateVio;
        }

        /// <summary>
        /// Uses the same header fields as the payment request. NaoAdicionarParcialmente is sent as
        /// false, and the trips come from Viagens2. Any exception raised while building the request
        /// reaches AdicionarViagem's catch.
        /// </summary>
        private AdicionarViagemRequest GerarXmlAdicionarViagem(DrateVio.Virtual.Types.PEF.PEF pef)
        {

            AdicionarViagemRequest enviar = new AdicionarViagemRequest();
            if (!string.IsNullOrEmpty(efretetoken))
            {
                enviar.Token = efretetoken;
            }
            enviar.Integrador = efreteHash;
            enviar.Versao = 3;
            enviar.NaoAdicionarParcialmente = false;
            enviar.CodigoIdentificacaoOperacao = pef.NumeroCIOTAdministradoraPef;
            enviar.Viagens = Viagens2(pef).ToArray();

            return enviar;
        }
    }
}
