using DrateVio.Virtual.BLL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.GNRE.PE.CONFIGUF;
using DrateVio.Virtual.Services.WS.GNRE.PE.CONSULTA;
using DrateVio.Virtual.Services.WS.GNRE.PE.ENVIO;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Ixlanor;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Helpers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;

namespace DrateVio.Virtual.Services.Gnre.ES
{
    /// <summary>
    /// Sends one GNRE batch per freight bill to the web service and then polls for its result. The
    /// instance keeps per-bill state (Conhecimento, Remetente, Manifesto), so it should serve one
    /// bill at a time.
    /// </summary>
    public class GnreES
    {
        private PelvivioConnection conexao;

        private Configuracao configuracao;
        private Configuracao Configuracao { get { return configuracao;} } 
        private Cadastro Remetente {get;set;}
        private Conhecimento Conhecimento {get; set;}
        private Manifesto Manifesto { get; set; }

        public GnreES(PelvivioConnection pConexao)
        {
            this.conexao=pConexao;
            configuracao = new Configuracao(pConexao);
        }
        
        /// <summary>
        /// Entry point for one batch. It either sends a new slip or queries the receipt of an
        /// earlier send, depending on the stored transmission state. It never throws; errors come
        /// back inside RetornoWSDrateVio.
        /// </summary>
        internal RetornoWSDrateVio ProcessarLote(DocumentoEletronicoLote documentoEletronicoLote, DocumentoEletronicoLote_Documento documentoEletronicoLote_Documento, Conhecimento conhecimento, Gnre_Parametrizacao gnre_Parametrizacao, Gnre_Parametrizacao_Grupo_Empresa gnre_Parametrizacao_Grupo_Empresa)
        {
            RetornoWSDrateVio retorno = new RetornoWSDrateVio();
            retorno.sucesso = false;

            try
            {
                // The configuration is loaded once per instance, for the group and company of the
                // first bill processed. Later bills from another company reuse it as it stands.
                if (!Configuracao.Carregado)
                {
                    Configuracao.Carregar(conhecimento.Grupo,conhecimento.Empresa);
                }

                List<Gnre_Transmissao> gnre_transmissao = (new DrateVio.Virtual.BLL.Gnre_Transmissao(conexao)).SelectByLote(documentoEletronicoLote.Grupo, documentoEletronicoLote.Empresa, documentoEletronicoLote.Uf,documentoEletronicoLote.TipoDocumento,documentoEletronicoLote.NumeroLote);

                // A batch must map to at most one transmission row, because its receipt number
                // (idsessao) is the key used for the result query.
                if (gnre_transmissao.Count > 1)
                {
                    throw new Exception(string.Format("Há mais de uma GNRE vinculada ao lote {0}. Contate o administrador do sistema.", documentoEletronicoLote.NumeroLote));
                }

                Gnre_Transmissao transmissao = null;

                if (gnre_transmissao.Count > 0)
                {
                    transmissao = gnre_transmissao.FirstOrDefault();
                    if (transmissao == null)
                    {
                        throw new Exception(string.Format("Ocorreu um erro inesperado ao obter a GNRE vinculada ao lote {0}. Contate o administrador do sistema.", documentoEletronicoLote.NumeroLote));
                    }
                }
                
                // Transmissions in Situacao 1 or 5 already hold a receipt number, so they are
                // queried instead of resent. Any other state, or no transmission at all, builds
                // and sends a new batch.
                if (transmissao != null && ((transmissao.Situacao == 5) || (transmissao.Situacao == 1)))
                {
                   retorno= ConsultarDados(documentoEletronicoLote, documentoEletronicoLote_Documento, conhecimento, transmissao, gnre_Parametrizacao, gnre_Parametrizacao_Grupo_Empresa);
                }
                else
                {
                    retorno = EnviarDados(documentoEletronicoLote, documentoEletronicoLote_Documento, conhecimento, gnre_Parametrizacao, gnre_Parametrizacao_Grupo_Empresa);
                    if (retorno.sucesso == true)
                    {
                        // The send only returns a receipt, so wait 30 seconds before the recursive
                        // call polls for the result. The transmission saved by
                        // RegistraTransmissaoGNRE has Situacao 1, so the second pass takes the
                        // ConsultarDados branch and does not send again.
                        Thread.Sleep(30000);
                        // This recursion is at most one level deep on the send path. It only goes
                        // further if EnviarDados succeeds again, which needs the lookup to find no
                        // transmission, or one that is neither 1 nor 5.
                        retorno = ProcessarLote(documentoEletronicoLote, documentoEletronicoLote_Documento, conhecimento, gnre_Parametrizacao, gnre_Parametrizacao_Grupo_Empresa);
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure, including those thrown by the nested calls, ends up here as a
                // non-success return instead of propagating to the caller.
                retorno = new RetornoWSDrateVio(ex);
            }

            return retorno;
        }

        /// <summary>
        /// Queries the batch result by receipt number and stores the outcome. Code 402 finishes the
        /// batch and generates the payable. Codes 400/401 leave it pending. Any other code marks it
        /// failed. Each branch writes in one transaction.
        /// </summary>
        internal RetornoWSDrateVio ConsultarDados(DocumentoEletronicoLote documentoEletronicoLote, DocumentoEletronicoLote_Documento documentoEletronicoLote_Documento, Conhecimento conhecimento, Gnre_Transmissao gnre_transmissao,Gnre_Parametrizacao gnre_Parametrizacao, Gnre_Parametrizacao_Grupo_Empresa gnre_Parametrizacao_Grupo_Empresa)
        {
            RetornoWSDrateVio retorno = new RetornoWSDrateVio();
            retorno.sucesso = false;
            try
            {
                TConsLote_GNRE consultaLote = new TConsLote_GNRE();
                consultaLote.ambiente = TConsLote_GNREAmbiente.Item1;
                // The receipt number stored at send time is the only link between this query and
                // the earlier send.
                consultaLote.numeroRecibo = gnre_transmissao.idsessao;


                XmlSerializer xmlSerializer = new XmlSerializer(typeof(TConsLote_GNRE));
                MemoryStream stream = new MemoryStream();
                StreamWriter writer = new StreamWriter(stream, Encoding.UTF8);

                XmlDocument xml = new XmlDocument();
            

                // Serializing through a UTF-8 StreamWriter and reloading the text gives the
                // service an XmlElement rather than a typed object.
                xmlSerializer.Serialize(writer, consultaLote);
                stream.Seek(0, System.IO.SeekOrigin.Begin);

                StreamReader reader = new StreamReader(stream, Encoding.UTF8);
                xml.LoadXml(reader.ReadToEnd());

                DrateVio.Virtual.Services.WS.GNRE.PE.CONSULTA.GnreResultadoLote ws = new GnreResultadoLote();
                ws.Proxy = Network.CreateWebProxy(Configuracao.Proxy);

                X509Certificate2 certificado = CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital);
                ws.ClientCertificates.Add(certificado);
                ws.gnreCabecMsgValue = new DrateVio.Virtual.Services.WS.GNRE.PE.CONSULTA.gnreCabecMsg();
                ws.gnreCabecMsgValue.versaoDados = "1.00";

                // ws.consultar returns a raw node, which ConvertNode maps back to the result type.
                // A null situacaoProcess would fail on the next line and be reported through the
                // outer catch.
                TResultLote_GNRE resultado = Gnre.ConvertNode<TResultLote_GNRE>(ws.consultar(xml.DocumentElement));

                // Code 402 is the only branch that sets the batch to Situacao 3 and creates the
                // payable.
                if (resultado.situacaoProcess.codigo == "402")
                {
                    // A transaction is begun only when none is open. The commit further down then
                    // commits any transaction open on conexao, including one the caller started.
                    if (!conexao.InTransaction)
                    {
                        conexao.BeginTransaction();
                    }

                    try
                    {
                        gnre_transmissao.Situacao = 3;
                        new DrateVio.Virtual.BLL.Gnre_Transmissao(conexao).Update(gnre_transmissao);

                        documentoEletronicoLote.Situacao = 3;
                        // int.Parse throws on a non-numeric code. That exception triggers the
                        // rollback and is then reported by the outer catch.
                        documentoEletronicoLote.CodigoStatusResposta = int.Parse(resultado.situacaoProcess.codigo);
                        documentoEletronicoLote.DescricaoStatusResposta = resultado.situacaoProcess.descricao;
                        documentoEletronicoLote.DtResposta = DateTime.Now;
                        new DrateVio.Virtual.BLL.DocumentoEletronicoLote(conexao).Update(documentoEletronicoLote);

                        // The slips and errors must be saved before GeraFinanceiro runs, inside
                        // the same transaction, so that the payable can see them.
                        ProcessaResultadoLote(resultado.resultado, gnre_transmissao, documentoEletronicoLote, conhecimento);

                        RetornoFncGeraContaapagarGnre retornoGeraConta = new DrateVio.Virtual.BLL.Gnre_Transmissao(conexao).GeraFinanceiro(gnre_transmissao.id, documentoEletronicoLote.Usuario, gnre_transmissao.Grupo, gnre_transmissao.Empresa, conhecimento.Filial, conhecimento.Unidade);

                        // A failed payable is turned into an exception so that the status updates
                        // and the slips saved above are rolled back together with it.
                        if (retornoGeraConta.Erro)
                        {
                            throw new Exception(retornoGeraConta.Mensagem);
                        }

                        if (conexao.InTransaction)
                        {
                            conexao.CommitTransaction();
                        }

                        retorno = new RetornoWSDrateVio()
                        {
                            sucesso = true
                            ,
                            mensagem = ""
                        };
                    }
                    catch
                    {
                        if (conexao.InTransaction)
                        {
                            conexao.RollbackTransaction();
                        }
                        // The exception is rethrown after the rollback so that the outer catch
                        // converts it into the returned error.
                        throw;
                    }
                }
                else if (resultado.situacaoProcess.codigo == "400" || resultado.situacaoProcess.codigo == "401")
                {
                    if (!conexao.InTransaction)
                    {
                        conexao.BeginTransaction();
                    }

                    try
                    {
                        gnre_transmissao.Situacao = 1;
                        new DrateVio.Virtual.BLL.Gnre_Transmissao(conexao).Update(gnre_transmissao);

                        // Partial result lines may already be present while the batch is pending,
                        // so they are stored now. A later poll stores its lines in their place.
                        ProcessaResultadoLote(resultado.resultado, gnre_transmissao, documentoEletronicoLote, conhecimento);

                        if (conexao.InTransaction)
                        {
                            conexao.CommitTransaction();
                        }

                        // Success is reported here although the batch is not finished. The message
                        // carries the service description for the caller to display.
                        retorno = new RetornoWSDrateVio()
                        {
                            sucesso = true
                            ,
                            mensagem = resultado.situacaoProcess.descricao
                        };
                    }
                    catch
                    {
                        if (conexao.InTransaction)
                        {
                            conexao.RollbackTransaction();
                        }
                        throw;
                    }
                }
                else
                {
                    if (!conexao.InTransaction)
                    {
                        conexao.BeginTransaction();
                    }

                    try
                    {
                        // Any code other than 400, 401 and 402 marks the transmission as 2 and the
                        // batch as 5.
                        gnre_transmissao.Situacao = 2;
                        new DrateVio.Virtual.BLL.Gnre_Transmissao(conexao).Update(gnre_transmissao);

                        documentoEletronicoLote.Situacao = 5;
                        documentoEletronicoLote.CodigoStatusResposta = int.Parse(resultado.situacaoProcess.codigo);
                        // Single quotes are stripped from the stored description, the same way as
                        // in ProcessaErroTransmissao.
                        documentoEletronicoLote.DescricaoStatusResposta = resultado.situacaoProcess.descricao.Replace("'","");
                        documentoEletronicoLote.DtResposta = DateTime.Now;
                        new DrateVio.Virtual.BLL.DocumentoEletronicoLote(conexao).Update(documentoEletronicoLote);

                        ProcessaResultadoLote(resultado.resultado, gnre_transmissao, documentoEletronicoLote, conhecimento);

                        if (conexao.InTransaction)
                        {
                            conexao.CommitTransaction();
                        }

                        // Failure is reported even though the error lines were committed, so the
                        // caller sees the rejection while the details stay stored.
                        retorno = new RetornoWSDrateVio()
                        {
                            sucesso = false
                            ,
                            mensagem = resultado.situacaoProcess.descricao
                        };
                    }
                    catch
                    {
                        if (conexao.InTransaction)
                        {
                            conexao.RollbackTransaction();
                        }
                        throw;
                    }
                }

            }
            catch (Exception Ex)
            {
                retorno = new RetornoWSDrateVio(Ex);
            }

            return retorno;
        }

        /// <summary>
        /// Parses the result as fixed-width text, one record per line, and uses the first character
        /// as the record type. Types 1 (slip) and 2 (error) are stored. Headers (0), trailers (9)
        /// and any unknown type are ignored. An empty line would make Substring(0, 1) throw.
        /// </summary>
        private void ProcessaResultadoLote(string resultado, Gnre_Transmissao gnre_transmissao, DocumentoEletronicoLote documentoEletronicoLote, Conhecimento conhecimento)
        {
            // The lines an earlier poll stored are replaced by those of this result.
            new DrateVio.Virtual.BLL.Gnre_Transmissao_Guia(conexao).DeleteByTransmissao(gnre_transmissao.id);
            new DrateVio.Virtual.BLL.Gnre_Transmissao_Retorno(conexao).DeleteByTransmissao(gnre_transmissao.id);
            // A null result string would make StringReader throw, which rolls back the calling
            // transaction.
            StringReader reader = new StringReader(resultado);

            string line;
            string tipoLinha = "";
            do
            {
                line = reader.ReadLine();


                if (line != null)
                {
                    tipoLinha = line.Substring(0, 1);

                    switch (tipoLinha)
                    {
                        case "0":
                            //Em teoria o cabeçalho não serve para nada
                            break;
                        case "1":
                            ProcessaGuia(line, gnre_transmissao, documentoEletronicoLote, conhecimento);
                            break;
                        case "2":
                            ProcessaErroTransmissao(line, gnre_transmissao, documentoEletronicoLote, conhecimento);
                            break;
                        case "9":
                            //Em teoria o resumo não serve para nada
                            break;

                        default:
                            break;
                    }
                }



            } while (line != null);
        }

        /// <summary>
        /// Stores one error record. The line must be at least 138 characters long (38 + 100), or
        /// Substring throws and the whole result is rolled back.
        /// </summary>
        private void ProcessaErroTransmissao(string linha, Gnre_Transmissao gnre_transmissao, DocumentoEletronicoLote documentoEletronicoLote, Conhecimento conhecimento)
        {
            Gnre_Transmissao_Retorno retorno = new Gnre_Transmissao_Retorno();

            // Columns 5–34 hold the message code text, 35–37 the numeric error code, and 38–137
            // the description.
            string codigoMensagem = linha.Substring(5, 30);
            string codigoErro = linha.Substring(35, 3);
            string descricaoMensagem = linha.Substring(38, 100);

            // The message is formatted as "code - description" and then cut to 100 characters.
            // With a 30-character code and a 100-character description, the tail of the
            // description is lost.
            descricaoMensagem = codigoMensagem.Trim() + " - " + descricaoMensagem.Replace("'", "").Trim();

            if (descricaoMensagem.Length > 100)
            {
                descricaoMensagem = descricaoMensagem.Substring(0, 100);
            }

            // long.Parse accepts the three digits with leading zeros, so "007" is stored as 7.
            // Blanks in that column throw.
            retorno.CodigoMensagem = long.Parse(codigoErro);
            retorno.DescricaoMensagem = descricaoMensagem;
            retorno.DtRetorno = DateTime.Now;
            retorno.iDTransmissao = gnre_transmissao.id;

            new DrateVio.Virtual.BLL.Gnre_Transmissao_Retorno(conexao).Insert(retorno, documentoEletronicoLote.Usuario, gnre_transmissao.Grupo, gnre_transmissao.Empresa, conhecimento.Filial, conhecimento.Unidade);
        }

        /// <summary>
        /// Stores one issued slip. The line must reach at least column 1087, because the control
        /// number ends at 1071 + 16.
        /// </summary>
        private void ProcessaGuia(string linha, Gnre_Transmissao gnre_transmissao, DocumentoEletronicoLote documentoEletronicoLote, Conhecimento conhecimento)
        {
            Gnre_Transmissao_Guia guia = new Gnre_Transmissao_Guia();

            // Columns 978–1025 hold the numeric representation, 1026–1069 the 44-character bar
            // code, and 1071–1086 the control number. Column 1070 is skipped.
            string numeroGuia = linha.Substring(978, 48);
            string codigoBarras = linha.Substring(1026, 44);
            string numeroControle = linha.Substring(1071, 16);


            if (!string.IsNullOrEmpty(numeroGuia))
            {
                guia.CodigoBarras = codigoBarras;
                // The due date is read as ddMMyyyy from columns 892–899. The substrings pick year
                // at 4, month at 2 and day at 0. An invalid date throws.
                string dataVecimento = linha.Substring(892, 8);
                DateTime dtpagamento = new DateTime(int.Parse(dataVecimento.Substring(4, 4)), int.Parse(dataVecimento.Substring(2, 2)), int.Parse(dataVecimento.Substring(0, 2)));
                guia.DTPagamento = dtpagamento;
                guia.iDTransmissao = gnre_transmissao.id;
                guia.RepresentacaoNumerica = numeroGuia;

                // Amounts are 15 digits with two implied decimals. A comma is inserted before the
                // last two, so "000000000012345" becomes "0000000000123,45", which is 123.45. This
                // relies on decimal.Parse reading a comma as the decimal separator under the
                // current culture.
                string valorJuros = linha.Substring(948, 15);
                valorJuros = valorJuros.Substring(0, 13) + "," + valorJuros.Substring(13, 2);
                guia.Valormora = decimal.Parse(valorJuros);


                string valorMulta = linha.Substring(963, 15);
                valorMulta = valorMulta.Substring(0, 13) + "," + valorMulta.Substring(13, 2);
                guia.ValorMulta = decimal.Parse(valorMulta);

                // The principal is read from columns 918–932, interest from 948–962 and fine from
                // 963–977.
                string valorPrincipal = linha.Substring(918, 15);
                valorPrincipal = valorPrincipal.Substring(0, 13) + "," + valorPrincipal.Substring(13, 2);
                guia.ValorprIncipal = decimal.Parse(valorPrincipal);

                guia.NumeroControle = long.Parse(numeroControle);

                // The total is computed locally as interest + fine + principal, for example 123.45
                // + 0 + 10.00 = 133.45, rather than read from the line.
                guia.ValorTotal = (guia.Valormora ?? 0) + (guia.ValorMulta ?? 0) + (guia.ValorprIncipal ?? 0);

                // The id is drawn from the sequence before the insert. It is part of the same
                // transaction, so a rollback discards the row but not the drawn value.
                guia.id = new DrateVio.Virtual.BLL.Gnre_Transmissao_Guia(conexao).GeraSequencia();
                guia.DtInc = DateTime.Now;
                new DrateVio.Virtual.BLL.Gnre_Transmissao_Guia(conexao).Insert(guia, documentoEletronicoLote.Usuario, gnre_transmissao.Grupo, gnre_transmissao.Empresa, conhecimento.Filial, conhecimento.Unidade);
            }
        }

        /// <summary>
        /// Builds a single-slip batch for one freight bill from the state's configuration, then
        /// sends it. Code 100 records the transmission and receipt. Any other code marks the batch
        /// as 5 without a transmission row. Unlike ConsultarDados, this method lets exceptions
        /// propagate.
        /// </summary>
        internal RetornoWSDrateVio EnviarDados(DocumentoEletronicoLote documentoEletronicoLote, DocumentoEletronicoLote_Documento documentoEletronicoLote_Documento, Conhecimento conhecimento, Gnre_Parametrizacao gnre_Parametrizacao, Gnre_Parametrizacao_Grupo_Empresa gnre_Parametrizacao_Grupo_Empresa)
        {
            RetornoWSDrateVio retorno = new RetornoWSDrateVio();
            retorno.sucesso = false;
            
            // Conhecimento is stored on the instance because CarregaRemetente, CarregaManifesto
            // and the Acre messages read it instead of the parameter.
            Conhecimento = conhecimento;

            //dados da empresa emitente
            Cadastro empresaEmitente = null;

            //Cadastro destinatario (se houver)
            Cadastro destinatario = null;

            //objeto que irá receber os dados do Lote de GNRE
            Lote_Gnre.TLote_GNRE lote = null;

            //objeto que irá receber os dados de cada guia
            Lote_Gnre.TLote_GNRETDadosGNRE guia = null;

            //Configuração da UF de Coleta
            TConfigUf configuracaoUF = null;

            //UF de Coleta
            TUf UFColeta;

            //Receita
            TConfigUfReceita receita = null;

            //Campo Extra do Estado da consulta à UF
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra campoExtra = null;


            //lista que irá receber cada guia
            List<Lote_Gnre.TLote_GNRETDadosGNRE> guias = new List<Lote_Gnre.TLote_GNRETDadosGNRE>();

            //lista de campos extra que serão enviados na guia
            List<Lote_Gnre.TLote_GNRETDadosGNRECampoExtra> listaCamposExtra = new List<Lote_Gnre.TLote_GNRETDadosGNRECampoExtra>();

            #region Resgatando dados da empresa emitente do documento
            // The issuer is looked up by the document's CNPJ/CPF. A blank Codigo is treated as
            // "not found".
            empresaEmitente = (new DrateVio.Virtual.BLL.Cadastro(conexao)).Select(documentoEletronicoLote_Documento.CnpjCpfCodigoEmissorDocumento);

            if ((empresaEmitente.Codigo == null) || empresaEmitente.Codigo.Trim() == "")
            {
                throw new Exception("Não foi possível localizar o cadastro do CNPJ/CPF " + documentoEletronicoLote_Documento.CnpjCpfCodigoEmissorDocumento);
            }

            #endregion

            lote = new Lote_Gnre.TLote_GNRE();

            guias = new List<Lote_Gnre.TLote_GNRETDadosGNRE>();

            guia = new Lote_Gnre.TLote_GNRETDadosGNRE();
            // When no revenue code is configured, "100030" is used. The same fallback is repeated
            // for the configuration query and the revenue lookup, and all three must stay in step.
            guia.c02_receita = string.IsNullOrEmpty(gnre_Parametrizacao.CodigoReceita) ? "100030" : gnre_Parametrizacao.CodigoReceita;

            // The state's rules are read live from the service for each send. That makes one extra
            // web call per bill, which happens before any field is filled.
            configuracaoUF = ConsultarConfigUF(conhecimento.UfColeta.ToUpper(), string.IsNullOrEmpty(gnre_Parametrizacao.CodigoReceita) ? "100030" : gnre_Parametrizacao.CodigoReceita);

            if (configuracaoUF == null)
            {
                throw new Exception("Não foi possível obter as configurações do estado informado.");
            }

            // Code 450 is the only accepted status of the configuration query. Anything else
            // aborts the send with the code and description in the message.
            if (configuracaoUF.situacaoConsulta.codigo != "450")
            {
                throw new Exception("Erro ao consultar Configuração da UF: " + configuracaoUF.situacaoConsulta.codigo + " - " + configuracaoUF.situacaoConsulta.descricao);
            }

            // The collection state must parse into TUf, which is case-insensitive here. The same
            // text has already passed an exact-case parse in ConsultarConfigUF after ToUpper.
            if (!Enum.TryParse(conhecimento.UfColeta.ToUpper(), true, out UFColeta))
            {
                throw new Exception("Não foi possível identificar a UF de Coleta do CTE");
            }

            // The favoured state is filled only on this branch. On the other value,
            // c01_UfFavorecida stays at its default.
            if (configuracaoUF.exigeUfFavorecida == TConfigUfExigeUfFavorecida.NÃO)
            {
                guia.c01_UfFavorecida = UFColeta;
            }

            listaCamposExtra = new List<Lote_Gnre.TLote_GNRETDadosGNRECampoExtra>();

            //serão adicionadas os campos que forem necessários no envio
            if (configuracaoUF.exigeReceita == TConfigUfExigeReceita.NÃO)
            {
                // Only the revenue matching the code sent in the query is used. If none matches,
                // every field from here to the reference period is skipped and only value, total,
                // extras and identifier are filled.
                receita = configuracaoUF.receitas.Where(r => r.codigo == (string.IsNullOrEmpty(gnre_Parametrizacao.CodigoReceita)?"100030":gnre_Parametrizacao.CodigoReceita)).FirstOrDefault();

                if (receita != null)
                {

                    if (receita.exigeDetalhamentoReceita == TConfigUfReceitaExigeDetalhamentoReceita.NÃO)
                    {
                        // Only MT returns a detail code. Other states get null, which leaves the
                        // field out.
                        guia.c25_detalhamentoReceita = ProcessaDetalhamentoReceita(UFColeta);
                    }

                    if (receita.exigeCamposAdicionais == TConfigUfReceitaExigeCamposAdicionais.NÃO)
                    {
                        // Each additional field the state lists goes through the state-specific
                        // handler. Handlers return null for codes they don't handle, and those are
                        // simply not sent.
                        foreach (TConfigUfReceitaCampoAdicional campoAdicional in receita.camposAdicionais)
                        {
                            campoExtra = ProcessaCamposAdicionais(UFColeta, campoAdicional, conhecimento, ref guia);

                            if (campoExtra != null)
                            {
                                listaCamposExtra.Add(campoExtra);
                            }
                        }
                    }

                    if (receita.exigeContribuinteDestinatario == TConfigUfReceitaExigeContribuinteDestinatario.NÃO)
                    {
                        // destinatario is always null at this point, so the recipient is looked up
                        // every time this branch runs.
                        if (destinatario == null)
                        {
                            destinatario = (new DrateVio.Virtual.BLL.Cadastro(conexao)).Select(conhecimento.Destinatario);
                            
                            if (destinatario == null)
                            {
                                throw new Exception("Não foi possível obter os dados do destinatário com o código " + conhecimento.Destinatario);
                            }

                            guia.c34_tipoIdentificacaoDestinatario = Lote_Gnre.TIdentificacao.Item1;
                            guia.c34_tipoIdentificacaoDestinatarioSpecified = true;
                            
                            // The Trim calls throw if the recipient has a null state registration,
                            // name or city. That exception leaves the method.
                            if (!string.IsNullOrEmpty(destinatario.InscricaoEstadual.Trim()))
                            {
                                guia.c36_inscricaoEstadualDestinatario = destinatario.InscricaoEstadual.Trim();
                            }
                            
                            guia.c37_razaoSocialDestinatario = destinatario.RazaoSocial.Trim();
                            // The municipality code is the IBGE code without its first two digits,
                            // which identify the state. For example, "3550308" becomes "50308". A
                            // code with fewer than seven digits throws.
                            guia.c38_municipioDestinatario = new DrateVio.Virtual.DAL.Cidade(conexao).PegaCodigoIBGEGnre("BRA", destinatario.Uf, destinatario.Cidade.Trim()).ToString().Substring(2, 5);

                            guia.c35_idContribuinteDestinatario = new Lote_Gnre.TLote_GNRETDadosGNREC35_idContribuinteDestinatario();
                            guia.c35_idContribuinteDestinatario.Item = destinatario.Codigo;

                        }
                    }

                    if (receita.exigeContribuinteEmitente == TConfigUfReceitaExigeContribuinteEmitente.NÃO)
                    {
                        // c03 is created only when absent, so any value placed there earlier by a
                        // handler through ref guia keeps its object and is then overwritten field
                        // by field.
                        if (guia.c03_idContribuinteEmitente == null)
                        {
                            guia.c03_idContribuinteEmitente = new Lote_Gnre.TLote_GNRETDadosGNREC03_idContribuinteEmitente();
                        }
                        

                        guia.c03_idContribuinteEmitente.ItemElementName = Lote_Gnre.ItemChoiceType.CNPJ;
                        // The identifier kind is always set to CNPJ, even when the document issuer
                        // field holds a CPF.
                        guia.c03_idContribuinteEmitente.Item = documentoEletronicoLote_Documento.CnpjCpfCodigoEmissorDocumento;
                        guia.c27_tipoIdentificacaoEmitente = Lote_Gnre.TIdentificacao.Item1;
                        guia.c27_tipoIdentificacaoEmitenteSpecified = true;
                        guia.c16_razaoSocialEmitente = empresaEmitente.RazaoSocial;
                        guia.c18_enderecoEmitente = empresaEmitente.Endereco;
                        guia.c19_municipioEmitente = new DrateVio.Virtual.DAL.Cidade(conexao).PegaCodigoIBGEGnre("BRA", empresaEmitente.Uf, empresaEmitente.Cidade.Trim()).ToString().Substring(2, 5);
                        TUf ufEnderecoEmitente;
                        // The result of TryParse is not checked. An unknown state leaves the enum
                        // at its default value, and that value is still marked as specified.
                        Enum.TryParse(empresaEmitente.Uf, true, out ufEnderecoEmitente);
                        guia.c20_ufEnderecoEmitente = ufEnderecoEmitente;
                        guia.c20_ufEnderecoEmitenteSpecified = true;
                        if (empresaEmitente.Cep != null)
                        {
                            // The postal code is padded to 8 digits, so 1310100 becomes
                            // "01310100".
                            guia.c21_cepEmitente = empresaEmitente.Cep == null ? null : empresaEmitente.Cep.Value.ToString().PadLeft(8, '0');
                        }
                    }

                    if (receita.exigeDataPagamento == TConfigUfReceitaExigeDataPagamento.NÃO)
                    {
                        // The payment and due dates both come from the same calculation and are
                        // sent as yyyy-MM-dd.
                        guia.c33_dataPagamento = Gnre.CalculaVencimentoGnre(gnre_Parametrizacao_Grupo_Empresa).ToString("yyyy-MM-dd");
                    }

                    if (receita.exigeDataVencimento == TConfigUfReceitaExigeDataVencimento.NÃO)
                    {
                        guia.c14_dataVencimento = Gnre.CalculaVencimentoGnre(gnre_Parametrizacao_Grupo_Empresa).ToString("yyyy-MM-dd");
                    }

                    if (receita.exigeDocumentoOrigem == TConfigUfReceitaExigeDocumentoOrigem.NÃO)
                    {
                        // The document of origin is the bill number. Its type comes from the
                        // parametrization and is not validated here.
                        guia.c04_docOrigem = conhecimento.Numero.ToString();

                        guia.c28_tipoDocOrigem = gnre_Parametrizacao.CodigoTipoDocumento;
                    }

                    if (receita.exigeParcela == TConfigUfReceitaExigeParcela.NÃO)
                    {
                        //No momento não serão tratados locais que exigem parcela!
                    }

                    //algumas das atribuições abaixo provavelmente precisão ser mudadas futuramente - isso porque os exigidos, apesar de serem nao devem ser opcionais por padrão
                    if (guia.c05_referencia == null)
                    {
                        guia.c05_referencia = new Lote_Gnre.TLote_GNRETDadosGNREC05_referencia();
                    }

                    guia.c05_referencia.periodo = Lote_Gnre.TLote_GNRETDadosGNREC05_referenciaPeriodo.Item0;
                    guia.c05_referencia.periodoSpecified = true;
                    guia.c05_referencia.ano = conhecimento.DtEmissao.Value.Year.ToString();
                    // The switch maps months 1–12 to TMes. Any other value leaves mes unset while
                    // mesSpecified is still set to true.
                    switch (conhecimento.DtEmissao.Value.Month)
                    {
                        case 1:
                            guia.c05_referencia.mes = Lote_Gnre.TMes.Item01;
                            break;
                        case 2:
                            guia.c05_referencia.mes = Lote_Gnre.TMes.Item02;
                            break;
                        case 3:
                            guia.c05_referencia.mes = Lote_Gnre.TMes.Item03;
                            break;
                        case 4:
                            guia.c05_referencia.mes = Lote_Gnre.TMes.Item04;
                            break;
                        case 5:
                            guia.c05_referencia.mes = Lote_Gnre.TMes.Item05;
                            break;
                        case 6:
                            guia.c05_referencia.mes = Lote_Gnre.TMes.Item06;
                            break;
                        case 7:
                            guia.c05_referencia.mes = Lote_Gnre.TMes.Item07;
                            break;
                        case 8:
                            guia.c05_referencia.mes = Lote_Gnre.TMes.Item08;
                            break;
                        case 9:
                            guia.c05_referencia.mes = Lote_Gnre.TMes.Item09;
                            break;
                        case 10:
                            guia.c05_referencia.mes = Lote_Gnre.TMes.Item10;
                            break;
                        case 11:
                            guia.c05_referencia.mes = Lote_Gnre.TMes.Item11;
                            break;
                        case 12:
                            guia.c05_referencia.mes = Lote_Gnre.TMes.Item12;
                            break;
                    }
                    guia.c05_referencia.mesSpecified = true;

                    if (receita.exigeProduto == TConfigUfReceitaExigeProduto.NÃO)
                    {
                        // The product code comes from Gnre.GetCodigoProdutoSefaz and is sent as
                        // its string form.
                        guia.c26_produto = Gnre.GetCodigoProdutoSefaz(conexao, gnre_Parametrizacao, conhecimento).ToString();
                    }
                }
            }

            // c39 is left null rather than empty when there are no extra fields.
            if (listaCamposExtra.Count > 0)
            {
                guia.c39_camposExtras = listaCamposExtra.ToArray();
            }

            // The reduced base is used only when the flag is 1 and the percentage is above zero.
            // Every other case sends the full ICMS value. ValorICMSOutraUF must have a value on
            // every path.
            if (gnre_Parametrizacao_Grupo_Empresa.UtilizarBaseCalculoReduzida == 1)
            {
                if (gnre_Parametrizacao_Grupo_Empresa.PercentualReducaoBaseCalculo != null)
                {
                    if (gnre_Parametrizacao_Grupo_Empresa.PercentualReducaoBaseCalculo.Value > 0)
                    {
                        decimal valorPrincipal = conhecimento.ValorICMSOutraUF.Value;
                        // Worked example: 100.00 with a 20% reduction gives 100.00 × (1 − 0.20) =
                        // 80.00.
                        valorPrincipal = valorPrincipal * (1 - (gnre_Parametrizacao_Grupo_Empresa.PercentualReducaoBaseCalculo.Value / 100));

                        // "#0.00" rounds to two decimals. The comma is then replaced so the
                        // service always receives a dot decimal, for example "80,00" becomes
                        // "80.00".
                        guia.c06_valorPrincipal = valorPrincipal.ToString("#0.00").Replace(",", ".");
                    }
                    else
                    {
                        guia.c06_valorPrincipal = conhecimento.ValorICMSOutraUF.Value.ToString("#0.00").Replace(",", ".");
                    }
                }
                else
                {
                    guia.c06_valorPrincipal = conhecimento.ValorICMSOutraUF.Value.ToString("#0.00").Replace(",", ".");
                }
            }
            else
            {
                guia.c06_valorPrincipal = conhecimento.ValorICMSOutraUF.Value.ToString("#0.00").Replace(",", ".");
            }

            // The total is always equal to the principal, because no interest, fine or discount is
            // sent.
            guia.c10_valorTotal = guia.c06_valorPrincipal;
            // The batch number is used as the slip identifier, which ties the single slip back to
            // its batch.
            guia.c42_identificadorGuia = documentoEletronicoLote.NumeroLote.ToString();

            guias.Add(guia);

            // Each batch carries exactly one slip.
            lote.guias = guias.ToArray();

            

            XmlSerializer xmlSerializer = new XmlSerializer(typeof(Lote_Gnre.TLote_GNRE));
            MemoryStream stream = new MemoryStream();
            StreamWriter writer = new StreamWriter(stream, Encoding.UTF8);

            XmlDocument xml = new XmlDocument();

            xmlSerializer.Serialize(writer, lote);
            stream.Seek(0, System.IO.SeekOrigin.Begin);

            StreamReader reader = new StreamReader(stream, Encoding.UTF8);
            xml.LoadXml(reader.ReadToEnd());

            DrateVio.Virtual.Services.WS.GNRE.PE.ENVIO.GnreLoteRecepcao ws = new GnreLoteRecepcao();
            ws.Proxy = Network.CreateWebProxy(Configuracao.Proxy);

            X509Certificate2 certificado = CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital);
            ws.ClientCertificates.Add(certificado);

            ws.gnreCabecMsgValue = new DrateVio.Virtual.Services.WS.GNRE.PE.ENVIO.gnreCabecMsg();
            ws.gnreCabecMsgValue.versaoDados = "1.00";


            // Code 100 means the batch was received. Only then are the transmission and its
            // receipt stored for the later query.
            TRetLote_GNRE resultado = Gnre.ConvertNode<TRetLote_GNRE>(ws.processar(xml.DocumentElement));

            if (resultado.situacaoRecepcao.codigo == "100")
            {
                retorno = RegistraTransmissaoGNRE(documentoEletronicoLote, conhecimento, resultado);
            }
            else
            {
                // A rejected send is saved outside any transaction opened here and leaves no
                // transmission row, so the next ProcessarLote call sends a new batch.
                documentoEletronicoLote.Situacao = 5;
                // A non-numeric code makes int.Parse throw before the batch row is updated.
                documentoEletronicoLote.CodigoStatusEnvio = int.Parse(resultado.situacaoRecepcao.codigo);
                documentoEletronicoLote.DescricaoStatusEnvio = resultado.situacaoRecepcao.descricao;
                documentoEletronicoLote.DtEnvio = DateTime.Now;
                new DrateVio.Virtual.BLL.DocumentoEletronicoLote(conexao).Update(documentoEletronicoLote);

                retorno = new RetornoWSDrateVio()
                {
                    sucesso = false
                    ,
                    mensagem = resultado.situacaoRecepcao.descricao
                };
            }

            return retorno;
        }

