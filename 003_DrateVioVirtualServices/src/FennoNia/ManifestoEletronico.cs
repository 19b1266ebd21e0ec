/*
 * Supplies the print service with everything specific to the electronic manifest document type:
 * the report parameter list, the search for unprinted documents, the printed mark, the form
 * settings and whether a PDF is stored. Each override takes the shared DocumentoImpressao values
 * (group, company, branch, unit, number differentiator, series and sequence numbers). It hands
 * them either to BLL.ManifestoEletronico or to the report as named string parameters.
 * Documento.tipoDocumento is set through the class name, so it is shared by every Documento
 * subclass, and the most recently constructed document class decides its value.
 */
using System;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.BLL.IxlaNor;
using DrateVio.Virtual.Util.Structs.WebRPT;
using System.Collections.Generic;
using DrateVio.Virtual.Services.Maintenance;

namespace DrateVio.Virtual.Services.FennoNia
{
    public class ManifestoEletronico : Documento
    {
        #region Constructor
        public ManifestoEletronico()
        {
            // Written through the type name, so this replaces whatever value another document
            // class stored. Constructing a NotaFiscalSaida afterwards would overwrite it again.
            Documento.tipoDocumento = (int)TipoDocumento.ManifestoEletronico;
        }
        #endregion

        #region private functions
        /// <summary>
        /// Builds nine named parameters in a fixed order, each value an int turned to text with
        /// ToString, so serie 1 becomes "1". The Nome strings are the keys the report receives and
        /// are passed exactly as spelled and cased here.
        /// </summary>
        private List<Param> generateParameters(Int32 grupo, Int32 empresa, Int32 filial, Int32 unidade, Int32 diferenciadorNumero, Int32 serie, Int32 numeroSequenciaInicial, Int32 numeroSequenciaFinal, Int32 usuario)
        {
            Conexao.WriteLineLog("ATENÇÃO: Gerando os parametros do relatório" + String.Format("Grupo: {0} Empresa: {1} Filial: {2} Unidade: {3} DiferenciadorNumero: {4} Serie: {5} NumeroSequenciaInicial: {6} NumeroSequenciaFinal: {7} Usuario: {8}", grupo, empresa, filial, unidade, diferenciadorNumero, serie, numeroSequenciaInicial, numeroSequenciaFinal, usuario), TipoMensagemLog.Debug);
            return new List<Param>() 
            {
                new Param()
                {
                    Nome = "Grupo", Value = grupo.ToString()
                },
                new Param()
                {
                    Nome = "Empresa", Value = empresa.ToString()
                },
                new Param()
                {
                    Nome = "Filial", Value = filial.ToString()
                },
                new Param()
                {
                    Nome = "Unidade", Value = unidade.ToString()
                },
                new Param()
                {
                        Nome = "Diferenciador", Value = diferenciadorNumero.ToString()
                },
                new Param()
                {
                        Nome = "Serie", Value = serie.ToString()
                },
                new Param()
                {
                    Nome = "NumeroInicial", Value = numeroSequenciaInicial.ToString()
                },
                new Param()
                {
                    Nome = "NumeroFinal", Value = numeroSequenciaFinal.ToString()
                },
                new Param()
                {
                        Nome = "Usuario", Value = usuario.ToString()
                }
            };
        }
        #endregion

        #region Protected Overrides

