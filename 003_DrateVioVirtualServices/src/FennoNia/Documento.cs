/*
 * Turns print requests into output files or printer jobs. Outputs come from RPT templates rendered
 * by the WebRPT service, from binaries already stored for a document, from a DANFSe built through
 * MIGRATE_Consulta, or from a text template filled row by row from a query and named ".zpl".
 * Subclasses supply the document-specific steps through the abstract methods: listing pending
 * documents, looking up print parameters, building report parameters, marking a document printed
 * and deciding whether generated PDFs are stored. The print methods drive the flow and collect
 * results in a Retorno. printDocumento works through active units in batches, printDocumento2 and
 * printDocumentoGenerico each handle one queue entry, and printDocumentoInPrintGenerico prints
 * directly and then records the outcome through AtualizarSituacaoDocumento. All of them use the
 * connection in the conexao field, and the three Retorno-returning methods dispose it in their
 * finally blocks.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.Arquivo;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Util.Structs.WebRPT;
using System.Collections.Generic;
using DrateVio.Virtual.Types.VelmeVel;

namespace DrateVio.Virtual.Services.FennoNia
{
    /// <summary>
    /// Classe para impressão de Documento
    /// </summary>
    public abstract class Documento : BaseBLL
    {
        /// <summary>
        /// Número de versão do serviço.
        /// </summary>
        public string cVersaoServico;
        /// <summary>
        /// Both constructors overwrite this field, so the connection created by the initializer is
        /// replaced before any method runs. Whatever connection ends up here is passed to the
        /// abstract calls, the report lookups and the NFSe query. It is disposed at the end of each
        /// of the three Retorno-returning print methods.
        /// </summary>
        private OpenAccess.PelvivioConnection conexao = new OpenAccess.PelvivioConnection();
        /// <summary>
        /// Local folder under the application's base directory. DownloadRPT writes report files
        /// here and printDocumento expects to find them here. A form's file path is this folder
        /// combined with its nomeformulario, which may itself contain a subfolder part.
        /// </summary>
        private string caminhobaseRPT = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FennoNia");

        /// <summary>
        /// Pega o tipo do documento que será impresso
        /// </summary>
        public static int tipoDocumento { get; protected set; }

        /// <summary>
        /// CONSTRUTOR
        /// </summary>
        /// <param name="pConexao">Nova Conexao</param>
        public Documento(OpenAccess.PelvivioConnection pConexao)
        {
            // Takes the caller's connection; from then on, each Retorno-returning print method
            // disposes it when it finishes.
            this.conexao = pConexao;
        }

        /// <summary>
        /// Contrator
        /// </summary>
        public Documento()
        {
            // Without an argument the shared default connection from BLL.Generico is used, and the
            // print methods dispose it the same way.
            this.conexao = BLL.Generico.DefaultConnection;
        }
                
        /// <summary>
        /// Método para salvar PDF gerado, esse metodo deve retornar se o gravou o PDF ou não
        /// na sua logica de implementação, e quando inserir o arquivo PDF gerado na tabela de arquivoBinario
        /// deve preencher campo idTabelaRelacionada e nomeTabelaRelacionada
        /// </summary>
        /// <param name="pConexao"></param>
        /// <returns></returns>
        public abstract bool salvarPDF(OpenAccess.PelvivioConnection pConexao);

        /// <summary>
        /// Gera a lista de parâmetros do relatório para o documento
        /// </summary>
        /// <param name="pObject">Documento</param>
        /// <returns>Lista de parâmetros</returns>
        public abstract List<Param> geraParametros(DocumentoImpressao pObject);

        /// <summary>
        /// Gera os parâmetros utilizados na impressão de etiquetas
        /// </summary>
        /// <param name="pObject">Documento</param>
        /// <returns>Parâmetros por nome</returns>
        public abstract IDictionary<string, object> geraParametrosEtiquetas(DocumentoImpressao pObject);

        /// <summary>
        /// Lista os documentos da unidade que ainda não foram impressos
        /// </summary>
        /// <param name="pConexao">Conexão</param>
        /// <param name="pGrupo">Grupo</param>
        /// <param name="pEmpresa">Empresa</param>
        /// <param name="pFilial">Filial</param>
        /// <param name="pUnidade">Unidade</param>
        /// <param name="pApartirDe">Apartir de</param>
        /// <returns>Documentos não impressos</returns>
        public abstract IList<DocumentoImpressao> listaNaoImpresso(OpenAccess.PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pApartirDe);

        /// <summary>
        /// Busca os parâmetros de impressão da unidade
        /// </summary>
        /// <param name="pConexao">Conexão</param>
        /// <param name="pGrupo">Grupo</param>
        /// <param name="pEmpresa">Empresa</param>
        /// <param name="pFilial">Filial</param>
        /// <param name="pUnidade">Unidade</param>
        /// <param name="cnpj">CNPJ/CPF/Código</param>
        /// <param name="pTipoDocumento">Tipo do documento</param>
        /// <returns>Parâmetros de impressão</returns>
        public abstract ParametroImpressao buscaParametroImpressao(OpenAccess.PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string cnpj, int pTipoDocumento);

        /// <summary>
        /// Marca o documento como impresso
        /// </summary>
        /// <param name="pConexao">Conexão</param>
        /// <param name="pObject">Documento</param>
        public abstract void marcaComoImpresso(OpenAccess.PelvivioConnection pConexao, DocumentoImpressao pObject);

        /// <summary>
        /// Método para imprimir documentos
        /// </summary>
        /// <param name="pGrupo">Grupo</param>
        /// <param name="pEmpresa">Empresa</param>
        /// <param name="pFilial">Filial</param>
        /// <param name="pUnidade">Unidade</param>
        /// <param name="pApartirDe">Apartir de</param>
        /// <param name="pTotal">Total para impressão</param>
        /// <returns>Conjunto de PDF</returns>
        public Retorno printDocumento(int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pApartirDe, int pTotal)
        {
            /* 
                Controle tem como objetivo controlar a quantidade de documento que sera impresso 
            */
            int controle = 1;

            // Holds the full path of the form resolved for the current document. It is set inside
            // the parameter try block and read later in the same iteration, when the RPT bytes and
            // path go into the WebRPT request.
            string caminhoRpt = "";
            Conexao.WriteLineLog("Verificando Documentos para impressão, quantidade: " + pTotal);
            ParametroImpressao paramimp = new ParametroImpressao();
            // Accumulates generated files across all units. It is returned only when the loops
            // finish or the pTotal limit is hit. Any exception that reaches the outer catch
            // returns a fresh error Retorno instead, so files already gathered in this call are
            // not returned.
            Retorno ret = new Retorno();
            
            try
            {  
                 // Active units for the given keys are sorted by group, company, branch and unit
                 // code, so units are always visited in the same order from one call to the next.
                 var org = new BLL.Unidade().unidadeAtiva(pGrupo, pEmpresa, pFilial, pUnidade)
                                            .OrderBy(x => x.Grupo)
                                            .ThenBy(x => x.Empresa)
                                            .ThenBy(x => x.Filial)
                                            .ThenBy(x => x.Codigo);                                            
               foreach (Types.Unidade uni in org)
               {                    
                    Conexao.WriteLineLog("Buscando documentos da unidade" + string.Format("Grupo {0}, Empresa {1}, Filial {2}, Unidade {3}",
                        uni.Grupo, uni.Empresa, uni.Filial, uni.Codigo));
                    // The subclass decides which documents of this unit count as not yet printed
                    // since pApartirDe; the whole list is loaded before any document is processed.
                    IList<DocumentoImpressao> listanaoimpresso = listaNaoImpresso(conexao, uni.Grupo,
                                                                                        uni.Empresa,
                                                                                        uni.Filial,
                                                                                        uni.Codigo,
                                                                                        pApartirDe);
                    // True when this unit has more pending documents than one batch: with pTotal
                    // 5, seven pending documents give true and five give false. The value is
                    // recomputed for every unit, so the one returned belongs to the unit where the
                    // batch stopped or, when all units finish, to the last unit.
                    bool existeProximo = listanaoimpresso.Count > pTotal;
                    try
                    {
                        // Within the unit, documents are ordered by their keys and then by
                        // numeroInicial, so lower document numbers are emitted first.
                        foreach (DocumentoImpressao docimp in listanaoimpresso.OrderBy(x => x.grupo)
                                                                            .ThenBy(x => x.empresa)
                                                                            .ThenBy(x => x.filial)
                                                                            .ThenBy(x => x.unidade)
                                                                            .ThenBy(x => x.numeroInicial))
                        {
                            try
                            {
                                // Print parameters are looked up for each document because they
                                // depend on the recipient's cnpjCpfCodigo and the document type,
                                // not only on the unit.
                                paramimp = buscaParametroImpressao(conexao,uni.Grupo,
                                                                    uni.Empresa,
                                                                    uni.Filial,
                                                                    uni.Codigo,
                                                                    docimp.cnpjCpfCodigo,docimp.tipoDocumento);

                                // A document whose unit has no form configured is skipped with
                                // continue. This also skips the controle increment, so skipped
                                // documents do not use up the pTotal quota and are not marked
                                // printed.
                                if (String.IsNullOrEmpty(paramimp.nomeformulario))
                                {
                                    Conexao.WriteLineLog("Relatório NULO nos parametros da unidade");
                                    continue;
                                }

                                try
                                {
                                    // Refreshes the local copy of the form from the database. A
                                    // failure is only logged because the File.Exists check below
                                    // decides whether a usable file is on disk.
                                    DownloadRPT(paramimp.nomeformulario);
                                }
                                catch (Exception e)
                                {
                                    Conexao.WriteLineLog(e);
                                }

                                caminhoRpt = Path.Combine(caminhobaseRPT, paramimp.nomeformulario);

                                // If the file is still missing after the download attempt, the
                                // document is skipped without being counted or marked.
                                if (!File.Exists(caminhoRpt))
                                {
                                    Conexao.WriteLineLog("Não foi encontrado o Relatório na pasta: " +
                                                            caminhoRpt, TipoMensagemLog.Erro);
                                    continue;
                                }
                            }
                            catch (Exception e)
                            {
                                Conexao.WriteLineLog(e);
                                // An error while resolving parameters or the form file stops the
                                // whole run. The wrapped exception passes through the unit-level
                                // catch, which wraps it again, and ends in the outer catch that
                                // builds the error Retorno.
                                throw new Exception("Erro ao buscar os dados da unidade", e);
                            }

                            // The output name is the document's nomeArquivo plus ".pdf". It names
                            // a stored binary when one is returned, and it is the requested name
                            // in the WebRPT item.
                            string NomePDF = docimp.nomeArquivo() + ".pdf";
                            Types.arquivo.ArquivoBinario conteudorpt = null;
                            // For document type 10 with emissaoEletronica 1, a binary already
                            // stored for the document is tried first. When none exists,
                            // conteudorpt stays null and the code falls through to WebRPT
                            // rendering below.
                            if (docimp.tipoDocumento == 10 && docimp.emissaoEletronica == 1)
                            {
                                conteudorpt = new BLL.Arquivo.ArquivoBinario()
                                                            .SelectDocumento(docimp.grupo, docimp.empresa,
                                                                                docimp.filial, docimp.unidade,
                                                                                docimp.diferenciadorNumero, docimp.serie,
                                                                                docimp.numeroInicial, docimp.dtEmissao,
                                                                                docimp.cnpjCpfCodigo, docimp.tipoDocumento, 1)
                                                            .FirstOrDefault();
                                if (conteudorpt != null)
                                {
                                    if (conteudorpt.ConteudoArquivo != null)
                                    {
                                        // Stored content is returned as is, and the document is
                                        // marked printed right away without calling the report
                                        // service.
                                        ret.add(NomePDF, conteudorpt.ConteudoArquivo);
                                        Conexao.WriteLineLog("Marca documento como impresso");
                                        marcaComoImpresso(conexao, docimp);
                                    }
                                    else
                                    {
                                        // A stored record without content is logged as an alert
                                        // with the document keys and skipped without being
                                        // counted. diferenciadorNumero.Value and serie.Value throw
                                        // InvalidOperationException when those nullable keys are
                                        // empty, and that exception ends the run through the
                                        // catches.
                                        Conexao.WriteLineLog(string.Format("Grupo: {0} Empresa: {1}" +
                                                                            " Filial: {2} Unidade: {3}" +
                                                                            " DiferenciadorNumero: {4}" +
                                                                            " Serie: {5} Numero: {6} ", 
                                                                    docimp.grupo, docimp.empresa, docimp.filial, 
                                                                    docimp.unidade, docimp.diferenciadorNumero.Value, 
                                                                    docimp.serie.Value, docimp.numeroInicial), TipoMensagemLog.Alerta);
                                        continue;
                                    }
                                }
                            }
                            //Se o conteudorpt não for NULL não cria o arquivo, apenas pega esse arquivo
                            if (conteudorpt == null)
                            {
                                Conexao.WriteLineLog("Verificando documento: " + docimp.ToString());
                                // geraParametros from the subclass supplies the report parameter
                                // values, and this document becomes the single ImpItem of the
                                // request.
                                List<Param> paramList = geraParametros(docimp);
                                List<ImpItem> impList = new List<ImpItem>();
                                impList.Add(new ImpItem
                                {
                                    NomePDF = NomePDF,
                                    ParamList = paramList
                                });
                                // The report service receives database coordinates parsed from
                                // Conexao.ConnectionString, so it reads from the same database
                                // this process uses. Host, port, database, user and password are
                                // copied field by field.
                                ConexaoBD conexaoBD = new ConexaoBD();
                                Helpers.hConnectionString cString = DesmontaConnDeviartPgSql(Conexao.ConnectionString);
                                conexaoBD.Servidor = cString.Servidor;
                                // The numeric Porta is sent as text. When the connection string
                                // has no port, it keeps the value hConnectionString starts with.
                                conexaoBD.Porta = Convert.ToString(cString.Porta);
                                conexaoBD.Banco = cString.NomeBanco;
                                conexaoBD.Usuario = cString.Usuario;
                                conexaoBD.Senha = cString.Senha;

                                List<Rpt> rptList = new List<Rpt>();
                                // In this method the RPT is sent both as the bytes read from disk
                                // and as its local path, and its name is the file name part of
                                // that path.
                                rptList.Add(new Rpt
                                {
                                    Nome = Path.GetFileName(caminhoRpt),
                                    arquivoRPT = File.ReadAllBytes(caminhoRpt),
                                    caminhoRPT = caminhoRpt,
                                    conexaoBD = conexaoBD,
                                    ImpList = impList
                                });

                                SolicImp solicImp = new SolicImp();
                                // The request carries version "1.00" and exactly one Rpt entry
                                // holding one ImpItem.
                                solicImp.Versao = "1.00";
                                solicImp.RptList = rptList;

                                Services.WebRPT.ImpRPT impRPT = new Services.WebRPT.ImpRPT();
                                RetSolicImp retim = new RetSolicImp();
                                Conexao.WriteLineLog("Faz chamdo do webrpt");
                                // SituacaoProcessamento 0 is the only status handled as success.
                                // On success every entry of retimplist is added to the result
                                // under the name the service generated.
                                retim = impRPT.SolicitarRPT(solicImp);
                                if (retim.SituacaoProcessamento == 0)
                                {
                                    foreach (RetImpList retorno in retim.retimplist)
                                    {
                                        ret.add(retorno.NomeArquivoGerado, retorno.ArquivoGerado);
                                    }
                                   
                                    Conexao.WriteLineLog("Marca documento como impresso");
                                    // The document is marked printed only after all of its
                                    // generated files have been added to ret.
                                    marcaComoImpresso(conexao, docimp);
                                }
                                else
                                {
                                    StringBuilder errMsg = new StringBuilder();
                                    errMsg.Append(string.Format("erro ao gerar PDF a partir do RPT: {0}, ", paramimp.nomeformulario));
                                    errMsg.Append(string.Format("{0}", retim.MensagemResposta));
                                    // Any other status aborts the whole run. The message names the
                                    // form and carries the service's MensagemResposta.
                                    throw new Exception(errMsg.ToString());
                                }
                            }

                            /*
                                Verifica se o controle atingiu o total de documentos
                                que deve ser impresso, caso seja foge do laço e retorna uma lista de documentos PDF
                            */
                            if (controle == pTotal)
                            {
                                // controle counts documents that produced output. With pTotal 3
                                // the method returns right after the third such document, even in
                                // the middle of a unit. controle is never reset between units, so
                                // the limit covers the whole call. A pTotal of 0 or less is never
                                // reached, so then every unit is processed.
                                ret.existeProximo = existeProximo;
                                return ret;
                            }
                            controle++;
                        }

                    }
                    catch (System.Exception e)
                    {
                        Conexao.WriteLineLog(e);
                        throw new Exception("Erro ao gerar PDF dos documentos", e);
                    }
                    // Reached when a unit's documents run out before the limit; the next unit
                    // overwrites this value.
                    ret.existeProximo = existeProximo;
                }
            }
            catch (Exception e)
            {
                // The error result is a new Retorno with only mensagem filled. The text is built
                // from the message, the inner exception and the stack trace, each replaced by an
                // empty string when null.
                Retorno retErr = new Retorno();
                string mensagem = string.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}",
                    (e.Message == null ? "" : e.Message.ToString()),
                    (e.InnerException == null ? "" : e.InnerException.ToString()),
                    (e.StackTrace == null ? "" : e.StackTrace.ToString())
                        );
                retErr.mensagem = mensagem;

                Conexao.WriteLineLog(e);
                return retErr;
            }
            finally
            {
                // Runs on every exit path, including the early return at the pTotal limit, so the
                // instance's connection is disposed after one call.
                conexao.Dispose();
            }
            //Retorna o PDF
            return ret;
        }



        /// <summary>
        /// Método para imprimir documentos
        /// </summary>
        /// <param name="pDocumento">Documento para impressão</param>
        /// <param name="pFilaImpressaoBuscaDocumentoPorServicoRetorno">Filtro com valores da FncFilaImpressaoBuscaDocumentoPorServico utilizada antes da chamada deste método</param>
        /// <returns>Conjunto de PDF</returns>
        public Retorno printDocumento2(Types.Arquivo.FilaImpressao_Documento pDocumento,
            Types.VelmeVel.FncFilaImpressaoBuscaDocumentoPorServicoRetorno pFilaImpressaoBuscaDocumentoPorServicoRetorno)
        {
            // Queue-side helper used to write GravaLogImpressao entries against pDocumento at each
            // failure point.
            BLL.Arquivo.FilaImpressao_Documento bllFilaImpressao_Documento = new BLL.Arquivo.FilaImpressao_Documento();

            string mensagem = "";
            byte[] arquivoByteRpt = null;
            ParametroImpressao paramimp = new ParametroImpressao();
            Retorno ret = new Retorno();

            long proximoRegistroFila = 0;
            // The queue entry is converted once to DocumentoImpressao. That object supplies every
            // key, the file name and the argument passed to the subclass methods.
            DocumentoImpressao documento = new DocumentoImpressao(pDocumento);

            try
            {
                // The queue identifiers are copied into ret before any work. Both the success
                // result and the error result therefore tell the caller which queue entry they
                // belong to.
                ret.erro = false;
                ret.idfilaimpressao = pDocumento.idFilaImpressao;
                ret.idfilaimpressaodocumento = pDocumento.id;
                // A null SequenciaAutomatico becomes 0.
                ret.sequenciaautomatico = (!pDocumento.SequenciaAutomatico.HasValue ? 0 : (long)pDocumento.SequenciaAutomatico.Value);
                ret.tipoarquivoimpressao = pFilaImpressaoBuscaDocumentoPorServicoRetorno.TipoArquivoImpressao;
                // A missing TempoPadraoProcessamento defaults to 60.
                ret.tempopadraoprocessamento = (!pFilaImpressaoBuscaDocumentoPorServicoRetorno.TempoPadraoProcessamento.HasValue ? 60 : pFilaImpressaoBuscaDocumentoPorServicoRetorno.TempoPadraoProcessamento.Value);
                if (pFilaImpressaoBuscaDocumentoPorServicoRetorno.IdProximoRegistroFila.HasValue)
                {
                    proximoRegistroFila = pFilaImpressaoBuscaDocumentoPorServicoRetorno.IdProximoRegistroFila.Value;
                }
                // Both values come from the queue lookup done before this call: an
                // IdProximoRegistroFila of 42 gives true and 42, and null gives false and 0.
                ret.existeProximo = (proximoRegistroFila > 0);
                ret.idproximoregistrofila = proximoRegistroFila;

                string NomePDF = documento.nomeArquivo() + ".pdf";

                Types.arquivo.ArquivoBinario conteudorpt = null;
                // When the queue entry points to a stored binary, that binary becomes the output,
                // and form resolution and rendering below are skipped.
                if (pDocumento.idArquivobinario.HasValue)
                {
                    conteudorpt = new BLL.Arquivo.ArquivoBinario().SelectByID(pDocumento.idArquivobinario.Value);
                }

                //Se o conteudorpt não for NULL não cria o arquivo, apenas pega esse arquivo
                if (conteudorpt == null)
                {
                    try
                    {
                        paramimp = buscaParametroImpressao(conexao, documento.grupo,
                                                            documento.empresa,
                                                            documento.filial,
                                                            documento.unidade,
                                                            documento.cnpjCpfCodigo, documento.tipoDocumento);

                        // An empty form name is logged to the queue but does not stop processing
                        // here. The name is still passed to the download, and unless bytes come
                        // back, the null check below aborts documents that are not electronic
                        // NFSe.
                        if (String.IsNullOrEmpty(paramimp.nomeformulario))
                        {
                            mensagem = "Processo Abortado! Relatório não definido nos paramêtros da unidade.";
                            Conexao.WriteLineLog(mensagem, TipoMensagemLog.Alerta);
                            bllFilaImpressao_Documento.GravaLogImpressao(pDocumento, mensagem);
                        }

                        try
                        {
                            // Report bytes are read from the upload table by author and form name.
                            // Failures are only logged and leave arquivoByteRpt null.
                            arquivoByteRpt = DownloadByteRPT(paramimp.nomeformulario, paramimp.autorformulario);
                        }
                        catch (Exception e)
                        {
                            Conexao.WriteLineLog(e);
                        }

                        // Electronic NFSe documents (type 10, emissaoEletronica 1) may continue
                        // without report bytes, because their output is taken from a stored binary
                        // or produced by GerarDANFSe below.
                        if (!(documento.tipoDocumento == 10 && documento.emissaoEletronica == 1))
                        {
                            if (arquivoByteRpt == null)
                            {
                                mensagem = "Processo Abortado! Relatório " + paramimp.nomeformulario + " não encontrado.";
                                Conexao.WriteLineLog(mensagem, TipoMensagemLog.Erro);

                                throw new Exception(mensagem);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        mensagem = "Erro ao buscar os dados da unidade, " + e.Message;
                        Conexao.WriteLineLog(e);

                        // The rethrown exception carries only text, prefixed with "Erro ao buscar
                        // os dados da unidade, ", so the outer catch sees no inner exception.
                        throw new Exception(mensagem);
                    }
                }
                #region NFSe.
                // The NFSe branch first looks for a stored document binary by the document keys.
                // When none exists, it builds a DANFSe through MIGRATE_Consulta using this
                // instance's connection.
                if (conteudorpt == null && (documento.tipoDocumento == 10 && documento.emissaoEletronica == 1))
                {
                    conteudorpt = new BLL.Arquivo.ArquivoBinario()
                                                .SelectDocumento(documento.grupo, documento.empresa,
                                                                    documento.filial, documento.unidade,
                                                                    documento.diferenciadorNumero, documento.serie,
                                                                    documento.numeroInicial, documento.dtEmissao,
                                                                    documento.cnpjCpfCodigo, documento.tipoDocumento, 1)
                                                .FirstOrDefault();
                    if (conteudorpt != null)
                    {
                        if (conteudorpt.ConteudoArquivo == null)
                        {
                            mensagem = string.Format("Grupo: {0} Empresa: {1}" +
                                                       " Filial: {2} Unidade: {3}" +
                                                       " DiferenciadorNumero: {4}" +
                                                       " Serie: {5} Numero: {6} ",
                                                       documento.grupo, documento.empresa, documento.filial,
                                                       documento.unidade, documento.diferenciadorNumero.Value,
                                                       documento.serie.Value, documento.numeroInicial);
                            Conexao.WriteLineLog(mensagem, TipoMensagemLog.Alerta);
                            bllFilaImpressao_Documento.GravaLogImpressao(pDocumento, mensagem);
                            // A stored record with no content ends this document with an error,
                            // whereas printDocumento only skips such a document.
                            throw new Exception(mensagem);
                        }

                    }
                    else
                    {
                        Services.NFSe.MIGRATE_Consulta Consulta = new Services.NFSe.MIGRATE_Consulta(
                                                            this.conexao, documento.grupo, documento.empresa,
                                                                    documento.filial, documento.unidade);
                        byte[] byteDanfe = Consulta.GerarDANFSe(documento.grupo, documento.empresa, documento.filial,
                                                                    documento.unidade, documento.diferenciadorNumero.Value,
                                                                    documento.serie.Value, documento.numeroInicial);
                        // When generation also returns null, the case is only logged. conteudorpt
                        // stays null, and the WebRPT branch is not reached because it is the else
                        // of this if, so ret comes back with erro false and no document added.
                        if (byteDanfe != null)
                        {
                            conteudorpt = new Types.arquivo.ArquivoBinario();
                            conteudorpt.ConteudoArquivo = byteDanfe;
                        }
                        else
                        {
                            mensagem = string.Format("Grupo: {0} Empresa: {1}" +
                                                      " Filial: {2} Unidade: {3}" +
                                                      " DiferenciadorNumero: {4}" +
                                                      " Serie: {5} Numero: {6} ",
                                                      documento.grupo, documento.empresa, documento.filial,
                                                      documento.unidade, documento.diferenciadorNumero.Value,
                                                      documento.serie.Value, documento.numeroInicial);
                            Conexao.WriteLineLog(mensagem, TipoMensagemLog.Alerta);
                            bllFilaImpressao_Documento.GravaLogImpressao(pDocumento, mensagem);
                        }
                    }

                }
                #endregion NFSe.
                else if (conteudorpt == null)
                {
                    // Rendering through WebRPT happens only when nothing was stored and the
                    // document is not an electronic NFSe.
                    Conexao.WriteLineLog("Verificando documento: " + documento.ToString());
                    List<Param> paramList = geraParametros(documento);
                    List<ImpItem> impList = new List<ImpItem>();
                    impList.Add(new ImpItem
                    {
                        NomePDF = NomePDF,
                        ParamList = paramList
                    });
                    ConexaoBD conexaoBD = new ConexaoBD();
                    Helpers.hConnectionString cString = DesmontaConnDeviartPgSql(Conexao.ConnectionString);
                    conexaoBD.Servidor = cString.Servidor;
                    conexaoBD.Porta = Convert.ToString(cString.Porta);
                    conexaoBD.Banco = cString.NomeBanco;
                    conexaoBD.Usuario = cString.Usuario;
                    conexaoBD.Senha = cString.Senha;

                    List<Rpt> rptList = new List<Rpt>();
                    // The RPT travels only as bytes loaded from the database. caminhoRPT is null,
                    // and the name is the file name part of nomeformulario.
                    rptList.Add(new Rpt
                    {
                        Nome = Path.GetFileName(paramimp.nomeformulario),
                        arquivoRPT = arquivoByteRpt,
                        caminhoRPT = null,
                        conexaoBD = conexaoBD,
                        ImpList = impList
                    });

                    SolicImp solicImp = new SolicImp();
                    solicImp.Versao = "1.00";
                    solicImp.RptList = rptList;

                    Services.WebRPT.ImpRPT impRPT = new Services.WebRPT.ImpRPT();
                    RetSolicImp retim = new RetSolicImp();

                    mensagem = "Gera documento";
                    Conexao.WriteLineLog("Faz chamada do webrpt");
                    retim = impRPT.SolicitarRPT(solicImp);
                    // Status 0 is success; every generated file becomes one Relatorio entry in
                    // ret.documentos.
                    if (retim.SituacaoProcessamento == 0)
                    {
                        foreach (RetImpList retorno in retim.retimplist)
                        {
                            // Each Relatorio copies the document keys, user, separation number,
                            // queue id, access key and issue date, and carries the service's file
                            // name and bytes.
                            Relatorio relatorio = new Relatorio();
                            relatorio.tipoDocumento = documento.tipoDocumento;
                            relatorio.grupo = documento.grupo;
                            relatorio.empresa = documento.empresa;
                            relatorio.filial = documento.filial;
                            relatorio.unidade = documento.unidade;
                            relatorio.diferenciadorNumero = documento.diferenciadorNumero;
                            relatorio.serie = documento.serie;
                            relatorio.numeroSequencia = documento.numeroInicial;
                            relatorio.cnpjCpfCodigo = documento.cnpjCpfCodigo;
                            relatorio.usuario = documento.usuario;
                            relatorio.numeroSeparacao = documento.numeroSeparacao;
                            relatorio.idFilaImpressao = documento.idFilaImpressao;
                            relatorio.chaveAcesso = documento.chaveAcesso;
                            relatorio.dtEmissao = documento.dtEmissao.GetValueOrDefault();

                            relatorio.nomeArquivoGerado = retorno.NomeArquivoGerado;
                            relatorio.arquivoGerado = retorno.ArquivoGerado;
                            ret.documentos.Add(relatorio);

                            // salvarPDF is called once per generated file. When the subclass
                            // returns true, the bytes are stored through
                            // insertPDFDocumentoAuxiliar, linked to this queue entry and its
                            // SequenciaAutomatico.
                            if (salvarPDF(conexao))
                            {
                                new BLL.Arquivo.ArquivoBinario().insertPDFDocumentoAuxiliar(
                             pDocumento.id,
                             pDocumento.SequenciaAutomatico,
                              relatorio.tipoDocumento,
                              relatorio.grupo,
                              relatorio.empresa,
                              relatorio.filial,
                              relatorio.unidade,
                              relatorio.diferenciadorNumero,
                              relatorio.serie,
                              relatorio.numeroSequencia,
                              relatorio.cnpjCpfCodigo,
                              relatorio.dtEmissao,
                              relatorio.chaveAcesso,
                              1,
                              retorno.ArquivoGerado,
                              true);
                            }
                        }


                    }
                    else
                    {
                        StringBuilder errMsg = new StringBuilder();
                        errMsg.Append(string.Format("erro ao gerar PDF a partir do RPT: {0}, ", paramimp.nomeformulario));
                        errMsg.Append(string.Format("{0}", retim.MensagemResposta));
                        // The failure goes to the queue log before the exception, so the entry
                        // records it even though the outer catch logs again.
                        bllFilaImpressao_Documento.GravaLogImpressao(pDocumento, errMsg.ToString());
                        throw new Exception(errMsg.ToString());
                    }
                }

                // This block handles the binary stored via idArquivobinario and both NFSe sources.
                // The file name is NomePDF, not a name from the report service.
                if (conteudorpt != null)
                {
                    Relatorio relatorio = new Relatorio();
                    relatorio.tipoDocumento = documento.tipoDocumento;
                    relatorio.grupo = documento.grupo;
                    relatorio.empresa = documento.empresa;
                    relatorio.filial = documento.filial;
                    relatorio.unidade = documento.unidade;
                    relatorio.diferenciadorNumero = documento.diferenciadorNumero;
                    relatorio.serie = documento.serie;
                    relatorio.numeroSequencia = documento.numeroInicial;
                    relatorio.cnpjCpfCodigo = documento.cnpjCpfCodigo;
                    relatorio.usuario = documento.usuario;
                    relatorio.numeroSeparacao = documento.numeroSeparacao;
                    relatorio.idFilaImpressao = documento.idFilaImpressao;
                    relatorio.chaveAcesso = documento.chaveAcesso;

                    relatorio.nomeArquivoGerado = NomePDF;
                    relatorio.arquivoGerado = conteudorpt.ConteudoArquivo;
                    ret.documentos.Add(relatorio);
                }
            }
            catch (System.Exception e)
            {
                string mensagemErr = string.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}",
                    (e.Message == null ? "" : e.Message.ToString()),
                    (e.InnerException == null ? "" : e.InnerException.ToString()),
                    (e.StackTrace == null ? "" : e.StackTrace.ToString()));
                // In the error result documentos is null, so callers have to check erro before
                // reading the list. The queue identifiers set at the start remain in ret.
                ret.erro = true;
                ret.mensagem = mensagemErr;
                ret.documentos = null;

                Conexao.WriteLineLog(e);
                // The queue log receives only the exception message, while ret.mensagem also
                // carries the inner exception and the stack trace.
                bllFilaImpressao_Documento.GravaLogImpressao(pDocumento, (e.Message == null ? "" : e.Message.ToString()));
                return ret;
            }
            finally
            {
                // Disposes the instance's connection on both the success path and the error path.
                conexao.Dispose();
            }

            return ret;
        }

        /// <summary>
        /// Método para imprimir documentos Genericos
        /// </summary>
        /// <param name="pDocumento">Documento para impressão</param>
        /// <param name="pFilaImpressaoBuscaDocumentoPorServicoRetorno">Filtro com valores da FncFilaImpressaoBuscaDocumentoPorServico utilizada antes da chamada deste método</param>
        /// <returns>Conjunto de documentos a serem impressos</returns>
        public Retorno printDocumentoGenerico(Types.Arquivo.FilaImpressao_Documento pDocumento,
           Types.VelmeVel.FncFilaImpressaoBuscaDocumentoPorServicoRetorno pFilaImpressaoBuscaDocumentoPorServicoRetorno)
        {
            BLL.Arquivo.FilaImpressao_Documento bllFilaImpressao_Documento = new BLL.Arquivo.FilaImpressao_Documento();
            string mensagem = "";
            byte[] arquivoByteRpt = null;
            Retorno ret = new Retorno();
            // Filled by DownloadByteRPT(long). The key is the report's query text and the value is
            // the report file bytes; there is at most one entry.
            Dictionary<string, byte[]> RelatoNome = new Dictionary<string, byte[]>();
            // Receives the dictionary key, which is the query text. It is the query run in the
            // template path below, not a file name.
            string relatorioNomeArquivo = "";
            // Built from the paper prefix and the report name. It is used as the Rpt name and in
            // error messages.
            string relatorioArquivo = "";

            DocumentoImpressao documento = new DocumentoImpressao(pDocumento);
            Types.arquivo.ArquivoBinario conteudorpt = null;

            try
            {
                ret.erro = false;
                ret.idfilaimpressao = pDocumento.idFilaImpressao;
                ret.idfilaimpressaodocumento = pDocumento.id;
                // Always 0 in this method, whatever the queue entry holds.
                ret.sequenciaautomatico = 0;
                ret.tipoarquivoimpressao = pFilaImpressaoBuscaDocumentoPorServicoRetorno.TipoArquivoImpressao;
                ret.tempopadraoprocessamento = (pFilaImpressaoBuscaDocumentoPorServicoRetorno.TempoPadraoProcessamento ?? 60);
                long proximoRegistroFila = 0;
                if (pFilaImpressaoBuscaDocumentoPorServicoRetorno.IdProximoRegistroFila.HasValue)
                {
                    proximoRegistroFila = pFilaImpressaoBuscaDocumentoPorServicoRetorno.IdProximoRegistroFila.Value;
                }
                ret.existeProximo = (proximoRegistroFila > 0);
                ret.idproximoregistrofila = proximoRegistroFila;

                if (pDocumento.idArquivobinario.HasValue)
                {
                    // A stored binary referenced by the queue entry is loaded through Select and,
                    // if found, makes the report download unnecessary.
                    conteudorpt = new BLL.Arquivo.ArquivoBinario().Select(pDocumento.idArquivobinario.Value);
                }

                //Se o conteudorpt não for NULL não cria o arquivo, apenas pega esse arquivo
                if (conteudorpt == null)
                {
                    try
                    {

                        // Without idRelatorio there is no report. The message is written to the
                        // queue here, and again by the catch below with its prefix.
                        if (!pDocumento.idRelatorio.HasValue)
                        {
                            mensagem = "Relatório NULO nos parametros da unidade";
                            Conexao.WriteLineLog(mensagem, TipoMensagemLog.Alerta);
                            bllFilaImpressao_Documento.GravaLogImpressao(pDocumento, mensagem);

                            throw new Exception(mensagem);
                        }

                        try
                        {
                            // An empty dictionary leaves both the query text and the bytes unset,
                            // and the null check below then aborts.
                            RelatoNome = DownloadByteRPT((long)pDocumento.idRelatorio);

                            if (RelatoNome.Count > 0)
                            {
                                relatorioNomeArquivo = RelatoNome.FirstOrDefault().Key;

                                arquivoByteRpt = RelatoNome.FirstOrDefault().Value;
                            }


                            var NomeRelatorio = nomeRelatorio((long)pDocumento.idRelatorio);
                            if (NomeRelatorio.Count > 0)
                            {
                                relatorioArquivo = NomeRelatorio.FirstOrDefault().Value;
                            }
                            //retorna a extenção do relatorio e parametro #ARQUIVOS EXTENCOES
                            relatorioArquivo = tipoArquivoRelatorio((long)pDocumento.idRelatorio) + "_" + relatorioArquivo;
                        }
                        catch (Exception e)
                        {
                            Conexao.WriteLineLog(e);
                        }

                        // Errors inside the download block were only logged, so this check is what
                        // stops processing when no report file came back.
                        if (arquivoByteRpt == null)
                        {
                            mensagem = "Não foi encontrado o Relatório de ID " + pDocumento.idRelatorio;
                            Conexao.WriteLineLog(mensagem, TipoMensagemLog.Erro);
                            bllFilaImpressao_Documento.GravaLogImpressao(pDocumento, mensagem);

                            throw new Exception(mensagem);
                        }
                    }
                    catch (Exception e)
                    {
                        mensagem = "Erro ao buscar os dados da unidade, " + e.Message;
                        Conexao.WriteLineLog(e);
                        bllFilaImpressao_Documento.GravaLogImpressao(pDocumento, mensagem);


                        throw new Exception(mensagem);
                    }
                }

                string NomeArquivo = null;
                // TipoArquivoImpressao 2 names the output ".zpl"; any other value names it ".pdf".
                if (pFilaImpressaoBuscaDocumentoPorServicoRetorno.TipoArquivoImpressao == 2)
                {
                    NomeArquivo = documento.nomeArquivo() + ".zpl";
                }
                else
                {
                    NomeArquivo = documento.nomeArquivo() + ".pdf";
                }

                #region NFSe.
                // Runs for every electronic NFSe document, whether or not a stored binary was
                // loaded above. Any binary from idArquivobinario is therefore replaced by the
                // result of this lookup or generation.
                if (documento.tipoDocumento == 10 && documento.emissaoEletronica == 1)
                {
                    conteudorpt = new BLL.Arquivo.ArquivoBinario()
                                                .SelectDocumento(documento.grupo, documento.empresa,
                                                                    documento.filial, documento.unidade,
                                                                    documento.diferenciadorNumero, documento.serie,
                                                                    documento.numeroInicial, documento.dtEmissao,
                                                                    documento.cnpjCpfCodigo, documento.tipoDocumento, 1)
                                                .FirstOrDefault();
                    if (conteudorpt != null)
                    {
                        if (conteudorpt.ConteudoArquivo == null)
                        {
                            mensagem = string.Format("Grupo: {0} Empresa: {1}" +
                                                       " Filial: {2} Unidade: {3}" +
                                                       " DiferenciadorNumero: {4}" +
                                                       " Serie: {5} Numero: {6} ",
                                                       documento.grupo, documento.empresa, documento.filial,
                                                       documento.unidade, documento.diferenciadorNumero.Value,
                                                       documento.serie.Value, documento.numeroInicial);
                            Conexao.WriteLineLog(mensagem, TipoMensagemLog.Alerta);
                            bllFilaImpressao_Documento.GravaLogImpressao(pDocumento, mensagem);
                            throw new Exception(mensagem);
                        }

                    }
                    else
                    {
                        Services.NFSe.MIGRATE_Consulta Consulta = new Services.NFSe.MIGRATE_Consulta(
                                                            this.conexao, documento.grupo, documento.empresa,
                                                                    documento.filial, documento.unidade);
                        byte[] byteDanfe = Consulta.GerarDANFSe(documento.grupo, documento.empresa, documento.filial,
                                                                    documento.unidade, documento.diferenciadorNumero.Value,
                                                                    documento.serie.Value, documento.numeroInicial);
                        if (byteDanfe != null)
                        {
                            conteudorpt = new Types.arquivo.ArquivoBinario();
                            conteudorpt.ConteudoArquivo = byteDanfe;
                        }
                        else
                        {
                            mensagem = string.Format("Grupo: {0} Empresa: {1}" +
                                                      " Filial: {2} Unidade: {3}" +
                                                      " DiferenciadorNumero: {4}" +
                                                      " Serie: {5} Numero: {6} ",
                                                      documento.grupo, documento.empresa, documento.filial,
                                                      documento.unidade, documento.diferenciadorNumero.Value,
                                                      documento.serie.Value, documento.numeroInicial);
                            // When neither a stored binary nor a generated DANFSe exists, the case
                            // is only logged. conteudorpt stays null, so the generation block
                            // below still runs for this document.
                            Conexao.WriteLineLog(mensagem, TipoMensagemLog.Alerta);
                            bllFilaImpressao_Documento.GravaLogImpressao(pDocumento, mensagem);
                        }
                    }

                }
                #endregion NFSe.
                if (conteudorpt == null)
                {
                    // Only TipoArquivoImpressao 1 goes to WebRPT. Every other value, including 2,
                    // takes the template path in the else.
                    if (pFilaImpressaoBuscaDocumentoPorServicoRetorno.TipoArquivoImpressao == 1)
                    {
                        Conexao.WriteLineLog("Verificando documento: " + documento.ToString());

                        List<Param> paramList = geraParametros(documento);
                        List<ImpItem> impList = new List<ImpItem>();
                        impList.Add(new ImpItem
                        {
                            NomePDF = NomeArquivo,
                            ParamList = paramList
                        });
                        ConexaoBD conexaoBD = new ConexaoBD();
                        Helpers.hConnectionString cString = DesmontaConnDeviartPgSql(Conexao.ConnectionString);
                        conexaoBD.Servidor = cString.Servidor;
                        conexaoBD.Porta = Convert.ToString(cString.Porta);
                        conexaoBD.Banco = cString.NomeBanco;
                        conexaoBD.Usuario = cString.Usuario;
                        conexaoBD.Senha = cString.Senha;

                        List<Rpt> rptList = new List<Rpt>();
                        rptList.Add(new Rpt
                        {
                            Nome = Path.GetFileName(relatorioArquivo),
                            arquivoRPT = arquivoByteRpt,
                            caminhoRPT = null,
                            conexaoBD = conexaoBD,
                            ImpList = impList
                        });

                        SolicImp solicImp = new SolicImp();
                        solicImp.Versao = "1.00";
                        solicImp.RptList = rptList;

                        Services.WebRPT.ImpRPT impRPT = new Services.WebRPT.ImpRPT();
                        RetSolicImp retim = new RetSolicImp();
                        mensagem = "Gera documento";
                        Conexao.WriteLineLog("Faz chamada do webrpt");
                        // In this method "Gera documento" is written to the queue log before the
                        // service call, so the entry shows that rendering was attempted.
                        bllFilaImpressao_Documento.GravaLogImpressao(pDocumento, mensagem);
                        retim = impRPT.SolicitarRPT(solicImp);
                        if (retim.SituacaoProcessamento == 0)
                        {
                            foreach (RetImpList retorno in retim.retimplist)
                            {
                                Relatorio relatorio = new Relatorio();
                                relatorio.tipoDocumento = documento.tipoDocumento;
                                relatorio.grupo = documento.grupo;
                                relatorio.empresa = documento.empresa;
                                relatorio.filial = documento.filial;
                                relatorio.unidade = documento.unidade;
                                relatorio.diferenciadorNumero = documento.diferenciadorNumero;
                                relatorio.serie = documento.serie;
                                relatorio.numeroSequencia = documento.numeroInicial;
                                relatorio.cnpjCpfCodigo = documento.cnpjCpfCodigo;
                                relatorio.usuario = documento.usuario;
                                relatorio.numeroSeparacao = documento.numeroSeparacao;
                                relatorio.idFilaImpressao = documento.idFilaImpressao;
                                relatorio.chaveAcesso = documento.chaveAcesso;
                                relatorio.dtEmissao = documento.dtEmissao.GetValueOrDefault();

                                relatorio.nomeArquivoGerado = retorno.NomeArquivoGerado;
                                relatorio.arquivoGerado = retorno.ArquivoGerado;
                                ret.documentos.Add(relatorio);

                                // As in printDocumento2, salvarPDF decides per generated file
                                // whether the bytes are stored against the queue entry.
                                if (salvarPDF(conexao))
                                {
                                    new BLL.Arquivo.ArquivoBinario().insertPDFDocumentoAuxiliar(
                                      pDocumento.id,
                                      pDocumento.SequenciaAutomatico,
                                       relatorio.tipoDocumento,
                                       relatorio.grupo,
                                       relatorio.empresa,
                                       relatorio.filial,
                                       relatorio.unidade,
                                       relatorio.diferenciadorNumero,
                                       relatorio.serie,
                                       relatorio.numeroSequencia,
                                       relatorio.cnpjCpfCodigo,
                                       relatorio.dtEmissao,
                                       relatorio.chaveAcesso,
                                       1,
                                       retorno.ArquivoGerado,
                                       true);
                                }
                            }


                        }
                        else
                        {
                            StringBuilder errMsg = new StringBuilder();
                            errMsg.Append(string.Format("erro ao gerar PDF a partir do RPT: {0}, ", relatorioArquivo));
                            errMsg.Append(string.Format("{0}", retim.MensagemResposta));
                            bllFilaImpressao_Documento.GravaLogImpressao(pDocumento, errMsg.ToString());
                            throw new Exception(errMsg.ToString());
                        }
                    }
                    else
                    {
                        try
                        {
                            // In the template path the report bytes are read as UTF-8 text. This
                            // text is the template, and relatorioNomeArquivo holds the query.
                            string caminho = Encoding.UTF8.GetString(arquivoByteRpt);
                            IDictionary<string, object> param = geraParametrosEtiquetas(documento);
                            // Fills the "{? PARAM name}" placeholders of the query from
                            // geraParametrosEtiquetas. The filled query then runs through executa,
                            // and each returned row produces one output.
                            string arquivo = trocarParametros(relatorioNomeArquivo, param);
                            IList<IDictionary<string, object>> dados = bllFilaImpressao_Documento.executa(arquivo);

                            
                            // A query that returns no rows is an error, so a document never leaves
                            // this path with zero outputs.
                            if (dados.Count <= 0) { throw new Exception("Não foi encontrado nenhum registro para esse documento"); }

                            foreach (IDictionary<string, object> linha in dados)
                            {
                                // Fills "{?QUERY column}" placeholders in the template with the
                                // row's values.
                                string nomArqt = replaceQuery(caminho, linha);

                                Relatorio relatorio = new Relatorio();
                                relatorio.tipoDocumento = documento.tipoDocumento;
                                relatorio.grupo = documento.grupo;
                                relatorio.empresa = documento.empresa;
                                relatorio.filial = documento.filial;
                                relatorio.unidade = documento.unidade;
                                relatorio.diferenciadorNumero = documento.diferenciadorNumero;
                                relatorio.serie = documento.serie;
                                relatorio.numeroSequencia = documento.numeroInicial;
                                relatorio.cnpjCpfCodigo = documento.cnpjCpfCodigo;
                                relatorio.usuario = documento.usuario;
                                relatorio.numeroSeparacao = documento.numeroSeparacao;
                                relatorio.idFilaImpressao = documento.idFilaImpressao;
                                relatorio.chaveAcesso = documento.chaveAcesso;

                                // All rows share one name, so a query returning three rows yields
                                // three Relatorio entries with identical names.
                                relatorio.nomeArquivoGerado =  documento.nomeArquivo() + ".zpl";
                                // Encoding.ASCII replaces every character outside ASCII with '?'.
                                relatorio.arquivoGerado = Encoding.ASCII.GetBytes(nomArqt); 
                                ret.documentos.Add(relatorio);
                            }

                        }
                        catch (Exception e)
                        {
                            // Every failure in the template path, including a missing parameter or
                            // zero rows, is logged to the queue and rethrown with relatorioArquivo
                            // in the message.
                            StringBuilder errMsg = new StringBuilder();
                            errMsg.Append(string.Format("erro ao gerar Impressão a partir do Arquivo: {0}, ", relatorioArquivo));
                            errMsg.Append(string.Format("{0}", e.Message));
                            bllFilaImpressao_Documento.GravaLogImpressao(pDocumento, errMsg.ToString());
                            throw new Exception(errMsg.ToString());
                        }
                    }
                }



                // Stored binaries and NFSe outputs are returned under NomeArquivo, which ends in
                // ".zpl" or ".pdf" according to TipoArquivoImpressao.
                if (conteudorpt != null)
                {
                    Relatorio relatorio = new Relatorio();
                    relatorio.tipoDocumento = documento.tipoDocumento;
                    relatorio.grupo = documento.grupo;
                    relatorio.empresa = documento.empresa;
                    relatorio.filial = documento.filial;
                    relatorio.unidade = documento.unidade;
                    relatorio.diferenciadorNumero = documento.diferenciadorNumero;
                    relatorio.serie = documento.serie;
                    relatorio.numeroSequencia = documento.numeroInicial;
                    relatorio.cnpjCpfCodigo = documento.cnpjCpfCodigo;
                    relatorio.usuario = documento.usuario;
                    relatorio.numeroSeparacao = documento.numeroSeparacao;
                    relatorio.idFilaImpressao = documento.idFilaImpressao;
                    relatorio.chaveAcesso = documento.chaveAcesso;

                    relatorio.nomeArquivoGerado = NomeArquivo;
                    relatorio.arquivoGerado = conteudorpt.ConteudoArquivo;
                    ret.documentos.Add(relatorio);
                }

            }
            catch (System.Exception e)
            {
                // The error result is a new Retorno, so it carries only erro and mensagem. Unlike
                // printDocumento2, it has no queue identifiers, no tipoarquivoimpressao and no
                // existeProximo.
                Retorno retErr = new Retorno();
                string mensagemErr = string.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}",
                    (e.Message == null ? "" : e.Message.ToString()),
                    (e.InnerException == null ? "" : e.InnerException.ToString()),
                    (e.StackTrace == null ? "" : e.StackTrace.ToString())
                        );
                retErr.erro = true;
                retErr.mensagem = mensagemErr;

                Conexao.WriteLineLog(e);
                bllFilaImpressao_Documento.GravaLogImpressao(pDocumento, (e.Message == null ? "" : e.Message.ToString()));
                return retErr;
            }
            finally
            {
                // Disposes the instance's connection on every exit path.
                conexao.Dispose();
            }
            return ret;
        }

        /// <summary>
        /// Metodo que substitui os parametros das querys
        /// </summary>
        /// <param name="textoAlteracao">Query</param>
        /// <param name="linha">dados</param>
        /// <returns></returns>
        public string replaceQuery(string textoAlteracao, IDictionary<string, object> linha)
        {
                // Each key of linha is replaced literally wherever "{?QUERY " + key + "}" appears,
                // with exactly one space after QUERY. For example, key "peso" with value 12 turns
                // "{?QUERY peso}" into "12". A null value makes ToString throw
                // NullReferenceException, and placeholders with no matching column stay in the
                // text unchanged.
                foreach (KeyValuePair<string,object> keyvalue in linha)
            {
                textoAlteracao = textoAlteracao.Replace("{?QUERY " + keyvalue.Key + "}", keyvalue.Value.ToString());
            }
            return textoAlteracao;
        }

     

        /// <summary>
        /// Metodo utilizado para trocar o parametro da query pelo parametro definido
        /// </summary>
        /// <param name="textoAlteracao">Query</param>
        /// <param name="param">Parametros definido no M135</param>
        /// <returns></returns>
        public string trocarParametros(string textoAlteracao, IDictionary<string, object> param)
        {
            // Keeps the name being replaced so the error message can say which placeholder failed.
            string parametroAtual = "";
            try
            {
                // Placeholder names are the substrings that GetSubStrings returns between "{?
                // PARAM " and "}". Note the space after the question mark, which differs from the
                // "{?QUERY " form used by replaceQuery.
                foreach(var prm in Util.StringExtensions.GetSubStrings(textoAlteracao, "{? PARAM ", "}"))
                {
                    parametroAtual = prm;
                    // Single quotes in the value are doubled, so "A'B" becomes "A''B", matching
                    // how quotes are escaped inside a quoted SQL string literal. The placeholder
                    // is replaced everywhere it appears.
                    textoAlteracao = textoAlteracao.Replace("{? PARAM " + prm + "}", param[prm].ToString().Replace("'", "''"));
                }
            }
            catch (Exception )
            {
                // A name missing from param (KeyNotFoundException), a null value, or any other
                // failure turns into this exception, naming the last placeholder tried. The
                // original exception is not kept.
                throw new Exception("Não foi encontrado o parametro para substiruir na query com o nome de " + parametroAtual);
            }
            return textoAlteracao;
        }

        /// <summary>
        /// Método para imprimir documentos Genericos
        /// </summary>
        /// <param name="documento">Documento para impressão</param>
        /// <param name="pForcarTamanhoPapelRPT">Força o tamanho do papel definido no RPT</param>
        public void printDocumentoInPrintGenerico(Types.Arquivo.FilaImpressao_Documento documento, bool pForcarTamanhoPapelRPT = true)
        {
            // Each stage has its own try. On failure it logs to the queue and returns without
            // updating the document's situation, so the caller never receives an exception.
            BLL.Arquivo.FilaImpressao_Documento bllFilaImpressao_Documento = new BLL.Arquivo.FilaImpressao_Documento();

            DocumentoImpressao Documento;
            try
            {
                Documento = new DocumentoImpressao(documento);
            }
            catch (Exception e)
            {
                Conexao.WriteLineLog(e);
                bllFilaImpressao_Documento.GravaLogImpressao(documento, (e.Message == null ? "" : e.Message.ToString()));
                return;
            }

            //informações de onde estão segregados os arquivos de impressão por Computador e Impressora.
            Services.VelmeVel.ConexaoImpressaoBD conxImpressao = new VelmeVel.ConexaoImpressaoBD();
            try
            {
                // The printer call gets the database coordinates parsed from
                // Conexao.ConnectionString, the same way the WebRPT requests do.
                Helpers.hConnectionString cString = DesmontaConnDeviartPgSql(Conexao.ConnectionString);
                conxImpressao.Servidor = cString.Servidor;
                conxImpressao.Porta = Convert.ToString(cString.Porta);
                conxImpressao.Banco = cString.NomeBanco;
                conxImpressao.Usuario = cString.Usuario;
                conxImpressao.Senha = cString.Senha;
            }
            catch (Exception e)
            {
                Conexao.WriteLineLog(e);
                bllFilaImpressao_Documento.GravaLogImpressao(documento, (e.Message == null ? "" : e.Message.ToString()));
                return;
            }

            Dictionary<string, string> ParametrosDocumento = new Dictionary<string, string>();
            try
            {
                // Report parameters from the subclass are turned into a name-to-value dictionary.
                // A duplicate Nome makes Dictionary.Add throw ArgumentException, which aborts the
                // print through this stage's catch.
                var param = geraParametros(Documento);
                foreach (var realparametro in param)
                {
                    ParametrosDocumento.Add(realparametro.Nome, realparametro.Value);
                }
            }
            catch (Exception e)
            {
                Conexao.WriteLineLog(e);
                bllFilaImpressao_Documento.GravaLogImpressao(documento, (e.Message == null ? "" : e.Message.ToString()));
                return;
            }

            try
            {
                Services.VelmeVel.Imprimir imprimir = new Services.VelmeVel.Imprimir();

                if (!documento.idRelatorio.HasValue)
                {
                    throw new Exception("Relatório não encontrado");
                }
                // The report is loaded by id, and HasRow distinguishes a missing record from an
                // empty one.
                DrateVio.Virtual.Types.Arquivo.Relatorio relatorio = new BLL.Arquivo.Relatorio().Select(documento.idRelatorio.Value);

                if (!relatorio.HasRow)
                {
                    throw new Exception(string.Format("Relatório id {0} não encontrado", documento.idRelatorio.Value));
                }

                // pForcarTamanhoPapelRPT is passed through unchanged and defaults to true.
                imprimir.executarImpressaoRPT(relatorio, ParametrosDocumento, conxImpressao, pForcarTamanhoPapelRPT);
                Conexao.WriteLineLog(imprimir.cNomeImpressora, TipoMensagemLog.Alerta);

                // After printing, situation 1 is recorded with the printer name reported by
                // Imprimir and cVersaoServico. No message and no computer name are passed, so
                // AtualizarSituacaoDocumento writes no log line before the update.
                DrateVio.Virtual.Types.DrateVioVirtual2.RetornoDrateVioVirtual2Simples atualizado = AtualizarSituacaoDocumento(documento.idFilaImpressao, documento.id, 1, null, imprimir.cNomeImpressora, null, cVersaoServico);
                if (!atualizado.Sucesso)
                {
                    // A failed update is logged here as well as inside AtualizarSituacaoDocumento,
                    // so the queue gets two entries for it.
                    bllFilaImpressao_Documento.GravaLogImpressao(documento, atualizado.DescricaoRetorno);
                }

            }
            catch (Exception e)
            {
                // An error during printing skips the situation update, so the document keeps its
                // previous situation.
                Conexao.WriteLineLog(e);
                bllFilaImpressao_Documento.GravaLogImpressao(documento, (e.Message == null ? "" : e.Message.ToString()));
            }
        }

        /// <summary>
        /// Atualiza situação de controle do documento na DrateVioVirtual2
        /// </summary>
        /// <param name="pIdFilaImpressao">long Id da FilaImpressao</param>
        /// <param name="pIdFilaImpressaoDocumento">long Id da FilaImpressao_Documento</param>
        /// <param name="pSituacao">int Situação</param>
        /// <param name="pMensagem">string Mensagem</param>
        /// <param name="pNomeImpressora">string Nome da impressora</param>
        /// <param name="pNomeComputador">string Nome da computador</param>
        /// <param name="pVersaoServico">string Versão do serviço que processou a requisição</param>
        /// <returns>DrateVio.Virtual.Types.DrateVioVirtual2.RetornoDrateVioVirtual2Simples</returns>
        public Types.DrateVioVirtual2.RetornoDrateVioVirtual2Simples AtualizarSituacaoDocumento(long pIdFilaImpressao, long pIdFilaImpressaoDocumento, int pSituacao, string pMensagem, string pNomeImpressora, string pNomeComputador, string pVersaoServico)
        {
            Types.DrateVioVirtual2.RetornoDrateVioVirtual2Simples ret = new Types.DrateVioVirtual2.RetornoDrateVioVirtual2Simples();

            // A message is logged only when it is non-empty; null and "" both skip this write.
            if (!String.IsNullOrEmpty(pMensagem))
            {
                new BLL.Arquivo.FilaImpressao_Documento().GravaLogImpressao(pIdFilaImpressao, pIdFilaImpressaoDocumento, pMensagem, pNomeComputador);
            }

            //atualiza tabela de controle
            Types.VelmeVel.FncFilaImpressaoMarcaDocumentoImpresso filaImpressao = new BLL.Arquivo.FilaImpressao_Documento().MarcaDocumentoComoImpresso(pIdFilaImpressao,
                    pIdFilaImpressaoDocumento, pSituacao, pNomeImpressora, pNomeComputador, pVersaoServico);

            // The Erro flag returned by MarcaDocumentoComoImpresso decides Sucesso. Exceptions
            // thrown by these calls are not caught here and reach the caller.
            if (filaImpressao.Erro)
            {
                ret.Sucesso = false;
                ret.DescricaoRetorno = filaImpressao.Mensagem;

                new BLL.Arquivo.FilaImpressao_Documento().GravaLogImpressao(pIdFilaImpressao, pIdFilaImpressaoDocumento,
                    ("Erro ao executar método \"AtualizarSituacaoDocumento\": " + filaImpressao.Mensagem), pNomeComputador);
            }
            else
            {
                ret.Sucesso = true;
                ret.DescricaoRetorno = "Registro atualizado com sucesso!";
            }

            return ret;
        }

        /// <summary>
        /// Método para baixar Relatorios RPT
        /// </summary>
        /// <param name="pRelatorio"></param>
        public void DownloadRPT(string pRelatorio)
        {
            try
            {
                // pRelatorio is split into a directory part and a file name for the lookup:
                // "vendas\nota.rpt" gives "vendas" and "nota.rpt", and a plain "nota.rpt" gives an
                // empty directory.
                var relatorio = new BLL.Relatorio(this.conexao).SelectByDescription(Path.GetDirectoryName(pRelatorio), Path.GetFileName(pRelatorio));

                //caso o relatorio não esteja na tabela de relatorio, verificar se ele existe de fato senão apenas aguarda ele chegar no caminho
                var arquivo = Util.Arquivo.BuscaArquivo(Path.Combine(caminhobaseRPT, pRelatorio));

                // A warning is logged only when the report is neither in the table nor on disk.
                // Processing continues either way.
                if (relatorio.Nome == null && !arquivo.Exists)
                {
                    Conexao.WriteLineLog("Relatorio {0} não está na tabela relatorio, no banco de dados" + pRelatorio, TipoMensagemLog.Alerta);
                }

                if (arquivo.Exists)
                {
                    //se for diferente do tempo no banco e o relatorio possuir nome(existir na base de dados) ele atualiza o arquivo
                    if (!relatorio.DtmodificAcaoArquivo.ToString().Equals(arquivo.LastWriteTime.ToString()) && relatorio.Nome != null)
                    {
                        // The local file is rewritten only when its last write time, as a string,
                        // differs from the record's modification time and the record has a Nome.
                        // Both values are compared in their default string forms.
                        Util.Arquivo.GravarArquivo(this.caminhobaseRPT, pRelatorio, relatorio.Arquivo, relatorio.DtmodificAcaoArquivo);
                    }
                }
                else
                {
                    // A missing local file is always written from whatever the record holds.
                    Util.Arquivo.GravarArquivo(this.caminhobaseRPT, pRelatorio, relatorio.Arquivo, relatorio.DtmodificAcaoArquivo);
                }
            }
            catch (Exception e)
            {
                string mensagem = string.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}",
                    (e.Message == null ? "" : e.Message.ToString()),
                    (e.InnerException == null ? "" : e.InnerException.ToString()),
                    (e.StackTrace == null ? "" : e.StackTrace.ToString())
                        );
                // Errors are only logged, so callers find out whether the download worked by
                // checking for the file on disk.
                Conexao.WriteLineLog("Ocorreu um erro ao buscar e salvar o relatorio. {0}" + mensagem, TipoMensagemLog.Alerta);
            }
        }

        /// <summary>
        /// Método que retorna o Relatorio 
        /// </summary>
        /// <param name="pNomeRelatorio"></param>
        /// <param name="pAutorFormulario"></param>
        /// <returns></returns>
        public byte[] DownloadByteRPT(string pNomeRelatorio, int pAutorFormulario)
        {
            byte[] conteudoarquivo = null;

            try
            {
                // The uploaded report is looked up by author and name.
                var relatorioFormulario = new BLL.Arquivo.Relatorio_upload(this.conexao).SelectByDescription(pAutorFormulario, pNomeRelatorio);

                // Bytes are returned only when a row exists and its content is not null.
                if (relatorioFormulario.HasRow && relatorioFormulario.ConteudoArquivo != null)
                {
                    conteudoarquivo = relatorioFormulario.ConteudoArquivo;
                }
            }
            catch (Exception e)
            {
                string mensagem = string.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}",
                    (e.Message == null ? "" : e.Message.ToString()),
                    (e.InnerException == null ? "" : e.InnerException.ToString()),
                    (e.StackTrace == null ? "" : e.StackTrace.ToString())
                        );
                Conexao.WriteLineLog("Ocorreu um erro ao buscar e salvar o relatorio. {0}" + mensagem, TipoMensagemLog.Alerta);
            }

            // Null when the report was not found, had no content or the lookup threw.
            return conteudoarquivo;
        }

        /// <summary>
        /// Método que retorna o Relatorio utilizando o ID
        /// </summary>
        /// <param name="pID">ID do relatório que dabe ser baixado</param>
        /// <returns>RPT</returns>
        public Dictionary<string, byte[]> DownloadByteRPT(long pID)
        {
            Dictionary<string, byte[]> RelatoNome = new Dictionary<string, byte[]>();

            try
            {
                // Looks up the uploaded report by id.
                var relatorioFormulario = new BLL.Arquivo.Relatorio_upload(this.conexao).SelectByID(pID);

                if (relatorioFormulario != null && relatorioFormulario.ConteudoArquivo != null)
                {
                    // The query text becomes the key, and a null Query becomes a single space " ".
                    // The dictionary is empty when the record or its content is missing.
                    RelatoNome.Add((relatorioFormulario.Query == null ? " " : relatorioFormulario.Query), relatorioFormulario.ConteudoArquivo);
                }
            }
            catch (Exception e)
            {
                string mensagem = string.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}",
                    (e.Message == null ? "" : e.Message.ToString()),
                    (e.InnerException == null ? "" : e.InnerException.ToString()),
                    (e.StackTrace == null ? "" : e.StackTrace.ToString())
                        );
                Conexao.WriteLineLog("Ocorreu um erro ao buscar e salvar o relatorio. " + mensagem, TipoMensagemLog.Alerta);
            }

            // Has at most one entry; it is empty on failure.
            return RelatoNome;
        }

        /// <summary>
        /// Método que retorna o nome do Relatorio utilizando o ID
        /// </summary>
        /// <param name="pID">ID do relatório que dabe ser baixado</param>
        /// <returns>RPT</returns>
        public Dictionary<int, string> nomeRelatorio(long pID)
        {
            Dictionary<int, string> RelatoNomeTipo = new Dictionary<int, string>();

            try
            {
                var relatorio = new BLL.Arquivo.Relatorio(this.conexao).Select(pID);
                // One entry whose key is the report's TipoArquivoImpressao and whose value is its
                // NomeRelatorio. A lookup error leaves the dictionary empty.
                RelatoNomeTipo.Add(relatorio.TipoArquivoImpressao, relatorio.NomeRelatorio);
                return RelatoNomeTipo;
            }
            catch (Exception e)
            {
                string mensagem = string.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}",
                    (e.Message == null ? "" : e.Message.ToString()),
                    (e.InnerException == null ? "" : e.InnerException.ToString()),
                    (e.StackTrace == null ? "" : e.StackTrace.ToString())
                        );
                Conexao.WriteLineLog("Ocorreu um erro ao buscar e salvar o relatorio. {0}" + mensagem, TipoMensagemLog.Alerta);
            }

            return RelatoNomeTipo;
        }

        /// <summary>
        /// Método que retorna o tipo de arquivo(extenção) utilizando o ID do relatório
        /// </summary>
        /// <param name="pID"></param>
        /// <returns></returns>
        public string tipoArquivoRelatorio(long pID)
        {
            try
            {
                var relatorio = new BLL.Arquivo.Relatorio(conexao).Select(pID);
                // A prefix is built only when the report has a paper type and that paper is marked
                // Customizado 1; in every other case the result is "".
                if (relatorio.TipoPapelImpressora.HasValue)
                {
                    var TipoRelatorio = new BLL.Arquivo.TipoPapelImpressora(conexao).Select(relatorio.TipoPapelImpressora.Value);
                    if (TipoRelatorio != null && TipoRelatorio.Customizado == 1)
                    {
                        // Example: Altura 100 and Largura 50 give "CUSTOMIZADO_ALT100_LAR50".
                        return "CUSTOMIZADO_ALT" + TipoRelatorio.Altura + "_LAR" + TipoRelatorio.Largura;
                    }
                }
                return "";
            }
            catch (Exception e)
            {
                string mensagem = string.Format("Message: {0};\r\n InnerException: {1};\r\n StackTrace: {2}",
                    (e.Message == null ? "" : e.Message.ToString()),
                    (e.InnerException == null ? "" : e.InnerException.ToString()),
                    (e.StackTrace == null ? "" : e.StackTrace.ToString())
                        );
                Conexao.WriteLineLog("Ocorreu um erro ao buscar e salvar o relatorio. {0}" + mensagem, TipoMensagemLog.Alerta);
            }

            // Returned after a logged error, the same as for a report without custom paper.
            return "";
        }



        /// <summary>
        /// Parses a connection string into hConnectionString by extracting known keys in a fixed
        /// order. Whatever is left becomes ParametrosAdicionais. This variant accepts only "server"
        /// for the host and reads the schema from "search_patch".
        /// </summary>
        private Helpers.hConnectionString DesmontaConnNpgsql(string pConnString)
        {
            Helpers.hConnectionString retorno = new Helpers.hConnectionString();

            retorno.Usuario = ExtractAndRemove(ref pConnString, "user", "user id");
            retorno.Senha = ExtractAndRemove(ref pConnString, "password", "pwd");
            retorno.Servidor = ExtractAndRemove(ref pConnString, "server");
            retorno.NomeBanco = ExtractAndRemove(ref pConnString, "database");

            // The port is extracted as text and converted only when present; a non-numeric value
            // makes Convert.ToInt32 throw FormatException.
            string porta = ExtractAndRemove(ref pConnString, "port");
            if (!String.IsNullOrEmpty(porta))
            {
                retorno.Porta = Convert.ToInt32(porta);
            }

            retorno.Schema = ExtractAndRemove(ref pConnString, "search_patch");
            retorno.ParametrosAdicionais = pConnString;

            return retorno;
        }
        /// <summary>
        /// Variant used by the print methods. It accepts "host" or "server", "user" or "user id",
        /// "password" or "pwd", and "schema". For "Host=h1;Port=5433;Database=d1;User
        /// Id=u1;Password=p1;Pooling=true" it yields user u1, password p1, server h1, database d1,
        /// port 5433, an empty schema and ParametrosAdicionais "Pooling=true".
        /// </summary>
        private Helpers.hConnectionString DesmontaConnDeviartPgSql(string pConnString)
        {
            Helpers.hConnectionString retorno = new Helpers.hConnectionString();

            retorno.Usuario = ExtractAndRemove(ref pConnString, "user", "user id");
            retorno.Senha = ExtractAndRemove(ref pConnString, "password", "pwd");
            retorno.Servidor = ExtractAndRemove(ref pConnString, "host", "server");
            retorno.NomeBanco = ExtractAndRemove(ref pConnString, "database");

            string porta = ExtractAndRemove(ref pConnString, "port");
            if (!String.IsNullOrEmpty(porta))
            {
                retorno.Porta = Convert.ToInt32(porta);
            }

            retorno.Schema = ExtractAndRemove(ref pConnString, "schema");
            retorno.ParametrosAdicionais = pConnString;

            return retorno;
        }
        private string ExtractAndRemove(ref string pConnString, params string[] pNomeParam)
        {
            // Builds a case-insensitive pattern from the given names joined with "|". It matches
            // name=value with an optional trailing semicolon, and the value stops at the next ";".
            System.Text.RegularExpressions.Regex rgx = new System.Text.RegularExpressions.Regex($@"({string.Join("|", pNomeParam)})=(?<valor>[^;]*);?", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            var matches = rgx.Match(pConnString);
            // The value of the first match is returned. When nothing matches, the group value is
            // "".
            string ret = matches.Groups["valor"].Value;

            // Every match is removed from the string. Removing the last pair "Database=d1" from
            // "Server=h1;Database=d1" leaves "Server=h1;", and the trailing ";" is then cut,
            // giving "Server=h1".
            pConnString = rgx.Replace(pConnString, "").Trim();
            if (pConnString.EndsWith(";"))
            {
                // Removendo último caracter
                pConnString = pConnString.Remove(pConnString.Length - 1);
            }

            return ret;
        }
    }
}
