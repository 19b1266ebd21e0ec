using System;
using System.IO;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.Enums;

namespace DrateVio.Virtual.BLL.PelvivioEdi
{
    /// <summary>
    /// Loads an XML file received from an integrator (ArquivoOrigem) into table xmlimportado under
    /// the branch, operation, document type and layout version, where its processing reads it by
    /// the sequence Importar returns; then the file is deleted or moved to DiretorioProcessados.
    /// </summary>
    public class ImportarXML : BaseBLL
    {
        #region Propriedades
        public int Grupo { get; set; }
        public int Empresa { get; set; }
        public int Filial { get; set; }
        public OperacaoArquivoXML Operacao { get; set; }
        public Types.Enums.TipoDocumento TipoDocumento { get; set; }
        public string VersaoLayout { get; set; }
        public FileInfo ArquivoOrigem { get; set; }
        public DirectoryInfo DiretorioProcessados { get; set; }
        #endregion

        #region Construtores
        public ImportarXML(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>Loads the file's text (it must be well-formed XML); returns its sequence.</summary>
        public long Importar()
        {
            string lConteudo = File.ReadAllText(this.ArquivoOrigem.FullName);
            new System.Xml.XmlDocument().LoadXml(lConteudo);
            return Convert.ToInt64(this.Escalar("insert into xmlimportado (grupo, empresa, filial, operacao, tipodocumento, versaolayout, nomearquivo, conteudo, dataimportacao) " +
                                                "values (@grupo, @empresa, @filial, @operacao, @tipodocumento, @versaolayout, @nomearquivo, @conteudo, now()) returning sequencia",
                Parametro("grupo", this.Grupo), Parametro("empresa", this.Empresa), Parametro("filial", this.Filial), Parametro("operacao", (int)this.Operacao),
                Parametro("tipodocumento", (int)this.TipoDocumento), Parametro("versaolayout", this.VersaoLayout), Parametro("nomearquivo", this.ArquivoOrigem.Name),
                Parametro("conteudo", lConteudo)));
        }

        /// <summary>Deletes the imported file (pExcluir) or moves it to DiretorioProcessados, created when missing, replacing a file of the same name.</summary>
        public void ExcluirOuMoverArquivoImportado(bool pExcluir)
        {
            if (pExcluir)
            {
                this.ArquivoOrigem.Delete();
                return;
            }
            this.DiretorioProcessados.Create();
            string lDestino = Path.Combine(this.DiretorioProcessados.FullName, this.ArquivoOrigem.Name);
            if (File.Exists(lDestino))
                File.Delete(lDestino);
            this.ArquivoOrigem.MoveTo(lDestino);
        }
        #endregion
    }
}
