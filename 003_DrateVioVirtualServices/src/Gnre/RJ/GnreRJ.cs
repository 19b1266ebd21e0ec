/*
 * Sends a GNRE collection document for one electronic-document batch to the RJ state finance web
 * service, later queries its outcome, and records both in the database. ProcessarLote reads the
 * batch's transmission row and picks the path. With no row, EnviarDados builds an emitter and one
 * document with an item per linked invoice and sends it; on return code 14,
 * RegistraTransmissaoGNRE stores a row in situation 1 with the session id. A row in situation 1 or
 * 5 goes to ConsultarDados, which queries by that session id and writes guides, failures and the
 * payable. All writes share one connection, multi-row writes run in a transaction on it, and any
 * exception reaches the caller as a failed RetornoWSDrateVio.
 */
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.GNRE.RJ;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Ixlanor;
using DrateVio.Virtual.Util.Helpers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BLL = DrateVio.Virtual.BLL;

namespace DrateVio.Virtual.Services.Gnre.RJ
{
    /// <summary>
    /// Keeps one connection and one settings object for its whole life, so one instance serves many
    /// batches on that connection.
    /// </summary>
    public class GnreRJ
    {
        /// <summary>
        /// Settings are loaded in ProcessarLote only while Carregado is false, from the
        /// conhecimento's grupo and empresa; their Proxy feeds every web service call here.
        /// </summary>
        Configuracao configuracao;
        private Configuracao Configuracao { get { return configuracao; } }
        /// <summary>
        /// Every BLL object and every transaction call uses this connection, so a batch's writes
        /// join the same transaction.
        /// </summary>
        PelvivioConnection conexao = null;

        public GnreRJ(PelvivioConnection pConexao)
        {
            conexao = pConexao;
            configuracao = new Configuracao(pConexao);
        }

        #region métodos internos
        /// <summary>
        /// Worked path for a new batch: no row is found, so the batch is sent; code 14 inserts a
        /// row in situation 1; the recursive call then finds that row and queries at once. The
        /// caller always gets the send's result, since the recursive result is discarded.
        /// </summary>
        internal RetornoWSDrateVio ProcessarLote(DocumentoEletronicoLote documentoEletronicoLote, DocumentoEletronicoLote_Documento documentoEletronicoLote_Documento, Conhecimento conhecimento, Gnre_Parametrizacao gnre_Parametrizacao, Gnre_Parametrizacao_Grupo_Empresa gnre_Parametrizacao_Grupo_Empresa)
        {
            RetornoWSDrateVio ret = new RetornoWSDrateVio() { sucesso = false };

            try
            {
                // Runs before any lookup, since both web calls read Configuracao.Proxy.
                if (!Configuracao.Carregado)
                    Configuracao.Carregar(conhecimento.Grupo, conhecimento.Empresa);

                #region Controle de Retorno
                List<Gnre_Transmissao> l_gntr = new BLL.Gnre_Transmissao(conexao).SelectByLote(documentoEletronicoLote.Grupo, documentoEletronicoLote.Empresa, documentoEletronicoLote.Uf, documentoEletronicoLote.TipoDocumento, documentoEletronicoLote.NumeroLote);

                // The choice below needs at most one row per grupo, empresa, uf, document type and
                // batch number, so duplicates stop the batch.
                if (l_gntr.Count > 1)
                    throw new Exception(String.Format("H\u00e1 mais de uma GNRE vinculada ao lote {0}. Contate o administrador do sistema.", documentoEletronicoLote.NumeroLote));

                Gnre_Transmissao gnre_Transmissao = null;

                if (l_gntr.Count > 0)
                {
                    gnre_Transmissao = l_gntr.FirstOrDefault();

                    if (gnre_Transmissao == null)
                        throw new Exception(String.Format("Ocorreu um erro inesperado ao obter a GNRE vinculada ao lote {0}. Contate o administrador do sistema.", documentoEletronicoLote.NumeroLote));
                }

                // Situation 1 is set when the send is registered and again when the query gets
                // code 13 or 15. Those batches are queried, not sent again. A row in any other
                // situation is reported without a new send. Only a batch with no row is sent.
                if (gnre_Transmissao != null && (gnre_Transmissao.Situacao == 5 || gnre_Transmissao.Situacao == 1))
                    ret = ConsultarDados(documentoEletronicoLote, documentoEletronicoLote_Documento, conhecimento, gnre_Transmissao, gnre_Parametrizacao, gnre_Parametrizacao_Grupo_Empresa);
                else if (gnre_Transmissao != null)
                    ret = new RetornoWSDrateVio() { sucesso = gnre_Transmissao.Situacao == 3, mensagem = String.Format("A GNRE do lote {0} já foi processada (situação {1}).", documentoEletronicoLote.NumeroLote, gnre_Transmissao.Situacao) };
                else
                {
                    // Reached only when no transmission row exists for the batch.
                    ret = EnviarDados(documentoEletronicoLote, documentoEletronicoLote_Documento, conhecimento, gnre_Parametrizacao, gnre_Parametrizacao_Grupo_Empresa);

                    // On success the row now exists in situation 1, so this call queries
                    // immediately. If the state answers 13 or 15, the row stays at 1 and a later
                    // ProcessarLote queries again.
                    if (ret.sucesso)
                        ProcessarLote(documentoEletronicoLote, documentoEletronicoLote_Documento, conhecimento, gnre_Parametrizacao, gnre_Parametrizacao_Grupo_Empresa);
                }
                #endregion
            }
            catch (Exception excecao)
            {
                // Also catches exceptions the helpers rethrow after rolling back, so callers never
                // see a throw from here.
                ret = new RetornoWSDrateVio(excecao);
            }

            return ret;
        }

