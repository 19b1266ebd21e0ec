/*
 * Runs toll-voucher operations against the administrator's web service through the Pamcard client,
 * for one voucher identified by group, company, branch, unit, sequence differentiator and
 * sequence. Most operations follow the same order: a BLL GPSPamcary object builds the request,
 * Pamcard transmits it, the sent and received XML go to disk and to a ValePedagio_Arquivo row,
 * ProcessaMensagensAdministradora throws on any nonzero code, and only then is the voucher
 * updated. Every call shares the connection and the administrator configuration loaded in the
 * constructor. Transmitir chains InserirViagem, an optional AlterarSituacaoPedagio and
 * ConsultaSituacaoPedagio. Status refreshes go through AtualizarSituacaoPedagio, which calls
 * ConsultaSituacaoPedagio, which in turn calls ConsultaViagem. Most methods catch their own
 * exceptions and return them as Falha in the result object.
 */
using System;
using System.Linq;
using System.Text;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.OpenAccess;
using System.Xml;
using DrateVio.Virtual.Types.IntegracaoValePedagio;
using DrateVio.Virtual.Types.IntegracaoValePedagio.GPSPamcary;
using DrateVio.Virtual.Types.PEF.GPSPamcary;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Services.Shared;
using static DrateVio.Virtual.Services.Shared.Enums;
using DrateVio.Virtual.BLL.IntegracaoValePedagio;

namespace DrateVio.Virtual.Services.IntegracaoValePedagio
{
    /// <summary>
    /// An instance is bound to one connection and to the configuration of the group and company
    /// given to the constructor. Every operation still takes group and company as arguments, but
    /// the configuration is never reloaded for them, so the status mappings always use the
    /// constructor's Versao.
    /// </summary>
    public class GPSPamcary : BaseObject
    {
        string serialCertificado = null;

        /// <summary>
        /// Connection shared by every BLL object, Pamcard client, archive insert and voucher update
        /// created in this class. The class only receives it and never opens or closes it.
        /// </summary>
        PelvivioConnection conexao;

        /// <summary>
        /// Administrator settings for the constructor's group and company. Its Versao is passed to
        /// both ObterSituacaoInterna calls, so the administrator's status codes are translated with
        /// the version configured for that company.
        /// </summary>
        private Types.AdministradoraPEF_Configuracao configuracao;

        /// <summary>
        /// Writes the sent and received XML through FileSystemHelper, tagged with the ValePedagio
        /// service, the GPSPamcary partner and pContext as the partner service name.
        /// pComplementoNome tells the files apart, and the callers pass the voucher sequence. Only
        /// PagarPedagio and Router use this helper. The other operations save through
        /// Pamcard.SaveXmlValePedagio or SaveXmlPEF instead.
        /// </summary>
        private void SaveXml(string pContext, string pComplementoNome, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno)
        {
            FileSystemHelper fsh = new FileSystemHelper();
            fsh.DirectoryStyle = Util.Enums.DirectoryStyle.Default;
            fsh.ServiceName = "ValePedagio";
            fsh.PartnerName = "GPSPamcary";
            fsh.PartnerServiceName = pContext.ToString();
            fsh.SaveXml(pComplementoNome, pXmlEnvio, pXmlRetorno);
            fsh.Dispose();
        }

        /// <summary>
        /// Loads the configuration for the GPSPamcary administrator and the given group and
        /// company. If Select returns null, reading NumeroSerialCertificadoDigital throws
        /// NullReferenceException here, so construction fails before any operation can run with a
        /// missing configuration.
        /// </summary>
        public GPSPamcary(PelvivioConnection pConexao, int pGrupo, int pEmpresa)
        {
            conexao = pConexao;
            configuracao = BLL.AdministradoraPEF_Configuracao.Select(
                pConexao,
                (int)Types.PEF.Enums.Adiministradora.GPSPamcary,
                pGrupo,
                pEmpresa);
            serialCertificado = configuracao.NumeroSerialCertificadoDigital;
        }


