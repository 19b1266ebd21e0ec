/*
 * Turns a print request into PDF files. SolicitarRPT checks that at least one report was sent,
 * passes each Rpt to GerarRPT and collects the files it returns. Any exception becomes an Erro
 * status with an empty list. GerarRPT writes inline report bytes to a temp file, loads the report
 * and sets the database logon when one is given. It then sets each item's parameters and exports
 * one PDF per item. The same loaded report is reused for every item, and nothing resets its
 * parameters between items.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using DrateVio.Virtual.Util.Structs.WebRPT;

namespace DrateVio.Virtual.Services.WebRPT
{
    /// <summary>
    /// Gera os PDFs pedidos numa solicitação do WebRPT: para cada relatório (RPT enviado em bytes
    /// ou por caminho), aponta o banco que ele lê e exporta uma impressão por item, com os valores
    /// dos parâmetros do item.
    /// </summary>
    public class ImpRPT
    {
        #region Métodos públicos
        public RetSolicImp SolicitarRPT(SolicImp pSolicImp)
        {
            // The list is created before the try, so callers get a non-null retimplist even when
            // the request fails.
            RetSolicImp lRetorno = new RetSolicImp() { retimplist = new List<RetImpList>() };
            try
            {
                // A null request, a null list and an empty list all raise the same exception,
                // which the catch below turns into an Erro result.
                if (pSolicImp == null || pSolicImp.RptList == null || pSolicImp.RptList.Count == 0)
                    throw new ArgumentException("Nenhum relatório informado na solicitação.");

                // Reports run in order and their files are appended in that order; one failing
                // report stops the loop.
                foreach (Rpt lRpt in pSolicImp.RptList)
                    lRetorno.retimplist.AddRange(this.GerarRPT(lRpt));

                lRetorno.SituacaoProcessamento = Situacaoprocessamento.Sucesso;
                // With two reports of three items each, this reads "6 arquivo(s) gerado(s).".
                lRetorno.MensagemResposta = string.Format("{0} arquivo(s) gerado(s).", lRetorno.retimplist.Count);
            }
            catch (Exception lException)
            {
                lRetorno.SituacaoProcessamento = Situacaoprocessamento.Erro;
                lRetorno.MensagemResposta = lException.Message;
                // Clearing drops files already made by earlier reports, so the caller gets either
                // every file or none.
                lRetorno.retimplist.Clear();
            }

            return lRetorno;
        }
        #endregion

        #region Métodos privados
        /// <summary>
        /// Returns one RetImpList per ImpItem, named by the item's NomePDF; a report with no items
        /// yields an empty list.
        /// </summary>
        private List<RetImpList> GerarRPT(Rpt pRpt)
        {
            List<RetImpList> lArquivos = new List<RetImpList>();
            string lCaminhoTemporario = null;
            string lCaminho = pRpt.caminhoRPT;

            if (pRpt.arquivoRPT != null && pRpt.arquivoRPT.Length > 0)
            {
                // Inline bytes win over caminhoRPT. The Guid prefix gives each call its own temp
                // file, GetFileName drops any directory part of Nome, and a null Nome falls back
                // to relatorio.rpt.
                lCaminhoTemporario = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "_" + Path.GetFileName(pRpt.Nome ?? "relatorio.rpt"));
                File.WriteAllBytes(lCaminhoTemporario, pRpt.arquivoRPT);
                lCaminho = lCaminhoTemporario;
            }

            // The message names Nome, or the path when Nome is null.
            if (string.IsNullOrEmpty(lCaminho) || !File.Exists(lCaminho))
                throw new FileNotFoundException(string.Format("Relatório \"{0}\" não encontrado.", pRpt.Nome ?? lCaminho));

            try
            {
                using (ReportDocument lRelatorio = new ReportDocument())
                {
                    lRelatorio.Load(lCaminho);

                    if (pRpt.conexaoBD != null)
                    {
                        // Servidor "db01" with Porta "5432" gives "db01:5432"; a null or empty
                        // port leaves the server name as it is.
                        string lServidor = string.IsNullOrEmpty(pRpt.conexaoBD.Porta) ? pRpt.conexaoBD.Servidor : pRpt.conexaoBD.Servidor + ":" + pRpt.conexaoBD.Porta;
                        lRelatorio.SetDatabaseLogon(pRpt.conexaoBD.Usuario, pRpt.conexaoBD.Senha, lServidor, pRpt.conexaoBD.Banco);
                    }

                    foreach (ImpItem lItem in pRpt.ImpList ?? new List<ImpItem>())
                    {
                        // A null ParamList sets nothing, so the item prints with whatever values
                        // an earlier item left.
                        foreach (Param lParam in lItem.ParamList ?? new List<Param>())
                            lRelatorio.SetParameterValue(lParam.Nome, lParam.Value);

                        using (Stream lPdf = lRelatorio.ExportToStream(ExportFormatType.PortableDocFormat))
                        using (MemoryStream lBytes = new MemoryStream())
                        {
                            // Copying into memory keeps the bytes after both streams are disposed
                            // at the end of the using block.
                            lPdf.CopyTo(lBytes);
                            lArquivos.Add(new RetImpList() { NomeArquivoGerado = lItem.NomePDF, ArquivoGerado = lBytes.ToArray() });
                        }
                    }
                }
            }
            finally
            {
                // Runs even when loading or export fails; a report given only by path is never
                // deleted.
                if (lCaminhoTemporario != null)
                    File.Delete(lCaminhoTemporario);
            }

            return lArquivos;
        }
        #endregion
    }
}
