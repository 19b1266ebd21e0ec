/*
 * Supplies the print service with the service invoice document type's report parameters,
 * unprinted-document search, printed mark, form settings and PDF flag. DocumentoImpressao values
 * go either to BLL.NotaFiscalServico or to the report as named string parameters. The issuer code
 * from cnpjCpfCodigo is part of the BLL call. Form settings are read from the type's own parameter
 * table by group, company, branch and unit. The constructor writes the shared static
 * Documento.tipoDocumento, so the last document class constructed decides its value.
 */
using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Util.Structs.WebRPT;
using System.Collections.Generic;
using DrateVio.Virtual.Types;

namespace DrateVio.Virtual.Services.FennoNia
{
    public class NotaFiscalServico : Documento
    {
        #region Constructor
        public NotaFiscalServico()
        {
            // Through the type name this replaces the value any other Documento subclass set
            // before.
            Documento.tipoDocumento = (int)TipoDocumento.NotaFiscalServico;
        }
        #endregion

        #region private functions
        /// <summary>
        /// Nine parameters are returned, keyed Grupo, Empresa, Filial, Unidade, Diferenciadonumero,
        /// Serie, Numeroinicial, Numerofinal and Codigousuario, exactly as spelled here. Each int
        /// is rendered with ToString.
        /// </summary>
        private List<Param> generateParameters(Int32 grupo, Int32 empresa, Int32 filial, Int32 unidade, String Cnpjcpfcodigoemissor, Int32 diferenciadorNumero, Int32 serie, Int32 numeroSequenciaInicial, Int32 numeroSequenciaFinal, Int32 usuario)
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
                    Nome = "Diferenciadonumero", Value = diferenciadorNumero.ToString()
                },
                new Param()
                {
                    Nome = "Serie", Value = serie.ToString()
                },
                new Param()
                {
                    Nome = "Numeroinicial", Value = numeroSequenciaInicial.ToString()
                },
                new Param()
                {
                    Nome = "Numerofinal", Value = numeroSequenciaFinal.ToString()
                },
                new Param()
                {
                    Nome = "Codigousuario", Value = usuario.ToString()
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
            // .Value on diferenciadorNumero or serie throws InvalidOperationException when either
            // is null, so both must be filled before a document can be marked.
            Conexao.WriteLineLog("ATENÇÃO: Gerando os parametros do relatório" + String.Format("Grupo: {0} Empresa: {1} Filial: {2} Unidade: {3} CnpjCpdCodigo: {4} DiferenciadorNumero: {5} Serie: {6} Numero: {7} ", pObject.grupo, pObject.empresa, pObject.filial, pObject.unidade, pObject.cnpjCpfCodigo, pObject.diferenciadorNumero.Value, pObject.serie.Value, pObject.numeroInicial), TipoMensagemLog.Debug);
            // The BLL call gets the issuer code and the starting number; numeroFinal is not
            // passed.
            new BLL.NotaFiscalServico().marcaComoImpresso(pConexao, pObject.grupo, pObject.empresa, pObject.filial, pObject.unidade, pObject.cnpjCpfCodigo, pObject.diferenciadorNumero.Value, pObject.serie.Value, pObject.numeroInicial);
        }
        /// <summary>
        /// Generate the report parameters
        /// </summary>
        /// <param name="pObject">DocumentoImpressao (search) object</param>
        public override List<Param> geraParametros(DocumentoImpressao pObject)
        {
            Conexao.WriteLineLog("ATENÇÃO: Gerando os parametros do relatório" + pObject.ToString(), TipoMensagemLog.Debug);

            // The whole range from numeroInicial to numeroFinal and the requesting user go to the
            // report, and the issuer code is handed over as well.
            return generateParameters(pObject.grupo, pObject.empresa, pObject.filial, pObject.unidade, pObject.cnpjCpfCodigo, pObject.diferenciadorNumero.Value, pObject.serie.Value, pObject.numeroInicial, pObject.numeroFinal, pObject.usuario);
        }
        /// <summary>
        /// List all documents not printed, for a determined Company/Branch
        /// </summary>
        public override IList<DocumentoImpressao> listaNaoImpresso(PelvivioConnection pConexao, Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, DateTime pApartirDe)
        {
            Conexao.WriteLineLog("ATENÇÃO: Listando documentos não impressos" + String.Format("Grupo: {0} Empresa: {1} Filial: {2} Unidade: {3} Data Busca: {4} ", pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe), TipoMensagemLog.Debug);
            // The BLL result is mapped by converte into DocumentoImpressao items, with pApartirDe
            // as the start of the search.
            return new DocumentoImpressao().converte
            (
                new BLL.NotaFiscalServico().porDocumentoImpressao(pConexao, pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe)
            );
        }


        /// <summary>
        /// The result depends only on the group/company/branch/unit key; pCnpj and pTipoDocumento
        /// do not change it.
        /// </summary>
        public override ParametroImpressao buscaParametroImpressao(PelvivioConnection pConexao, Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, String pCnpj, Int32 pTipoDocumento)
        {
            ParametroImpressao pinfo = new ParametroImpressao();

            Types.IxlaNor.NotaFiscalServico_Parametro nfspar = new BLL.IxlaNor.NotaFiscalServico_Parametro(pConexao).Select(pGrupo, pEmpresa, pFilial, pUnidade);

            // Printer, orientation, size and PDF flag are not filled on either branch and keep
            // their defaults (null, 0, false).
            if (nfspar.HasRow)
            {
                pinfo.nomeformulario = nfspar.NomeFormulario;
                // A null author column becomes 1, matching the no-row case, so the result is 1
                // unless a value is stored.
                pinfo.autorformulario = !nfspar.autorFormulario.HasValue ? 1 : nfspar.autorFormulario.Value;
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
            // Written with the Maintenance prefix because this file has no using for that
            // namespace. Only the service invoice PDF flag is read.
            Maintenance.EDIWS wsedi = new Maintenance.EDIWS(pConexao, "EDIWS", "WebService", null);
            return wsedi.ArmazenarPDFNFSE;
        }

        /// <summary>
        /// Label parameters are not available for this type; callers get NotSupportedException.
        /// </summary>
        public override IDictionary<string, object> geraParametrosEtiquetas(DocumentoImpressao pObject)
        {
            // Labels are not produced for this document type.
            throw new NotSupportedException();
        }
        #endregion

    }
}
