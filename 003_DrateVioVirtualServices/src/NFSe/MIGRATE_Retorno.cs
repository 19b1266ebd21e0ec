/*
 * Queries the Migrate (InvoiCy) web service for the status of NFSe notes by number and series and
 * applies each answer to the stored note. BuscarRetornoDiretorio loads the notes awaiting
 * processing, groups them by series and calls ProcessarRetorno once per note. ProcessarRetorno
 * wraps ProcessarRetornoEmissao, which builds the request with GerarArquivoConsulta, saves the
 * request and reply XML to export folders, calls the service and passes the reply to
 * ProcessaRetornoNFSe. That last step looks up each returned note, cancels or authorizes it
 * according to its status code, and returns one RetornoNFSe per result or error. The configuration
 * loaded in the constructor supplies the URLs, folders, CNPJ and partner key for every call.
 */
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.NFSe.Migrate.InvoiCyRecepcao;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Types.NFSe;
using DrateVio.Virtual.Types.NFSe.Enums;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Xml;
using Document = DrateVio.Virtual.Types.NFSe.Documento;
using Ambiente = DrateVio.Virtual.Types.Enums.Ambiente;

namespace DrateVio.Virtual.Services.NFSe
{
    /// <summary>
    /// Tratamenteo de NFSe para a integradora Migrate
    /// </summary>
    public class MIGRATE_Retorno
    {
        /// <summary>
        /// Passed on only to the authorization step in ProcessaRetornoNFSe; the other BLL objects
        /// here are created with no connection argument.
        /// </summary>
        private PelvivioConnection conexao;
        /// <summary>
        /// Loaded once per instance and reused by every query: environment, service URLs, export
        /// folders, emitter CNPJ, partner key and default number differentiator.
        /// </summary>
        private Configuracao configuracao;

        /// <summary>
        /// Construtor inicializa as variáveis globais da classe.
        /// </summary>
        public MIGRATE_Retorno(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade)
        {
            conexao = pConexao;
            configuracao = new Configuracao(pConexao);
            // Settings come from the ids given here, while later calls use their own ids for data
            // lookups, so both should name the same group, company, branch and unit.
            configuracao.Carregar(pGrupo, pEmpresa, pFilial, pUnidade, Integradora.Invoicy, false);
        }

        /// <summary>
        /// Processa o retorno de envio de lote da Migrate
        /// </summary>
        public List<RetornoNFSe> ProcessarRetorno(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pNumeroInicial, int pNumeroFinal, int pSerie)
        {
            List<RetornoNFSe> listaRetorno = new List<RetornoNFSe>();
            // Any exception from building the query, calling the service or applying the reply
            // becomes a single RetornoNFSe carrying the message, so callers get a list instead of
            // an exception; the returned list then holds only that entry.
            try
            {
                listaRetorno = ProcessarRetornoEmissao(pGrupo, pEmpresa, pFilial, pUnidade, pNumeroInicial, pNumeroFinal, pSerie);
            }
            catch (Exception ex)
            {
                RetornoNFSe retornoNFSe = new RetornoNFSe();

                retornoNFSe.Mensagem = string.Format("Ocorreu um erro ao tentar processar o arquivo {0}:\r\n{1}\t{2}", "nomeArquivo", ex.Message, ex.InnerException);
                listaRetorno.Add(retornoNFSe);

                return listaRetorno;
            }

            return listaRetorno;
        }