        /// <summary>
        /// Registers the trip with the administrator. On success it stores the trip id, the toll
        /// amount and the card number on the voucher. Any failure returns Falha with
        /// CodigoSituacaoDrateVio 1.
        /// </summary>
        public RetornoValePedagio InserirViagem(
            int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            // Stays null until the voucher is loaded. Here it is only read for the payment method
            // and for the vehicle plate used in the tag lookup.
            Types.ValePedagio valePedagio = null;
            // Built with the full voucher key first, so a failure caught below still reports which
            // voucher it concerned. On success this object is replaced by the result of
            // AtualizarSituacaoPedagio, which sets the same key fields.
            RetornoValePedagio retornoWSDrateVio = new RetornoValePedagio(true);
            retornoWSDrateVio.Grupo = pGrupo;
            retornoWSDrateVio.Empresa = pEmpresa;
            retornoWSDrateVio.Filial = pFilial;
            retornoWSDrateVio.Unidade = pUnidade;
            retornoWSDrateVio.DiferenciadorSequencia = pDiferenciadorSequencia;
            retornoWSDrateVio.Sequencia = pSequencia;
            try
            {
                using (BLL.IntegracaoValePedagio.GPSPamcary bllPef = new BLL.IntegracaoValePedagio.GPSPamcary(conexao))
                {
                    string cardNumber = null;

                    // A missing voucher throws just below and ends as Falha before any request is
                    // sent to the administrator, so nothing is saved or archived in that case.
                    valePedagio = DrateVio.Virtual.BLL.ValePedagio.PegarDadosIntegracaoGPSPamcary(
                        conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);

                    if (valePedagio == null)
                    {
                        throw new Exception("Vale Pedágio de sequencia " + pSequencia + " não foi encontrado.");
                    }

                    if (valePedagio.FormaPagamento == 2) // Cartão
                    {
                        // The tag is looked up by vehicle plate only, with the voucher key so the
                        // lookup can archive itself. ConsultarTagPedagio catches its own errors
                        // and reports them in Erro instead of throwing. A failed or empty lookup
                        // therefore leaves cardNumber null, and the trip is still inserted without
                        // a card number.
                        Types.IntegracaoValePedagio.RetornoWSTag tagReturn = ConsultarTagPedagio(
                            pGrupo, pEmpresa, null, valePedagio.Veiculo, null, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);

                        // Only the first tag in the list is used, and only if its number is not
                        // empty. With several tags for the plate, the rest are ignored.
                        if (tagReturn.Tag != null && tagReturn.Tag.FirstOrDefault() != null && !string.IsNullOrEmpty(tagReturn.Tag.FirstOrDefault().TagNumero))
                        {
                            cardNumber = tagReturn.Tag.FirstOrDefault().TagNumero;
                        }
                    }

                    // The request is built by the BLL from the key alone. cardNumber is not passed
                    // into it and reaches the voucher only through ValePedagioProcessarTransmitir
                    // below.
                    InsertTrip insertTrip = bllPef.GeraInclusaoViagem(
                     pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);

                    // A Pamcard client is created for each call with the full voucher key and is
                    // disposed when this block ends. The archive insert, the voucher update and
                    // the status refresh below all run while it is still open.
                    using (Pamcard pamcard = new Pamcard(
                    conexao,
                    TipoIntegracao.ValePedagio,
                    pGrupo,
                    pEmpresa,
                    pFilial,
                    pUnidade,
                    pDiferenciadorSequencia,
                    pSequencia
                    ))
                    {
                        // The result carries the sent and received XML documents, the
                        // administrator's messages, its trip id and the toll value as an
                        // unconverted string. ArquivoEnvio and ArquivoRetorno are dereferenced
                        // below, so both must be set.
                        RetornoWSAdministradora retornoWSAdministradora = pamcard.TransmiteArquivoValePedagio(
                           pGrupo, pEmpresa, insertTrip, Types.IntegracaoValePedagio.GPSPamcary.Enums.Context.InsertTrip);

                        // Writes both documents to disk under the InsertTrip context, named by the
                        // sequence, before anything in the response is checked. Rejected exchanges
                        // therefore still leave files.
                        Pamcard.SaveXmlValePedagio(
                        conexao,
                        Types.IntegracaoValePedagio.GPSPamcary.Enums.Context.InsertTrip,
                        pSequencia.ToString(),
                        retornoWSAdministradora.ArquivoEnvio,
                        retornoWSAdministradora.ArquivoRetorno);

                        // Archive row for this exchange. SequenciaArquivo stays 0 and
                        // Codigousuario is fixed at 1, as in every archive row this class fills in
                        // by hand.
                        Types.ValePedagio_Arquivo ValePedagio_Arquivo = new Types.ValePedagio_Arquivo();
                        ValePedagio_Arquivo.Grupo = pGrupo;
                        ValePedagio_Arquivo.Empresa = pEmpresa;
                        ValePedagio_Arquivo.Filial = pFilial;
                        ValePedagio_Arquivo.Unidade = pUnidade;
                        ValePedagio_Arquivo.DiferenciadorSequencia = pDiferenciadorSequencia;
                        ValePedagio_Arquivo.Sequencia = pSequencia;
                        ValePedagio_Arquivo.SequenciaArquivo = 0;
                        ValePedagio_Arquivo.Operacao = 1;//Transmitir Vale Pedagio
                        ValePedagio_Arquivo.Codigousuario = 1;
                        ValePedagio_Arquivo.ArquivoEnvio = retornoWSAdministradora.ArquivoEnvio.OuterXml;
                        ValePedagio_Arquivo.ArquivoRetorno = retornoWSAdministradora.ArquivoRetorno.OuterXml;
                        ValePedagio_Arquivo.DtInc = DateTime.Now;
                        // Only the first message's code is stored, converted through ToString and
                        // int.Parse. A non-numeric code throws here, before the insert, so that
                        // exchange is then not archived. With no messages, Codigoretornooperacao
                        // keeps its default.
                        if (retornoWSAdministradora.Mensagens != null && retornoWSAdministradora.Mensagens.Count > 0)
                        {
                            ValePedagio_Arquivo.Codigoretornooperacao = int.Parse(retornoWSAdministradora.Mensagens.FirstOrDefault().CodigoErroAdministradora.ToString());
                        }
                        ValePedagio_Arquivo.Descricaoretornooperacao = retornoWSAdministradora.MensagemCompleta;
                        new BLL.ValePedagio_Arquivo(conexao).Insert(ValePedagio_Arquivo);

                        // Past this call every message has code 0, because any other code has
                        // already thrown and skipped the conversion and voucher update below.
                        ProcessaMensagensAdministradora(retornoWSAdministradora);

                        // The value is parsed with the pt-BR culture and then treated as
                        // hundredths. For example, "15000" gives 15000 / 100 = 150.00. Under pt-BR
                        // a period is read as a group separator, so "12.50" first becomes 1250 and
                        // then 12.50. An empty value leaves the voucher amount null.
                        decimal? valorPedagioDecimal = null;
                        if (!string.IsNullOrEmpty(retornoWSAdministradora.PedagioValor))
                        {
                            valorPedagioDecimal = Convert.ToDecimal(retornoWSAdministradora.PedagioValor,
                                new System.Globalization.CultureInfo("pt-BR")) / 100;
                        }

                        // The event is stamped with the server's date and time from
                        // DataHoraServidor, not the local clock used for DtInc above. The three
                        // middle arguments are left null in this call. A failure is reported in
                        // retornoLog rather than as an exception, so the check below logs it and
                        // rethrows it to end as Falha.
                        RetornoValePedagioProcessarTransmitir retornoLog =
                            BLL.ValePedagio.ValePedagioProcessarTransmitir(conexao, pGrupo, pEmpresa, pFilial, pUnidade,
                            pDiferenciadorSequencia, pSequencia,
                            Types.IntegracaoValePedagio.Enums.TipoProcessamento.Transmitir,
                            retornoWSAdministradora.IdViagemAdministradora,
                            BLL.Generico.DataHoraServidor(conexao),
                            null,
                            null,
                            null,
                            valorPedagioDecimal,
                            cardNumber);

                        if (retornoLog.erro)
                        {
                            string mensagem = string.Format("Processo Abortado! Ocorreu um erro ao atualizar os dados do vale pedágio, mensagem: {0}.", retornoLog.mensagem);
                            LogProvider.LogAtual.AddMensagem(mensagem, TipoMensagemLog.Erro);
                            throw new Exception(mensagem);
                        }                        
                        // AtualizarSituacaoPedagio makes a further toll-status request and stores
                        // the result on the voucher. Its result becomes this method's result, and
                        // the trip id and toll string are then copied onto it. ValorPedagio gets
                        // the administrator's raw string, not the value divided by 100.
                        retornoWSDrateVio = AtualizarSituacaoPedagio(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, false);
                        retornoWSDrateVio.IdViagemAdministradora = retornoWSAdministradora.IdViagemAdministradora;
                        retornoWSDrateVio.ValorPedagio = retornoWSAdministradora.PedagioValor;
                    }
                }
            }
            catch (Exception ex)
            {
                // CodigoSituacaoDrateVio 1 is set only on failure here. CancelarViagem,
                // ConsultaViagem, AlterarSituacaoPedagio and PagarPedagio leave it unchanged in
                // their catch blocks.
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
            }
            return retornoWSDrateVio;
        }

        /// <summary>
        /// Sends a card query built by the BLL, saves and archives the exchange, and throws on any
        /// nonzero code. No response data is copied onto the result, so callers learn only success,
        /// or Falha with the error text and CodigoSituacaoDrateVio 1.
        /// </summary>
        public RetornoValePedagio ConsultarCartao(
            int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            RetornoValePedagio retornoWSDrateVio = new RetornoValePedagio(true);
            retornoWSDrateVio.Grupo = pGrupo;
            retornoWSDrateVio.Empresa = pEmpresa;
            retornoWSDrateVio.Filial = pFilial;
            retornoWSDrateVio.Unidade = pUnidade;
            retornoWSDrateVio.DiferenciadorSequencia = pDiferenciadorSequencia;
            retornoWSDrateVio.Sequencia = pSequencia;
            try
            {
                using (BLL.IntegracaoValePedagio.GPSPamcary bllValePedagio = new BLL.IntegracaoValePedagio.GPSPamcary(conexao))
                {
                    // The request comes back typed as object and is handed to Pamcard unchanged,
                    // together with the ConsultarCartao context that selects how it is sent.
                    object obj = bllValePedagio.GeraConsultaCartao(
                        pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);

                    using (Pamcard pamcard = new Pamcard(
                    conexao,
                    TipoIntegracao.ValePedagio,
                    pGrupo,
                    pEmpresa,
                    pFilial,
                    pUnidade,
                    pDiferenciadorSequencia,
                    pSequencia
                    ))
                    {
                        RetornoWSAdministradora retornoWSAdministradora = pamcard.TransmiteArquivoValePedagio(
                           pGrupo, pEmpresa, obj, Types.IntegracaoValePedagio.GPSPamcary.Enums.Context.ConsultarCartao);

                        Pamcard.SaveXmlValePedagio(
                        conexao,
                        Types.IntegracaoValePedagio.GPSPamcary.Enums.Context.InsertTrip,
                        pSequencia.ToString(),
                        retornoWSAdministradora.ArquivoEnvio,
                        retornoWSAdministradora.ArquivoRetorno);


                        Types.ValePedagio_Arquivo ValePedagio_Arquivo = new Types.ValePedagio_Arquivo();
                        ValePedagio_Arquivo.ArquivoEnvio = retornoWSAdministradora.ArquivoEnvio.OuterXml;
                        ValePedagio_Arquivo.ArquivoRetorno = retornoWSAdministradora.ArquivoRetorno.OuterXml;
                        ValePedagio_Arquivo.DiferenciadorSequencia = pDiferenciadorSequencia;
                        ValePedagio_Arquivo.DtInc = DateTime.Now;
                        ValePedagio_Arquivo.Empresa = pEmpresa;
                        ValePedagio_Arquivo.Filial = pFilial;
                        ValePedagio_Arquivo.Unidade = pUnidade;
                        ValePedagio_Arquivo.Grupo = pGrupo;
                        ValePedagio_Arquivo.Operacao = 5;
                        ValePedagio_Arquivo.Sequencia = pSequencia;
                        ValePedagio_Arquivo.SequenciaArquivo = 0;
                        ValePedagio_Arquivo.Codigousuario = 1;
                        if (retornoWSAdministradora.Mensagens != null && retornoWSAdministradora.Mensagens.Count > 0)
                        {
                            ValePedagio_Arquivo.Codigoretornooperacao = int.Parse(retornoWSAdministradora.Mensagens.FirstOrDefault().CodigoErroAdministradora.ToString());
                        }
                        ValePedagio_Arquivo.Descricaoretornooperacao = retornoWSAdministradora.MensagemCompleta;
                        new BLL.ValePedagio_Arquivo(conexao).Insert(ValePedagio_Arquivo);

                        // When this throws, the archive row above is already stored, and the catch
                        // turns the error text into the result's MensagemCompleta.
                        ProcessaMensagensAdministradora(retornoWSAdministradora);
                    }
                }
            }
            catch (Exception ex)
            {
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
            }
            return retornoWSDrateVio;
        }