        #region Consulta Dados
        /// <summary>
        /// Outcome by return code: 0 stores the guides and the payable and marks both rows 3; 13 or
        /// 15 keeps the row at 1 for another query; any other code marks the row 2 and the batch 5
        /// and stores the failures.
        /// </summary>
        private RetornoWSDrateVio ConsultarDados(DocumentoEletronicoLote documentoEletronicoLote, DocumentoEletronicoLote_Documento documentoEletronicoLote_Documento, Conhecimento conhecimento, Gnre_Transmissao gnre_transmissao, Gnre_Parametrizacao gnre_Parametrizacao, Gnre_Parametrizacao_Grupo_Empresa gnre_Parametrizacao_Grupo_Empresa)
        {
            RetornoWSDrateVio ret = new RetornoWSDrateVio() { sucesso = false };
            try
            {
                // The emitter CNPJ/CPF must be all digits or long.Parse throws; leading zeros are
                // lost, so "01234567890" is sent as 1234567890.
                ConsultaDadosWebService rcdr = new GerarDocumentoArrecadacaoWS
                {
                    Proxy = Network.CreateWebProxy(Configuracao.Proxy),
                    Url = "https://www1.fazenda.rj.gov.br/projetoGCTBradesco/br/gov/rj/sef/gct/webservice/GerarDocumentoArrecadacaoWS.jws"
                }.consultarDados(long.Parse(documentoEletronicoLote_Documento.CnpjCpfCodigoEmissorDocumento), true, gnre_transmissao.idsessao);

                // CodigoRetorno is nullable; a null code skips this branch and the .Value reads
                // below throw, ending as a failed result in the outer catch.
                if (rcdr.Retorno.CodigoRetorno == 0)
                {
                    // A transaction is begun only if none is open; an open one is used and is then
                    // committed or rolled back here as well.
                    if (!conexao.InTransaction)
                        conexao.BeginTransaction();

                    try
                    {
                        // Situation 3 makes ProcessarLote report the batch as done with sucesso
                        // true and never query it again.
                        gnre_transmissao.Situacao = 3;
                        new BLL.Gnre_Transmissao(conexao).Update(gnre_transmissao);

                        documentoEletronicoLote.Situacao = 3;
                        documentoEletronicoLote.CodigoStatusResposta = (int?)rcdr.Retorno.CodigoRetorno;
                        documentoEletronicoLote.DescricaoStatusResposta = rcdr.Retorno.MensagemRetorno;
                        documentoEletronicoLote.DtResposta = DateTime.Now;

                        new BLL.DocumentoEletronicoLote(conexao).Update(documentoEletronicoLote);

                        // One guide row per document the service returns; an empty list inserts
                        // none but still reaches the financial step.
                        foreach (DocumentosRetorno d in rcdr.DocsRetorno)
                        {
                            Gnre_Transmissao_Guia g = new Gnre_Transmissao_Guia();

                            g.CodigoBarras = d.ListaCodigoBarra;
                            // Parsed with the current culture; text it cannot read throws and
                            // rolls back every write of this branch.
                            g.DTPagamento = DateTime.Parse(d.DataPagamento);
                            g.iDTransmissao = gnre_transmissao.id;
                            g.Mensagem = d.MsgInsercao;
                            g.NossoNumeroSEFAZ = d.NossoNumeroSEFAZ;

                            // Only the first payment item's values are stored, even when the sent
                            // document carried several items, one per invoice.
                            ItemPagamentoRetorno ip = d.ItensRetorno.ToList().FirstOrDefault();

                            if(ip != null)
                            {
                                // NumControleContribuinte was sent as the batch number in
                                // GeraItemDocumento, so this reads it back; a non-numeric value or
                                // one beyond int range throws.
                                g.NumeroControle = int.Parse(ip.NumControleContribuinte);
                                g.Valormora = (decimal?)ip.ValorICMSMora;
                                g.ValorMulta = (decimal?)ip.ValorICMSMulta;
                                g.ValorprIncipal = (decimal?)ip.ValorICMSPrincipal;
                                g.ValorTotal = (decimal?)ip.ValorICMSTotal;
                            }
                            
                            // Each row takes its id from GeraSequencia just before the insert.
                            g.id = new BLL.Gnre_Transmissao_Guia(conexao).GeraSequencia();
                            g.DtInc = DateTime.Now;
                            new BLL.Gnre_Transmissao_Guia(conexao).Insert(g, documentoEletronicoLote.Usuario, gnre_transmissao.Grupo, gnre_transmissao.Empresa, conhecimento.Filial, conhecimento.Unidade);
                        }

                        // Runs inside the same transaction, so an error it reports rolls back the
                        // guides and both status updates.
                        RetornoFncGeraContaapagarGnre _gct002f = new BLL.Gnre_Transmissao(conexao).GeraFinanceiro(gnre_transmissao.id, documentoEletronicoLote.Usuario, gnre_transmissao.Grupo, gnre_transmissao.Empresa, conhecimento.Filial, conhecimento.Unidade);

                        if (_gct002f.Erro)
                            throw new Exception(_gct002f.Mensagem);

                        
                        if (conexao.InTransaction)
                            conexao.CommitTransaction();

                        ret = new RetornoWSDrateVio() { sucesso = true, mensagem = "" };
                    }
                    catch
                    {
                        // Database rows keep their earlier situation, so a later ProcessarLote
                        // queries again; the in-memory entities still hold the values set above.
                        if (conexao.InTransaction)
                            conexao.RollbackTransaction();

                        throw;
                    }
                }
                else if (rcdr.Retorno.CodigoRetorno.Value == 13 || rcdr.Retorno.CodigoRetorno.Value == 15)
                {
                    // Written without a transaction and reported as sucesso true with the
                    // service's message, since the batch is still pending.
                    gnre_transmissao.Situacao = 1;
                    new BLL.Gnre_Transmissao(conexao).Update(gnre_transmissao);
                    ret = new RetornoWSDrateVio() { sucesso = true, mensagem = rcdr.Retorno.MensagemRetorno };
                }
                else
                {
                    if (!conexao.InTransaction)
                        conexao.BeginTransaction();

                    try
                    {
                        // Situation 2 is not 1 or 5, so ProcessarLote will neither query nor
                        // resend this batch, only report it as sucesso false.
                        gnre_transmissao.Situacao = 2;
                        new BLL.Gnre_Transmissao(conexao).Update(gnre_transmissao);
                        
                        documentoEletronicoLote.Situacao = 5;
                        documentoEletronicoLote.CodigoStatusResposta = (int?)rcdr.Retorno.CodigoRetorno;
                        documentoEletronicoLote.DescricaoStatusResposta = rcdr.Retorno.MensagemRetorno;
                        documentoEletronicoLote.DtResposta = DateTime.Now;

                        new BLL.DocumentoEletronicoLote(conexao).Update(documentoEletronicoLote);

                        // One row per failure entry, each holding the overall return code and
                        // message rather than fields of the entry; an empty list writes none.
                        foreach (FalhaSessaoLote f in rcdr.ListaFalha)
                        {
                            Gnre_Transmissao_Retorno g = new Gnre_Transmissao_Retorno();
                            g.CodigoMensagem = rcdr.Retorno.CodigoRetorno.Value;
                            g.DescricaoMensagem = rcdr.Retorno.MensagemRetorno;
                            g.DtInc = DateTime.Now;
                            g.DtRetorno = DateTime.Now;
                            g.iDTransmissao = gnre_transmissao.id;
                            g.id = new BLL.Gnre_Transmissao_Retorno(conexao).GeraSequencia();
                            new BLL.Gnre_Transmissao_Retorno(conexao).Insert(g, documentoEletronicoLote.Usuario, gnre_transmissao.Grupo, gnre_transmissao.Empresa, conhecimento.Filial, conhecimento.Unidade);
                        }
                        
                        if (conexao.InTransaction)
                            conexao.CommitTransaction();

                        // The failure is committed first and then reported as sucesso false with
                        // the service's message.
                        ret = new RetornoWSDrateVio() { sucesso = false, mensagem = rcdr.Retorno.MensagemRetorno };
                    }
                    catch
                    {
                        if (conexao.InTransaction)
                            conexao.RollbackTransaction();

                        throw;
                    }
                }
            }
            catch (Exception excecao)
            {
                ret = new RetornoWSDrateVio(excecao);
            }

            return ret;
        }
        #endregion

