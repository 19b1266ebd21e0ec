using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.PelvivioEdi
{
    /// <summary>
    /// Loads an EDI file, a line a row, into table pelvivioedi_importacao under its EDI type and the
    /// unit and user that import it, where the import of that type (e.g. BLL.Pais.ImportarCodigosEDI)
    /// reads it. With GerarLote the rows get the next batch number; with
    /// RemoverAcentosCaracteresEspeciais the accents are taken off the letters.
    /// </summary>
    public class ImportarEdi : BaseBLL
    {
        #region Propriedades
        public int Grupo { get; set; }
        public int Empresa { get; set; }
        public int Filial { get; set; }
        public int Unidade { get; set; }
        public int Usuario { get; set; }
        public int CodigoEdiTipo { get; set; }
        public bool GerarLote { get; set; }
        public FileInfo Arquivo { get; set; }
        public bool RemoverAcentosCaracteresEspeciais { get; set; }
        #endregion

        #region Construtores
        public ImportarEdi(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>Loads the lines of Arquivo (UTF-8; blank lines skipped); returns how many.</summary>
        public int Importar()
        {
            string[] lLinhas = File.ReadAllLines(this.Arquivo.FullName, Encoding.UTF8).Where(l => l.Trim().Length > 0).ToArray();
            object lLote = this.GerarLote ? (object)Convert.ToInt64(this.Escalar("select coalesce(max(lote), 0) + 1 from pelvivioedi_importacao")) : null;
            for (int i = 0; i < lLinhas.Length; i++)
                this.Executar("insert into pelvivioedi_importacao (codigoeditipo, grupo, empresa, filial, unidade, usuario, lote, linha, conteudo) " +
                              "values (@tipo, @grupo, @empresa, @filial, @unidade, @usuario, @lote, @linha, @conteudo)",
                    Parametro("tipo", this.CodigoEdiTipo), Parametro("grupo", this.Grupo), Parametro("empresa", this.Empresa), Parametro("filial", this.Filial),
                    Parametro("unidade", this.Unidade), Parametro("usuario", this.Usuario), Parametro("lote", lLote), Parametro("linha", i + 1),
                    Parametro("conteudo", this.RemoverAcentosCaracteresEspeciais ? SemAcentos(lLinhas[i]) : lLinhas[i]));
            return lLinhas.Length;
        }
        #endregion

        #region Métodos Privados
        private static string SemAcentos(string pTexto)
        {
            return new string(pTexto.Normalize(NormalizationForm.FormD).Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark).ToArray()).Normalize(NormalizationForm.FormC);
        }
        #endregion
    }
}
