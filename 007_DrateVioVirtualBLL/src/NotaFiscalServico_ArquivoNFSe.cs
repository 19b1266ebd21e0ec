/*
 * Stores and reads the NFS-e XML of a service invoice, one row per invoice key (grupo through
 * numero) and file kind. Both write methods upsert on that full key. Recording a request also
 * clears the return already stored for that kind, so a return has to be recorded after its
 * request. Recording a return leaves the request as it is, and if no row exists yet it creates one
 * holding only the return. Reading fetches the request of kind Envio and parses it into an
 * XmlDocument, and all three statements get the same nine parameters from Parametros.
 */
using System;
using System.IO;
using System.Xml;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The NFS-e files kept with a service invoice (table notafiscalservico_arquivonfse): one row
    /// per kind (Types.NFSe.Enums.TipoArquivoNFSe), the request sent and its return.
    /// </summary>
    public class NotaFiscalServico_ArquivoNFSe : BaseBLL
    {
        #region Construtores
        /// <summary>
        /// Private, so instances exist only inside the static methods, where each one is disposed
        /// by its using block after a single statement.
        /// </summary>
        private NotaFiscalServico_ArquivoNFSe(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos estáticos
        /// <summary>Keeps pXml as the request of kind pTipoArquivo (replacing the one kept before, and its return).</summary>
        public static void GravarArquivoEnvio(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, string pXml, int pTipoArquivo)
        {
            // On conflict this sets xmlretorno and dataretorno to null, so a request sent again
            // never keeps the return of an earlier attempt. Both dates come from the database's
            // now(), not from the caller's clock.
            using (var lArquivo = new NotaFiscalServico_ArquivoNFSe(pConexao))
                lArquivo.Executar("insert into notafiscalservico_arquivonfse (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, tipoarquivo, xmlenvio, dataenvio) " +
                    "values (@grupo, @empresa, @filial, @unidade, @diferenciadornumero, @serie, @numero, @tipo, @xml, now()) " +
                    "on conflict (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, tipoarquivo) do update set xmlenvio = excluded.xmlenvio, dataenvio = excluded.dataenvio, xmlretorno = null, dataretorno = null",
                    Parametros(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, pTipoArquivo, pXml));
        }

        /// <summary>Keeps the text of the file pArquivo as the return of the request of kind pTipoArquivo.</summary>
        public static void GravarArquivoRetorno(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, FileInfo pArquivo, int pTipoArquivo)
        {
            // File.ReadAllText reads the whole file before the statement runs, so a missing or
            // unreadable file throws before anything is written. On conflict only the return
            // columns change.
            using (var lArquivo = new NotaFiscalServico_ArquivoNFSe(pConexao))
                lArquivo.Executar("insert into notafiscalservico_arquivonfse (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, tipoarquivo, xmlretorno, dataretorno) " +
                    "values (@grupo, @empresa, @filial, @unidade, @diferenciadornumero, @serie, @numero, @tipo, @xml, now()) " +
                    "on conflict (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, tipoarquivo) do update set xmlretorno = excluded.xmlretorno, dataretorno = excluded.dataretorno",
                    Parametros(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, pTipoArquivo, File.ReadAllText(pArquivo.FullName)));
        }

        /// <summary>The issue request kept for the invoice; throws when there is none.</summary>
        public static XmlDocument PegarXmlEnvio(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            // The check below treats both a null result and DBNull as "no request kept". That
            // covers a missing row as well as a row whose xmlenvio is empty because only a return
            // was recorded for it.
            object lXml;
            using (var lArquivo = new NotaFiscalServico_ArquivoNFSe(pConexao))
                lXml = lArquivo.Escalar("select xmlenvio from notafiscalservico_arquivonfse where grupo = @grupo and empresa = @empresa and filial = @filial and unidade = @unidade and diferenciadornumero = @diferenciadornumero and serie = @serie and numero = @numero and tipoarquivo = @tipo",
                    Parametros(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, (int)Types.NFSe.Enums.TipoArquivoNFSe.Envio, null));
            if (lXml == null || lXml is DBNull)
                throw new Exception("XML de envio da NFS-e não encontrado.");
            var lDocumento = new XmlDocument();
            // LoadXml throws if the stored text is not well-formed XML.
            lDocumento.LoadXml((string)lXml);
            return lDocumento;
        }

        /// <summary>
        /// The names must match the placeholders in the statements. "tipo" fills tipoarquivo, and
        /// "xml" fills either xmlenvio or xmlretorno depending on the statement.
        /// </summary>
        private static Npgsql.NpgsqlParameter[] Parametros(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, int pTipoArquivo, string pXml)
        {
            return new[] { Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade),
                           Parametro("diferenciadornumero", pDiferenciadorNumero), Parametro("serie", pSerie), Parametro("numero", pNumero),
                           Parametro("tipo", pTipoArquivo), Parametro("xml", pXml) };
        }
        #endregion
    }
}
