using System;
using System.Xml;
using DrateVio.Virtual.OpenAccess;
using static DrateVio.Virtual.BLL.DrateVioVirtual2.XmlExtractorSefaz;
using DrateVio.Virtual.Types.DrateVioVirtual2;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2.DFe
{
    /// <summary>
    /// O pedido de distribuição de DF-e (distDFeInt) de uma NF-e pela sua chave, em nome da filial: ambiente e
    /// versão da configuração, a UF autora pelo código do IBGE do estado da filial e o CNPJ da filial.
    /// </summary>
    public class ArquivoXml : BaseBLL
    {
        #region Construtores
        public ArquivoXml(PelvivioConnection pConexao, IConfiguracao pConfiguracao) : base(pConexao)
        {
            this.Configuracao = pConfiguracao;
        }
        #endregion

        #region Propriedades
        private IConfiguracao Configuracao { get; set; }
        #endregion

        #region Métodos Públicos
        /// <summary>O distDFeInt (consChNFe) da chave pChaveAcesso; uma filial sem CNPJ ou cujo estado não tem código do IBGE lança exceção.</summary>
        public RetornoGeracaoXml GerarXml(int pGrupo, int pEmpresa, int pFilial, string pChaveAcesso)
        {
            Types.Filial lFilial = new Filial(this.Conexao).Select(pGrupo, pEmpresa, pFilial);
            if (string.IsNullOrEmpty(lFilial.Cnpj))
                throw new Exception(string.Format("A filial {0} não tem CNPJ.", pFilial));
            object lCodigoUF = this.Escalar("select codigoibge from estado where uf = @uf and codigoibge is not null limit 1", Parametro("uf", lFilial.Uf));
            if (lCodigoUF == null)
                throw new Exception(string.Format("O estado {0} da filial {1} não tem código do IBGE.", lFilial.Uf, pFilial));

            XmlDocument lXml = new XmlDocument();
            XmlElement lRaiz = lXml.CreateElement("distDFeInt", NamespaceNFe);
            lRaiz.SetAttribute("versao", this.Configuracao.Versao);
            lXml.AppendChild(lRaiz);
            Filho(lRaiz, "tpAmb", ((int)this.Configuracao.AmbienteEmissao).ToString());
            Filho(lRaiz, "cUFAutor", lCodigoUF.ToString());
            Filho(lRaiz, "CNPJ", lFilial.Cnpj);
            Filho(Filho(lRaiz, "consChNFe", null), "chNFe", pChaveAcesso);

            return new RetornoGeracaoXml(FormaGeracaoXml.ViaBllGeneratorXml) { XmlGerado = lXml };
        }
        #endregion
    }
}
