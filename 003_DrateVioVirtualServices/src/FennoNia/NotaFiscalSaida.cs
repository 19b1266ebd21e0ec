/*
 * Supplies the print service with the outgoing invoice document type's report parameters,
 * unprinted-document search, printed mark, form settings and PDF flag. The flow matches the other
 * Documento subclasses, with one difference: the issuer code from DocumentoImpressao.cnpjCpfCodigo
 * is carried into both the BLL call and the report parameters. Form settings come from the generic
 * unit parameter record through ParametroImpressao.Convert rather than a type-specific table. The
 * constructor writes the shared static Documento.tipoDocumento.
 */
using System;
using DrateVio.Virtual.Util.Structs.WebRPT;
using System.Collections.Generic;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Services.Maintenance;

namespace DrateVio.Virtual.Services.FennoNia
{
    public class NotaFiscalSaida : Documento
    {
        #region Constructor
        public NotaFiscalSaida()
        {
            // Set through the type name, so it overwrites the value left by any other document
            // class constructed earlier.
            Documento.tipoDocumento = (int)TipoDocumento.NotaFiscalSaida;
        }
        #endregion

        #region private functions
        /// <summary>
        /// Builds ten parameters, adding Cnpjcpfcodigoemissor. Its keys (Diferenciadornumero,
        /// Numeroinicial, Numerofinal, Codigousuario) differ in spelling and casing from the
        /// manifest's, and each is sent as written. Calling ToString on a null issuer string throws
        /// NullReferenceException.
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
                    Nome = "Cnpjcpfcodigoemissor", Value = Cnpjcpfcodigoemissor.ToString()
                },
                new Param()
                {
                    Nome = "Diferenciadornumero", Value = diferenciadorNumero.ToString()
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
            Conexao.WriteLineLog("ATENÇÃO: Gerando os parametros do relatório" + String.Format("Grupo: {0} Empresa: {1} Filial: {2} Unidade: {3} CnpjCpdCodigo: {4} DiferenciadorNumero: {5} Serie: {6} Numero: {7} ", pObject.grupo, pObject.empresa, pObject.filial, pObject.unidade, pObject.cnpjCpfCodigo, pObject.diferenciadorNumero.Value, pObject.serie.Value, pObject.numeroInicial), TipoMensagemLog.Debug);
            // Besides the fields the manifest uses, the issuer code is passed to the BLL call.
            // .Value on diferenciadorNumero or serie throws InvalidOperationException if either is
            // null.
            new BLL.NotaFiscalSaida().marcaComoImpresso(pConexao, pObject.grupo, pObject.empresa, pObject.filial, pObject.unidade, pObject.cnpjCpfCodigo, pObject.diferenciadorNumero.Value, pObject.serie.Value, pObject.numeroInicial);
        }
        /// <summary>
        /// Generate the report parameters
        /// </summary>
        /// <param name="pObject">DocumentoImpressao (search) object</param>
        public override List<Param> geraParametros(DocumentoImpressao pObject)
        {
            Conexao.WriteLineLog("ATENÇÃO: Gerando os parametros do relatório" + pObject.ToString(), TipoMensagemLog.Debug);
            
            // Passes numeroInicial and numeroFinal as the range and pObject.usuario as the user. A
            // null cnpjCpfCodigo fails inside generateParameters.
            return generateParameters(pObject.grupo, pObject.empresa, pObject.filial, pObject.unidade, pObject.cnpjCpfCodigo, pObject.diferenciadorNumero.Value, pObject.serie.Value, pObject.numeroInicial, pObject.numeroFinal, pObject.usuario);
        }

        /// <summary>
        /// List all documents not printed, for a determined Company/Branch
        /// </summary>
        public override IList<DocumentoImpressao> listaNaoImpresso(PelvivioConnection pConexao, Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, DateTime pApartirDe)
        {
            Conexao.WriteLineLog("ATENÇÃO: Listando documentos não impressos" + String.Format("Grupo: {0} Empresa: {1} Filial: {2} Unidade: {3} Data Busca: {4} ", pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe), TipoMensagemLog.Debug);
            // converte turns the BLL rows into DocumentoImpressao items, and the search starts
            // from pApartirDe.
            return new DocumentoImpressao().converte
            (
                new BLL.NotaFiscalSaida().porDocumentoImpressao(pConexao, pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe)
            );
        }

        public override ParametroImpressao buscaParametroImpressao(PelvivioConnection pConexao, Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, String pCnpj, Int32 pTipoDocumento)
        {
            ParametroImpressao pinfo = new ParametroImpressao();

            // Looks up the unit parameters for the key and pTipoDocumento. A record whose
            // TipoDocumento is NotaFiscalSaida falls into Convert's last branch, which uses the
            // electronic-document columns. A null record leaves every field at its default.
            // autorformulario is never set on this path and stays 0, unlike the fallback 1 of the
            // other document classes.
            pinfo.Convert(new BLL.Unidade_Parametro().porDocumentoImpressao(pGrupo, pEmpresa, pFilial, pUnidade, pTipoDocumento));

            return pinfo;
        }

        public override bool salvarPDF(PelvivioConnection pConexao)
        {
            EDIWS wsedi = new EDIWS(pConexao, "EDIWS", "WebService", null);
            // Reads the invoice-specific PDF flag from an EDIWS object built with the connection
            // and the fixed names "EDIWS" and "WebService".
            return wsedi.ArmazenarPDFNFE;
        }

        /// <summary>
        /// Requests for label parameters for this type end in NotSupportedException.
        /// </summary>
        public override IDictionary<string, object> geraParametrosEtiquetas(DocumentoImpressao pObject)
        {
            // Labels are not produced for this document type.
            throw new NotSupportedException();
        }
        #endregion
    }
}