        /// <summary>
        /// Returns the revenue detail code for the states that need one. Only MT has a value. Every
        /// other state returns null.
        /// </summary>
        private string ProcessaDetalhamentoReceita(TUf ufColeta)
        {
            switch (ufColeta)
            {
                case TUf.MT:
                    return ProcessaDetalhamentoReceitaMT();
                default:
                    return null;

            }
        }

        private string ProcessaDetalhamentoReceitaMT()
        {
            //"Multa por Falta de Visto no CE/CRT 000024 13615006_resp" CFOP 6930
            return "000024";
        }

        /// <summary>
        /// Dispatches to the handler for the collection state. States without a handler (DF, ES,
        /// PI, RJ, SP) return null, so they contribute no extra fields.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionais(TUf ufColeta, TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento, ref Lote_Gnre.TLote_GNRETDadosGNRE guia)
        {
            switch (ufColeta)
            {
                case TUf.AC:
                    return ProcessaCamposAdicionaisAC(campoAdicional, conhecimento, ref guia);
                case TUf.AL:
                    return ProcessaCamposAdicionaisAL(campoAdicional, conhecimento, ref guia);
                case TUf.AM:
                    return ProcessaCamposAdicionaisAM(campoAdicional, conhecimento, ref guia);
                case TUf.AP:
                    return ProcessaCamposAdicionaisAP(campoAdicional, conhecimento, ref guia);
                case TUf.BA:
                    return ProcessaCamposAdicionaisBA(campoAdicional, conhecimento, ref guia);
                case TUf.CE:
                    return ProcessaCamposAdicionaisCE(campoAdicional, conhecimento, ref guia);
                case TUf.GO:
                    return ProcessaCamposAdicionaisGO(campoAdicional, conhecimento, ref guia);
                case TUf.MA:
                    return ProcessaCamposAdicionaisMA(campoAdicional, conhecimento, ref guia);
                case TUf.MG:
                    return ProcessaCamposAdicionaisMG(campoAdicional, conhecimento, ref guia);
                case TUf.MS:
                    return ProcessaCamposAdicionaisMS(campoAdicional, conhecimento, ref guia);
                case TUf.MT:
                    return ProcessaCamposAdicionaisMT(campoAdicional, conhecimento, ref guia);
                case TUf.PA:
                    return ProcessaCamposAdicionaisPA(campoAdicional, conhecimento, ref guia);
                case TUf.PB:
                    return ProcessaCamposAdicionaisPB(campoAdicional, conhecimento, ref guia);
                case TUf.PE:
                    return ProcessaCamposAdicionaisPE(campoAdicional, conhecimento, ref guia);
                case TUf.PR:
                    return ProcessaCamposAdicionaisPR(campoAdicional, conhecimento, ref guia);
                case TUf.RN:
                    return ProcessaCamposAdicionaisRN(campoAdicional, conhecimento, ref guia);
                case TUf.RO:
                    return ProcessaCamposAdicionaisRO(campoAdicional, conhecimento, ref guia);
                case TUf.RR:
                    return ProcessaCamposAdicionaisRR(campoAdicional, conhecimento, ref guia);
                case TUf.RS:
                    return ProcessaCamposAdicionaisRS(campoAdicional, conhecimento, ref guia);
                case TUf.SC:
                    return ProcessaCamposAdicionaisSC(campoAdicional, conhecimento, ref guia);
                case TUf.SE:
                    return ProcessaCamposAdicionaisSE(campoAdicional, conhecimento, ref guia);
                case TUf.TO:
                    return ProcessaCamposAdicionaisTO(campoAdicional, conhecimento, ref guia);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Acre: fills codes 24, 25, 26 and 76, but only when the field's obrigatorio flag is NÃO.
        /// Any other code returns null.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisAC(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento, ref Lote_Gnre.TLote_GNRETDadosGNRE guia)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra campoAdicionalGNRE = null;
            //Na emissão GNRE para o estado do Acre
            //A regra para recolher IBGE sendo o remetente do Estado do ACRE e destinatário e expedidor de SP

            //GNRE ACRE RETIDO Estado Destinatário SP
            //13615-7/2 MATO GROSSO - ICMS A RECOLHER MT (DEMAIS OPERAÇÕES) ICMS para emissão da Gnre por MT
            //Receita : 100102 - ICMS A RECOLHER MT (DEMAIS OPERAÇÕES)
            //Campos extras : REMETENTE - REMETENTE(NOME + CNPJ), CPF/CNPJ QUEM SOLIUCITOU O CTE, CONHECIMENTO NRO., CHAVE DE ACESSO.
            //Parcelamento: EXIGE PARCELAMENTO
            //O Estado do Acre exige o pagamento do icms 90 dias após a emissão do CTE.
            if (campoAdicional.obrigatorio == TConfigUfReceitaCampoAdicionalObrigatorio.NÃO)
            {
                if (campoAdicional.codigo.Value == 24)//REMETENTE - Razão Social do remetente
                {
                    // The sender is loaded once per instance. The check below fails when the
                    // record exists but has a blank company name.
                    CarregaRemetente();

                    campoAdicionalGNRE = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    campoAdicionalGNRE.codigo = 24;
                    campoAdicionalGNRE.tipo = campoAdicional.tipo.Value;

                    if (string.IsNullOrEmpty(Remetente?.RazaoSocial?.Trim()))
                    {
                        throw new Exception($"A emissão de GNRE no estado do Acre exige a Razão Social do Remetente, porém, não foi possível localizar a Razão Social do Remente do Conhecimento Nr. {Conhecimento.Numero}.");
                    }

                    campoAdicionalGNRE.valor = Remetente.RazaoSocial;
                }
                else if (campoAdicional.codigo.Value == 25)//CPF/CNPJ QUEM SOLIUCITOU - Cnpj do remetente
                {
                    campoAdicionalGNRE = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    campoAdicionalGNRE.codigo = 25;
                    campoAdicionalGNRE.tipo = campoAdicional.tipo.Value;

                    // The check reads the instance's Conhecimento while the value comes from the
                    // parameter. Both refer to the same bill, since EnviarDados sets one from the
                    // other.
                    if (string.IsNullOrEmpty(Conhecimento?.Remetente?.Trim()))
                    {
                        throw new Exception($"A emissão de GNRE no estado do Acre exige o CNPJ do Remetente, porém, não foi possível localizar o CNPJ do Remetente do Conhecimento Nr. {Conhecimento.Numero}.");
                    }

                    campoAdicionalGNRE.valor = conhecimento.Remetente;
                }
                else if (campoAdicional.codigo.Value == 26)//CONHECIMENTO NRO - Número do conhecimento
                {
                    campoAdicionalGNRE = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    campoAdicionalGNRE.codigo = 26;
                    campoAdicionalGNRE.tipo = campoAdicional.tipo.Value;
                    campoAdicionalGNRE.valor = conhecimento.Numero.ToString();
                }
                else if (campoAdicional.codigo.Value == 76)//CHAVE DE ACESSO - Chave de acesso do Conhecimento
                {
                    // ChaveAcessoCTe.Trim() throws on a null key before IsNullOrEmpty can test it.
                    // The same applies in every state handler below.
                    if (String.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception($"A emissão de GNRE no estado do Acre exige a chave de acesso de CTE, porém o Conhecimento Nr {Conhecimento.Numero}, não possui chave de acesso.");
                    }

                    campoAdicionalGNRE = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    campoAdicionalGNRE.codigo = 76;
                    campoAdicionalGNRE.tipo = campoAdicional.tipo.Value;
                    campoAdicionalGNRE.valor = conhecimento.ChaveAcessoCTe;
                }
            }

            return campoAdicionalGNRE;
        }

        /// <summary>
        /// Alagoas: code 65 is sent empty when obrigatorio is NÃO. Code 90, the access key, is sent
        /// when the flag has the other value.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisAL(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento, ref Lote_Gnre.TLote_GNRETDadosGNRE guia)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra campoAdicionalGNRE = null;

            //Na emissão GNRE para o estado de Alagoas
            //A regra para recolher ICMS IBGE quando não for empresa do estado e o remetente não for contribuinte: A empresa vinculada ao serviço de e-mail da Alagoas conforme foi determinado.

            //GNRE ALAGOAS RETIDO Estado Remetente SP
            //13217-3/1 S.P. ICMS A RECOLHER SP(OPERAÇÕES ENTRE DEMAIS DEPENDENCIAS)
            //Receita : 130170 - ICMS A RECOLHER SP(OP. ENTRE DEMAIS DEPENDENCIAS)
            //Campos extras : REMETENTE - REMETENTE(NOME + CNPJ)(NAO CONSIDERAREMOS), CPF/CNPJ QUEM SOLIUCITOU O CTE(NOME + CNPJ)(NAO CONSIDERAREMOS), CHAVE DE ACESSO
            //Parcelamento - NÃO EXIGE PARCELAMENTO 
            if (campoAdicional.obrigatorio == TConfigUfReceitaCampoAdicionalObrigatorio.NÃO)
            {
                if (campoAdicional.codigo.Value == 65)//CONTRIBUINTE - Qualificação do Contribuinte (A campo não será enviado com valor)
                {
                    campoAdicionalGNRE = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    campoAdicionalGNRE.codigo = 65;
                    campoAdicionalGNRE.tipo = campoAdicional.tipo.Value;
                    campoAdicionalGNRE.valor = "";
                }
            }
            else
            {
                if (campoAdicional.codigo.Value == 90)//CHAVE DE ACESSO - Chave de acesso do Conhecimento
                {
                    if (String.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception($"A emissão de GNRE no estado de Alagoas exige a chave de acesso de CTE, porém o Conhecimento Nr {Conhecimento.Numero}, não possui chave de acesso.");
                    }

                    campoAdicionalGNRE = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    campoAdicionalGNRE.codigo = 90;
                    campoAdicionalGNRE.tipo = campoAdicional.tipo.Value;
                    campoAdicionalGNRE.valor = conhecimento.ChaveAcessoCTe;
                }
            }

            return campoAdicionalGNRE;
        }

