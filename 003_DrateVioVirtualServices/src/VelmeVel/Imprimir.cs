using System;
using System.Collections.Generic;
using System.IO;
using CrystalDecisions.CrystalReports.Engine;

namespace DrateVio.Virtual.Services.VelmeVel
{
    /// <summary>
    /// Prints a report of the print queue on the printer: its RPT file (arquivo.relatorio_upload of
    /// the report's id), logged on to the print database, with the document's parameters.
    /// </summary>
    public class Imprimir
    {
        #region Propriedades
        /// <summary>The printer the last report was printed on.</summary>
        public string cNomeImpressora { get; private set; }
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// Prints pRelatorio with pParametros. pForcarTamanhoPapelRPT keeps the paper size of the
        /// RPT instead of the printer's; the engine here has one paper size, so both print alike.
        /// </summary>
        public void executarImpressaoRPT(Types.Arquivo.Relatorio pRelatorio, Dictionary<string, string> pParametros, ConexaoImpressaoBD pConexao, bool pForcarTamanhoPapelRPT)
        {
            Types.Arquivo.Relatorio_upload lArquivo = new BLL.Arquivo.Relatorio_upload(BLL.Generico.DefaultConnection).SelectByID(pRelatorio.id);
            if (!lArquivo.HasRow || lArquivo.ConteudoArquivo == null)
                throw new Exception(string.Format("Arquivo do relatório id {0} não encontrado", pRelatorio.id));

            string lCaminho = Path.Combine(Path.GetTempPath(), "DrateVio", "Relatorio", Path.GetFileName(pRelatorio.NomeRelatorio ?? (pRelatorio.id + ".rpt")));
            Directory.CreateDirectory(Path.GetDirectoryName(lCaminho));
            File.WriteAllBytes(lCaminho, lArquivo.ConteudoArquivo);

            using (ReportDocument lDocumento = new ReportDocument())
            {
                lDocumento.Load(lCaminho);
                lDocumento.SetDatabaseLogon(pConexao.Usuario, pConexao.Senha, pConexao.Servidor, pConexao.Banco);
                foreach (KeyValuePair<string, string> lParametro in pParametros)
                    lDocumento.SetParameterValue(lParametro.Key, lParametro.Value);
                lDocumento.PrintToPrinter(1, false, 0, 0);
                this.cNomeImpressora = lDocumento.PrintOptions.PrinterName;
            }
        }
        #endregion
    }
}