        /// <summary>
        /// Follows the same steps as ConsultarCartao, but the request comes from
        /// GeraInclusaoAlteracaoCartao and the archive row is tagged with the Transmitir processing
        /// type. Being internal, it can only be called from within the same assembly. Like
        /// ConsultarCartao, it copies nothing from the response onto the result.
        /// </summary>
        internal RetornoValePedagio IncluirAtualizarCartao(
            int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            RetornoValePedagio retornoWSDrateVio = new RetornoValePedagio(true);
            retornoWSDrateVio.Grupo = pGrupo;
            retornoWSDrateVio.Empresa = pEmpresa;
            retornoWSDrateVio.Filial = pFilial;
            retornoWSDrateVio.Unidade = pUnidade;
            retornoWSDrateVio.DiferenciadorSequencia = pDiferenciadorSequencia;
            retornoWSDrateVio.Sequencia = pSequencia;
            try
            {
                using (BLL.IntegracaoValePedagio.GPSPamcary bllValePedagioGPS = new BLL.IntegracaoValePedagio.GPSPamcary(conexao))
                {
                    object obj = bllValePedagioGPS.GeraInclusaoAlteracaoCartao(
                        pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);

                    using (Pamcard pamcard = new Pamcard(
                    conexao,
                    TipoIntegracao.ValePedagio,
                    pGrupo,
                    pEmpresa,
                    pFilial,
                    pUnidade,
                    pDiferenciadorSequencia,
                    pSequencia
                    ))
                    {
                        RetornoWSAdministradora retornoWSAdministradora = pamcard.TransmiteArquivoValePedagio(
                           pGrupo, pEmpresa, obj, Types.IntegracaoValePedagio.GPSPamcary.Enums.Context.ConsultarCartao);

                        Pamcard.SaveXmlValePedagio(
                        conexao,
                        Types.IntegracaoValePedagio.GPSPamcary.Enums.Context.InsertTrip,
                        pSequencia.ToString(),
                        retornoWSAdministradora.ArquivoEnvio,
                        retornoWSAdministradora.ArquivoRetorno);


                        Types.ValePedagio_Arquivo ValePedagio_Arquivo = new Types.ValePedagio_Arquivo();
                        ValePedagio_Arquivo.ArquivoEnvio = retornoWSAdministradora.ArquivoEnvio.OuterXml;
                        ValePedagio_Arquivo.ArquivoRetorno = retornoWSAdministradora.ArquivoRetorno.OuterXml;
                        ValePedagio_Arquivo.DiferenciadorSequencia = pDiferenciadorSequencia;
                        ValePedagio_Arquivo.DtInc = DateTime.Now;
                        ValePedagio_Arquivo.Empresa = pEmpresa;
                        ValePedagio_Arquivo.Filial = pFilial;
                        ValePedagio_Arquivo.Unidade = pUnidade;
                        ValePedagio_Arquivo.Grupo = pGrupo;
                        ValePedagio_Arquivo.Operacao = (int) Types.IntegracaoValePedagio.Enums.TipoProcessamento.Transmitir;
                        ValePedagio_Arquivo.Sequencia = pSequencia;
                        ValePedagio_Arquivo.SequenciaArquivo = 0;
                        ValePedagio_Arquivo.Codigousuario = 1;
                        if (retornoWSAdministradora.Mensagens != null && retornoWSAdministradora.Mensagens.Count > 0)
                        {
                            ValePedagio_Arquivo.Codigoretornooperacao = int.Parse(retornoWSAdministradora.Mensagens.FirstOrDefault().CodigoErroAdministradora.ToString());
                        }
                        ValePedagio_Arquivo.Descricaoretornooperacao = retornoWSAdministradora.MensagemCompleta;
                        new BLL.ValePedagio_Arquivo(conexao).Insert(ValePedagio_Arquivo);

                        ProcessaMensagensAdministradora(retornoWSAdministradora);
                    }
                }
            }
            catch (Exception ex)
            {
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
            }
            return retornoWSDrateVio;
        }


        /// <summary>
        /// Sends the cancel request, saves and archives the exchange under the Cancelar processing
        /// type, and on a response without error codes refreshes the toll status. The refresh is
        /// what stamps the cancellation date on the voucher.
        /// </summary>
        public RetornoValePedagio CancelarViagem(
        int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            RetornoValePedagio retornoWSDrateVio = new RetornoValePedagio(true);
            retornoWSDrateVio.Grupo = pGrupo;
            retornoWSDrateVio.Empresa = pEmpresa;
            retornoWSDrateVio.Filial = pFilial;
            retornoWSDrateVio.Unidade = pUnidade;
            retornoWSDrateVio.DiferenciadorSequencia = pDiferenciadorSequencia;
            retornoWSDrateVio.Sequencia = pSequencia;
            try
            {
                using (BLL.IntegracaoValePedagio.GPSPamcary bllPef = new BLL.IntegracaoValePedagio.GPSPamcary(conexao))
                {
                    CancelTrip cancelTrip = bllPef.GeraCancelamentoViagem(
                     pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);

                    using (Pamcard pamcard = new Pamcard(
                    conexao,
                    TipoIntegracao.ValePedagio,
                    pGrupo,
                    pEmpresa,
                    pFilial,
                    pUnidade,
                    pDiferenciadorSequencia,
                    pSequencia
                    ))
                    {
                        RetornoWSAdministradora retornoWSAdministradora = pamcard.TransmiteArquivoValePedagio(
                           pGrupo, pEmpresa, cancelTrip, Types.IntegracaoValePedagio.GPSPamcary.Enums.Context.CancelTrip);

                        Pamcard.SaveXmlValePedagio(
                        conexao,
                        Types.IntegracaoValePedagio.GPSPamcary.Enums.Context.CancelTrip,
                        pSequencia.ToString(),
                        retornoWSAdministradora.ArquivoEnvio,
                        retornoWSAdministradora.ArquivoRetorno);


                        Types.ValePedagio_Arquivo ValePedagio_Arquivo = new Types.ValePedagio_Arquivo();
                        ValePedagio_Arquivo.ArquivoEnvio = retornoWSAdministradora.ArquivoEnvio.OuterXml;
                        ValePedagio_Arquivo.ArquivoRetorno = retornoWSAdministradora.ArquivoRetorno.OuterXml;
                        ValePedagio_Arquivo.DiferenciadorSequencia = pDiferenciadorSequencia;
                        ValePedagio_Arquivo.DtInc = DateTime.Now;
                        ValePedagio_Arquivo.Empresa = pEmpresa;
                        ValePedagio_Arquivo.Filial = pFilial;
                        ValePedagio_Arquivo.Unidade = pUnidade;
                        ValePedagio_Arquivo.Grupo = pGrupo;
                        ValePedagio_Arquivo.Operacao = (int) Types.IntegracaoValePedagio.Enums.TipoProcessamento.Cancelar;
                        ValePedagio_Arquivo.Sequencia = pSequencia;
                        ValePedagio_Arquivo.SequenciaArquivo = 0;
                        ValePedagio_Arquivo.Codigousuario = 1;
                        if (retornoWSAdministradora.Mensagens != null && retornoWSAdministradora.Mensagens.Count > 0)
                        {
                            ValePedagio_Arquivo.Codigoretornooperacao = int.Parse(retornoWSAdministradora.Mensagens.FirstOrDefault().CodigoErroAdministradora.ToString());
                        }
                        ValePedagio_Arquivo.Descricaoretornooperacao = retornoWSAdministradora.MensagemCompleta;
                        new BLL.ValePedagio_Arquivo(conexao).Insert(ValePedagio_Arquivo);

                        ProcessaMensagensAdministradora(retornoWSAdministradora);
                        
                        // Passing true makes AtualizarSituacaoPedagio set the cancellation date
                        // even when the status query returns neither of the codes it checks. If
                        // that query fails, the voucher is left untouched and the query's Falha
                        // becomes this method's result.
                        retornoWSDrateVio = AtualizarSituacaoPedagio(
                            pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, true);
                    }
                }
            }
            catch (Exception ex)
            {
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
            }
            return retornoWSDrateVio;
        }