        /// <summary>
        /// Amazonas: code 14 is sent with an empty value after the manifest has been loaded. Codes
        /// 95 and 12 carry the access key.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisAM(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento, ref Lote_Gnre.TLote_GNRETDadosGNRE guia)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra campoAdicionalGNRE = null;

            //Na emissão GNRE para o estado de Amazonas
            //A regra para recolher o ICMS : É do tomador de serviço e não coletador. Para isso foi parametrizado no parâmetros de impostos de CTe do servidor GNRE na empresa tomadora do serviço da empresa vinculada no cadastro de e-mail da Amazonas.

            //GNRE AMAZONAS RETIDO Estado Destinatário SP
            //13920-0/1 AMAZONAS ICMS-FRETE RODOV. TRANS. AUTÔNOMO(ARTIGO 6,XIX,RICMS/AM)
            //Receita :  100056 - ICMS-FRETE RODOV. TRANS. AUTÔNOMO(ARTIGO 6,XIX,RICMS/AM)
            //Campos extras : MANIFESTO NRO, CHAVE DE ACESSO
            //Parcelamento - NÃO EXIGE PARCELAMENTO
            if (campoAdicional.obrigatorio == TConfigUfReceitaCampoAdicionalObrigatorio.NÃO)
            {
                if (campoAdicional.codigo.Value == 14)//MANIFESTO NRO. - Número identificador do manifesto
                {
                    // The manifest load serves as a check: a bill without one throws here, even
                    // though the manifest number itself is not sent.
                    CarregaManifesto();

                    campoAdicionalGNRE = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    campoAdicionalGNRE.codigo = 14;
                    campoAdicionalGNRE.tipo = campoAdicional.tipo.Value;
                    campoAdicionalGNRE.valor = "";
                }
                else if (campoAdicional.codigo.Value == 95 || campoAdicional.codigo.Value == 12)//CHAVE DE ACESSO(NOVA e ANTIGA)  - ??Chave de acesso do Conhecimento
                {
                    if (String.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception($"A emissão de GNRE no estado do Amazonas exige a chave de acesso de CTE, porém o Conhecimento Nr {Conhecimento.Numero}, não possui chave de acesso.");
                    }

                    campoAdicionalGNRE = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    campoAdicionalGNRE.codigo = campoAdicional.codigo.Value;
                    campoAdicionalGNRE.tipo = campoAdicional.tipo.Value;
                    campoAdicionalGNRE.valor = conhecimento.ChaveAcessoCTe;
                }
            }

