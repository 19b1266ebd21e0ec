using System.Xml;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2
{
    /// <summary>The XML produced for sending, or why it could not be produced (ContemErros, MensagemErro).</summary>
    public class RetornoGeracaoXml
    {
        #region Construtores
        public RetornoGeracaoXml(FormaGeracaoXml pFormaGeracao)
        {
            this.FormaGeracao = pFormaGeracao;
        }
        #endregion

        #region Propriedades
        public FormaGeracaoXml FormaGeracao { get; set; }
        public XmlDocument XmlGerado { get; set; }
        public bool ContemErros { get; set; }
        public string MensagemErro { get; set; }
        public Types.LoteExportacaoEdi LoteExportacaoEdi { get; set; }
        #endregion

        #region Métodos
        /// <summary>O XML gerado passa a ser pXml.</summary>
        public void LoadXml(string pXml)
        {
            this.XmlGerado = new XmlDocument();
            this.XmlGerado.LoadXml(pXml);
        }
        #endregion
    }
}
