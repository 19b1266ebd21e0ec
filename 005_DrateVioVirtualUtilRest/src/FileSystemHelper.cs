using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using DrateVio.Virtual.Util.Enums;

namespace DrateVio.Virtual.Util
{
    /// <summary>
    /// Grava em disco o envio e o retorno das chamadas aos parceiros, em
    /// &lt;base&gt;\ServiceName\PartnerName\&lt;pastas de data&gt;\PartnerServiceName. A base vem da
    /// configuração "DrateVio.DiretorioXml" (senão, a pasta temporária do sistema).
    /// </summary>
    public class FileSystemHelper : IDisposable
    {
        #region Propriedades
        public DirectoryStyle DirectoryStyle { get; set; }
        public string ServiceName { get; set; }
        public string PartnerName { get; set; }
        public string PartnerServiceName { get; set; }
        #endregion

        #region SaveXml
        public void SaveXml(string pComplementoNome, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno)
        {
            this.SaveXml(pComplementoNome, pXmlEnvio == null ? null : pXmlEnvio.OuterXml, pXmlRetorno == null ? null : pXmlRetorno.OuterXml);
        }

        /// <summary>
        /// Grava cada texto que não é nulo num arquivo próprio (Envio/Retorno), com a hora no nome
        /// para que gravações seguidas não se sobreponham. Texto XML vai em .xml, o resto em .json.
        /// </summary>
        public void SaveXml(string pComplementoNome, string pEnvio, string pRetorno)
        {
            DateTime lAgora = DateTime.Now;
            string lDiretorio = this.MontaDiretorio(lAgora);
            Directory.CreateDirectory(lDiretorio);

            string lNome = lAgora.ToString("HHmmssfff") + (string.IsNullOrEmpty(pComplementoNome) ? string.Empty : "_" + pComplementoNome);
            GravaArquivo(lDiretorio, lNome + "_Envio", pEnvio);
            GravaArquivo(lDiretorio, lNome + "_Retorno", pRetorno);
        }
        #endregion

        #region Metodos privados
        private string MontaDiretorio(DateTime pData)
        {
            string lBase = ConfigurationManager.AppSettings["DrateVio.DiretorioXml"];
            if (string.IsNullOrEmpty(lBase))
                lBase = Path.Combine(Path.GetTempPath(), "DrateVio", "Xml");

            string lData;
            switch (this.DirectoryStyle)
            {
                case DirectoryStyle.YearMonth:
                    lData = Path.Combine(pData.ToString("yyyy"), pData.ToString("MM"));
                    break;
                case DirectoryStyle.YearMonthDay:
                    lData = Path.Combine(pData.ToString("yyyy"), pData.ToString("MM"), pData.ToString("dd"));
                    break;
                case DirectoryStyle.ByDay:
                    lData = pData.ToString("ddMMyyyy");
                    break;
                case DirectoryStyle.Directory_ymdhms:
                    lData = Path.Combine(pData.ToString("yyyy"), pData.ToString("MM"), pData.ToString("dd"), pData.ToString("HHmm"));
                    break;
                case DirectoryStyle.Weekly:
                    int lSemana = CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(pData, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
                    lData = Path.Combine(pData.ToString("yyyy"), "S" + lSemana.ToString("00"));
                    break;
                default:
                    lData = string.Empty;
                    break;
            }

            return Path.Combine(lBase, this.ServiceName ?? string.Empty, this.PartnerName ?? string.Empty, lData, this.PartnerServiceName ?? string.Empty);
        }

        private static void GravaArquivo(string pDiretorio, string pNome, string pConteudo)
        {
            if (pConteudo == null)
                return;
            string lExtensao = pConteudo.TrimStart().StartsWith("<") ? ".xml" : ".json";
            File.WriteAllText(Path.Combine(pDiretorio, pNome + lExtensao), pConteudo, new UTF8Encoding(false));
        }
        #endregion

        #region IDisposable
        /// <summary>Nada fica aberto entre as gravações; existe para os blocos using dos chamadores.</summary>
        public void Dispose()
        {
        }
        #endregion
    }
}