        #region Enviar dados
        /// <summary>
        /// Builds and sends the document and, on acceptance, registers the transmission; failures
        /// are returned, not thrown.
        /// </summary>
        private RetornoWSDrateVio EnviarDados(DocumentoEletronicoLote documentoEletronicoLote, DocumentoEletronicoLote_Documento documentoEletronicoLote_Documento, Conhecimento conhecimento, Gnre_Parametrizacao gnre_Parametrizacao, Gnre_Parametrizacao_Grupo_Empresa gnre_Parametrizacao_Grupo_Empresa)
        {
            // Computed outside the try, so an exception here skips the local catch and reaches
            // ProcessarLote's. The same date serves as payment date and as each item's due date.
            DateTime vencimentoGnre = Gnre.CalculaVencimentoGnre(gnre_Parametrizacao_Grupo_Empresa);
            RetornoWSDrateVio ret = new RetornoWSDrateVio() { sucesso = false };

            try
            {
                // A blank Codigo counts as no matching registration for this CNPJ/CPF.
                Cadastro cadastro = new BLL.Cadastro(conexao).Select(documentoEletronicoLote_Documento.CnpjCpfCodigoEmissorDocumento);

                if (cadastro.Codigo == null || cadastro.Codigo.Trim() == "")
                    throw new Exception("Não foi possível localizar o cadastro do CNPJ/CPF " + documentoEletronicoLote_Documento.CnpjCpfCodigoEmissorDocumento);

                // The e-mail is required because it travels in the Emitente.
                if (cadastro.Email == null || cadastro.Email.Trim() == "")
                    throw new Exception("O contribuinte " + cadastro.NomeFantasia + " não possui e-mail cadastrado.");

                Emitente emitente = GeraEmitente(documentoEletronicoLote_Documento.CnpjCpfCodigoEmissorDocumento, cadastro.Email);

                WS.GNRE.RJ.Documento documento = GeraDocumento(documentoEletronicoLote, documentoEletronicoLote_Documento, conhecimento, gnre_Parametrizacao, vencimentoGnre, cadastro);

                // Each send carries exactly one document for the batch.
                List<WS.GNRE.RJ.Documento> l_doc = new List<WS.GNRE.RJ.Documento>();
                l_doc.Add(documento);

                ChamadaDadosWebServiceRefLote r = new GerarDocumentoArrecadacaoWS
                {
                    Proxy = Network.CreateWebProxy(Configuracao.Proxy),
                    Url = "https://www1.fazenda.rj.gov.br/projetoGCTBradesco/br/gov/rj/sef/gct/webservice/GerarDocumentoArrecadacaoWS.jws"
                }.enviarDados(emitente, l_doc.ToArray());


                // Only code 14 counts as accepted; a null code becomes 0 and takes the failure
                // branch.
                if (r.Retorno.CodigoRetorno.GetValueOrDefault() == 14) //Sucesso
                    ret = RegistraTransmissaoGNRE(documentoEletronicoLote, conhecimento, r);
                else
                {
                    // No transmission row is written on this branch, so the next ProcessarLote
                    // finds none and sends the batch again. The batch update runs outside any
                    // transaction.
                    documentoEletronicoLote.Situacao = 5;
                    documentoEletronicoLote.CodigoStatusEnvio = (int?)r.Retorno.CodigoRetorno;
                    documentoEletronicoLote.DescricaoStatusEnvio = r.Retorno.MensagemRetorno;
                    documentoEletronicoLote.DtEnvio = DateTime.Now;
                    new BLL.DocumentoEletronicoLote(conexao).Update(documentoEletronicoLote);
                    ret = new RetornoWSDrateVio() { sucesso = false, mensagem = r.Retorno.MensagemRetorno };
                }
            }
            catch (Exception excecao)
            {
                ret = new RetornoWSDrateVio(excecao);
            }

            return ret;
        }

