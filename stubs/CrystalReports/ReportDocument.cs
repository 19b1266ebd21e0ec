// Stand-in for the Crystal Reports engine (CrystalDecisions.CrystalReports.Engine / .Shared), which
// is not served by NuGet and does not run under Mono. It does not read the RPT layout: it loads the
// report file, keeps the database logon and the parameter values, and exports a one-page PDF that
// lists the report's name, its database and the parameters, so WebRPT's ImpRPT runs end to end.
// Printing (PrintToPrinter) writes that PDF to a spool folder of the printer named in PrintOptions
// (<temp>/DrateVio/Impressora/<printer>/), since no printer is attached here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace CrystalDecisions.Shared
{
    public enum ExportFormatType
    {
        PortableDocFormat = 5
    }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : IDisposable
    {
        private string arquivo;
        private string banco;
        private readonly SortedDictionary<string, object> parametros = new SortedDictionary<string, object>();

        public PrintOptions PrintOptions { get; } = new PrintOptions();

        public void Load(string pArquivo)
        {
            if (!File.Exists(pArquivo))
                throw new FileNotFoundException("Relatório não encontrado.", pArquivo);
            this.arquivo = pArquivo;
        }

        public void SetDatabaseLogon(string pUsuario, string pSenha, string pServidor, string pBanco)
        {
            this.banco = string.Format("{0}@{1}/{2}", pUsuario, pServidor, pBanco);
        }

        public void SetParameterValue(string pNome, object pValor)
        {
            this.parametros[pNome] = pValor;
        }

        public Stream ExportToStream(CrystalDecisions.Shared.ExportFormatType pFormato)
        {
            if (this.arquivo == null)
                throw new InvalidOperationException("Nenhum relatório carregado.");

            List<string> lLinhas = new List<string>() { "Relatorio: " + Path.GetFileName(this.arquivo) };
            if (this.banco != null)
                lLinhas.Add("Banco: " + this.banco);
            foreach (KeyValuePair<string, object> lParam in this.parametros)
                lLinhas.Add(string.Format("{0} = {1}", lParam.Key, lParam.Value));

            StringBuilder lTexto = new StringBuilder("BT /F1 10 Tf 40 800 Td 14 TL\n");
            foreach (string lLinha in lLinhas)
                lTexto.AppendFormat("({0}) '\n", lLinha.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)"));
            lTexto.Append("ET");

            string[] lObjetos = {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
                string.Format("<< /Length {0} >>\nstream\n{1}\nendstream", Encoding.GetEncoding("ISO-8859-1").GetByteCount(lTexto.ToString()), lTexto)
            };

            Encoding lLatin1 = Encoding.GetEncoding("ISO-8859-1");
            MemoryStream lPdf = new MemoryStream();
            List<long> lPosicoes = new List<long>();
            Action<string> lEscrever = s => { byte[] b = lLatin1.GetBytes(s); lPdf.Write(b, 0, b.Length); };
            lEscrever("%PDF-1.4\n");
            for (int i = 0; i < lObjetos.Length; i++)
            {
                lPosicoes.Add(lPdf.Position);
                lEscrever(string.Format("{0} 0 obj\n{1}\nendobj\n", i + 1, lObjetos[i]));
            }
            long lXref = lPdf.Position;
            lEscrever(string.Format("xref\n0 {0}\n0000000000 65535 f \n", lObjetos.Length + 1));
            foreach (long lPosicao in lPosicoes)
                lEscrever(string.Format("{0:D10} 00000 n \n", lPosicao));
            lEscrever(string.Format("trailer\n<< /Size {0} /Root 1 0 R >>\nstartxref\n{1}\n%%EOF\n", lObjetos.Length + 1, lXref));

            lPdf.Position = 0;
            return lPdf;
        }

        /// <summary>Prints the pages as ExportToStream renders them, pCopias times, to the spool folder of PrintOptions.PrinterName.</summary>
        public void PrintToPrinter(int pCopias, bool pAgrupar, int pPaginaInicial, int pPaginaFinal)
        {
            string lPasta = Path.Combine(Path.GetTempPath(), "DrateVio", "Impressora", this.PrintOptions.PrinterName);
            Directory.CreateDirectory(lPasta);
            for (int i = 0; i < Math.Max(pCopias, 1); i++)
                using (Stream lPdf = this.ExportToStream(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat))
                using (FileStream lArquivo = File.Create(Path.Combine(lPasta, string.Format("{0:yyyyMMddHHmmssfff}_{1}_{2}.pdf", DateTime.Now, Path.GetFileNameWithoutExtension(this.arquivo), i + 1))))
                    lPdf.CopyTo(lArquivo);
        }

        public void Dispose()
        {
            this.arquivo = null;
            this.parametros.Clear();
        }
    }

    public class PrintOptions
    {
        /// <summary>The printer to print on; the stand-in's default printer is "Padrao".</summary>
        public string PrinterName { get; set; } = "Padrao";
    }
}
