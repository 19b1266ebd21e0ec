using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Util;

namespace DrateVio.Virtual.Services.DrateVioVirtual2
{
    /// <summary>
    /// Asks the authority whether its service is running (consStatServ). A subclass sets the
    /// document type and services and attaches Transmitir, which puts the reply in XmlResposta.
    /// The service counts as running only when the reply's cStat is 107 ("Serviço em Operação").
    /// </summary>
    public abstract class ConsultaStatusServicoBase : ServiceBase
    {
        #region Constantes
        /// <summary>cStat of a service in operation.</summary>
        public const string CodigoServicoEmOperacao = "107";
        #endregion

        #region Eventos
        public event TransmitirXmlGenericoAddHandler Transmitir;
        #endregion

        #region Construtores
        protected ConsultaStatusServicoBase(PelvivioConnection pConexao)
            : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// The state of the service of the unit's state (or of the contingency service
        /// pServicoVirtualContingencia, "00" the state's own): Sucesso when it is running, and the
        /// authority's reason (xMotivo) in DescricaoRetorno.
        /// </summary>
        public RetornoDrateVioVirtual2Simples Consultar(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pServicoVirtualContingencia = "")
        {
            var lRetorno = new RetornoDrateVioVirtual2Simples();
            if (this.Transmitir == null)
                return new RetornoDrateVioVirtual2Simples(false, "O evento \"Transmitir\" precisa ser informado.");

            try
            {
                this.Configuracao.Carregar(this.TipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, this.ServicoEnvio, pServicoVirtualContingencia);
            }
            catch (Exception ex)
            {
                lRetorno.SetMensagem("Ocorreu um erro ao Carregar as Configurações", ex);
                return lRetorno;
            }

            XmlDocument lXmlEnvio = this.GerarXmlStatusServico();
            XmlDocument lXmlResposta;
            try
            {
                lXmlResposta = this.ValidarTransmitir(this.Transmitir, CertificadoDigital.GetCertificado(this.Configuracao.SerialCertificadoDigital), lXmlEnvio);
            }
            catch (Exception ex)
            {
                lRetorno.SetMensagem("Ocorreu um erro na transmissão do arquivo", ex);
                return lRetorno;
            }

            string lNome = DateTime.Now.ToString("yyyyMMddHHmmss");
            using (var lArquivos = new BLL.DrateVioVirtual2.FileSystem(pGrupo, pEmpresa))
            {
                lArquivos.Save(this.ServicoEnvio, lNome + "-ped-sta.xml", lXmlEnvio);
                lArquivos.Save(this.ServicoRetorno, lNome + "-sta.xml", lXmlResposta);
            }

            Match lStatus = Regex.Match(lXmlResposta == null ? string.Empty : lXmlResposta.OuterXml, @"<cStat>(?<cStat>\d{3})</cStat>.*?<xMotivo>(?<xMotivo>.*?)</xMotivo>", RegexOptions.IgnoreCase);
            lRetorno.Sucesso = lStatus.Groups["cStat"].Value == CodigoServicoEmOperacao;
            lRetorno.DescricaoRetorno = lStatus.Success ? lStatus.Groups["xMotivo"].Value : "O retorno do serviço não informa a situação (cStat).";
            return lRetorno;
        }
        #endregion

        #region Métodos Privados
        /// <summary>consStatServ (NF-e, with the state's cUF), consStatServCte or consStatServMDFe, in the configured version and environment.</summary>
        private XmlDocument GerarXmlStatusServico()
        {
            string lSigla = BLL.DocumentoEletronicoLote.SiglaDocumento(this.TipoDocumento);
            string lRaiz = lSigla == "NFe" ? "consStatServ" : "consStatServ" + (lSigla == "CTe" ? "Cte" : lSigla);

            var lXml = new StringBuilder();
            lXml.AppendFormat("<{0} xmlns=\"http://www.portalfiscal.inf.br/{1}\" versao=\"{2}\">", lRaiz, lSigla.ToLower(), this.Configuracao.Versao);
            lXml.AppendFormat("<tpAmb>{0}</tpAmb>", (int)this.Configuracao.AmbienteEmissao);
            if (lSigla == "NFe")
                lXml.AppendFormat("<cUF>{0}</cUF>", this.Configuracao.CodigoIBGEEstado);
            lXml.Append("<xServ>STATUS</xServ>");
            lXml.AppendFormat("</{0}>", lRaiz);

            var lDocumento = new XmlDocument();
            lDocumento.LoadXml(lXml.ToString());
            return lDocumento;
        }
        #endregion
    }
}
