/*
 * Adds payment installments and extra trips to an existing e-Frete CIOT. Each public method calls
 * Login, builds a request from the PEF, and calls PefService over TLS 1.2 at the URL resolved for
 * authorization. It then serializes the request and response, saves and stores them, and maps the
 * provider's Sucesso flag onto a RetornoWSDrateVio. In the request, parcelas become Pagamento3
 * entries and manifests become Viagem2 entries. The methods share efretetoken, efreteHash, proxy
 * and pelvivioConnection, and Login runs before the request that reads the token and hash is
 * built. Exceptions thrown inside the try become an ERRO result.
 */
using DrateVio.Virtual.BLL.PEF;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.PEF.efrete;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Structs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Util.Helpers;
using PEF_ContratoFrete = DrateVio.Virtual.BLL.PEF.ContratoFrete;
using DrateVio.Virtual.BLL;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
    public partial class EFrete1 : BaseObject
    {
        #region "AdicionarPagamento"

        /// <summary>
        /// Sends the PEF's parcelas as new payments for the CIOT in NumeroCIOTAdministradoraPef and
        /// returns the outcome; failures inside the try are reported in the result, not thrown.
        /// </summary>
        public RetornoWSDrateVio AdicionarPagamento(DrateVio.Virtual.Types.PEF.PEF pPef)
        {
            // Grupo, Empresa and SequenciaPEF are filled before the try, so both the success and
            // the error result carry them.
            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio(true) { GrupoPEF = pPef.Grupo, EmpresaPEF = pPef.Empresa, SequenciaPEF = pPef.SequenciaPEF };
            try
            {
                // Runs before the request is built because GerarXmlAdicionarPagamento reads
                // efretetoken and efreteHash.
                Login(pPef.SequenciaPEF, (int)pPef.Administradora);

                AdicionarPagamentoRequest pararAutorizacao = this.GerarXmlAdicionarPagamento(pPef);
                using (PefService pefservice = new PefService())
                {
                    // With no token the call authenticates with the client certificate found by
                    // Configuracao.SerialCertificadoDigital; with a token no certificate is
                    // attached and the token goes inside the request.
                    if (string.IsNullOrEmpty(efretetoken))
                        pefservice.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));

                    pefservice.Proxy = Network.CreateWebProxy(proxy);
                    pefservice.Url = PEF_ContratoFrete.PegaUrlWebService(pelvivioConnection, DrateVio.Virtual.Types.PEF.Enums.Adiministradora.EFrete, Configuracao.AmbienteEmissao, Operacao.Autorizacao);
                    // ProcessarRetornoAdicionarPagamento reads Configuracao.UrlWebService when it
                    // serializes both files, so this must be set before that call or the files
                    // carry a stale URL.
                    Configuracao.UrlWebService = pefservice.Url;
                    // ServicePointManager.SecurityProtocol is process-wide, so this restricts
                    // every later ServicePointManager connection to TLS 1.2, not only this
                    // service.
                    System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    // Network or SOAP errors here skip all saving below and land in the catch as
                    // ERRO.
                    AdicionarPagamentoResponse efreteRetorno = pefservice.AdicionarPagamento(pararAutorizacao);
                    RetornoWSAdministradora retorno = this.ProcessarRetornoAdicionarPagamento(pararAutorizacao, efreteRetorno);

                    // Saves the serialized pair under the operation name and the PEF sequence.
                    SaveXml("AdicionarPagamento", pPef.SequenciaPEF.ToString(), retorno.ArquivoEnvio, retorno.ArquivoRetorno);
                    // Storing the files is best-effort: any exception from Gravar is swallowed so
                    // it cannot turn a completed provider call into ERRO, and nothing is stored
                    // when ArquivoRetorno is null.
                    try
                    {
                        if (retorno.ArquivoRetorno != null)
                        {
                            PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, pPef.Grupo, pPef.Empresa, pPef.SequenciaPEF, retorno.AdministradoraPEF, TipoProcessamento.AdicionarPagamento, null, retorno.ArquivoEnvio, retorno.ArquivoRetorno, true);
                        }
                    }
                    catch
                    { }
                    // Descriptions are concatenated with no separator; a null description adds
                    // nothing.
                    retorno.Mensagens.ForEach(x => retornoWSDrateVio.MensagemCompleta += x.Descricao);
                    if (efreteRetorno.Sucesso)
                        retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Sucesso;
                    else
                        retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.ERRO;
                }
            }
            catch (Exception ex)
            {
                // CodigoSituacaoDrateVio is set only on this path, and MensagemCompleta is
                // replaced, so any provider text appended before the exception is lost.
                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.ERRO;
                retornoWSDrateVio.CodigoSituacaoDrateVio = (int)CodigoRetornoDrateVio.ErroRetornoWS;
                retornoWSDrateVio.MensagemCompleta = ex.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);
                // The error path writes to the console and then logs without waiting for input.
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Fills the request header and the payment list; Token is sent only when non-empty, the
        /// same rule that decides the client certificate in the caller, and Versao is fixed at 2.
        /// </summary>
        private AdicionarPagamentoRequest GerarXmlAdicionarPagamento(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            AdicionarPagamentoRequest pararAutorizacaoRequest = new AdicionarPagamentoRequest();

            if (!string.IsNullOrEmpty(efretetoken))
                pararAutorizacaoRequest.Token = efretetoken;
            pararAutorizacaoRequest.Integrador = efreteHash;
            pararAutorizacaoRequest.Versao = 2;
            pararAutorizacaoRequest.CodigoIdentificacaoOperacao = pef.NumeroCIOTAdministradoraPef;

            // Pagamentos3 returns null when the PEF has no parcelas, and then Pagamentos is left
            // unset instead of being sent as an empty array.
            List<Pagamento3> listaPagamentos = Pagamentos3(pef);
            if (listaPagamentos != null)
                pararAutorizacaoRequest.Pagamentos = listaPagamentos.ToArray();

            return pararAutorizacaoRequest;
        }

        /// <summary>
        /// Builds one Pagamento3 per parcela in Parcelas order; the list is created on the first
        /// parcela, so an empty Parcelas gives null, not an empty list.
        /// </summary>
        private List<Pagamento3> Pagamentos3(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            List<Pagamento3> listaPagamentos = null;
            foreach (DrateVio.Virtual.Types.PEF.Parcela parcela in pef.Parcelas)
            {
                if (listaPagamentos == null)
                    listaPagamentos = new List<Pagamento3>();

                Pagamento3 envio = new Pagamento3();
                // The parcela id becomes the client payment id, and the due date becomes the
                // release date.
                envio.IdPagamentoCliente = parcela.IDParcelaPEF.ToString();
                envio.DataDeLiberacao = parcela.DtVencimento;
                envio.Valor = parcela.Valor;

                // Only the value 1 selects bank transfer; any other value, 0 included, selects
                // eFRETE.
                if (pef.EfreteEmissaoGratuita == 1)
                    envio.TipoPagamento = TipoPagamento.TransferenciaBancaria;
                else
                    envio.TipoPagamento = TipoPagamento.eFRETE;

                // Agregado PEFs send every installment without category; otherwise the category
                // follows the parcela's TipoCalculo.
                if (pef.Agregado)
                    envio.Categoria = CategoriaPagamento.SemCategoria;
                else
                {
                    // A TipoCalculo outside these four cases leaves Categoria at its default.
                    switch (parcela.TipoCalculo)
                    {
                        case DrateVio.Virtual.Types.Enums.TipoCalculo.Complemento:
                            envio.Categoria = CategoriaPagamento.Quitacao;
                            break;
                        case DrateVio.Virtual.Types.Enums.TipoCalculo.Complemento_Pis_Cofins:
                            envio.Categoria = CategoriaPagamento.SemCategoria;
                            break;
                        case DrateVio.Virtual.Types.Enums.TipoCalculo.Adiantamento:
                            envio.Categoria = CategoriaPagamento.Adiantamento;
                            break;
                        case DrateVio.Virtual.Types.Enums.TipoCalculo.Antecipacao:
                            envio.Categoria = CategoriaPagamento.SemCategoria;
                            break;
                    }
                }

                // The manifest with the lowest NumeroSequencia is the reference document; it is
                // recomputed for each parcela but is always the same one. Min throws
                // InvalidOperationException on an empty Manifestos, which the caller's catch turns
                // into ERRO.
                int nManifesto = pef.Manifestos.Min(x => x.NumeroSequencia);
                DUV oManifesto = pef.Manifestos.Where(x => x.NumeroSequencia == nManifesto).FirstOrDefault();
                // With the value 1 the document always comes from the reference manifest; any
                // other value tries MontarDocumentoViagem first.
                if (pef.EnviarComposicaoAdministradora == 1)
                {
                    if (oManifesto.TipoDocumento == Virtual.Types.Enums.TipoDocumento.DocumentoCarga)
                    {
                        // Cargo documents give seven dash-joined parts: Grupo 1, Empresa 2, Filial
                        // 3, Unidade 4, DiferenciadorNumero 5, Serie 6 and NumeroSequencia 7 give
                        // "1-2-3-4-5-6-7".
                        envio.Documento = String.Format("{0}-{1}-{2}-{3}-{4}-{5}-{6}", oManifesto.Grupo, oManifesto.Empresa, oManifesto.Filial, oManifesto.Unidade, oManifesto.DiferenciadorNumero, oManifesto.Serie, oManifesto.NumeroSequencia);
                    }
                    else
                    {
                        // Other document types give five parts led by the literal 201 and drop
                        // Filial, Unidade and Serie; the same manifest gives "201-1-2-5-7".
                        envio.Documento = String.Format("{0}-{1}-{2}-{3}-{4}", "201", oManifesto.Grupo, oManifesto.Empresa, oManifesto.DiferenciadorNumero, oManifesto.NumeroSequencia);
                    }
                }
                else
                {
                    envio.Documento = MontarDocumentoViagem(pef);
                    // A null or empty result from MontarDocumentoViagem falls back to the same
                    // manifest key used above.
                    if (string.IsNullOrEmpty(envio.Documento))
                    {
                        if (oManifesto.TipoDocumento == Virtual.Types.Enums.TipoDocumento.DocumentoCarga)
                        {
                            envio.Documento = String.Format("{0}-{1}-{2}-{3}-{4}-{5}-{6}", oManifesto.Grupo, oManifesto.Empresa, oManifesto.Filial, oManifesto.Unidade, oManifesto.DiferenciadorNumero, oManifesto.Serie, oManifesto.NumeroSequencia);
                        }
                        else
                        {
                            envio.Documento = String.Format("{0}-{1}-{2}-{3}-{4}", "201", oManifesto.Grupo, oManifesto.Empresa, oManifesto.DiferenciadorNumero, oManifesto.NumeroSequencia);
                        }
                    }
                }
                // Bank details are attached only for transfer payments, that is, when
                // EfreteEmissaoGratuita is 1.
                if (envio.TipoPagamento == TipoPagamento.TransferenciaBancaria)
                {
                    envio.InformacoesBancarias = informacoesbancarias(parcela);
                }
                listaPagamentos.Add(envio);
            }

            return listaPagamentos;
        }

        /// <summary>
        /// Wraps the exchange into a RetornoWSAdministradora with exactly one message and the two
        /// serialized documents that the caller saves and stores.
        /// </summary>
        private RetornoWSAdministradora ProcessarRetornoAdicionarPagamento(AdicionarPagamentoRequest envio, AdicionarPagamentoResponse retorno)
        {
            RetornoWSAdministradora retornoWSAdministradora = new RetornoWSAdministradora(DrateVio.Virtual.Types.PEF.Enums.Adiministradora.EFrete);

            MensagemRetorno erro = new MensagemRetorno();
            // Excecao is read on success too; a response with no exception object leaves the
            // description empty.
            erro.Descricao = retorno.Excecao != null ? retorno.Excecao.Mensagem : null;
            // The message type follows only the Sucesso flag, not whether Excecao is present.
            if (retorno.Sucesso)
                erro.Tipo = TipoMensagemRetorno.Sucesso;
            else
                erro.Tipo = TipoMensagemRetorno.Erro;
            retornoWSAdministradora.Mensagens.Add(erro);

            // Both documents are stamped with the certificate serial and the URL that
            // AdicionarPagamento stored in Configuracao just before calling the service.
            String[] propriedades = new String[]{
                                                "Serial do Certificado: " + Configuracao.SerialCertificadoDigital
                                                , "URL Web Service: " + Configuracao.UrlWebService
                                            };
            retornoWSAdministradora.ArquivoEnvio = Serializacao.Serialize(envio, propriedades);
            retornoWSAdministradora.ArquivoRetorno = Serializacao.Serialize(retorno, propriedades);
            retornoWSAdministradora.TagRetorno = null;
            return retornoWSAdministradora;
        }

        #endregion

        #region "AdicionarViagem"

        /// <summary>
        /// Sends the PEF's manifests as extra trips on its CIOT, using the same login, transport,
        /// saving and error handling as AdicionarPagamento.
        /// </summary>
        public RetornoWSDrateVio AdicionarViagem(DrateVio.Virtual.Types.PEF.PEF pPef)
        {
            RetornoWSDrateVio retornoWSDrateVio = new RetornoWSDrateVio(true) { GrupoPEF = pPef.Grupo, EmpresaPEF = pPef.Empresa, SequenciaPEF = pPef.SequenciaPEF };
            try
            {
                // Only agregado PEFs take extra trips; for any other PEF this reports Sucesso with
                // an explanatory message and returns without logging in or calling the provider.
                if (!pPef.Agregado)
                {
                    retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Sucesso;
                    retornoWSDrateVio.MensagemCompleta = "CIOT terceiro não possui viagens adicionais.";
                    return retornoWSDrateVio;
                }
                Login(pPef.SequenciaPEF, (int)pPef.Administradora);

                AdicionarViagemRequest pararAutorizacao = this.GerarXmlAdicionarViagem(pPef);
                using (PefService pefservice = new PefService())
                {
                    if (string.IsNullOrEmpty(efretetoken))
                        pefservice.ClientCertificates.Add(CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital));

                    pefservice.Proxy = Network.CreateWebProxy(proxy);
                    pefservice.Url = PEF_ContratoFrete.PegaUrlWebService(pelvivioConnection, DrateVio.Virtual.Types.PEF.Enums.Adiministradora.EFrete, Configuracao.AmbienteEmissao, Operacao.Autorizacao);
                    Configuracao.UrlWebService = pefservice.Url;

                    System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                    AdicionarViagemResponse efreteRetorno = pefservice.AdicionarViagem(pararAutorizacao);
                    RetornoWSAdministradora retorno = this.ProcessarRetornoAdicionarViagem(pararAutorizacao, efreteRetorno);

                    // Here the files are stored before SaveXml writes them, the reverse of
                    // AdicionarPagamento; storage errors are still swallowed.
                    try
                    {
                        if (retorno.ArquivoRetorno != null)
                        {
                            PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, pPef.Grupo, pPef.Empresa, pPef.SequenciaPEF, retorno.AdministradoraPEF, TipoProcessamento.AdicionarViagem, null, retorno.ArquivoEnvio, retorno.ArquivoRetorno, true);
                        }
                    }
                    catch
                    { }

                    SaveXml("AdicionarViagem", pPef.SequenciaPEF.ToString(), retorno.ArquivoEnvio, retorno.ArquivoRetorno);
                    retorno.Mensagens.ForEach(x => retornoWSDrateVio.MensagemCompleta += x.Descricao);
                    // The situation follows efreteRetorno.Sucesso; the provider's message is
                    // appended to MensagemCompleta in either case.
                    if (efreteRetorno.Sucesso)
                        retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.Sucesso;
                    else
                        retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.ERRO;
                }
            }
            catch (Exception ex)
            {
                // As in AdicionarPagamento, the exception message replaces any provider text and
                // the error code is set only here.
                retornoWSDrateVio.SituacaoEnvio = SituacaoEnvio.ERRO;
                retornoWSDrateVio.CodigoSituacaoDrateVio = (int)CodigoRetornoDrateVio.ErroRetornoWS;
                retornoWSDrateVio.MensagemCompleta = ex.Message;

                Console.WriteLine("Situacao Dratevio:");
                Console.WriteLine(retornoWSDrateVio.MensagemCompleta);
                pelvivioConnection.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                pelvivioConnection.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Same header rules as the payment request; Viagens is always set because Viagens2 never
        /// returns null, and NaoAdicionarParcialmente is sent as false.
        /// </summary>
        private AdicionarViagemRequest GerarXmlAdicionarViagem(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            AdicionarViagemRequest pararAutorizacaoRequest = new AdicionarViagemRequest();

            if (!string.IsNullOrEmpty(efretetoken))
                pararAutorizacaoRequest.Token = efretetoken;

            pararAutorizacaoRequest.Integrador = efreteHash;
            pararAutorizacaoRequest.Versao = 2;
            pararAutorizacaoRequest.NaoAdicionarParcialmente = false;
            pararAutorizacaoRequest.CodigoIdentificacaoOperacao = pef.NumeroCIOTAdministradoraPef;
            pararAutorizacaoRequest.Viagens = Viagens2(pef).ToArray();

            return pararAutorizacaoRequest;
        }
        /// <summary>
        /// Builds one Viagem2 per manifest in ascending NumeroSequencia; only the lowest-numbered
        /// manifest can use MontarDocumentoViagem and carry the money values.
        /// </summary>
        private List<Viagem2> Viagens2(DrateVio.Virtual.Types.PEF.PEF pef)
        {
            List<Viagem2> listaViagens = new List<Viagem2>();
            // Computed once and passed to ViagemValores2 so the totals go on a single trip; on an
            // empty Manifestos, Min throws and the caller reports ERRO.
            int nManifestoValores = pef.Manifestos.Min(x => x.NumeroSequencia);
            foreach (DUV manif in pef.Manifestos.OrderBy(x => x.NumeroSequencia))
            {
                Viagem2 viagem;
                viagem = new Viagem2();

                // Every manifest whose NumeroSequencia equals the minimum takes this branch, so
                // duplicate minimums each get first-trip handling and, in ViagemValores2, the full
                // totals.
                if (manif.NumeroSequencia == pef.Manifestos.Min(x => x.NumeroSequencia))
                {
                    // Only the value 2 tries MontarDocumentoViagem here, while Pagamentos3 tries
                    // it for any value but 1; with 0 the payment document comes from
                    // MontarDocumentoViagem and the trip document from the manifest key.
                    if (pef.EnviarComposicaoAdministradora == 2)
                    {
                        viagem.DocumentoViagem = MontarDocumentoViagem(pef);
                        if (string.IsNullOrEmpty(viagem.DocumentoViagem))
                        {
                            if (manif.TipoDocumento == Virtual.Types.Enums.TipoDocumento.DocumentoCarga)
                            {
                                viagem.DocumentoViagem = String.Format("{0}-{1}-{2}-{3}-{4}-{5}-{6}", manif.Grupo, manif.Empresa, manif.Filial, manif.Unidade, manif.DiferenciadorNumero, manif.Serie, manif.NumeroSequencia);
                            }
                            else
                            {
                                viagem.DocumentoViagem = String.Format("{0}-{1}-{2}-{3}-{4}", "201", manif.Grupo, manif.Empresa, manif.DiferenciadorNumero, manif.NumeroSequencia);
                            }
                        }
                    }
                    else
                    {
                        if (manif.TipoDocumento == Virtual.Types.Enums.TipoDocumento.DocumentoCarga)
                        {
                            viagem.DocumentoViagem = String.Format("{0}-{1}-{2}-{3}-{4}-{5}-{6}", manif.Grupo, manif.Empresa, manif.Filial, manif.Unidade, manif.DiferenciadorNumero, manif.Serie, manif.NumeroSequencia);
                        }
                        else
                        {
                            viagem.DocumentoViagem = String.Format("{0}-{1}-{2}-{3}-{4}", "201", manif.Grupo, manif.Empresa, manif.DiferenciadorNumero, manif.NumeroSequencia);
                        }
                    }
                }
                else
                {
                    // Every manifest after the first always uses its own key, in the same
                    // seven-part or 201-led five-part format.
                    if (manif.TipoDocumento == Virtual.Types.Enums.TipoDocumento.DocumentoCarga)
                    {
                        viagem.DocumentoViagem = String.Format("{0}-{1}-{2}-{3}-{4}-{5}-{6}", manif.Grupo, manif.Empresa, manif.Filial, manif.Unidade, manif.DiferenciadorNumero, manif.Serie, manif.NumeroSequencia);
                    }
                    else
                    {
                        viagem.DocumentoViagem = String.Format("{0}-{1}-{2}-{3}-{4}", "201", manif.Grupo, manif.Empresa, manif.DiferenciadorNumero, manif.NumeroSequencia);
                    }
                }
                // Origin and destination come from the PEF, so every trip gets the same
                // municipality codes; a code without a value leaves the field at its default.
                if (pef.EnderecoOrigem.CodigoIbgeCidade.HasValue)
                {
                    viagem.CodigoMunicipioOrigem = pef.EnderecoOrigem.CodigoIbgeCidade.Value;
                }
                if (pef.EnderecoDestino.CodigoIbgeCidade.HasValue)
                {
                    viagem.CodigoMunicipioDestino = pef.EnderecoDestino.CodigoIbgeCidade.Value;
                }
                viagem.Valores = ViagemValores2(nManifestoValores, manif, pef);

                // Same rule as for payments: only EfreteEmissaoGratuita 1 selects bank transfer.
                if (pef.EfreteEmissaoGratuita == 1)
                    viagem.TipoPagamento = TipoPagamento.TransferenciaBancaria;
                else
                    viagem.TipoPagamento = TipoPagamento.eFRETE;

                List<NotaFiscal2> notasFiscaisFinal = null;
                // The value 1 sends the manifest's cargo documents through DocumentosCarga2, and
                // any other value uses NotasFiscais2; a null list leaves NotasFiscais unset.
                if (pef.EnviarComposicaoAdministradora == 1)
                {
                    notasFiscaisFinal = DocumentosCarga2(manif, pef);
                }
                else
                {
                    notasFiscaisFinal = NotasFiscais2(manif, pef);
                }

                if (notasFiscaisFinal != null)
                    viagem.NotasFiscais = notasFiscaisFinal.ToArray();

                listaViagens.Add(viagem);
            }

            return listaViagens;
        }

        /// <summary>
        /// Returns the full financial values for the manifest that matches pNumeroManifestoValores
        /// and an all-zero set for any other, so the request reports the totals once.
        /// </summary>
        private ViagemValores ViagemValores2(int pNumeroManifestoValores, DUV manif, DrateVio.Virtual.Types.PEF.PEF pef)
        {
            ViagemValores viagemValores = new ViagemValores();
            if (pNumeroManifestoValores == manif.NumeroSequencia)
            {
                // TotalOperacao is freight plus INSS, IRRF and SestSenat plus the item adjustment
                // below. For example, 1000 + 110 + 15 + 25 with Tipo 1 items of 50 and Tipo 2
                // items of 30 gives 1170.
                viagemValores.TotalOperacao = pef.ValorTotalFrete;
                viagemValores.TotalOperacao += pef.ValorTotalINSS;
                viagemValores.TotalOperacao += pef.ValorTotalIRRF;
                viagemValores.TotalOperacao += pef.ValorTotalSestSenat;

                // Items of Tipo 1 add to the total and items of Tipo 2 subtract from it; items of
                // any other Tipo are ignored.
                decimal vValorTotalPorFora = pef.FreteItem.Where(i => i.Tipo == 1).Sum(i => i.Valor);
                decimal vValorTotalPorDentro = pef.FreteItem.Where(i => i.Tipo == 2).Sum(i => i.Valor);
                viagemValores.TotalOperacao += vValorTotalPorFora - vValorTotalPorDentro;

                // Only Adiantamento and Complemento parcelas count, so Complemento_Pis_Cofins and
                // Antecipacao parcelas are left out of TotalViagem. Adiantamento 400 plus
                // complemento 770 gives 1170.
                viagemValores.TotalDeAdiantamento = pef.Parcelas.Where(x => x.TipoCalculo == Virtual.Types.Enums.TipoCalculo.Adiantamento).Sum(x => x.Valor);
                viagemValores.TotalDeQuitacao = pef.Parcelas.Where(x => x.TipoCalculo == Virtual.Types.Enums.TipoCalculo.Complemento).Sum(x => x.Valor);
                viagemValores.TotalViagem = (viagemValores.TotalDeAdiantamento + viagemValores.TotalDeQuitacao);

                // A toll total of zero or less is sent as 0.
                if (pef.ValorTotalPedagio > 0)
                    viagemValores.Pedagio = pef.ValorTotalPedagio;
                else
                    viagemValores.Pedagio = 0;

                // The remaining credit, debit, fuel and insurance fields are always sent as zero,
                // with null justifications.
                viagemValores.Combustivel = 0;
                viagemValores.OutrosCreditos = 0;
                viagemValores.JustificativaOutrosCreditos = null;
                viagemValores.Seguro = 0;
                viagemValores.OutrosDebitos = 0;
                viagemValores.JustificativaOutrosDebitos = null;
            }
            else
            {
                // Non-reference manifests send every value as zero so the trip is added without
                // duplicating the PEF's totals.
                viagemValores.TotalOperacao = 0;
                viagemValores.TotalDeAdiantamento = 0;
                viagemValores.TotalDeQuitacao = 0;
                viagemValores.TotalViagem = 0;
                viagemValores.Pedagio = 0;
                viagemValores.Combustivel = 0;
                viagemValores.OutrosCreditos = 0;
                viagemValores.JustificativaOutrosCreditos = null;
                viagemValores.Seguro = 0;
                viagemValores.OutrosDebitos = 0;
                viagemValores.JustificativaOutrosDebitos = null;
            }
            return viagemValores;
        }

        #endregion
    }
}