        /// <summary>
        /// The CNPJ/CPF must be digits only, or long.Parse throws before anything is sent.
        /// </summary>
        private Emitente GeraEmitente(string cnpjCpfCodigoEmissorDocumento, string email)
        {
            return new Emitente()
            {
                CnpjEmitente = long.Parse(cnpjCpfCodigoEmissorDocumento),
                Email = email,
            };
        }

        /// <summary>
        /// Needs at least one invoice linked to the conhecimento, looked up by its full key; each
        /// becomes one payment item.
        /// </summary>
        private WS.GNRE.RJ.Documento GeraDocumento(DocumentoEletronicoLote documentoEletronicoLote, DocumentoEletronicoLote_Documento documentoEletronicoLote_Documento, Conhecimento conhecimento, Gnre_Parametrizacao gnre_Parametrizacao, DateTime dataVencimento, Cadastro cadastro)
        {
            WS.GNRE.RJ.Documento ret = new WS.GNRE.RJ.Documento();

            // In this custom format the slash is replaced by the current culture's date separator.
            ret.DataPagamento = dataVencimento.ToString("dd/MM/yyyy");
            ret.TipoDocumento = 2;
            ret.TipoPagamento = 1;

            List<Conhecimento_NotaFiscal> l_cn = new BLL.Conhecimento_NotaFiscal(conexao).SelectByConhecimento(conhecimento.Grupo, conhecimento.Empresa, conhecimento.Filial, conhecimento.Unidade, conhecimento.DiferenciadorNumero, conhecimento.Serie, conhecimento.Numero);

            if (l_cn.Count == 0)
                throw new Exception(String.Format("O conhecimento {0} do lote {1} não possui nenhuma nota fiscal vinculada.", conhecimento.Numero, documentoEletronicoLote.NumeroLote));

            List<ItemPagamento> l_ip = new List<ItemPagamento>();
            foreach (Conhecimento_NotaFiscal cn in l_cn)
            {
                ItemPagamento item = GeraItemDocumento(documentoEletronicoLote, documentoEletronicoLote_Documento, conhecimento, gnre_Parametrizacao, dataVencimento, cadastro, cn);
                l_ip.Add(item);
            }

            ret.ItensPagamentos = l_ip.ToArray();

            return ret;
        }

