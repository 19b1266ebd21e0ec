/*
 * Supplies the print service with the electronic freight payment document type's report
 * parameters, unprinted-document search, printed mark, form settings and PDF flag. Unlike the
 * invoice and manifest classes, a document here is identified only by group, company and a
 * sequence number. Branch, unit, series and differentiator are used only when searching for
 * unprinted documents and reading form settings. The constructor writes the shared static
 * Documento.tipoDocumento.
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
    public class PagamentoEletronicoFrete : Documento
    {
        #region Constructor
        public PagamentoEletronicoFrete()
        {
            // Overwrites the static document type left by any other Documento subclass constructed
            // earlier.
            Documento.tipoDocumento = (int)TipoDocumento.PagamentoEletronicoFrete;
        }
        #endregion

        #region private functions
        /// <summary>
        /// Returns three parameters: Grupo, Empresa and Sequencia, the last taken from
        /// numeroSequenciaInicial. No end number, series or user is sent, so for group 1, company
        /// 2, number 50 the report gets "1", "2" and "50".
        /// </summary>
        private List<Param> generateParameters(Int32 grupo, Int32 empresa, Int32 numeroSequenciaInicial)
        {
            Conexao.WriteLineLog("ATENÇÃO: Gerando os parametros do relatório" + String.Format("Grupo: {0} Empresa: {1} NumeroSequenciaInicial: {2} ", grupo, empresa, numeroSequenciaInicial), TipoMensagemLog.Debug);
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
                    Nome = "Sequencia", Value = numeroSequenciaInicial.ToString()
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
            Conexao.WriteLineLog("ATENÇÃO: Gerando os parametros do relatório" + String.Format("Grupo: {0} Empresa: {1} Numero: {2} ", pObject.grupo, pObject.empresa, pObject.numeroInicial), TipoMensagemLog.Debug);
            // Marks by group, company and starting number only. No nullable .Value is read here,
            // so a null series or differentiator does not stop this call.
            new BLL.PagamentoEletronicoFrete().marcaComoImpresso(pConexao, pObject.grupo, pObject.empresa, pObject.numeroInicial);
        }
        /// <summary>
        /// Generate the report parameters
        /// </summary>
        /// <param name="pObject">DocumentoImpressao (search) object</param>
        public override List<Param> geraParametros(DocumentoImpressao pObject)
        {
            Conexao.WriteLineLog("ATENÇÃO: Gerando os parametros do relatório" + pObject.ToString(), TipoMensagemLog.Debug);

            // Only three DocumentoImpressao members reach the report; numeroFinal, usuario, filial
            // and unidade are left out.
            return generateParameters(pObject.grupo, pObject.empresa, pObject.numeroInicial);
        }
        /// <summary>
        /// List all documents not printed, for a determined Company/Branch
        /// </summary>
        public override IList<DocumentoImpressao> listaNaoImpresso(PelvivioConnection pConexao, Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, DateTime pApartirDe)
        {
            Conexao.WriteLineLog("ATENÇÃO: Listando documentos não impressos" + String.Format("Grupo: {0} Empresa: {1} Filial: {2} Unidade: {3} Data Busca: {4} ", pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe), TipoMensagemLog.Debug);
            // Although documents are identified without branch or unit, the search still filters
            // by them and by pApartirDe before converte maps the rows.
            return new DocumentoImpressao().converte
            (
                new BLL.PagamentoEletronicoFrete().porDocumentoImpressao(pConexao, pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe)
            );
        }

        /// <summary>
        /// Reads this type's own parameter table by group/company/branch/unit; pCnpj and
        /// pTipoDocumento do not change the result.
        /// </summary>
        public override ParametroImpressao buscaParametroImpressao(PelvivioConnection pConexao, Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, String pCnpj, Int32 pTipoDocumento)
        {
            ParametroImpressao pinfo = new ParametroImpressao();

            Types.IxlaNor.PagamentoEletronicoFrete_Parametro pefpar = new BLL.IxlaNor.PagamentoEletronicoFrete_Parametro(pConexao).Select(pGrupo, pEmpresa, pFilial, pUnidade);

            // Only the form name and author are filled. The other ParametroImpressao members stay
            // at their defaults.
            if (pefpar.HasRow)
            {
                pinfo.nomeformulario = pefpar.NomeFormulario;
                // A null author column becomes 1, the same value the no-row branch uses.
                pinfo.autorformulario = !pefpar.autorFormulario.HasValue ? 1 : pefpar.autorFormulario.Value;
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
            EDIWS wsedi = new EDIWS(pConexao, "EDIWS", "WebService", null);
            // Reads the freight-payment PDF flag from an EDIWS object built with the connection
            // and the fixed names "EDIWS" and "WebService".
            return wsedi.ArmazenarPDFPEF;
        }

        /// <summary>
        /// Callers asking label parameters for this type receive NotSupportedException.
        /// </summary>
        public override IDictionary<string, object> geraParametrosEtiquetas(DocumentoImpressao pObject)
        {
            // Labels are not produced for this document type.
            throw new NotSupportedException();
        }
        #endregion

    }
}