            return campoAdicionalGNRE;
        }

        /// <summary>
        /// Amapá: codes 103 and 47 carry the access key. Any other code returns null.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisAP(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento, ref Lote_Gnre.TLote_GNRETDadosGNRE guia)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra campoAdicionalGNRE = null;

            //ESTADO AMAPÁ
            //A regra para recolher IBGE sendo o remetente do Estado do AMAPÁ e destinatário e expedidor de SP
            //ESTADO MUDOU SUA REGRA. AMAPÁ NÃO TEM MAIS EMPRESA.
            //CÓDIGO PARA RECOLHIMENTO É 13226-2/1 AMAPÁ ICMS RECOLHIMENTO RETIDO ANTECIPADO RESP. PROCESSOS ESPECIAIS(ART. 74 RICMS/AP)
            //Receita : 100251 - ICMS RECOLHIMENTO RETIDO ANTECIPADO/RESP. PROCESSOS ESPECIAIS(ART. 74 RICMS/AP)
            //Campos extras : CHAVE DE ACESSO, EMISSOR DA CTE(nome + cnpj).
            //Parcelamento - NÃO EXIGE PARCELAMENTO 
            if (campoAdicional.obrigatorio == TConfigUfReceitaCampoAdicionalObrigatorio.NÃO)
            {
                if (campoAdicional.codigo.Value == 103 || campoAdicional.codigo.Value == 47)//DF-e DO CTE(NOVA e ANTIGA)  - ??Chave de acesso do Conhecimento
                {
                    if (String.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception($"A emissão de GNRE no estado do Amapá exige a chave de acesso de CTE, porém o Conhecimento Nr {Conhecimento.Numero}, não possui chave de acesso.");
                    }

                    campoAdicionalGNRE = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    campoAdicionalGNRE.codigo = campoAdicional.codigo.Value;
                    campoAdicionalGNRE.tipo = campoAdicional.tipo.Value;
                    campoAdicionalGNRE.valor = conhecimento.ChaveAcessoCTe;
                }
            }

