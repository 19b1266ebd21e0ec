using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Xml;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.DrateVioVirtual2;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2.DFe
{
    /// <summary>
    /// O retorno da distribuição de DF-e (retDistDFeInt): cada documento fiscal completo que veio (docZip do
    /// schema procNFe, em base64 compactado com gzip) é gravado como XML da NF-e importado do SEFAZ
    /// (xmldocumentoeletronico, origem 3 como a consulta do SimConsulta).
    /// </summary>
    public class Retorno : BaseBLL
    {
        #region Constantes
        private const int DocumentoLocalizado = 138;
        private const int OrigemSefaz = 3;
        #endregion

        #region Construtores
        public Retorno(PelvivioConnection pConexao, IConfiguracao pConfiguracao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// Grava as NF-e que o retorno trouxe. Sucesso quando o SEFAZ localizou documentos (cStat 138) e
        /// ao menos uma NF-e completa foi gravada; a descrição traz o código e o motivo e as chaves gravadas.
        /// </summary>
        public RetornoDrateVioVirtual2Simples DownloadNFe(int pGrupo, int pEmpresa, int pFilial, XmlDocument pXmlResposta)
        {
            XmlElement lRaiz = (XmlElement)pXmlResposta.SelectSingleNode("//*[local-name()='retDistDFeInt']");
            if (lRaiz == null)
                throw new XmlException("O retorno do SEFAZ não contém o elemento retDistDFeInt.");
            int lStatus = Convert.ToInt32(lRaiz.SelectSingleNode("*[local-name()='cStat']").InnerText);
            string lDescricao = lStatus + " - " + lRaiz.SelectSingleNode("*[local-name()='xMotivo']").InnerText;
            if (lStatus != DocumentoLocalizado)
                return new RetornoDrateVioVirtual2Simples(false, lDescricao);

            List<string> lChaves = new List<string>();
            foreach (XmlElement lDocumento in lRaiz.SelectNodes("*[local-name()='loteDistDFeInt']/*[local-name()='docZip']"))
            {
                if (!lDocumento.GetAttribute("schema").StartsWith("procNFe", StringComparison.OrdinalIgnoreCase))
                    continue;
                Util.ArquivoTexto lArquivo = new Util.ArquivoTexto() { Nome = "NSU" + lDocumento.GetAttribute("NSU") + ".xml", Conteudo = Descompactar(lDocumento.InnerText) };
                Types.XmlDocumentoEletronico lImportado = new Types.XmlDocumentoEletronico();
                if (XmlDocumentoEletronico.ImportaXmlDocumentoEletronicoSEFAZ(this.Conexao, pGrupo, pEmpresa, pFilial, lArquivo, ref lImportado, OrigemSefaz) > 0)
                    lChaves.Add(lImportado.ChaveAcesso);
            }
            if (lChaves.Count == 0)
                return new RetornoDrateVioVirtual2Simples(false, lDescricao + ": nenhuma NF-e completa no retorno.");
            return new RetornoDrateVioVirtual2Simples(true, lDescricao + ": " + string.Join(", ", lChaves.ToArray()));
        }
        #endregion

        #region Métodos Privados
        /// <summary>O texto UTF-8 do conteúdo gzip em base64 pBase64.</summary>
        private static string Descompactar(string pBase64)
        {
            using (MemoryStream lEntrada = new MemoryStream(Convert.FromBase64String(pBase64.Trim())))
            using (GZipStream lGzip = new GZipStream(lEntrada, CompressionMode.Decompress))
            using (StreamReader lLeitor = new StreamReader(lGzip, Encoding.UTF8))
                return lLeitor.ReadToEnd();
        }
        #endregion
    }
}
