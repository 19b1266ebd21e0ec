/*
 * Defines the integration-type enumeration and a helper that writes a pair of sent and received
 * XML documents to disk. The first SaveXml overload turns an integration type and a partner into a
 * folder under the application directory. It then hands that folder to the overload that builds
 * "envio" and "ret" subfolders and timestamped file names. The third overload writes to
 * caller-given paths instead. Each overload creates missing folders and skips null documents.
 * Exceptions raised inside their try blocks are logged through the connection and not rethrown, so
 * callers get no signal that a write failed.
 */
using System;
using System.Xml;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using System.IO;

namespace DrateVio.Virtual.Services.Shared
{
    public class Enums
    {
        /// <summary>
        /// Member names, not numbers, become folder names in SaveXml, so renaming a member moves
        /// where its XML files are written.
        /// </summary>
        public enum TipoIntegracao
        {
            /// <summary>
            /// Only the first member is numbered explicitly; the rest take 1 through 8 in
            /// declaration order, so inserting a member shifts the numbers of every member after
            /// it.
            /// </summary>
            PEF = 0,
            NFSe,
            SolriRa,
            Belreren,
            ValePedagio,
            CCe,
            Averbacao,
            CotacaoEletronica,
            Fusion
        }
    }

    [Obsolete("Será removida em breve...")]
    public class FileSystem
    {
        /// <summary>
        /// Builds AppDirectory/&lt;enum member name&gt;/&lt;partner&gt; and delegates. This
        /// Path.Combine runs outside any try block, so a null partner or invalid path characters
        /// throw to the caller instead of being logged.
        /// </summary>
        public static void SaveXml(PelvivioConnection pConexao, Enums.TipoIntegracao pTipoIntegracao, string pParceiraIntercambio, string pNomeServicoParceiro, string pComplementoNome, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno)
        {
            string _diretorioFixoTipoIntegracao = Path.Combine(Ambiente.AppDirectory.FullName, pTipoIntegracao.ToString(), pParceiraIntercambio);

            SaveXml(pConexao, _diretorioFixoTipoIntegracao, pNomeServicoParceiro, pComplementoNome, pXmlEnvio, pXmlRetorno);
        }

        public static void SaveXml(PelvivioConnection pConexao, string pDiretorioBase, string pNomeServicoParceiro, string pComplementoNome, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno)
        {
            try
            {
                // Both files share the layout <base>/Xml/<service>/envio and .../ret, so request
                // and response for one service sit side by side.
                string _directoryEnvio = Path.Combine(pDiretorioBase, "Xml", pNomeServicoParceiro, "envio");
                string _directoryRetorno = Path.Combine(pDiretorioBase, "Xml", pNomeServicoParceiro, "ret");

                // Names have minute resolution (12-digit timestamp plus underscore, then the
                // complement), so a second save in the same minute with the same complement
                // replaces the earlier file. DateTime.Now is read separately for each name, so a
                // pair saved across a minute boundary gets different timestamps.
                string _envio = Path.Combine(_directoryEnvio, "envio-" + System.DateTime.Now.ToString("yyyyMMddHHmm_") + pComplementoNome + ".xml");
                string _retorno = Path.Combine(_directoryRetorno, "ret-" + System.DateTime.Now.ToString("yyyyMMddHHmm_") + pComplementoNome + ".xml");

                // Both folders are created even when the matching document is null.
                if (!Directory.Exists(_directoryEnvio))
                {
                    Directory.CreateDirectory(_directoryEnvio);
                }
                if (!Directory.Exists(_directoryRetorno))
                {
                    Directory.CreateDirectory(_directoryRetorno);
                }

                // A null document is skipped, so one side of the pair can be written alone.
                if (pXmlEnvio != null)
                {
                    pXmlEnvio.Save(_envio);
                }

                if (pXmlRetorno != null)
                {
                    pXmlRetorno.Save(_retorno);
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, without stack trace, and the method
                // returns normally.
                pConexao.WriteLineLog("Erro ao salvar os XMLs em disco", ex.Message, TipoMensagemLog.Erro);
            }
        }

        /// <summary>
        /// Writes to exact paths supplied by the caller. A null FileInfo fails inside the try and
        /// is logged like any other error.
        /// </summary>
        public static void SaveXml(PelvivioConnection pConexao, FileInfo pCaminhoXmlEnvio, FileInfo pCaminhoXmlRetorno, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno)
        {
            try
            {
                // Only the parent folders are derived here; the file names are used exactly as
                // given.
                string _directoryEnvio = Path.GetDirectoryName(pCaminhoXmlEnvio.FullName);
                string _directoryRetorno = Path.GetDirectoryName(pCaminhoXmlRetorno.FullName);

                if (!Directory.Exists(_directoryEnvio))
                {
                    Directory.CreateDirectory(_directoryEnvio);
                }
                if (!Directory.Exists(_directoryRetorno))
                {
                    Directory.CreateDirectory(_directoryRetorno);
                }

                if (pXmlEnvio != null)
                {
                    pXmlEnvio.Save(pCaminhoXmlEnvio.FullName);
                }

                if (pXmlRetorno != null)
                {
                    pXmlRetorno.Save(pCaminhoXmlRetorno.FullName);
                }
            }
            catch (Exception ex)
            {
                pConexao.WriteLineLog("Erro ao salvar os XMLs em disco", ex.Message, TipoMensagemLog.Erro);
            }
        }
    }
}
