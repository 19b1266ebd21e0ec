using System;
using System.IO;

namespace DrateVio.Virtual.Util
{
    public static class Arquivo
    {
        #region BuscaArquivo
        /// <summary>O arquivo no caminho, exista ele ou não (veja FileInfo.Exists).</summary>
        public static FileInfo BuscaArquivo(string pCaminho)
        {
            return new FileInfo(pCaminho);
        }
        #endregion

        #region GravarArquivo
        /// <summary>
        /// Grava o conteúdo em pDiretorio\pNome (criando as pastas) e marca o arquivo com a data de
        /// modificação dada, que é a que os chamadores comparam depois.
        /// </summary>
        public static void GravarArquivo(string pDiretorio, string pNome, byte[] pConteudo, DateTime pDataModificacao)
        {
            string lCaminho = Path.Combine(pDiretorio, pNome);
            Directory.CreateDirectory(Path.GetDirectoryName(lCaminho));
            File.WriteAllBytes(lCaminho, pConteudo);
            File.SetLastWriteTime(lCaminho, pDataModificacao);
        }
        #endregion

        #region StreamToByteArray
        public static byte[] StreamToByteArray(Stream pStream)
        {
            using (var lMemoria = new MemoryStream())
            {
                pStream.CopyTo(lMemoria);
                return lMemoria.ToArray();
            }
        }
        #endregion
    }
}