        /// <summary>
        /// Combines registration data, the batch's CNPJ/CPF, one invoice and the conhecimento's
        /// ICMS into one payment item.
        /// </summary>
        private ItemPagamento GeraItemDocumento(DocumentoEletronicoLote documentoEletronicoLote, DocumentoEletronicoLote_Documento documentoEletronicoLote_Documento, Conhecimento conhecimento, Gnre_Parametrizacao gnre_Parametrizacao, DateTime dataVencimento, Cadastro cadastro, Conhecimento_NotaFiscal conhecimento_NotaFiscal)
        {
            ItemPagamento ret = new ItemPagamento();
            // A missing CEP is sent as 0.
            ret.CepContribuinte = cadastro.Cep == null ? 0 : cadastro.Cep.Value;
            ret.Cnpj = long.Parse(documentoEletronicoLote_Documento.CnpjCpfCodigoEmissorDocumento);
            ret.DataVencimento = dataVencimento.ToString("dd/MM/yyyy");
            ret.DiaVencimento = dataVencimento.Day;
            ret.EnderecoContribuinte = cadastro.Endereco;
            ret.InformacoesComplementares = cadastro.Complemento;
            ret.MunicipioContribuinte = cadastro.Cidade;

            // Both codes are set only when the parametrization has them, else the item keeps its
            // defaults; a non-numeric code throws.
            if(gnre_Parametrizacao.CodigoNaturezaSefaz != null)
                ret.Natureza = int.Parse(gnre_Parametrizacao.CodigoNaturezaSefaz);

            if (gnre_Parametrizacao.CodigoQualificacaoNatureza != null)
                ret.NaturezaQualificacao = int.Parse(gnre_Parametrizacao.CodigoQualificacaoNatureza);

            // A blank corporate name falls back to the trade name.
            ret.NomeRazaoSocial = cadastro.RazaoSocial.Trim() == "" ? cadastro.NomeFantasia : cadastro.RazaoSocial;
            ret.NotaFiscalCnpj = long.Parse(conhecimento_NotaFiscal.CnpjCpfCodigoEmissor);
            // Needs an issue date and a numeric series; a null date or a non-numeric series
            // throws.
            ret.NotaFiscalDataEmissao = conhecimento_NotaFiscal.DtEmissao.Value.ToString("dd/MM/yyyy");
            ret.NotaFiscalNumero = conhecimento_NotaFiscal.NumeroNotaFiscal;
            ret.NotaFiscalSerie = int.Parse(conhecimento_NotaFiscal.SerieNotaFiscal);
            ret.NotaFiscalTipo = conhecimento_NotaFiscal.EmissaoEletronica == 1 ? "NF-e" : "M";
            ret.TipoApuracao = 2;
            // Worked example: a 14-digit CNPJ gives length 14 > 11, so 1; an 11-digit CPF gives 2.
            ret.TipoId = documentoEletronicoLote_Documento.CnpjCpfCodigoEmissorDocumento.Length > 11 ? 1 : 2;
            ret.TipoPeriodoApuracao = "M";
            ret.UfContribuinte = cadastro.Uf;

            // Each item carries the conhecimento's whole ValorICMSOutraUF, so two invoices give
            // two items with the same amount.
            ret.ValorICMSPrincipal = (double?)conhecimento.ValorICMSOutraUF;
            ret.ValorTotal = (double?)conhecimento.ValorICMSOutraUF;

            // The batch number travels here and is parsed back with int.Parse when the query
            // result is stored.
            ret.NumControleContribuinte = documentoEletronicoLote.NumeroLote.ToString();

            ret.CodigoProduto = Gnre.GetCodigoProdutoSefaz(conexao, gnre_Parametrizacao, conhecimento);

            return ret;
        }