        /// <summary>
        /// Processa o retorno de consulta de RPS da Migrate
        /// </summary>
        private List<RetornoNFSe> ProcessarRetornoEmissao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pNumeroInicial, int pNumeroFinal, int pSerie)
        {
            InvoiCy listaNFSe = new InvoiCy();
            Invoicyretorno retorno = new Invoicyretorno();
            // One timestamp names both the env- and retCons- files, so a request and its reply can
            // be paired; it has one-second resolution.
            string timeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
            string xmlEnvio = "";
            string xmlRetorno = "";

            listaNFSe = this.GerarArquivoConsulta(pGrupo, pEmpresa, pFilial, pUnidade, pNumeroInicial, pNumeroFinal, pSerie);

            // Failures while serializing or saving the request copy are swallowed, so the web
            // service call still happens.
            try
            {
                xmlEnvio = Configuracao.Serialize(listaNFSe);
                Xml.SaveAtFileSystem(xmlEnvio, System.IO.Path.Combine(configuracao.DiretorioExportacao.SolicitacaoConsulta, string.Format("env-{0}.xml", timeStamp)), true);
            }
            catch (Exception)
            {
            }

            
            using (DrateVio.Virtual.Services.WS.NFSe.Migrate.InvoiCyRecepcao.recepcao ws = new DrateVio.Virtual.Services.WS.NFSe.Migrate.InvoiCyRecepcao.recepcao())
            {
                // Only Ambiente.Producao selects the production URL; any other configured
                // environment goes to homologation.
                ws.Url = (configuracao.AmbienteEmissao == Ambiente.Producao ? configuracao.UrlProducaoMigrate : configuracao.UrlHomologacaoMigrate);

                // ServicePointManager is process-wide, so forcing TLS 1.2 here also affects every
                // later connection made by the process.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                retorno = ws.Execute(listaNFSe);
            }

            
            // Saving the reply is best effort; if serialization fails, xmlRetorno stays empty and
            // is passed on as such.
            try
            {
                xmlRetorno = Configuracao.Serialize(retorno);
                Xml.SaveAtFileSystem(xmlRetorno, System.IO.Path.Combine(configuracao.DiretorioExportacao.RetornoConsulta, string.Format("retCons-{0}.xml", timeStamp)), true);
            }
            catch (Exception)
            {
           
            }

            return ProcessaRetornoNFSe(pGrupo, pEmpresa, pFilial, pUnidade, pSerie, retorno, xmlRetorno);
        }

