/*
 * Drains print-queue rows for one service. Each row from SelectDocumentoImpressao carries either
 * an error or a JSON list of documents. Those documents are deserialized, dispatched by print file
 * type and document type to a Documento subclass, and printed. Every outcome becomes a Retorno,
 * and error entries carry the next queue id plus a default wait of 60 when none is given. Failed
 * automatic sequences are remembered, so later documents of the same sequence are skipped and
 * earlier successes of it are removed at the end. Status updates are handed to DocumentoGenerico.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.Types.Arquivo;
using DrateVio.Virtual.BLL.Arquivo;
using System.Web.Script.Serialization;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.VelmeVel;
using DrateVio.Virtual.Types.DrateVioVirtual2;

namespace DrateVio.Virtual.Services.FennoNia
{
	/// <summary>
	/// The class declares no fields, so nothing is kept between calls apart from the base
	/// connection.
	/// </summary>
	public class FennoNia2 : BLL.BaseBLL
	{
		public FennoNia2(PelvivioConnection pConexao)
            : base(pConexao)
		{

		}

        /// <summary>
        /// Vai executar a busca na FilaImpressao pelo documento e vai retornar uma lista de Retorno
        /// que é uma lista de estrutura com os campos para a visualição na tela de configuração
        /// </summary>
        public List<Retorno> ListaDocumentosPendenteImpressao(string pNomeServico, long pIdFilaImpressao)
        {
            List<Retorno> lRetorno = new List<Retorno>();

            // Holds the non-zero automatic sequences that had a document error or throw; it is
            // consulted before each document and used for the final cleanup.
            List<long> sequenciasProcessadas = new List<long>();

            BLL.Arquivo.FilaImpressao_Documento bllFilaImpressaoDocumento = new BLL.Arquivo.FilaImpressao_Documento();

            int tipoDocumento = 0;

            //Buscando os documentos que estão na Fila de Impressão
            try
            {
                // Each row is handled inside its own try, so one bad row adds an error Retorno and
                // the loop moves on to the next row.
                foreach (FncFilaImpressaoBuscaDocumentoPorServicoRetorno item in bllFilaImpressaoDocumento.SelectDocumentoImpressao(pNomeServico, pIdFilaImpressao))
                {
                    long idproximoregistrofila = 0;

                    try
                    {
                        // A missing next id becomes 0, which makes existeProximo false in every
                        // error Retorno built for this row.
                        idproximoregistrofila = (item.IdProximoRegistroFila.HasValue ? item.IdProximoRegistroFila.Value : 0);

                        #region Verificações para Criar Registro de Retorno
                        //Caso tenha algum Erro no Retorno da procedure, adiciona valor no Log e adiciona
                        //em nossa lista de retorno
                        if (item.Erro)
                        {
                            // When the procedure itself reports an error, its message is returned
                            // and DocumentosJson is never read.
                            base.Conexao.WriteLineLog(item.Mensagem, TipoMensagemLog.Debug);

                            if (item.ID.HasValue)
                            {
                                bllFilaImpressaoDocumento.GravaLogImpressao(item.ID.Value, 0, item.Mensagem);
                            }

                            lRetorno.Add(new Retorno { erro = true, mensagem = item.Mensagem, idproximoregistrofila = idproximoregistrofila, existeProximo = (idproximoregistrofila > 0), tempopadraoprocessamento = (item.TempoPadraoProcessamento.HasValue ? item.TempoPadraoProcessamento.Value : 60) });
                            continue;
                        }

                        // Without an ID nothing can be written to the queue log, so this case is
                        // only logged and returned.
                        if (!item.ID.HasValue)
                        {
                            string mensagem = "Processo Abortado! Não foi possível identificar o ID da fila de impressão.";

                            base.Conexao.WriteLineLog(mensagem, TipoMensagemLog.Debug);

                            lRetorno.Add(new Retorno { erro = true, mensagem = mensagem, idproximoregistrofila = idproximoregistrofila, existeProximo = (idproximoregistrofila > 0), tempopadraoprocessamento = (item.TempoPadraoProcessamento.HasValue ? item.TempoPadraoProcessamento.Value : 60) });
                            continue;
                        }

                        //Quando a procedure retorna um valor erro como falso, e ela realmente trazendo documento, so buscando na nossa
                        //lista de informação que vem no Json adicionando o Objeto em nossa lista
                        if (string.IsNullOrEmpty(item.DocumentosJson))
                        {
                            string mensagem = "Processo Abortado! Campo \"DocumentosJson\" inválido.";

                            base.Conexao.WriteLineLog(mensagem, TipoMensagemLog.Debug);

                            bllFilaImpressaoDocumento.GravaLogImpressao(item.ID.Value, 0, mensagem);

                            lRetorno.Add(new Retorno { erro = true, mensagem = mensagem, idproximoregistrofila = idproximoregistrofila, existeProximo = (idproximoregistrofila > 0), tempopadraoprocessamento = (item.TempoPadraoProcessamento.HasValue ? item.TempoPadraoProcessamento.Value : 60) });
                            continue;
                        }
                        #endregion

                        JavaScriptSerializer jsSerializer = new JavaScriptSerializer();

                        //Buscando os documentos que esta no JSON que foi retornado
                        foreach (Types.Arquivo.FilaImpressao_Documento doc in jsSerializer.Deserialize<List<Types.Arquivo.FilaImpressao_Documento>>(item.DocumentosJson))
                        {
                            Retorno r = new Retorno();

                            r.sequenciaautomatico = (doc.SequenciaAutomatico.HasValue ? doc.SequenciaAutomatico.Value : 0);

                            // Sequence 0 is never blocked; a non-zero sequence is skipped once it
                            // has failed. Example: documents A, B and C all in sequence 7, where B
                            // fails; A is added, B records 7, C is skipped, and the cleanup below
                            // then removes A.
                            if (r.sequenciaautomatico == 0 || !sequenciasProcessadas.Contains(r.sequenciaautomatico))
                            {
                                // Without a non-zero sequence the type is forced to 0, which
                                // selects DocumentoGenerico below; tipoDocumento is declared
                                // outside the loops and reassigned for every document.
                                tipoDocumento = (doc.SequenciaAutomatico.HasValue && doc.SequenciaAutomatico != 0 ? (doc.TipoDocumento.HasValue ? doc.TipoDocumento.Value : 0) : 0);

                                //Criando a Classe
                                Documento document = null;

                                // Print file type 2 always uses DocumentoGenerico, whatever the
                                // document type.
                                if (item.TipoArquivoImpressao == 2)
                                {
                                    document = new DocumentoGenerico();
                                }
                                else
                                {
                                    switch (tipoDocumento)
                                    {
                                        case 0:
                                            document = new DocumentoGenerico();
                                            break;
                                        case 6:
                                            document = new Conhecimento();
                                            break;
                                        case 23:
                                            document = new Manifesto();
                                            break;
                                        case 24:
                                            document = new Afretamento();
                                            break;
                                        case 76:
                                            document = new ValePedagio();
                                            break;
                                        case 142:
                                            document = new ManifestoEletronico();
                                            break;
                                        case 133:
                                            document = new PagamentoEletronicoFrete();
                                            break;
                                        case 10:
                                            document = new NotaFiscalServico();
                                            break;
                                        case 12:
                                            document = new NotaFiscalSaida();
                                            break;
                                        case 119:
                                            document = new WmsFila();
                                            break;
                                        default:
                                            // An unmapped type skips this document without adding
                                            // a Retorno or recording its sequence.
                                            continue;
                                    }
                                }

                                try
                                {
                                    //Se for filas geradas de outro servico que a classe de impressao nao faz alguma coisa, que nao eh pdf comum
                                    if (item.TipoArquivoImpressao == 2)
                                    {
                                        r = document.printDocumentoGenerico(doc, item);
                                    }
                                    else
                                    {
                                        // The same non-zero sequence test as above decides between
                                        // printDocumento2 and the generic print.
                                        r = (doc.SequenciaAutomatico != null && doc.SequenciaAutomatico != 0 ? document.printDocumento2(doc, item) : document.printDocumentoGenerico(doc, item));
                                    }

                                    // A failed print records its sequence and adds a fresh error
                                    // Retorno, which copies only the message from r and not its
                                    // sequence number.
                                    if (r.erro)
                                    {
                                        if (r.sequenciaautomatico != 0)
                                            sequenciasProcessadas.Add(r.sequenciaautomatico);

                                        lRetorno.Add(new Retorno { erro = true, mensagem = r.mensagem, idproximoregistrofila = idproximoregistrofila, existeProximo = (idproximoregistrofila > 0), tempopadraoprocessamento = (item.TempoPadraoProcessamento.HasValue ? item.TempoPadraoProcessamento.Value : 60) });
                                        continue;
                                    }

                                    lRetorno.Add(r);
                                }
                                catch (Exception ex)
                                {
                                    // An exception from the print call is handled per document, so
                                    // the other documents of the row still run.
                                    string message = (ex.Message == null ? "" : ex.Message.ToString());
                                    string innerException = (ex.InnerException == null ? "" : ex.InnerException.ToString());
                                    string stackTrace = (ex.StackTrace == null ? "" : ex.StackTrace.ToString());

                                    string msg = string.Format
                                    (
                                        "Ocorreu um erro ao gerar o PDF." + Environment.NewLine +
                                        " Message: {0}," + Environment.NewLine +
                                        " InnerException: {1}," + Environment.NewLine +
                                        " StackTrace: {2}", message, innerException, stackTrace
                                    );

                                    base.Conexao.WriteLineLog(msg, TipoMensagemLog.Debug);
                                    // This error is logged against the document, while the
                                    // row-level errors above are logged by queue ID.
                                    bllFilaImpressaoDocumento.GravaLogImpressao(doc, msg);

                                    // r still holds the sequence set before printing, because the
                                    // print call threw before r could be reassigned.
                                    if (r.sequenciaautomatico != 0)
                                        sequenciasProcessadas.Add(r.sequenciaautomatico);

                                    lRetorno.Add(new Retorno { erro = true, mensagem = msg, idproximoregistrofila = idproximoregistrofila, existeProximo = (idproximoregistrofila > 0), tempopadraoprocessamento = (item.TempoPadraoProcessamento.HasValue ? item.TempoPadraoProcessamento.Value : 60) });

                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // This catch handles failures outside the per-document catch, such as
                        // invalid JSON; any documents of this row not yet handled are abandoned.
                        string message = (ex.Message == null ? "" : ex.Message.ToString());
                        string innerException = (ex.InnerException == null ? "" : ex.InnerException.ToString());
                        string stackTrace = (ex.StackTrace == null ? "" : ex.StackTrace.ToString());

                        string msg = string.Format
                        (
                            "Message: {0}," + Environment.NewLine +
                            " InnerException: {1}," + Environment.NewLine +
                            " StackTrace: {2}", message, innerException, stackTrace
                        );

                        base.Conexao.WriteLineLog(msg, TipoMensagemLog.Debug);

                        if (item.ID.HasValue)
                            bllFilaImpressaoDocumento.GravaLogImpressao(item.ID.Value, 0, item.Mensagem);

                        lRetorno.Add(new Retorno { erro = true, mensagem = msg, idproximoregistrofila = idproximoregistrofila, existeProximo = (idproximoregistrofila > 0), tempopadraoprocessamento = (item.TempoPadraoProcessamento.HasValue ? item.TempoPadraoProcessamento.Value : 60) });
                    }
                }

                /*
                * Retira da lista de retorno os registros das sequências que tiveram erro,
                * depois que todos os arquivos foram carregados.
                */

                foreach (var sequenciaIgnorar in sequenciasProcessadas)
                {
                    // Removal waits until every row is processed, so successes printed before
                    // their sequence failed are dropped as well; the error entries built in this
                    // method never copy the sequence from r.
                    lRetorno.Where(x => x.sequenciaautomatico == sequenciaIgnorar).ToList(
                        ).ForEach(del => lRetorno.Remove(del));
                }
            }
            catch (Exception ex)
            {
                string message = (ex.Message == null ? "" : ex.Message.ToString());
                string innerException = (ex.InnerException == null ? "" : ex.InnerException.ToString());
                string stackTrace = (ex.StackTrace == null ? "" : ex.StackTrace.ToString());

                string msg = string.Format
                (
                    "Message: {0}," + Environment.NewLine +
                    " InnerException: {1}," + Environment.NewLine +
                    " StackTrace: {2}", message, innerException, stackTrace
                );

                base.Conexao.WriteLineLog(msg, TipoMensagemLog.Debug);

                // An exception that escapes the row loop, including one from the initial query,
                // adds a single error Retorno without next id or wait time and skips the cleanup
                // step.
                lRetorno.Add(new Retorno { erro = true, mensagem = msg });
            }

            return lRetorno;
        }

        /// <summary>
        /// Atualizar a situação da impresso na Fila de Impressão com Procedure
        /// </summary>
        public RetornoDrateVioVirtual2Simples AtualizarSituacaoDocumento(long pIdFilaImpressao, long pIdFilaImpressaoDocumento, int pCodigoUsuario, int pSituacao, string pMensagem, string pNomeImpressora, string pNomeComputador, string pVersaoServico)
        {
            // A new DocumentoGenerico performs the update, and its result is returned unchanged.
            DocumentoGenerico docGenerico = new DocumentoGenerico();

            return docGenerico.AtualizarSituacaoDocumento(pIdFilaImpressao, pIdFilaImpressaoDocumento, pSituacao, pMensagem, pNomeImpressora, pNomeComputador, pVersaoServico);
        }
	}
}