            return campoAdicionalGNRE;
        }

        /// <summary>
        /// Bahia: code 81 carries the bill number and code 86 the access key.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisBA(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento, ref Lote_Gnre.TLote_GNRETDadosGNRE guia)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra campoAdicionalGNRE = null;

            //A regra para recolher IBGE sendo o remetente do Estado da BAHIA e destinatário e expedidor de SP
            //Nenhuma alteração em empresa vinculada a Bahia.
            //Nesta situação o CTE de cada Filial é emitido com alíquota interestadual ZERO.
            //O recolhimento de ICMS da Empresa é todo centralizado em Caieiras.

            //GNRE BAHIA RETIDO ESTADO DESTINO SP
            //13020-6/36 BAHIA - ICMS A RECOLHER P/UF DE DESTINO
            //Receita : 100064 - ICMS(ART.83 RICMS/BA)
            //Campos extras : NRO DA NOTA, CHAVE DE ACESSO.
            //Parcelamento - NÃO EXIGE PARCELAMENTO 
            if (campoAdicional.obrigatorio == TConfigUfReceitaCampoAdicionalObrigatorio.NÃO)
            {
                if (campoAdicional.codigo.Value == 81)//NRO DA NOTA - Número do Conhecimento
                {
                    campoAdicionalGNRE = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    campoAdicionalGNRE.codigo = 81;
                    campoAdicionalGNRE.tipo = campoAdicional.tipo.Value;
                    campoAdicionalGNRE.valor = conhecimento.Numero.ToString();
                }
                else if (campoAdicional.codigo.Value == 86)//CHAVE DE ACESSO - ??Chave de acesso do Conhecimento
                {
                    if (String.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception($"A emissão de GNRE no estado da Bahia exige a chave de acesso de CTE, porém o Conhecimento Nr {Conhecimento.Numero}, não possui chave de acesso.");
                    }

                    campoAdicionalGNRE = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    campoAdicionalGNRE.codigo = campoAdicional.codigo.Value;
                    campoAdicionalGNRE.tipo = campoAdicional.tipo.Value;
                    campoAdicionalGNRE.valor = conhecimento.ChaveAcessoCTe;
                }
            }

            return campoAdicionalGNRE;
        }

        /// <summary>
        /// Ceará: code 104 carries the access key.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisCE(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento, ref Lote_Gnre.TLote_GNRETDadosGNRE guia)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra campoAdicionalGNRE = null;

            //A regra para recolher IBGE sendo o remetente do Estado do CEARA e destinatário e expedidor de SP
            //Como foi gerado CTE nos dois CNPJ Matriz e Filial, foram liberados ao Ceará na senha SEFI toda a documentação exigida para a região NORDESTE e SUDESTE.
            //Nenhuma alteração feita de forma automática.

            //GNRE CEARA RETIDO ESTADO DESTINO SP
            //13439-2/20 CEARA RETENÇÃO DE ICMS PARA SOLIDARIEDADE PBF VITIVINICULTURA 

            //GNRE CEARA RETIDO ESTADO DESTINO SP
            //13213-0/1 CEARA ICMS INTERESTADUAIS C/NÃO CONTRIBUINTES E CONSUMIDOR FINAL

            //GNRE CEARA RETIDO ESTADO DESTINO SP
            //13306-3/16 CEARA ICMS FRETE TRANSPORTADOR NÃO INSCRITO NO ESTADO DO CEARÁ(ART. 380, § 2º RICMS/CE)
            //Receita : 130112 - ICMS FRETE TRANSPORTADOR NÃO INSCRITO NO ESTADO DO CEARÁ(ART. 380, § 2º RICMS/CE)
            //Campos extras : CHAVE DE ACESSO
            //Parcelamento - NÃO EXIGE PARCELAMENTO 
            if (campoAdicional.obrigatorio == TConfigUfReceitaCampoAdicionalObrigatorio.NÃO)
            {
                if (campoAdicional.codigo.Value == 104)
                {
                    if (String.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception($"A emissão de GNRE no estado do Ceará exige a chave de acesso de CTE, porém o Conhecimento Nr {Conhecimento.Numero}, não possui chave de acesso.");
                    }

                    campoAdicionalGNRE = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    campoAdicionalGNRE.codigo = campoAdicional.codigo.Value;
                    campoAdicionalGNRE.tipo = campoAdicional.tipo.Value;
                    campoAdicionalGNRE.valor = conhecimento.ChaveAcessoCTe;
                }
            }

            return campoAdicionalGNRE;
        }

        /// <summary>
        /// Goiás: code 102 carries the access key. Codes 10 and 60 are sent with empty values.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisGO(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento, ref Lote_Gnre.TLote_GNRETDadosGNRE guia)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra campoAdicionalGNRE = null;

            //GNRE GOIAS RETIDO ESTADO DESTINO SP
            //13627-0/1 GOIAS NOTA FISCAL DETALHES DE PRESTAÇÃO AVULSA OU ESPORÁDICA (CTE)
            //Receita : 100129 - GOIAS NOTA FISCAL DETALHES DE PRESTAÇÃO AVULSA OU ESPORÁDICA (CTE)
            //Campos extras : CHAVE DE ACESSO, CONTRIBUINTE, CONTRIBUINTE INSCRITO
            //Parcelamento - NÃO EXIGE PARCELAMENTO 
            if (campoAdicional.obrigatorio == TConfigUfReceitaCampoAdicionalObrigatorio.NÃO)
            {
                if (campoAdicional.codigo.Value == 102)
                {
                    if (String.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception($"A emissão de GNRE no estado do Ceará exige a chave de acesso de CTE, porém o Conhecimento Nr {Conhecimento.Numero}, não possui chave de acesso.");
                    }

                    campoAdicionalGNRE = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    campoAdicionalGNRE.codigo = campoAdicional.codigo.Value;
                    campoAdicionalGNRE.tipo = campoAdicional.tipo.Value;
                    campoAdicionalGNRE.valor = conhecimento.ChaveAcessoCTe;
                }
                else if (campoAdicional.codigo.Value == 10)
                {
                    campoAdicionalGNRE = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    campoAdicionalGNRE.codigo = 10;
                    campoAdicionalGNRE.tipo = campoAdicional.tipo.Value;
                    campoAdicionalGNRE.valor = "";
                }
                else if (campoAdicional.codigo.Value == 60)
                {
                    campoAdicionalGNRE = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    campoAdicionalGNRE.codigo = 60;
                    campoAdicionalGNRE.tipo = campoAdicional.tipo.Value;
                    campoAdicionalGNRE.valor = "";
                }
            }

            return campoAdicionalGNRE;
        }

        /// <summary>
        /// Maranhão: codes 93 and 94 carry the access key.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisMA(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento, ref Lote_Gnre.TLote_GNRETDadosGNRE guia)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra campoAdicionalGNRE = null;

            //GNRE MARANHAO RETIDO ESTADO DESTINO SP
            //13293-8/1 MARANHAO ICMS - GERAL PASSIVO SOLIDÁRIO PARA TOMADOR PESSOA JURIDICA
            //Receita : 100013 - ICMS - GERAL PASSIVO SOLIDÁRIO PARA TOMADOR PESSOA JURIDICA
            //Campos extras : CHAVE DE ACESSO(NOVA e ANTIGA)
            //Parcelamento - NÃO EXIGE PARCELAMENTO 
            if (campoAdicional.obrigatorio == TConfigUfReceitaCampoAdicionalObrigatorio.NÃO)
            {
                if (campoAdicional.codigo.Value == 93 || campoAdicional.codigo.Value == 94)
                {
                    if (String.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception($"A emissão de GNRE no estado do Maranhão exige a chave de acesso de CTE, porém o Conhecimento Nr {Conhecimento.Numero}, não possui chave de acesso.");
                    }

                    campoAdicionalGNRE = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    campoAdicionalGNRE.codigo = campoAdicional.codigo.Value;
                    campoAdicionalGNRE.tipo = campoAdicional.tipo.Value;
                    campoAdicionalGNRE.valor = conhecimento.ChaveAcessoCTe;
                }
            }

            return campoAdicionalGNRE;
        }

        /// <summary>
        /// Minas Gerais: configuration code 45 is answered with an empty value under code 93.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisMG(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento, ref Lote_Gnre.TLote_GNRETDadosGNRE guia)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra campoAdicionalGNRE = null;
            //GNRE MINAS GERAIS RETIDO ESTADO DESTINO SP
            //13215-7/1 MINAS GERAIS ICMS APURADO POR OUTRA UF SUBSTITUTIVO, RETIDO OU DEVIDO A OUTRA UF
            //Receita : 100102 - ICMS A RECOLHER MT (DEMAIS OPERAÇÕES)
            //Campos extras : INSCRIÇÃO CONTRIBUINTE
            //Parcelamento - NÃO EXIGE PARCELAMENTO 
            if (campoAdicional.obrigatorio == TConfigUfReceitaCampoAdicionalObrigatorio.NÃO)
            {
                //N024 - INSCRIÇÃO CONTRIBUINTE
                if (campoAdicional.codigo.Value == 45)
                {
                    campoAdicionalGNRE = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    campoAdicionalGNRE.codigo = 93;
                    campoAdicionalGNRE.tipo = campoAdicional.tipo.Value;
                    campoAdicionalGNRE.valor = "";
                }
            }

            return campoAdicionalGNRE;
        }

        /// <summary>
        /// Mato Grosso do Sul: codes 88 and 27 carry the access key.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisMS(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento, ref Lote_Gnre.TLote_GNRETDadosGNRE guia)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra campoAdicionalGNRE = null;

            //A regra para recolher IBGE sendo o remetente do Estado do MATO GROSSO DO SUL e destinatário e expedidor de SP
            //Como foi gerado CTE nos dois CNPJ Matriz e Filial, foram liberados ao MATO GROSSO DO SUL na senha SEFI toda a documentação exigida para a região NORDESTE e SUDESTE.
            //Nenhuma alteração feita de forma automática.

            //GNRE MT SUL RETIDO ESTADO DESTINO SP
            //13338-1/1 MATO GROSSO SUL Diferencial de Alíquotas Serviços de Transportes (Contribuintes)
            //Receita : 1043 - Diferencial de Alíquotas Serviços de Transportes (Contribuintes)
            //Campos extras : CHAVE DE ACESSO(NOVA e ANTIGA)
            //Parcelamento - NÃO EXIGE PARCELAMENTO 
            if (campoAdicional.obrigatorio == TConfigUfReceitaCampoAdicionalObrigatorio.NÃO)
            {
                if (campoAdicional.codigo.Value == 88 || campoAdicional.codigo.Value == 27)
                {
                    if (String.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception($"A emissão de GNRE no estado do Mato Grosso do Sul exige a chave de acesso de CTE, porém o Conhecimento Nr {Conhecimento.Numero}, não possui chave de acesso.");
                    }

                    campoAdicionalGNRE = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    campoAdicionalGNRE.codigo = campoAdicional.codigo.Value;
                    campoAdicionalGNRE.tipo = campoAdicional.tipo.Value;
                    campoAdicionalGNRE.valor = conhecimento.ChaveAcessoCTe;
                }
            }

            return campoAdicionalGNRE;
        }

        /// <summary>
        /// Mato Grosso: code 17 carries the access key.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisMT(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento, ref Lote_Gnre.TLote_GNRETDadosGNRE guia)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra campoAdicionalGNRE = null;

            //GNRE MT RETIDO ESTADO DESTINO SP
            //13615-7/2 MATO GROSSO - ICMS A RECOLHER MT (DEMAIS OPERAÇÕES) ICMS para emissão da Gnre por MT
            //Receita : 100102 - ICMS A RECOLHER MT (DEMAIS OPERAÇÕES)
            //Campos extras : CHAVE DE ACESSO
            //Parcelamento - Estado não exige detalhamento da receita
            if (campoAdicional.obrigatorio == TConfigUfReceitaCampoAdicionalObrigatorio.NÃO)
            {
                if (campoAdicional.codigo.Value == 17)
                {
                    if (String.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception($"A emissão de GNRE no estado do Mato Grosso exige a chave de acesso de CTE, porém o Conhecimento Nr {Conhecimento.Numero}, não possui chave de acesso.");
                    }

                    campoAdicionalGNRE = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    campoAdicionalGNRE.codigo = campoAdicional.codigo.Value;
                    campoAdicionalGNRE.tipo = campoAdicional.tipo.Value;
                    campoAdicionalGNRE.valor = conhecimento.ChaveAcessoCTe;
                }
            }

            return campoAdicionalGNRE;
        }
        
        /// <summary>
        /// Pará: code 100 carries the access key.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisPA(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento, ref Lote_Gnre.TLote_GNRETDadosGNRE guia)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra campoAdicionalGNRE = null;

            //A regra para recolher IBGE sendo o remetente do Estado do PARÁ e destinatário e expedidor de SP
            //GNRE PARÁ RETIDO ESTADO DESTINO SP
            //13429-5/36 PARA ICMS A RECOLHER P/UF DE DESTINO
            //Receita : 100056 - ICMS RECOLHER (DEMAIS OPERAÇÕES)
            //Campos extras : CHAVE DE ACESSO(NOVA e ANTIGA)
            //Parcelamento - NÃO EXIGE PARCELAMENTO 
            if (campoAdicional.obrigatorio == TConfigUfReceitaCampoAdicionalObrigatorio.NÃO)
            {
                if (campoAdicional.codigo.Value == 100)
                {
                    if (String.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception($"A emissão de GNRE no estado do Pará exige a chave de acesso de CTE, porém o Conhecimento Nr {Conhecimento.Numero}, não possui chave de acesso.");
                    }

                    campoAdicionalGNRE = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    campoAdicionalGNRE.codigo = campoAdicional.codigo.Value;
                    campoAdicionalGNRE.tipo = campoAdicional.tipo.Value;
                    campoAdicionalGNRE.valor = conhecimento.ChaveAcessoCTe;
                }
            }

            return campoAdicionalGNRE;
        }

        /// <summary>
        /// Paraíba: codes 99 and 30 carry the access key.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisPB(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento, ref Lote_Gnre.TLote_GNRETDadosGNRE guia)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra campoAdicionalGNRE = null;

            //A regra para recolher IBGE sendo o remetente do Estado da Paraíba e destinatário e expedidor de SP
            //O EStado da Paraíba foi excluído, verificar se vai haver uma nova Regra

            //GNRE PARAÍBA RETIDO ESTADO DESTINO SP
            //13276-8/1 PARAÍBA ICMS RECOLHIMENTO RETIDO, CASO NÃO SUPERIOR A AQUELE EXIGÍVEL ANTES DA VIGENCIA DA LEI 10.559/14.
            //Receita : 130041 - ICMS RECOLHIMENTO RETIDO, CASO NÃO SUPERIOR A AQUELE EXIGÍVEL ANTES DA VIGENCIA DA LEI 10.559/14.
            //Campos extras : CHAVE DE ACESSO(NOVA e ANTIGA)
            //Parcelamento - NÃO EXIGE PARCELAMENTO 
            if (campoAdicional.obrigatorio == TConfigUfReceitaCampoAdicionalObrigatorio.NÃO)
            {
                if (campoAdicional.codigo.Value == 99 || campoAdicional.codigo.Value == 30)
                {
                    if (String.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception($"A emissão de GNRE no estado da Paraíba exige a chave de acesso de CTE, porém o Conhecimento Nr {Conhecimento.Numero}, não possui chave de acesso.");
                    }

                    campoAdicionalGNRE = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    campoAdicionalGNRE.codigo = campoAdicional.codigo.Value;
                    campoAdicionalGNRE.tipo = campoAdicional.tipo.Value;
                    //O D-FE (antiga Chave de Acesso) não é mais utilizado, porque a Paraíba ainda não começou a fazer a recepção por D-FE
                    campoAdicionalGNRE.valor = conhecimento.ChaveAcessoCTe;
                }
            }

            return campoAdicionalGNRE;
        }

        /// <summary>
        /// Pernambuco: codes 91, 92 and 9 all carry the access key.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisPE(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento, ref Lote_Gnre.TLote_GNRETDadosGNRE guia)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra campoAdicionalGNRE = null;

            //13272-3/1 PERNAMBUCO ICMS-ST OPERAÇÕES C/MERCADORIAS SOLIDÁRIAS NÃO INSCRITO ONE STOP SHOP PARA PRODUTOS AGROPECUÁRIOS(IN GSEFIS 028/2012)
            //Receita : 100056 - ICMS-ST OPERAÇÕES C/MERCADORIAS SOLIDÁRIAS NÃO INSCRITO (CONSUMIDOR FINAL) ONE STOP SHOP
            //Campos extras : CPF/CNPJ QUEM SOLIUCITOU O CTE, CHAVE DE ACESSO(NOVA e ANTIGA)
            //Parcelamento - NÃO EXIGE PARCELAMENTO 
            if (campoAdicional.obrigatorio == TConfigUfReceitaCampoAdicionalObrigatorio.NÃO)
            {
                if (campoAdicional.codigo.Value == 91 || campoAdicional.codigo.Value == 92 || campoAdicional.codigo.Value == 9)
                {
                    if (String.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception($"A emissão de GNRE no estado da Paraíba exige a chave de acesso de CTE, porém o Conhecimento Nr {Conhecimento.Numero}, não possui chave de acesso.");
                    }

                    campoAdicionalGNRE = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    campoAdicionalGNRE.codigo = campoAdicional.codigo.Value;
                    campoAdicionalGNRE.tipo = campoAdicional.tipo.Value;
                    campoAdicionalGNRE.valor = conhecimento.ChaveAcessoCTe;
                }
            }

            return campoAdicionalGNRE;
        }

        /// <summary>
        /// Paraná: code 107 carries the access key.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisPR(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento, ref Lote_Gnre.TLote_GNRETDadosGNRE guia)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra campoAdicionalGNRE = null;

            //A regra para recolher IBGE sendo o remetente do Estado do PARANÁ e destinatário e expedidor de SP
            //GNRE PARANÁ RETIDO ESTADO DESTINO SP
            //13414-7/36 PARANA ICMS SUBST.TRIBUTÁRIA NA CONDIÇÃO DE SUBSTITUTO, RETIDO OU A RETER NESSA CONDIÇÃO
            //Receita : 100030 - ICMS-ST SUBSTITUIÇÃO TRIBUTÁRIA
            //Campos extras : CHAVE DE ACESSO(NOVA e ANTIGA)
            //Parcelamento - NÃO EXIGE PARCELAMENTO 
            if (campoAdicional.obrigatorio == TConfigUfReceitaCampoAdicionalObrigatorio.NÃO)
            {
                if (campoAdicional.codigo.Value == 107)
                {
                    if (String.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception($"A emissão de GNRE no estado do Paraná exige a chave de acesso de CTE, porém o Conhecimento Nr {Conhecimento.Numero}, não possui chave de acesso.");
                    }

                    campoAdicionalGNRE = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    campoAdicionalGNRE.codigo = campoAdicional.codigo.Value;
                    campoAdicionalGNRE.tipo = campoAdicional.tipo.Value;
                    campoAdicionalGNRE.valor = conhecimento.ChaveAcessoCTe;
                }
            }

            return campoAdicionalGNRE;
        }

        /// <summary>
        /// Rio Grande do Norte: code 61 is sent empty and code 97 carries the access key.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisRN(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento, ref Lote_Gnre.TLote_GNRETDadosGNRE guia)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra campoAdicionalGNRE = null;

            //A regra para recolher IBGE sendo o remetente do Estado do RIO GRANDE DO NORTE e destinatário e expedidor de SP
            //GNRE RIO GRANDE DO NORTE RETIDO ESTADO DESTINO SP
            //13492-6/1 RIO GRANDE NORTE ICMS REDUÇÃO DE CARGA(ART.287-IV RICMS/RN)
            //Receita : 130029 - ICMS REDUÇÃO DE CARGA(ART.287-IV RICMS/RN)
            //Campos extras : CONTRIBUINTE, CHAVE DE ACESSO(NOVA e ANTIGA)
            //Parcelamento - NÃO EXIGE PARCELAMENTO 
            if (campoAdicional.obrigatorio == TConfigUfReceitaCampoAdicionalObrigatorio.NÃO)
            {
                if (campoAdicional.codigo.Value == 61)
                {
                    campoAdicionalGNRE = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    campoAdicionalGNRE.codigo = 61;
                    campoAdicionalGNRE.tipo = campoAdicional.tipo.Value;
                    //pelo código não é exigido um valor emissão
                    campoAdicionalGNRE.valor = "";
                }
                else if (campoAdicional.codigo.Value == 97)
                {
                    if (String.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception($"A emissão de GNRE no estado do Rio Grande do Norte exige a chave de acesso de CTE, porém o Conhecimento Nr {Conhecimento.Numero}, não possui chave de acesso.");
                    }

                    campoAdicionalGNRE = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    campoAdicionalGNRE.codigo = campoAdicional.codigo.Value;
                    campoAdicionalGNRE.tipo = campoAdicional.tipo.Value;
                    campoAdicionalGNRE.valor = conhecimento.ChaveAcessoCTe;
                }
            }

            return campoAdicionalGNRE;
        }

        /// <summary>
        /// Rondônia: codes 89 and 83 carry the access key.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisRO(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento, ref Lote_Gnre.TLote_GNRETDadosGNRE guia)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra campoAdicionalGNRE = null;

            //A regra para recolher IBGE sendo o remetente do Estado do RONDÔNIA e destinatário e expedidor de SP
            //GNRE RONDONIA RETIDO ESTADO DESTINO SP
            //13243-2/1 RONDONIA ICMS SUBSTITUIÇÃO TRIBUTÁRIA OPERAÇÕES INTERNAS
            //Receita : 100307 - ICMS SUBSTITUIÇÃO TRIBUTÁRIA - OUTRAS OPERAÇÕES
            //Campos extras : NRO DO CONHECIMENTO, CHAVE DE ACESSO(NOVA e ANTIGA)
            //Parcelamento - NÃO EXIGE PARCELAMENTO 
            if (campoAdicional.obrigatorio == TConfigUfReceitaCampoAdicionalObrigatorio.NÃO)
            {
                if (campoAdicional.codigo.Value == 89 || campoAdicional.codigo.Value == 83)
                {
                    if (String.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception($"A emissão de GNRE no estado do Rondônia exige a chave de acesso de CTE, porém o Conhecimento Nr {Conhecimento.Numero}, não possui chave de acesso.");
                    }

                    campoAdicionalGNRE = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    campoAdicionalGNRE.codigo = campoAdicional.codigo.Value;
                    campoAdicionalGNRE.tipo = campoAdicional.tipo.Value;
                    campoAdicionalGNRE.valor = conhecimento.ChaveAcessoCTe;
                }
            }

            return campoAdicionalGNRE;
        }

        /// <summary>
        /// Roraima: code 36 carries the access key and code 71 is sent empty.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisRR(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento, ref Lote_Gnre.TLote_GNRETDadosGNRE guia)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra campoAdicionalGNRE = null;

            if (campoAdicional.obrigatorio == TConfigUfReceitaCampoAdicionalObrigatorio.NÃO)
            {
                if (campoAdicional.codigo.Value == 36)
                {
                    if (String.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception($"A emissão de GNRE no estado de Roraima exige a chave de acesso de CTE, porém o Conhecimento Nr {Conhecimento.Numero}, não possui chave de acesso.");
                    }

                    campoAdicionalGNRE = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    campoAdicionalGNRE.codigo = campoAdicional.codigo.Value;
                    campoAdicionalGNRE.tipo = campoAdicional.tipo.Value;
                    campoAdicionalGNRE.valor = conhecimento.ChaveAcessoCTe;
                }
                else if (campoAdicional.codigo.Value == 71)
                {
                    campoAdicionalGNRE = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    campoAdicionalGNRE.codigo = 71;
                    campoAdicionalGNRE.tipo = campoAdicional.tipo.Value;
                    campoAdicionalGNRE.valor = "";
                }
            }

            return campoAdicionalGNRE;
        }

        /// <summary>
        /// Rio Grande do Sul: code 74 carries the access key and code 62 is sent empty.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisRS(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento, ref Lote_Gnre.TLote_GNRETDadosGNRE guia)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra campoAdicionalGNRE = null;

            //A regra para recolher IBGE sendo o remetente do Estado do RIO GRANDE SUL e destinatário e expedidor de SP
            //GNRE RIO GRANDE DO SUL RETIDO ESTADO DESTINO SP
            //13293-8/1 MARANHAO ICMS GERAL NÃO POSSUI IE E CPF E NÃO CASAM COM O CTE ENVIADO
            //Receita : 100320 - ICMS GERAL NÃO POSSUI IE E CPF E NÃO CASAM COM O CTE ENVIADO
            //Campos extras : CHAVE DE ACESSO(NOVA e ANTIGA)
            //Parcelamento - NÃO EXIGE PARCELAMENTO 
            if (campoAdicional.obrigatorio == TConfigUfReceitaCampoAdicionalObrigatorio.NÃO)
            {
                if (campoAdicional.codigo.Value == 74)
                {
                    if (String.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception($"A emissão de GNRE no estado do Rio Grande do Sul exige a chave de acesso de CTE, porém o Conhecimento Nr {Conhecimento.Numero}, não possui chave de acesso.");
                    }

                    campoAdicionalGNRE = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    campoAdicionalGNRE.codigo = campoAdicional.codigo.Value;
                    campoAdicionalGNRE.tipo = campoAdicional.tipo.Value;
                    campoAdicionalGNRE.valor = conhecimento.ChaveAcessoCTe;
                }
                else if (campoAdicional.codigo.Value == 62)
                {
                    campoAdicionalGNRE = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    campoAdicionalGNRE.codigo = 62;
                    campoAdicionalGNRE.tipo = campoAdicional.tipo.Value;
                    campoAdicionalGNRE.valor = "";
                }
            }

            return campoAdicionalGNRE;
        }

        /// <summary>
        /// Santa Catarina: code 84 carries the access key.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisSC(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento, ref Lote_Gnre.TLote_GNRETDadosGNRE guia)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra campoAdicionalGNRE = null;

            //A regra para recolher IBGE sendo o remetente do Estado do SANTA CATARINA e destinatário e expedidor de SP
            //GNRE SANTA CATARINA RETIDO ESTADO DESTINO SP
            //13245-9/1 SANTA CATARINA ICMS GERAL
            //Receita : 13251 - ICMS RETIDO POR DILIGÊNCIAS INTERESTADUAIS OBJETO DE SOLIDARIEDADE TRIBUTÁRIA
            //Campos extras : CHAVE DE ACESSO(NOVA e ANTIGA)
            //Parcelamento - NÃO EXIGE PARCELAMENTO 
            if (campoAdicional.obrigatorio == TConfigUfReceitaCampoAdicionalObrigatorio.NÃO)
            {
                if (campoAdicional.codigo.Value == 84)
                {
                    if (String.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception($"A emissão de GNRE no estado de Santa Catarina exige a chave de acesso de CTE, porém o Conhecimento Nr {Conhecimento.Numero}, não possui chave de acesso.");
                    }

                    campoAdicionalGNRE = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    campoAdicionalGNRE.codigo = campoAdicional.codigo.Value;
                    campoAdicionalGNRE.tipo = campoAdicional.tipo.Value;
                    campoAdicionalGNRE.valor = conhecimento.ChaveAcessoCTe;
                }
            }

            return campoAdicionalGNRE;
        }

        /// <summary>
        /// Sergipe: codes 78 and 77 carry the access key and code 73 is sent empty.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisSE(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento, ref Lote_Gnre.TLote_GNRETDadosGNRE guia)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra campoAdicionalGNRE = null;

            //A regra para recolher IBGE sendo o remetente do Estado do SERGIPE e destinatário e expedidor de SP
            //GNRE SERGIPE RETIDO ESTADO DESTINO SP
            //13614-9/1 SERGIPE ICMS SERVIÇOS DE TRANSPORTE
            //Receita : 13626 - ICMS SERVIÇOS DE TRANSPORTE
            //Campos extras : NRO DA NOTA, CHAVE DE ACESSO(NOVA e ANTIGA), CONTRIBUINTE
            //Parcelamento - NÃO EXIGE PARCELAMENTO 
            if (campoAdicional.obrigatorio == TConfigUfReceitaCampoAdicionalObrigatorio.NÃO)
            {
                if (campoAdicional.codigo.Value == 78 || campoAdicional.codigo.Value == 77)
                {
                    if (String.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception($"A emissão de GNRE no estado de Sergipe do Sul exige a chave de acesso de CTE, porém o Conhecimento Nr {Conhecimento.Numero}, não possui chave de acesso.");
                    }

                    campoAdicionalGNRE = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    campoAdicionalGNRE.codigo = campoAdicional.codigo.Value;
                    campoAdicionalGNRE.tipo = campoAdicional.tipo.Value;
                    campoAdicionalGNRE.valor = conhecimento.ChaveAcessoCTe;
                }
                else if (campoAdicional.codigo.Value == 73)
                {
                    campoAdicionalGNRE = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    campoAdicionalGNRE.codigo = 73;
                    campoAdicionalGNRE.tipo = campoAdicional.tipo.Value;
                    campoAdicionalGNRE.valor = "";
                }
            } 

            return campoAdicionalGNRE;
        }

        /// <summary>
        /// Tocantins: code 80 carries the access key and code 72 is sent empty.
        /// </summary>
        private Lote_Gnre.TLote_GNRETDadosGNRECampoExtra ProcessaCamposAdicionaisTO(TConfigUfReceitaCampoAdicional campoAdicional, Conhecimento conhecimento, ref Lote_Gnre.TLote_GNRETDadosGNRE guia)
        {
            Lote_Gnre.TLote_GNRETDadosGNRECampoExtra campoAdicionalGNRE = null;

            //A regra para recolher IBGE sendo o remetente do Estado do TOCANTINS e destinatário e expedidor de SP
            //GNRE TOCANTINS RETIDO ESTADO DESTINO SP
            //13094-5/1 TOCANTINS ICMS - INTESTADUAL CONTRIBUINTE / INTERNO CONTRIBUINTE / INTERESTADUAL NÃO CONTRIBUINTE
            //Receita : 107179 - ICMS - INTESTADUAL CONTRIBUINTE / INTERNO CONTRIBUINTE / INTERESTADUAL NÃO CONTRIBUINTE
            //Campos extras : CHAVE DE ACESSO(NOVA e ANTIGA)
            //Parcelamento - NÃO EXIGE PARCELAMENTO 
            if (campoAdicional.obrigatorio == TConfigUfReceitaCampoAdicionalObrigatorio.NÃO)
            {
                if (campoAdicional.codigo.Value == 80)
                {
                    if (String.IsNullOrEmpty(conhecimento.ChaveAcessoCTe.Trim()))
                    {
                        throw new Exception($"A emissão de GNRE no estado do Tocantins exige a chave de acesso de CTE, porém o Conhecimento Nr {Conhecimento.Numero}, não possui chave de acesso.");
                    }

                    campoAdicionalGNRE = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    campoAdicionalGNRE.codigo = campoAdicional.codigo.Value;
                    campoAdicionalGNRE.tipo = campoAdicional.tipo.Value;
                    campoAdicionalGNRE.valor = conhecimento.ChaveAcessoCTe;
                }
                else if (campoAdicional.codigo.Value == 72)
                {
                    campoAdicionalGNRE = new Lote_Gnre.TLote_GNRETDadosGNRECampoExtra();
                    campoAdicionalGNRE.codigo = 72;
                    campoAdicionalGNRE.tipo = campoAdicional.tipo.Value;
                    campoAdicionalGNRE.valor = "";
                }
            }

            return campoAdicionalGNRE;
        }

        /// <summary>
        /// Loads the sender of the current bill once and caches it on the instance. Conhecimento
        /// must already be set by EnviarDados.
        /// </summary>
        public void CarregaRemetente()
        {
            if (Remetente == null)
            {
                Remetente = (new DrateVio.Virtual.BLL.Cadastro(conexao)).Select(Conhecimento.Remetente);
            }

            if (Remetente==null)
            {
                throw new Exception("Não foi possível obter os dados do rementete com o código " + Conhecimento.Remetente);
            }
        }

        /// <summary>
        /// Loads the latest manifest of the current bill once and throws if there is none. The
        /// cached value stays for the life of the instance.
        /// </summary>
        public void CarregaManifesto()
        {
            if (Manifesto == null)
            {
                Manifesto = (new DrateVio.Virtual.BLL.Manifesto(conexao)).SelectLastByConhecimento(Conhecimento.Grupo, Conhecimento.Empresa, Conhecimento.Filial, Conhecimento.Unidade, Conhecimento.DiferenciadorNumero, Conhecimento.Serie, Conhecimento.Numero);

                if (Manifesto == null)
                {
                    throw new Exception($"Não foi possível obter o último manifesto do conhecimento {Conhecimento.Numero}");
                }
            }
        }

        
        /// <summary>
        /// Queries the state's configuration for one revenue code. It returns null when the text
        /// does not exactly match a TUf name, because this TryParse is case-sensitive. Callers pass
        /// it upper-cased.
        /// </summary>
        public TConfigUf ConsultarConfigUF(string uf, string codigoreceita)
        {
            TUf UfEnum;
            if (Enum.TryParse(uf, out UfEnum))
            {

                TConsultaConfigUf consultaEstado = new TConsultaConfigUf();
                consultaEstado.ambiente = TConsultaConfigUfAmbiente.Item1;
                consultaEstado.receita = new TConsultaConfigUfReceita();
                consultaEstado.receita.Value = codigoreceita;
                consultaEstado.uf = UfEnum;

                XmlSerializer xmlSerializer = new XmlSerializer(typeof(TConsultaConfigUf));
                MemoryStream stream = new MemoryStream();
                StreamWriter writer = new StreamWriter(stream, Encoding.UTF8);

                XmlDocument xml = new XmlDocument();

                xmlSerializer.Serialize(writer, consultaEstado);
                stream.Seek(0, System.IO.SeekOrigin.Begin);

                StreamReader reader = new StreamReader(stream, Encoding.UTF8);
                xml.LoadXml(reader.ReadToEnd());

                WS.GNRE.PE.CONFIGUF.GnreConfigUF ws = new GnreConfigUF();

               ws.Proxy = Network.CreateWebProxy(Configuracao.Proxy);
                
                X509Certificate2 certificado = CertificadoDigital.GetCertificado(Configuracao.SerialCertificadoDigital);
                ws.ClientCertificates.Add(certificado);
                ws.gnreCabecMsgValue = new WS.GNRE.PE.CONFIGUF.gnreCabecMsg();
                ws.gnreCabecMsgValue.versaoDados = "1.00";
                
                // Service errors surface as exceptions from ws.consultar. Only a bad state name
                // yields null.
                return Gnre.ConvertNode<TConfigUf>(ws.consultar(xml.DocumentElement));
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Records a received batch. It inserts the transmission with Situacao 1 and the receipt
        /// number, then sets the batch to Situacao 2 with the send status. Both writes share one
        /// transaction.
        /// </summary>
        private RetornoWSDrateVio RegistraTransmissaoGNRE(DocumentoEletronicoLote documentoEletronicoLote, Conhecimento conhecimento, TRetLote_GNRE recibo)
        {
            if (!conexao.InTransaction)
            {
                conexao.BeginTransaction();
            }

            RetornoWSDrateVio retorno;

            try
            {

                Gnre_Transmissao novaTransmissao = new Gnre_Transmissao();

                novaTransmissao.CodigoRetorno = int.Parse(recibo.situacaoRecepcao.codigo);
                novaTransmissao.DtTransmissao = DateTime.Now;
                novaTransmissao.Empresa = documentoEletronicoLote.Empresa;
                novaTransmissao.Grupo = documentoEletronicoLote.Grupo;
                novaTransmissao.uf = documentoEletronicoLote.Uf;
                // The receipt number is stored as idsessao, the value ConsultarDados later sends
                // as numeroRecibo.
                novaTransmissao.idsessao = recibo.recibo.numero;
                novaTransmissao.MensagemRetorno = recibo.situacaoRecepcao.descricao;
                novaTransmissao.NumeroLote = documentoEletronicoLote.NumeroLote;
                novaTransmissao.Situacao = 1;
                novaTransmissao.TipoDocumento = documentoEletronicoLote.TipoDocumento;
                novaTransmissao.id = new DrateVio.Virtual.BLL.Gnre_Transmissao(conexao).GeraSequencia();
                novaTransmissao.DtInc = DateTime.Now;
                
                new DrateVio.Virtual.BLL.Gnre_Transmissao(conexao).Insert(novaTransmissao,documentoEletronicoLote.Usuario, novaTransmissao.Grupo,novaTransmissao.Empresa,conhecimento.Filial,conhecimento.Unidade);

                documentoEletronicoLote.Situacao = 2;
                documentoEletronicoLote.CodigoStatusEnvio = int.Parse(recibo.situacaoRecepcao.codigo);
                documentoEletronicoLote.DescricaoStatusEnvio = recibo.situacaoRecepcao.descricao;
                documentoEletronicoLote.DtEnvio = DateTime.Now;
                
                if (recibo != null)
                {
                    if (recibo.recibo?.numero != null)
                    {
                        // The receipt is also stored on the batch as a long, so a non-numeric
                        // receipt throws and rolls back both writes.
                        documentoEletronicoLote.NumeroReciboEntrega = long.Parse(recibo.recibo.numero);
                    }
                }

                new DrateVio.Virtual.BLL.DocumentoEletronicoLote(conexao).Update(documentoEletronicoLote);

                // Commits whatever transaction is open on conexao, even one the caller began
                // before this call.
                if (conexao.InTransaction)
                {
                    conexao.CommitTransaction();
                }

                retorno = new RetornoWSDrateVio()
                {
                    sucesso = true
                    ,
                    idsessao = recibo.recibo.numero
                    ,
                    mensagem = recibo.situacaoRecepcao.descricao
                };
            }
            catch
            {
                if (conexao.InTransaction)
                {
                    conexao.RollbackTransaction();
                }
                throw;
            }

            return retorno;
        }
    } 
}