        /// <summary>
        /// Busca os RPS aguardando processamento e chama o processamento de retornos
        /// </summary>
        /// <returns>Objeto contendo o retorno do processamento</returns>
        public List<RetornoNFSe> BuscarRetornoDiretorio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pCodigoUsuario)
        {
            List<RetornoNFSe> retorno = new List<RetornoNFSe>();
            try
            {
                // Notes are grouped by series, but each one is still queried on its own with the
                // initial and final number equal. For example, notes 10 and 11 of one series cause
                // two calls, for the ranges 10–10 and 11–11.
                foreach (var lista in new BLL.NotaFiscalServico().BuscaDocumentosAguardandoProcessamento(pGrupo, pEmpresa, pFilial, pUnidade).GroupBy(doc => doc.Serie).Select(g => new { Serie = g.Key, listaDoc = g }))
                {
                    foreach (NotaFiscalServico documento in lista.listaDoc)
                    {
                        // ProcessarRetorno catches its own errors, so one failing note adds an
                        // error entry and the loop moves on to the next note.
                        retorno.AddRange(ProcessarRetorno(pGrupo, pEmpresa, pFilial, pUnidade, documento.Numero, documento.Numero, lista.Serie));
                    }
                }
            }
            catch (Exception ex)
            {
                // If the lookup itself fails, the error is appended to the results of the
                // documents processed so far.
                retorno.Add(new RetornoNFSe(ex.Message + "\t" + ex.InnerException, SituacaoProcessamento.RetornoInvalido));
            }

            return retorno;
        }

        /// <summary>
        /// Builds a request holding exactly one Dados item: the query document, its parameters and
        /// a header whose check value is derived from the query text.
        /// </summary>
        private InvoiCy GerarArquivoConsulta(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pNumeroInicial, int pNumeroFinal, int pSerie)
        {
            List<InvoiCyRecepcaoDadosItem> data = new List<InvoiCyRecepcaoDadosItem>();
            BLL.Serie serieBll = new BLL.Serie();

            DrateVio.Virtual.Types.Serie serie = new DrateVio.Virtual.Types.Serie();
            // Only the Sigla column is loaded, because the query sends the series abbreviation
            // rather than the numeric id.
            serie = serieBll.AddColumn(DrateVio.Virtual.Types.Enums.Columns.Serie.Sigla).Select(pGrupo, pEmpresa, pSerie);

            // The Consulta document filters by environment code, emitter CNPJ, number range and
            // series abbreviation. Access key and emission dates are sent as empty elements.
            string envio = "<Consulta>";
            envio += "<ModeloDocumento>NFSe</ModeloDocumento>";
            envio += "<Versao>1.0</Versao>";
            // The environment enum is sent as its integer value.
            envio += "<tpAmb>" + (int)this.configuracao.AmbienteEmissao + "</tpAmb>";
            envio += "<CnpjEmissor>" + this.configuracao.CNPJ_Emissor + "</CnpjEmissor>";
            envio += "<NumeroInicial>" + pNumeroInicial.ToString() + "</NumeroInicial>";
            envio += "<NumeroFinal>" + pNumeroFinal.ToString() + "</NumeroFinal>";
            envio += "<Serie>" + serie.Sigla + "</Serie>";

            envio += "<ChaveAcesso/>";
            envio += "<DataEmissaoInicial/>";
            envio += "<DataEmissaoFinal/>";
            envio += "</Consulta>";

            // Situacao is set to S and every other option (full XML, links, PDF, events) to N, so
            // the reply carries only status data.
            string parametros = "<ParametrosConsulta>";
            parametros += "<Situacao>S</Situacao>";
            parametros += "<XMLCompleto>N</XMLCompleto>";
            parametros += "<XMLLink>N</XMLLink>";
            parametros += "<PDFBase64>N</PDFBase64>";
            parametros += "<PDFLink>N</PDFLink>";
            parametros += "<Eventos>N</Eventos>";
            parametros += "</ParametrosConsulta>";

            // EmpCK is computed by GeraHashMD5 from the exact envio text, so envio must not change
            // after this point or the value no longer matches what is sent.
            InvoiCyRecepcaoCabecalho cabecalho = new InvoiCyRecepcaoCabecalho
            {
                EmpPK = this.configuracao.ChaveParceiro_PK,
                EmpCK = this.configuracao.GeraHashMD5(envio),
                EmpCO = ""
            };

            InvoiCyRecepcaoDadosItem enviarDocumento = new InvoiCyRecepcaoDadosItem();
            enviarDocumento.Documento = envio;
            enviarDocumento.Parametros = parametros;

            data.Add(enviarDocumento);

            InvoiCyRecepcaoInformacoes infor = new InvoiCyRecepcaoInformacoes
            {
                Texto = ""
            };

            return new InvoiCy
            {
                Cabecalho = cabecalho,
                Informacoes = infor,
                Dados = data.ToArray()
            };
        }

        /// <summary>
        /// Walks every message in the reply. Only messages with code 100 carry documents to apply;
        /// the rest are reported as pending. pSerie is used for every returned document.
        /// </summary>
        private List<RetornoNFSe> ProcessaRetornoNFSe(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSerie, Invoicyretorno pRetorno, string pXmlRetorno)
        {
            List<RetornoNFSe> listaRetorno = new List<RetornoNFSe>();

           
            // A message with any code other than 100 yields one pending entry holding its code and
            // description but no note identity.
            foreach (var item in pRetorno.Mensagem)
            {
                if (item.Codigo == 100)
                {
                    foreach (var docRetornado in item.Documentos)
                    {
                        RetornoMigrate retornoFormatado = new RetornoMigrate();
                        // The returned fragment is wrapped in a RetornoMigrate root so its sibling
                        // Documento elements deserialize into one collection.
                        retornoFormatado = Configuracao.DeSerialize<RetornoMigrate>("<RetornoMigrate>" + docRetornado.Documento + "</RetornoMigrate>");
                        foreach (Document documentoRetorno in retornoFormatado.Documento)
                        {
                            // Errors are caught per returned document, so one bad entry does not
                            // stop the rest of the reply.
                            try
                            {
                                BLL.NotaFiscalServico bll = new BLL.NotaFiscalServico();
                                // The lookup uses the configured default differentiator, not the
                                // note's own. A non-numeric DocNumero makes Convert.ToInt32 throw,
                                // which lands in the catch below.
                                NotaFiscalServico documento = bll.Select(pGrupo, pEmpresa, pFilial, pUnidade, this.configuracao.DiferenciadorNumeroPadrao, pSerie, Convert.ToInt32(documentoRetorno.DocNumero));

                                // A Numero of zero is treated as not found, and no entry is added
                                // for that document.
                                if (documento.Numero > 0)
                                {
                                    // Only notes already marked Processada or ProcessadaCorrecao
                                    // are updated; notes in any other state are skipped without an
                                    // entry.
                                    if (documento.SituacaoNFSe == (int)SituacaoArquivo.Processada ||
                                        documento.SituacaoNFSe == (int)SituacaoArquivo.ProcessadaCorrecao)
                                    {
                                        RetornoNFSe retorno = new RetornoNFSe
                                        {
                                            TipoDocumento = TipoDocumento.NFSe,
                                            Grupo = documento.Grupo,
                                            Empresa = documento.Empresa,
                                            Filial = documento.Filial,
                                            Unidade = documento.Unidade,
                                            DiferenciadorNumero = documento.DiferenciadorNumero,
                                            Serie = documento.DiferenciadorNumero,
                                            NumeroSequencia = documento.Numero
                                        };

                                        // 999 cancels the note and records "code-description" as
                                        // the reason. 104 and 105 leave it pending. 100 marks it
                                        // authorized. Any other code leaves SituacaoNFSe at its
                                        // default but still produces an entry.
                                        if (documentoRetorno.DocSitCodigo == "999")
                                        {
                                            retorno.SituacaoNFSe = SituacaoArquivo.Cancelada;
                                            bll.Cancelar(documento.Grupo, documento.Empresa, documento.Filial, documento.Unidade,
                                                      documento.DiferenciadorNumero, documento.Serie, documento.Numero, 1, documentoRetorno.DocSitCodigo + "-" + documentoRetorno.DocSitDescricao,
                                                      true, documentoRetorno.DocNumero, null, null, null, null,
                                                      documentoRetorno.DocSitCodigo, documentoRetorno.DocSitDescricao,
                                                      false);
                                        }
                                        else if (documentoRetorno.DocSitCodigo == "104" ||
                                                 documentoRetorno.DocSitCodigo == "105")
                                        {
                                            retorno.SituacaoNFSe = SituacaoArquivo.Pendente;
                                        }
                                        else if (documentoRetorno.DocSitCodigo == "100")
                                        {
                                            retorno.SituacaoNFSe = SituacaoArquivo.Processada;

                                            // documentoRetorno.NFSe is read without a null check
                                            // here, so a code-100 reply lacking the NFSe block
                                            // throws and is reported through the catch.
                                            BLL.NFSe.SituacaoNFSe.Autorizado(conexao, documento.Grupo, documento.Empresa, documento.Filial, documento.Unidade, documento.DiferenciadorNumero, documento.Serie,
                                            documento.Numero, documentoRetorno.DocNumero, documentoRetorno.NFSe.NFSeNumero, null, documentoRetorno.DocProtocolo, null,
                                            documentoRetorno.DocSitCodigo, documentoRetorno.DocSitDescricao, documentoRetorno.NFSe.NFSeCodVerificacao);
                                        }
                                        // The identity fields are assigned again; Serie now takes
                                        // documento.Serie, replacing the differentiator set in the
                                        // initializer.
                                        retorno.Grupo = documento.Grupo;
                                        retorno.Empresa = documento.Empresa;
                                        retorno.Filial = documento.Filial;
                                        retorno.Unidade = documento.Unidade;
                                        retorno.DiferenciadorNumero = documento.DiferenciadorNumero;
                                        retorno.Serie = documento.Serie;
                                        retorno.NumeroSequencia = documento.Numero;
                                        // The message combines code and description, for example
                                        // "104 - " followed by the service's description text.
                                        retorno.Mensagem = documentoRetorno.DocSitCodigo + " - " + documentoRetorno.DocSitDescricao;
                                        retorno.ChaveAcessoNFSe = documentoRetorno.DocChaAccesso;
                                        // A reply without the NFSe block (pending or cancelled)
                                        // leaves ChaveRPS empty.
                                        retorno.ChaveRPS = documentoRetorno.NFSe?.NFSeCodVerificacao;
                                        // Every applied document is flagged RetornoProcessado,
                                        // whichever status branch was taken.
                                        retorno.SituacaoProcessamento = SituacaoProcessamento.RetornoProcessado;

                                        listaRetorno.Add(retorno);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Each exception part is null-checked so the error text is always
                                // built, even when there is no inner exception or stack trace.
                                string message = ex.Message == null ? "" : ex.Message.ToString();
                                string innerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                                string trace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                                string erro = $"Ocorreu um erro. Message: {message}," + Environment.NewLine + $" InnerException: {innerException}," + Environment.NewLine + $" StackTrace: {trace}";
                                listaRetorno.Add(new RetornoNFSe()
                                {
                                    SituacaoProcessamento = SituacaoProcessamento.RetornoInvalido,
                                    SituacaoNFSe = SituacaoArquivo.Pendente,
                                    Mensagem = erro
                                });
                            }
                        }
                    }
                }
                else
                {
                    // This entry carries no group, company or number, so callers cannot tie it to
                    // a specific note.
                    listaRetorno.Add(new RetornoNFSe()
                    {
                        SituacaoNFSe = SituacaoArquivo.Pendente,
                        Mensagem = item.Codigo + " - " + item.Descricao
                    });
                }
            }

            return listaRetorno;
        }
    }
}
