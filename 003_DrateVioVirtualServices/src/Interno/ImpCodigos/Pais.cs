/*
 * Loads a country code file into the database through the EDI importer and reports the outcome as
 * a string instead of throwing. A caller sets the context properties and CaminhoArquivo, then
 * calls ImportarEDI. ImportarEDI first runs ValidaParametros, then imports the file as EDI type
 * CodigoEDI. It passes the same context and type to BLL.Pais.ImportarCodigosEDI and returns that
 * call's result. Any failure, in validation or import, comes back as text with the message and the
 * inner exception separated by a tab.
 */
using System;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.Services.Interno.ImpCodigos
{
    /// <summary>
    /// Imports the country code table the same way as Cidade, with its own EDI type code.
    /// </summary>
    public class Pais : BaseBLL
    {
        public const Int32 CodigoEDI = 50;

        public Int32 Grupo { get; set; }
        public Int32 Empresa { get; set; }
        public Int32 Filial { get; set; }
        public Int32 Unidade { get; set; }
        public Int32 CodigoUsuario { get; set; }
        public String CaminhoArquivo { get; set; }

        public Pais(PelvivioConnection pConexao) :
            base(pConexao)
        { }

        public Pais(PelvivioConnection pConexao, Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, Int32 pCodigoUsuario) : this (pConexao)
        {
            this.Grupo = pGrupo;
            this.Empresa = pEmpresa;
            this.Filial = pFilial;
            this.Unidade = pUnidade;
            this.CodigoUsuario = pCodigoUsuario;
        }

        /// <summary>
        /// Sets each context field left at zero to 1, so a caller using the one-argument
        /// constructor still imports under group, company, branch, unit and user 1. It then throws
        /// when the path is empty or the file does not exist.
        /// </summary>
        private void ValidaParametros()
        {
            if (this.Grupo == 0)
                this.Grupo = 1;

            if (this.Empresa == 0)
                this.Empresa = 1;

            if (this.Filial == 0)
                this.Filial = 1;

            if (this.Unidade == 0)
                this.Unidade = 1;

            if (this.CodigoUsuario == 0)
                this.CodigoUsuario = 1;

            if (String.IsNullOrEmpty(this.CaminhoArquivo))
                throw new Exception("Propriedade \"CaminhoArquivo\" não informada.");

            if (!System.IO.File.Exists(this.CaminhoArquivo))
                throw new Exception(String.Format("Arquivo \"{0}\" não existe.", this.CaminhoArquivo));
        }

        public String ImportarEDI()
        {
            try
            {
                ValidaParametros();
            }
            catch (Exception ex)
            {
                // Validation failures are returned rather than thrown, so the importer never runs
                // without an existing file.
                return string.Format("{0}\t{1}", ex.Message, ex.InnerException);
            }

            try
            {
                DrateVio.Virtual.BLL.PelvivioEdi.ImportarEdi objEdiI = new DrateVio.Virtual.BLL.PelvivioEdi.ImportarEdi(this.Conexao);

                objEdiI.Grupo = this.Grupo;
                objEdiI.Empresa = this.Empresa;
                objEdiI.Filial = this.Filial;
                objEdiI.Unidade = this.Unidade;
                objEdiI.Usuario = this.CodigoUsuario;
                objEdiI.CodigoEdiTipo = CodigoEDI;
                objEdiI.GerarLote = false;
                objEdiI.Arquivo = new System.IO.FileInfo(this.CaminhoArquivo);
                objEdiI.RemoverAcentosCaracteresEspeciais = false;

                objEdiI.Importar();

                // Runs after Importar with the same context values and EDI type; its message
                // becomes the method's result.
                return DrateVio.Virtual.BLL.Pais.ImportarCodigosEDI(this.Conexao, this.Grupo, this.Empresa, this.Filial, this.Unidade, this.CodigoUsuario, CodigoEDI);
            }
            catch (Exception ex)
            {
                return String.Format("Não foi possível Importar o Arquivo: {0}\t{1}", ex.Message, ex.InnerException);
            }
        }
    }
}