        /// <summary>
        /// Mark the documents as printed
        /// </summary>
        /// <param name="pConexao">Database connection</param>
        /// <param name="pObject">DocumentoImpressao (search) object</param>
        public override void marcaComoImpresso(PelvivioConnection pConexao, DocumentoImpressao pObject)
        {
            // diferenciadorNumero and serie are nullable. Reading .Value throws
            // InvalidOperationException when either is null, before the BLL call runs.
            Conexao.WriteLineLog("ATENÇÃO: Gerando os parametros do relatório" + String.Format("Grupo: {0} Empresa: {1} Filial: {2} Unidade: {3} DiferenciadorNumero: {4} Serie: {5} Numero: {6} ", pObject.grupo, pObject.empresa, pObject.filial, pObject.unidade, pObject.diferenciadorNumero.Value, pObject.serie.Value, pObject.numeroInicial), TipoMensagemLog.Debug);
            // Only numeroInicial is passed as the number; numeroFinal and usuario do not reach the
            // BLL call.
            new BLL.ManifestoEletronico().marcaComoImpresso(pConexao, pObject.grupo, pObject.empresa, pObject.filial, pObject.unidade, pObject.diferenciadorNumero.Value, pObject.serie.Value, pObject.numeroInicial);
        }
        /// <summary>
        /// Generate the report parameters
        /// </summary>
        /// <param name="pObject">DocumentoImpressao (search) object</param>
        public override List<Param> geraParametros(DocumentoImpressao pObject)
        {
            Conexao.WriteLineLog("ATENÇÃO: Gerando os parametros do relatório" + pObject.ToString(), TipoMensagemLog.Debug);

            // Unlike marcaComoImpresso, the range end and the user also go to the report. The same
            // .Value reads throw when diferenciadorNumero or serie is null.
            return generateParameters(pObject.grupo, pObject.empresa, pObject.filial, pObject.unidade, pObject.diferenciadorNumero.Value, pObject.serie.Value, pObject.numeroInicial, pObject.numeroFinal, pObject.usuario);
        }
        /// <summary>
        /// List all documents not printed, for a determined Company/Branch
        /// </summary>
        public override IList<DocumentoImpressao> listaNaoImpresso(PelvivioConnection pConexao, Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, DateTime pApartirDe)
        {
            Conexao.WriteLineLog("ATENÇÃO: Listando documentos não impressos" + String.Format("Grupo: {0} Empresa: {1} Filial: {2} Unidade: {3} Data Busca: {4} ", pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe), TipoMensagemLog.Debug);
            // The BLL query returns its own row type, and converte maps those rows to
            // DocumentoImpressao. pApartirDe is passed through unchanged as the starting date of
            // the search.
            return new DocumentoImpressao().converte
            (
                new BLL.ManifestoEletronico().porDocumentoImpressao(pConexao, pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe)
            );
        }

        /// <summary>
        /// Reads the form setup for the group/company/branch/unit key; pCnpj and pTipoDocumento do
        /// not change the result.
        /// </summary>
        public override ParametroImpressao buscaParametroImpressao(PelvivioConnection pConexao, Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, String pCnpj, Int32 pTipoDocumento)
        {
            ParametroImpressao pinfo = new ParametroImpressao();

            Types.IxlaNor.ManifestoEletronico_Parametro mnopar = new BLL.IxlaNor.ManifestoEletronico_Parametro(pConexao).Select(pGrupo, pEmpresa, pFilial, pUnidade);

            // Only the form name and author are filled. Printer, orientation, size and the PDF
            // flag keep their defaults (null, 0, false) on both branches.
            if (mnopar.HasRow)
            {
                pinfo.nomeformulario = mnopar.NomeFormulario;
                // A null author column falls back to 1, the same value used when no row exists, so
                // this method returns 1 or the stored author.
                pinfo.autorformulario = !mnopar.autorFormulario.HasValue ? 1 : mnopar.autorFormulario.Value;
            }
            else
            {
                pinfo.nomeformulario = null;
                pinfo.autorformulario = 1;
            }

            return pinfo;
        }

        public override bool salvarPDF(PelvivioConnection pConexao)
        {
            // The EDIWS object is built on each call from the connection and the fixed names
            // "EDIWS" and "WebService", and only its manifest PDF flag is read.
            EDIWS wsedi = new EDIWS(pConexao, "EDIWS", "WebService", null);
            return wsedi.ArmazenarPDFMDFE;
        }

        /// <summary>
        /// A caller asking label parameters for this type gets NotSupportedException, so it must
        /// check the type first or catch the exception.
        /// </summary>
        public override IDictionary<string, object> geraParametrosEtiquetas(DocumentoImpressao pObject)
        {
            // Labels are not produced for this document type.
            throw new NotSupportedException();
        }
        #endregion

    }
}