        /// <summary>
        /// Queries the trip, archives the exchange under Consultar and translates the
        /// administrator's trip status into the internal code. It is called directly, from
        /// AtualizarSituacaoViagem and from ConsultaSituacaoPedagio. It makes no voucher update of
        /// its own, only the archive insert.
        /// </summary>
        public RetornoValePedagio ConsultaViagem(
                int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            RetornoValePedagio retornoWSDrateVio = new RetornoValePedagio(true);
            retornoWSDrateVio.Grupo = pGrupo;
            retornoWSDrateVio.Empresa = pEmpresa;
            retornoWSDrateVio.Filial = pFilial;
            retornoWSDrateVio.Unidade = pUnidade;
            retornoWSDrateVio.DiferenciadorSequencia = pDiferenciadorSequencia;
            retornoWSDrateVio.Sequencia = pSequencia;
            try
            {
                using (BLL.IntegracaoValePedagio.GPSPamcary bllPef = new BLL.IntegracaoValePedagio.GPSPamcary(conexao))
                {
                    FindTrip findTrip = bllPef.GeraConsultaViagem(
                     pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);

                    using (Pamcard pamcard = new Pamcard(
                    conexao,
                    TipoIntegracao.ValePedagio,
                    pGrupo,
                    pEmpresa,
                    pFilial,
                    pUnidade,
                    pDiferenciadorSequencia,
                    pSequencia
                    ))
                    {
                        RetornoWSAdministradora retornoWSAdministradora = pamcard.TransmiteArquivoValePedagio(
                           pGrupo, pEmpresa, findTrip, Types.IntegracaoValePedagio.GPSPamcary.Enums.Context.FindTrip);
                        Pamcard.SaveXmlValePedagio(
                        conexao,
                        Types.IntegracaoValePedagio.GPSPamcary.Enums.Context.FindTrip,
                        pSequencia.ToString(),
                        retornoWSAdministradora.ArquivoEnvio,
                        retornoWSAdministradora.ArquivoRetorno);


                        Types.ValePedagio_Arquivo ValePedagio_Arquivo = new Types.ValePedagio_Arquivo();
                        ValePedagio_Arquivo.ArquivoEnvio = retornoWSAdministradora.ArquivoEnvio.OuterXml;
                        ValePedagio_Arquivo.ArquivoRetorno = retornoWSAdministradora.ArquivoRetorno.OuterXml;
                        ValePedagio_Arquivo.DiferenciadorSequencia = pDiferenciadorSequencia;
                        ValePedagio_Arquivo.DtInc = DateTime.Now;
                        ValePedagio_Arquivo.Empresa = pEmpresa;
                        ValePedagio_Arquivo.Filial = pFilial;
                        ValePedagio_Arquivo.Unidade = pUnidade;
                        ValePedagio_Arquivo.Grupo = pGrupo;
                        ValePedagio_Arquivo.Operacao = (int) Types.IntegracaoValePedagio.Enums.TipoProcessamento.Consultar;
                        ValePedagio_Arquivo.Sequencia = pSequencia;
                        ValePedagio_Arquivo.SequenciaArquivo = 0;
                        ValePedagio_Arquivo.Codigousuario = 1;
                        if (retornoWSAdministradora.Mensagens != null && retornoWSAdministradora.Mensagens.Count > 0)
                        {
                            ValePedagio_Arquivo.Codigoretornooperacao = int.Parse(retornoWSAdministradora.Mensagens.FirstOrDefault().CodigoErroAdministradora.ToString());
                        }
                        ValePedagio_Arquivo.Descricaoretornooperacao = retornoWSAdministradora.MensagemCompleta;
                        new BLL.ValePedagio_Arquivo(conexao).Insert(ValePedagio_Arquivo);

                        ProcessaMensagensAdministradora(retornoWSAdministradora);

                        // Descriptions are appended with no separator to whatever MensagemCompleta
                        // already held. For example, "A" and "B" give "AB". Only code-0 messages
                        // can reach this point, since ProcessaMensagensAdministradora has thrown
                        // on any other code.
                        retornoWSAdministradora.Mensagens.ForEach(x =>
                        {
                            retornoWSDrateVio.MensagemCompleta += x.Descricao;
                        });
  
                        // Without a trip status in the response, both status codes keep their
                        // defaults while SituacaoEnvio still becomes Sucesso below. Callers that
                        // read the codes must allow for that.
                        if (retornoWSAdministradora.StatusViagemConsultada != null)
                        { 
                            retornoWSDrateVio.CodigoSituacaoAdministradora = retornoWSAdministradora.StatusViagemConsultada;
                            // The translated value is what ConsultaSituacaoPedagio compares with 4
                            // to decide whether to override the toll's internal code.
                            retornoWSDrateVio.CodigoSituacaoDrateVio = 
                                (int) DrateVio.Virtual.BLL.PEF.ContratoFrete.ObterSituacaoInterna(conexao, retornoWSAdministradora.StatusViagemConsultada,
                                    Types.PEF.Enums.Adiministradora.GPSPamcary, configuracao.Versao);
                        }

                        retornoWSDrateVio.IdViagemAdministradora = retornoWSAdministradora.IdViagemAdministradora;
                        retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Sucesso;
                    }
                }
            }
            catch (Exception ex)
            {
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
            }
            return retornoWSDrateVio;
        }