        /// <summary>
        /// Writes the new transmission row and the batch's send status in one transaction; on error
        /// it rolls back and rethrows to EnviarDados' catch.
        /// </summary>
        private RetornoWSDrateVio RegistraTransmissaoGNRE(DocumentoEletronicoLote documentoEletronicoLote, Conhecimento conhecimento, ChamadaDadosWebServiceRefLote r)
        {
            if (!conexao.InTransaction)
                conexao.BeginTransaction();

            try
            {
                Gnre_Transmissao gnre_transmissao = new Gnre_Transmissao();
                gnre_transmissao.CodigoRetorno = r.Retorno.CodigoRetorno;
                gnre_transmissao.DtTransmissao = DateTime.Now;
                gnre_transmissao.Empresa = documentoEletronicoLote.Empresa;
                gnre_transmissao.Grupo = documentoEletronicoLote.Grupo;
                gnre_transmissao.uf = documentoEletronicoLote.Uf;
                gnre_transmissao.idsessao = r.IdSessao;
                gnre_transmissao.MensagemRetorno = r.Retorno.MensagemRetorno;
                gnre_transmissao.NumeroLote = documentoEletronicoLote.NumeroLote;
                // Situation 1 makes the next ProcessarLote query this session instead of sending
                // again.
                gnre_transmissao.Situacao = 1;
                gnre_transmissao.TipoDocumento = documentoEletronicoLote.TipoDocumento;
                gnre_transmissao.id = new BLL.Gnre_Transmissao(conexao).GeraSequencia();
                gnre_transmissao.DtInc = DateTime.Now;
                new BLL.Gnre_Transmissao(conexao).Insert(gnre_transmissao, documentoEletronicoLote.Usuario, gnre_transmissao.Grupo, gnre_transmissao.Empresa, conhecimento.Filial, conhecimento.Unidade);


                documentoEletronicoLote.Situacao = 2;
                documentoEletronicoLote.CodigoStatusEnvio = (int?)r.Retorno.CodigoRetorno;
                documentoEletronicoLote.DescricaoStatusEnvio = r.Retorno.MensagemRetorno;
                documentoEletronicoLote.DtEnvio = DateTime.Now;
                // The session id becomes the receipt number and must be numeric or long.Parse
                // throws; a null id leaves the receipt unchanged.
                if(r.IdSessao != null) documentoEletronicoLote.NumeroReciboEntrega = long.Parse(r.IdSessao);
                new BLL.DocumentoEletronicoLote(conexao).Update(documentoEletronicoLote);

                // Commits even a transaction the caller had already opened.
                if (conexao.InTransaction)
                    conexao.CommitTransaction();

                return new RetornoWSDrateVio() { sucesso = true, idsessao = r.IdSessao, mensagem = r.Retorno.MensagemRetorno };
            }
            catch
            {
                if (conexao.InTransaction)
                    conexao.RollbackTransaction();

                throw;
            }
        }
        #endregion

        #endregion
    }
}
