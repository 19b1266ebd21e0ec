using System;
using System.Collections.Generic;
using System.Data.Common;
using DrateVio.Virtual.Types.VelmeVel;

namespace DrateVio.Virtual.BLL.Arquivo
{
    /// <summary>
    /// The documents of the print queue (arquivo.filaimpressao and arquivo.filaimpressao_documento):
    /// the next queue entry of a print service with its documents, their print log and their
    /// situation, through the database functions fnc_filaimpressao_*.
    /// </summary>
    public class FilaImpressao_Documento : BaseBLL
    {
        #region Construtores
        public FilaImpressao_Documento() : base()
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// The queue entry pIdFilaImpressao of service pNomeServico (0: its first pending entry),
        /// its documents as JSON and the next pending entry's id (fnc_filaimpressao_buscadocumentoporservico).
        /// </summary>
        public List<FncFilaImpressaoBuscaDocumentoPorServicoRetorno> SelectDocumentoImpressao(string pNomeServico, long pIdFilaImpressao)
        {
            return this.Consultar<FncFilaImpressaoBuscaDocumentoPorServicoRetorno>("select * from arquivo.fnc_filaimpressao_buscadocumentoporservico(@nomeservico, @idfilaimpressao)",
                Parametro("nomeservico", pNomeServico), Parametro("idfilaimpressao", pIdFilaImpressao));
        }

        /// <summary>Writes pMensagem to the print log of the queue entry (and of its document, when not 0).</summary>
        public void GravaLogImpressao(long pIdFilaImpressao, long pIdFilaImpressaoDocumento, string pMensagem, string pNomeComputador = null)
        {
            this.Executar("insert into arquivo.filaimpressao_log (idfilaimpressao, idfilaimpressaodocumento, mensagem, nomecomputador, dtinc) " +
                "values (@idfilaimpressao, @idfilaimpressaodocumento, @mensagem, @nomecomputador, localtimestamp)",
                Parametro("idfilaimpressao", pIdFilaImpressao), Parametro("idfilaimpressaodocumento", pIdFilaImpressaoDocumento),
                Parametro("mensagem", pMensagem), Parametro("nomecomputador", pNomeComputador));
        }

        public void GravaLogImpressao(Types.Arquivo.FilaImpressao_Documento pDocumento, string pMensagem)
        {
            this.GravaLogImpressao(pDocumento.idFilaImpressao, pDocumento.id, pMensagem);
        }

        /// <summary>
        /// Sets the situation of a document of the queue (and of the entry once none is left
        /// pending) with the printer, computer and service version that handled it
        /// (fnc_filaimpressao_marcadocumentoimpresso).
        /// </summary>
        public FncFilaImpressaoMarcaDocumentoImpresso MarcaDocumentoComoImpresso(long pIdFilaImpressao, long pIdFilaImpressaoDocumento, int pSituacao,
            string pNomeImpressora, string pNomeComputador, string pVersaoServico)
        {
            return this.ConsultarUm<FncFilaImpressaoMarcaDocumentoImpresso>("select * from arquivo.fnc_filaimpressao_marcadocumentoimpresso(@idfilaimpressao, @idfilaimpressaodocumento, " +
                "@situacao, @nomeimpressora, @nomecomputador, @versaoservico)",
                Parametro("idfilaimpressao", pIdFilaImpressao), Parametro("idfilaimpressaodocumento", pIdFilaImpressaoDocumento), Parametro("situacao", pSituacao),
                Parametro("nomeimpressora", pNomeImpressora), Parametro("nomecomputador", pNomeComputador), Parametro("versaoservico", pVersaoServico));
        }

        /// <summary>The rows of the label query pSql, each as its columns by name.</summary>
        public IList<IDictionary<string, object>> executa(string pSql)
        {
            return this.Conexao.Executar(pSql, new Npgsql.NpgsqlParameter[0], c =>
            {
                var lLinhas = new List<IDictionary<string, object>>();
                using (DbDataReader lLeitor = c.ExecuteReader())
                {
                    while (lLeitor.Read())
                    {
                        var lLinha = new Dictionary<string, object>();
                        for (int i = 0; i < lLeitor.FieldCount; i++)
                            lLinha[lLeitor.GetName(i)] = lLeitor.IsDBNull(i) ? "" : lLeitor.GetValue(i);
                        lLinhas.Add(lLinha);
                    }
                }
                return lLinhas;
            });
        }
        #endregion
    }
}