        /// <summary>
        /// Returns the result of ConsultaViagem unchanged. Unlike AtualizarSituacaoPedagio, it
        /// writes nothing to the voucher.
        /// </summary>
        public RetornoValePedagio AtualizarSituacaoViagem(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            RetornoValePedagio retornoWSDrateVio = new RetornoValePedagio(true);
            retornoWSDrateVio.Grupo = pGrupo;
            retornoWSDrateVio.Empresa = pEmpresa;
            retornoWSDrateVio.Filial = pFilial;
            retornoWSDrateVio.Unidade = pUnidade;
            retornoWSDrateVio.DiferenciadorSequencia = pDiferenciadorSequencia;
            retornoWSDrateVio.Sequencia = pSequencia;
            try
            {
                retornoWSDrateVio = ConsultaViagem(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
            }
            catch (Exception ex)
            {
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Asks the administrator to change the toll status to pSituacaoPedagio and archives the
        /// exchange under AlterarStatusTodosPedagios. It then re-reads and stores the status
        /// through AtualizarSituacaoPedagio. Transmitir calls it with 4 when automatic release
        /// applies and ignores what it returns.
        /// </summary>
        public RetornoValePedagio AlterarSituacaoPedagio(
                int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia, int pSituacaoPedagio)
        {
            RetornoValePedagio retornoWSDrateVio = new RetornoValePedagio(true);
            retornoWSDrateVio.Grupo = pGrupo;
            retornoWSDrateVio.Empresa = pEmpresa;
            retornoWSDrateVio.Filial = pFilial;
            retornoWSDrateVio.Unidade = pUnidade;
            retornoWSDrateVio.DiferenciadorSequencia = pDiferenciadorSequencia;
            retornoWSDrateVio.Sequencia = pSequencia;
            try
            {
                using (BLL.IntegracaoValePedagio.GPSPamcary bllPef = new BLL.IntegracaoValePedagio.GPSPamcary(conexao))
                {
                    UpdateTollStatus updateStatus = bllPef.GeraAlteracaoSituacaoPedagio(
                     pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, pSituacaoPedagio);

                    using (Pamcard pamcard = new Pamcard(
                    conexao,
                    TipoIntegracao.ValePedagio,
                    pGrupo,
                    pEmpresa,
                    pFilial,
                    pUnidade,
                    pDiferenciadorSequencia,
                    pSequencia
                    ))
                    {
                        // The request is sent under the UpdateRoute context, and the files are
                        // saved under the same context.
                        RetornoWSAdministradora retornoWSAdministradora = pamcard.TransmiteArquivoValePedagio(
                           pGrupo, pEmpresa, updateStatus, Types.IntegracaoValePedagio.GPSPamcary.Enums.Context.UpdateRoute);
                        Pamcard.SaveXmlValePedagio(
                        conexao,
                        Types.IntegracaoValePedagio.GPSPamcary.Enums.Context.UpdateRoute,
                        pSequencia.ToString(),
                        retornoWSAdministradora.ArquivoEnvio,
                        retornoWSAdministradora.ArquivoRetorno);


                        Types.ValePedagio_Arquivo ValePedagio_Arquivo = new Types.ValePedagio_Arquivo();
                        ValePedagio_Arquivo.ArquivoEnvio = retornoWSAdministradora.ArquivoEnvio.OuterXml;
                        ValePedagio_Arquivo.ArquivoRetorno = retornoWSAdministradora.ArquivoRetorno.OuterXml;
                        ValePedagio_Arquivo.DiferenciadorSequencia = pDiferenciadorSequencia;
                        ValePedagio_Arquivo.DtInc = DateTime.Now;
                        ValePedagio_Arquivo.Empresa = pEmpresa;
                        ValePedagio_Arquivo.Filial = pFilial;
                        ValePedagio_Arquivo.Unidade = pUnidade;
                        ValePedagio_Arquivo.Grupo = pGrupo;
                        ValePedagio_Arquivo.Operacao = (int)Types.IntegracaoValePedagio.Enums.TipoProcessamento.AlterarStatusTodosPedagios;
                        ValePedagio_Arquivo.Sequencia = pSequencia;
                        ValePedagio_Arquivo.SequenciaArquivo = 0;
                        ValePedagio_Arquivo.Codigousuario = 1;
                        if (retornoWSAdministradora.Mensagens != null && retornoWSAdministradora.Mensagens.Count > 0)
                        {
                            ValePedagio_Arquivo.Codigoretornooperacao = int.Parse(retornoWSAdministradora.Mensagens.FirstOrDefault().CodigoErroAdministradora.ToString());
                        }
                        ValePedagio_Arquivo.Descricaoretornooperacao = retornoWSAdministradora.MensagemCompleta;
                        new BLL.ValePedagio_Arquivo(conexao).Insert(ValePedagio_Arquivo);

                        ProcessaMensagensAdministradora(retornoWSAdministradora);
                        // Runs only when the change was accepted without error codes. The
                        // refreshed status, not the change response, is what the caller receives.
                        retornoWSDrateVio = AtualizarSituacaoPedagio(
                            pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, false);
                    }            
                }
            }
            catch (Exception ex)
            {
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
            }
            return retornoWSDrateVio;
        }

        /// <summary>
        /// Sends the payment request, saves the files with SaveXml and archives through
        /// ValePedagio_Arquivo.Gravar. It throws on error codes, then records the loaded toll value
        /// on the voucher and refreshes its status.
        /// </summary>
        public RetornoValePedagio PagarPedagio(
            int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            RetornoValePedagio retornoWSDrateVio = new RetornoValePedagio(true);
            retornoWSDrateVio.Grupo = pGrupo;
            retornoWSDrateVio.Empresa = pEmpresa;
            retornoWSDrateVio.Filial = pFilial;
            retornoWSDrateVio.Unidade = pUnidade;
            retornoWSDrateVio.DiferenciadorSequencia = pDiferenciadorSequencia;
            retornoWSDrateVio.Sequencia = pSequencia;
            try
            {
                using (BLL.IntegracaoValePedagio.GPSPamcary bllPef = new BLL.IntegracaoValePedagio.GPSPamcary(conexao))
                {
                    PayToll payToll = bllPef.GeraPagarPedagio(
                     pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);

                    // Declared outside the using so the response is still available after the
                    // Pamcard client is disposed. Every step after the transmit runs without the
                    // client.
                    RetornoWSAdministradora retornoWSAdministradora = null;

                    using (Pamcard pamcard = new Pamcard(
                    conexao,
                    TipoIntegracao.ValePedagio,
                    pGrupo,
                    pEmpresa,
                    pFilial,
                    pUnidade,
                    pDiferenciadorSequencia,
                    pSequencia
                    ))
                    {
                        retornoWSAdministradora = pamcard.TransmiteArquivoValePedagio(
                           pGrupo, pEmpresa, payToll, Types.IntegracaoValePedagio.GPSPamcary.Enums.Context.PayToll);    
                    }

                    SaveXml(
                       "PayToll",
                       pSequencia.ToString(),
                       retornoWSAdministradora.ArquivoEnvio,
                       retornoWSAdministradora.ArquivoRetorno);

                    // Gravar runs before ProcessaMensagensAdministradora assigns each message's
                    // Tipo, so the result code reads Tipo as the transmit call left it. It stores
                    // 99 when any message is typed Erro, and 0 otherwise, including when Mensagens
                    // is null.
                    BLL.ValePedagio_Arquivo.Gravar(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia,
                   retornoWSAdministradora.AdministradoraPEF,
                   Types.IntegracaoValePedagio.Enums.TipoProcessamento.PagarPedagio, null,
                   (retornoWSAdministradora.Mensagens != null && retornoWSAdministradora.Mensagens.Where(x =>
                   x.Tipo == Types.PEF.Enums.TipoMensagemRetorno.Erro).Count() > 0) ? 99 : 0,
                   retornoWSAdministradora.MensagemCompleta, retornoWSAdministradora.ArquivoEnvio, retornoWSAdministradora.ArquivoRetorno);

                    ProcessaMensagensAdministradora(retornoWSAdministradora);

                    decimal? valorPedagioDecimal = null;
                    // PedagioValorCarregado is converted like the toll value in InserirViagem:
                    // parsed with pt-BR and divided by 100. The bare ".00" is first rewritten to
                    // "0.00". Under pt-BR the period is then a group separator, giving 0 and so 0
                    // / 100 = 0.
                    if (!string.IsNullOrEmpty(retornoWSAdministradora.PedagioValorCarregado))
                    {
                        if(retornoWSAdministradora.PedagioValorCarregado == ".00")
                            retornoWSAdministradora.PedagioValorCarregado = "0.00";
                        valorPedagioDecimal = Convert.ToDecimal(retornoWSAdministradora.PedagioValorCarregado,
                            new System.Globalization.CultureInfo("pt-BR")) / 100;
                    }

                    // The payment is recorded with the PagarPedagio processing type, no trip id
                    // and no card number. The loaded value and the server time are the only data
                    // it adds to the voucher.
                    RetornoValePedagioProcessarTransmitir retornoLog =
                            BLL.ValePedagio.ValePedagioProcessarTransmitir(conexao, pGrupo, pEmpresa, pFilial, pUnidade,
                            pDiferenciadorSequencia, pSequencia,
                            Types.IntegracaoValePedagio.Enums.TipoProcessamento.PagarPedagio,
                            null,
                            BLL.Generico.DataHoraServidor(conexao),
                            null,
                            null,
                            null,
                            valorPedagioDecimal,
                            null);

                    if (retornoLog.erro)
                    {
                        string mensagem = string.Format("Processo Abortado! Ocorreu um erro ao atualizar os dados do vale pedágio, mensagem: {0}.", retornoLog.mensagem);
                        LogProvider.LogAtual.AddMensagem(mensagem, TipoMensagemLog.Erro);
                        throw new Exception(mensagem);
                    }

                    retornoWSDrateVio = AtualizarSituacaoPedagio(
                            pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, false);
                }
            }
            catch (Exception ex)
            {
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
            }
            return retornoWSDrateVio;
        }

        /// <summary>
        /// Reads the toll status with ConsultaSituacaoPedagio. Only when that succeeds does it
        /// write the internal code, the administrator's code and a cancellation date to the
        /// voucher. A failed query is returned unchanged and the voucher is not touched.
        /// CancelarViagem passes viagemCancelada true; InserirViagem, AlterarSituacaoPedagio and
        /// PagarPedagio pass false.
        /// </summary>
        public RetornoValePedagio AtualizarSituacaoPedagio(
                int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia, bool viagemCancelada = false)
        {
            RetornoValePedagio retornoWSDrateVio = new RetornoValePedagio(true);
            retornoWSDrateVio.Grupo = pGrupo;
            retornoWSDrateVio.Empresa = pEmpresa;
            retornoWSDrateVio.Filial = pFilial;
            retornoWSDrateVio.Unidade = pUnidade;
            retornoWSDrateVio.DiferenciadorSequencia = pDiferenciadorSequencia;
            retornoWSDrateVio.Sequencia = pSequencia;

            try
            {
                    // This result replaces the object built above, so the caller receives the
                    // query's codes, trip id and messages as they stand.
                    retornoWSDrateVio = ConsultaSituacaoPedagio(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
                    switch (retornoWSDrateVio.SituacaoEnvio)
                    {
                        case Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Sucesso:
                            DateTime? dtCancelamento = null;
                            // The date is set for an explicit cancellation or when the
                            // administrator's code is the string "3" or "4". Otherwise the update
                            // carries a null DtCancelamento. The comparison is on strings, so "04"
                            // does not match.
                            if (viagemCancelada == true || retornoWSDrateVio.CodigoSituacaoAdministradora == "4" || retornoWSDrateVio.CodigoSituacaoAdministradora == "3")
                            {
                                dtCancelamento = DateTime.Now;
                            }
                            // A fresh object with only the key and three status fields is passed
                            // to Update. The result object is not touched by the update and is
                            // returned with the query's values.
                            Types.ValePedagio valePedagio = new Types.ValePedagio();
                            valePedagio.Grupo = pGrupo;
                            valePedagio.Empresa = pEmpresa;
                            valePedagio.Filial = pFilial;
                            valePedagio.Unidade = pUnidade;
                            valePedagio.DiferenciadorSequencia = pDiferenciadorSequencia;
                            valePedagio.Sequencia = pSequencia;
                            valePedagio.SituacaoInterno = retornoWSDrateVio.CodigoSituacaoDrateVio;
                            valePedagio.DtCancelamento = dtCancelamento;
                            valePedagio.SituacaoAdministradora = retornoWSDrateVio.CodigoSituacaoAdministradora;
                            BLL.ValePedagio.Update(conexao, valePedagio);
                            break;
                        default:
                            break;
                    }
            }
            catch (Exception ex)
            {
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
            }

            return retornoWSDrateVio;
        }

        /// <summary>
        /// Queries the toll status, archives it under Consultar, translates the status and returns
        /// Sucesso with both codes and the trip id. Along the way it runs a full ConsultaViagem,
        /// which is a second request with its own files and archive row.
        /// </summary>
        public RetornoValePedagio ConsultaSituacaoPedagio(
                int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            RetornoValePedagio retornoWSDrateVio = new RetornoValePedagio(true);
            retornoWSDrateVio.Grupo = pGrupo;
            retornoWSDrateVio.Empresa = pEmpresa;
            retornoWSDrateVio.Filial = pFilial;
            retornoWSDrateVio.Unidade = pUnidade;
            retornoWSDrateVio.DiferenciadorSequencia = pDiferenciadorSequencia;
            retornoWSDrateVio.Sequencia = pSequencia;

            try
            {
                using (BLL.IntegracaoValePedagio.GPSPamcary bllPef = new BLL.IntegracaoValePedagio.GPSPamcary(conexao))
                {
                    FindTollStatus findTollStatus = bllPef.GeraConsultaPedagio(
                     pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);

                    using (Pamcard pamcard = new Pamcard(
                    conexao,
                    TipoIntegracao.ValePedagio,
                    pGrupo,
                    pEmpresa,
                    pFilial,
                    pUnidade,
                    pDiferenciadorSequencia,
                    pSequencia
                    ))
                    {
                        RetornoWSAdministradora retornoWSAdministradora = pamcard.TransmiteArquivoValePedagio(
                           pGrupo, pEmpresa, findTollStatus, Types.IntegracaoValePedagio.GPSPamcary.Enums.Context.FindTollStatus);
                        Pamcard.SaveXmlValePedagio(
                        conexao,
                        Types.IntegracaoValePedagio.GPSPamcary.Enums.Context.FindTollStatus,
                        pSequencia.ToString(),
                        retornoWSAdministradora.ArquivoEnvio,
                        retornoWSAdministradora.ArquivoRetorno);


                        Types.ValePedagio_Arquivo ValePedagio_Arquivo = new Types.ValePedagio_Arquivo();
                        ValePedagio_Arquivo.ArquivoEnvio = retornoWSAdministradora.ArquivoEnvio.OuterXml;
                        ValePedagio_Arquivo.ArquivoRetorno = retornoWSAdministradora.ArquivoRetorno.OuterXml;
                        ValePedagio_Arquivo.DiferenciadorSequencia = pDiferenciadorSequencia;
                        ValePedagio_Arquivo.DtInc = DateTime.Now;
                        ValePedagio_Arquivo.Empresa = pEmpresa;
                        ValePedagio_Arquivo.Filial = pFilial;
                        ValePedagio_Arquivo.Unidade = pUnidade;
                        ValePedagio_Arquivo.Grupo = pGrupo;
                        ValePedagio_Arquivo.Operacao = (int) Types.IntegracaoValePedagio.Enums.TipoProcessamento.Consultar;
                        ValePedagio_Arquivo.Sequencia = pSequencia;
                        ValePedagio_Arquivo.SequenciaArquivo = 0;
                        ValePedagio_Arquivo.Codigousuario = 1;
                        if (retornoWSAdministradora.Mensagens != null && retornoWSAdministradora.Mensagens.Count > 0)
                        {
                            ValePedagio_Arquivo.Codigoretornooperacao = int.Parse(retornoWSAdministradora.Mensagens.FirstOrDefault().CodigoErroAdministradora.ToString());
                        }
                        ValePedagio_Arquivo.Descricaoretornooperacao = retornoWSAdministradora.MensagemCompleta;
                        new BLL.ValePedagio_Arquivo(conexao).Insert(ValePedagio_Arquivo);

                        ProcessaMensagensAdministradora(retornoWSAdministradora);

                        

                        retornoWSAdministradora.Mensagens.ForEach(x =>
                        {
                            retornoWSDrateVio.MensagemCompleta += x.Descricao;
                        });

                        // CodigoSituacaoAdministradora here holds the toll status, not the trip
                        // status. This is the value AtualizarSituacaoPedagio compares with "3" and
                        // "4".
                        retornoWSDrateVio.CodigoSituacaoAdministradora = retornoWSAdministradora.StatusPedagioConsultado;
                        retornoWSDrateVio.IdViagemAdministradora = retornoWSAdministradora.IdViagemAdministradora;

                        // When the trip's internal code is 4, the toll's internal code is forced
                        // to 6 without using the toll mapping. A failed ConsultaViagem does not
                        // throw here, and its result's code is compared as it stands.
                        if (ConsultaViagem(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia).CodigoSituacaoDrateVio == 4)
                        {
                            retornoWSDrateVio.CodigoSituacaoDrateVio = 6;
                        }
                        else
                        {
                            retornoWSDrateVio.CodigoSituacaoDrateVio =
                                    (int)DrateVio.Virtual.BLL.PEF.Pedagio.ObterSituacaoInterna(conexao, retornoWSAdministradora.StatusPedagioConsultado,
                                        Types.PEF.Enums.Adiministradora.GPSPamcary, configuracao.Versao);
                        }
                        
                        retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Sucesso;
                    }
                }
            }
            catch (Exception ex)
            {
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
            }
            return retornoWSDrateVio;
        }

        /// <summary>
        /// Inserts the trip, optionally releases the toll, then queries the toll status. The last
        /// two steps run only after a successful insertion, and a failed insertion is returned
        /// unchanged. The voucher data loaded above is read only on that success path, so a missing
        /// voucher never reaches the IxlaNor read.
        /// </summary>
        public RetornoValePedagio Transmitir(
            int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            // Loaded before the trip is inserted, so the company's IxlaNor setting is read from
            // the data as it stood before transmission.
            Types.ValePedagio dadosIntegracao = DrateVio.Virtual.BLL.ValePedagio.PegarDadosIntegracaoGPSPamcary(
                        conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);

            RetornoValePedagio retornoWSDrateVio = InserirViagem(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
            switch (retornoWSDrateVio.SituacaoEnvio)
            {
                case Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Sucesso:
                    // 2 is used when the company data has no IxlaNor of its own.
                    // LiberarAutomaticamente decides from this value whether the toll status is
                    // changed to 4.
                    int? ixlaNor = 2;
                    if (dadosIntegracao.IxlaNor.HasValue)
                        ixlaNor = dadosIntegracao.IxlaNor.Value; //usa o definido na empresa

                    // The result of AlterarSituacaoPedagio is discarded, so a failed release still
                    // lets the method go on to the status query and return its result.
                    if (DrateVio.Virtual.BLL.ValePedagio.LiberarAutomaticamente(conexao, pGrupo, pEmpresa, ixlaNor.Value))
                        AlterarSituacaoPedagio(pGrupo, pEmpresa, pFilial, pUnidade,pDiferenciadorSequencia, pSequencia, 4);

                    RetornoValePedagio retornoEnvio = ConsultaSituacaoPedagio(
                         pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);

                    // The status query's result replaces the insertion's. The caller gets the toll
                    // status codes and trip id, but not ValorPedagio, which
                    // ConsultaSituacaoPedagio does not set.
                    retornoWSDrateVio = retornoEnvio;
                    break;
                default:
                    break;
            }
            return retornoWSDrateVio;
        }

        /// <summary>
        /// Consulta informações do cartão
        /// </summary>
        public Types.IntegracaoValePedagio.RetornoWSTag ConsultarTagPedagio(int pGrupo, int pEmpresa, string pNumeroTag, string pPlaca, string pCodigoCadastro, int? pFilial=null, int? pUnidade=null, int? pDiferenciadorSequencia = null, int? pSequencia = null)
        {
            // Looks up tags by number, plate or registration code and returns them in Tag, along
            // with the favoured party's name and document number. Errors never propagate: they set
            // Erro and MensagemCompleta. The optional voucher key is needed only to archive the
            // lookup.
            Types.IntegracaoValePedagio.RetornoWSTag retornoWS = new Types.IntegracaoValePedagio.RetornoWSTag();


            BLL.IntegracaoValePedagio.GPSPamcary bllPef = new BLL.IntegracaoValePedagio.GPSPamcary(conexao);
            try
            {
                // All three identifiers go to the BLL, and the caller decides which to fill.
                // InserirViagem passes only the plate.
                FindTag findTag = bllPef.GerarConsultarTagPedagio(pGrupo, pEmpresa, pNumeroTag, pPlaca, pCodigoCadastro);

               
                // Filial and unidade are fixed at 0 and the administrator is 1 (GPS Pamcary), so
                // this lookup is not tied to the caller's voucher in Pamcard.
                using (Pamcard pamcard = new Pamcard(
                conexao,
                TipoIntegracao.ValePedagio,
                pGrupo,
                pEmpresa,
                0,
                0,
                1
                ))
                {
                    // Uses the PEF transmit and the PEF ConsultarCartao context, not the voucher
                    // path that the other operations use. ProcessaMensagensAdministradora is never
                    // called in this method.
                    RetornoWSAdministradora retornoWSAdministradora = pamcard.TransmiteArquivoPEF(
                       pGrupo, pEmpresa, findTag, Types.PEF.GPSPamcary.Enums.Context.ConsultarCartao, false, false);

                    // Only the first message is checked. A nonzero first code returns at once with
                    // that code and text, before the XML is saved and before any archive row is
                    // written. With Mensagens null, Count throws and the catch reports Erro.
                    if (retornoWSAdministradora.Mensagens.Count > 0)
                    {

                        var t = retornoWSAdministradora.Mensagens.First();
                        /*Código da resposta é representado a seguir:
                         * 0 – informação atualizada
                         * Demais os respectivos códigos e mensagens de erros são informados na próxima TAG
                         */
                        if (t.CodigoErroAdministradora.ToString() != "0")
                        {
                            retornoWS.CodigoMensagemAdministradora = t.CodigoErroAdministradora.ToString();
                            retornoWS.Erro = true;
                            retornoWS.MensagemCompleta = t.Descricao;
                            return retornoWS;
                        }
                    }
                    // The file-name suffix comes from the first identifier given: tag number, then
                    // plate, then registration code. A plate ABC1234 with no tag number gives
                    // FindTagP_ABC1234. With none given, the name is just FindTag.
                    string sufixo = "";
                    if(!string.IsNullOrEmpty(pNumeroTag))
                    {
                        sufixo = "N_" + pNumeroTag;
                    }
                    else if(!string.IsNullOrEmpty(pPlaca))
                    {
                        sufixo = "P_" + pPlaca;
                    }
                    else if(!string.IsNullOrEmpty(pCodigoCadastro))
                    {
                        sufixo = "C_" + pCodigoCadastro;
                    }
                    pamcard.SaveXmlPEF(Types.PEF.GPSPamcary.Enums.Context.ConsultarCartao, "FindTag" + sufixo,
                        retornoWSAdministradora.ArquivoEnvio,
                        retornoWSAdministradora.ArquivoRetorno);


                    // An archive row is written only when a sequence is given. pFilial, pUnidade
                    // and pDiferenciadorSequencia must then be set as well, or .Value throws and
                    // the lookup reports Erro. The 99-or-0 code reads Tipo as the transmit call
                    // set it, since nothing here reassigns Tipo.
                    if (pSequencia != null)
                    {
                        BLL.ValePedagio_Arquivo.Gravar(conexao, pGrupo, pEmpresa, pFilial.Value, pUnidade.Value, pDiferenciadorSequencia.Value, pSequencia.Value,
                        retornoWSAdministradora.AdministradoraPEF,
                        Types.IntegracaoValePedagio.Enums.TipoProcessamento.ConsultarCartao, null,
                        (retornoWSAdministradora.Mensagens != null && retornoWSAdministradora.Mensagens.Where(x =>
                        x.Tipo == Types.PEF.Enums.TipoMensagemRetorno.Erro).Count() > 0) ? 99 : 0,
                        retornoWSAdministradora.MensagemCompleta, retornoWSAdministradora.ArquivoEnvio, retornoWSAdministradora.ArquivoRetorno);
                    }

                    // Descriptions and codes are concatenated with no separator. Two messages with
                    // code 0 give CodigoMensagemAdministradora "00", because the null starting
                    // value concatenates as empty.
                    retornoWSAdministradora.Mensagens.ForEach(x =>
                    {
                        retornoWS.MensagemCompleta += x.Descricao;
                    });


                    retornoWSAdministradora.Mensagens.ForEach(x =>
                    {
                        retornoWS.CodigoMensagemAdministradora += x.CodigoErroAdministradora;
                    });

                    retornoWS.FavorecidoNome = retornoWSAdministradora.FavorecidoNome;
                    retornoWS.FavorecidoDocumentoNumero = retornoWSAdministradora.FavorecidoDocumentoNumero;

                    // Tag is whatever list the response carried, possibly null. InserirViagem
                    // checks it for null and uses only its first entry.
                    retornoWS.Tag = retornoWSAdministradora.TagRetorno;
                }
            }
            catch (Exception ex)
            {
                retornoWS.Erro = true;
                retornoWS.MensagemCompleta = ex.Message;
                // Both the message and the stack trace go to the connection's log. This early
                // return hands back the same object the final return would.
                conexao.WriteLineLog(ex.Message, TipoMensagemLog.Erro);
                conexao.WriteLineLog(ex.StackTrace, TipoMensagemLog.Erro);
                return retornoWS;
            }

            return retornoWS;
        }

        /// <summary>
        /// Marks every message with code 0 as Informacao and every other code as Erro. If any Erro is
        /// found, it throws one exception holding all the error descriptions. Callers rely on this
        /// throw to stop before updating the voucher. That is why each caller stores its archive
        /// row first, so the failed exchange is still kept. Codes must convert to Int32, or
        /// Convert.ToInt32 throws instead.
        /// </summary>
        private void ProcessaMensagensAdministradora(RetornoWSAdministradora pRetornoWS)
        {
            StringBuilder sbMensagem = new StringBuilder();

            // Mensagens must not be null: foreach over null throws NullReferenceException, which
            // the callers' catch blocks report as Falha.
            foreach (MensagemRetorno mensagemRetorno in pRetornoWS.Mensagens)
            {
                // Tipo is overwritten on every message, so whatever Tipo the transmit call set is
                // replaced. Only code 0 counts as Informacao.
                if ((Convert.ToInt32(mensagemRetorno.CodigoErroAdministradora) == 0))
                {
                    mensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Informacao;
                }
                else
                {
                    mensagemRetorno.Tipo = Types.PEF.Enums.TipoMensagemRetorno.Erro;
                }

                if (mensagemRetorno.Tipo == Types.PEF.Enums.TipoMensagemRetorno.Erro)
                {
                    // Each error text gets one line ending from the format string and another from
                    // AppendLine. Errors "A" and "B" therefore appear in the exception message
                    // separated by blank lines.
                    sbMensagem.AppendLine(string.Format("{0}\r\n", mensagemRetorno.Descricao));
                }
            }

            if (sbMensagem.Length > 0)
            {
                throw new Exception(sbMensagem.ToString());
            }
        }

        /// <summary>
        /// Sends the routing request for the voucher, saves and archives the exchange, and on an
        /// Informacao first message records the toll value and route id on the voucher. The
        /// messages, trip id, route id and raw toll value are copied onto the result whether or not
        /// routing succeeded.
        /// </summary>
        public RetornoValePedagio Router(
        int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            RetornoValePedagio retornoWSDrateVio = new RetornoValePedagio(true);
            retornoWSDrateVio.Grupo = pGrupo;
            retornoWSDrateVio.Empresa = pEmpresa;
            retornoWSDrateVio.Filial = pFilial;
            retornoWSDrateVio.Unidade = pUnidade;
            retornoWSDrateVio.DiferenciadorSequencia = pDiferenciadorSequencia;
            retornoWSDrateVio.Sequencia = pSequencia;
            try
            {
                // An Erro from the select is turned into an exception, so the method ends as Falha
                // with the select's message and no request is sent.
                var retorno = DrateVio.Virtual.BLL.ValePedagio.SelectValePedagio(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);

                if (retorno.Erro)
                {
                    throw new Exception(string.Format("{0}", retorno.Mensagem));
                }

                // The router request is built from the selected voucher data rather than from the
                // key arguments.
                Types.PEF.GPSPamcary.Router router = new BLL.IntegracaoValePedagio.GPSPamcary(conexao).GerarRouter(retorno);


                RetornoWSAdministradora retornoWSAdministradora = null;
                // Unlike the other voucher operations, this client receives neither
                // pDiferenciadorSequencia nor pSequencia.
                using (Pamcard pamcard = new Pamcard(
                conexao,
                TipoIntegracao.ValePedagio,
                pGrupo,
                pEmpresa,
                pFilial,
                pUnidade,
                1
                ))
                {
                    // Uses the PEF transmit with the Router context.
                    // ProcessaMensagensAdministradora is not called here, so error codes do not
                    // throw, and success is judged from the first message's Tipo as the transmit
                    // call set it.
                    retornoWSAdministradora = pamcard.TransmiteArquivoPEF(pGrupo, pEmpresa, router, Types.PEF.GPSPamcary.Enums.Context.Router, true, false);
                }

                SaveXml(
                      "Router",
                      pSequencia.ToString(),
                      retornoWSAdministradora.ArquivoEnvio,
                      retornoWSAdministradora.ArquivoRetorno);
                    
                // The exchange is archived before the outcome is decided, so both accepted and
                // rejected routings leave a row. The code is 99 when any message is typed Erro,
                // and 0 otherwise.
                BLL.ValePedagio_Arquivo.Gravar(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia,
                    retornoWSAdministradora.AdministradoraPEF,
                    Types.IntegracaoValePedagio.Enums.TipoProcessamento.Roteirizar, null,
                    (retornoWSAdministradora.Mensagens != null && retornoWSAdministradora.Mensagens.Where(x =>
                     x.Tipo == Types.PEF.Enums.TipoMensagemRetorno.Erro).Count() > 0) ? 99 : 0,
                    retornoWSAdministradora.MensagemCompleta, retornoWSAdministradora.ArquivoEnvio, retornoWSAdministradora.ArquivoRetorno);




                // Only the first message decides success. An empty list makes FirstOrDefault null,
                // which throws and is reported as Falha with CodigoSituacaoDrateVio 1.
                if (retornoWSAdministradora.Mensagens.FirstOrDefault().Tipo == Types.PEF.Enums.TipoMensagemRetorno.Informacao)
                {
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Sucesso;
                    decimal? valePedagioValor = null;
                    if (!string.IsNullOrEmpty(retornoWSAdministradora.PedagioValor ))
                    {
                        // Same conversion as in PagarPedagio: ".00" becomes "0.00", the string is
                        // parsed with pt-BR and divided by 100. For example, "2.345" reads as 2345
                        // and gives 23.45.
                        if(retornoWSAdministradora.PedagioValor == ".00")
                            retornoWSAdministradora.PedagioValor = "0.00";
                        valePedagioValor = Convert.ToDecimal(retornoWSAdministradora.PedagioValor,
                            new System.Globalization.CultureInfo("pt-BR")) / 100;
                    }

                    // The routing id from the administrator (viagem.rota.id, RotaID) is passed as the extra last argument.
                    // Only this operation supplies it.
                    RetornoValePedagioProcessarTransmitir retornoLog =
                    BLL.ValePedagio.ValePedagioProcessarTransmitir(conexao, pGrupo, pEmpresa, pFilial, pUnidade,
                    pDiferenciadorSequencia, pSequencia,
                    Types.IntegracaoValePedagio.Enums.TipoProcessamento.Roteirizar,
                    null,
                    BLL.Generico.DataHoraServidor(conexao),
                    null,
                    null,
                    null,
                    valePedagioValor,
                    null,
                    retornoWSAdministradora.RotaID);

                    if (retornoLog.erro)
                    {
                        string mensagem = string.Format("Processo Abortado! Ocorreu um erro ao atualizar os dados do vale pedágio, mensagem: {0}.", retornoLog.mensagem);
                        LogProvider.LogAtual.AddMensagem(mensagem, TipoMensagemLog.Erro);
                        throw new Exception(mensagem);
                    }

                }
                else
                {
                    // A non-Informacao first message marks Falha but does not throw. The messages
                    // and ids are still copied below, and CodigoSituacaoDrateVio keeps its initial
                    // value.
                    retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Falha;
                }

                // Runs for both outcomes. A null Mensagens cannot reach here, because
                // FirstOrDefault above would already have thrown.
                retornoWSAdministradora.Mensagens.ForEach(x =>
                {
                    retornoWSDrateVio.MensagemCompleta += x.Descricao;
                });

                retornoWSDrateVio.IdViagemAdministradora = retornoWSAdministradora.IdViagemAdministradora;
                retornoWSDrateVio.IdRoteirizacaoAdministradora = retornoWSAdministradora.RotaID;
                // ValorPedagio gets the raw string, already rewritten from ".00" to "0.00" if that
                // happened on the success path.
                retornoWSDrateVio.ValorPedagio = retornoWSAdministradora.PedagioValor;
                
            }
            catch (Exception ex)
            {
                retornoWSDrateVio.SituacaoEnvio = Types.IntegracaoValePedagio.Enums.SituacaoEnvio.Falha;
                retornoWSDrateVio.MensagemCompleta = ex.Message;
                // Only thrown errors set the code to 1 here. The rejected-routing branch above
                // leaves it as the result object was constructed.
                retornoWSDrateVio.CodigoSituacaoDrateVio = 1;
            }

            return retornoWSDrateVio;
        }


    }
}
