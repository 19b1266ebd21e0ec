/*
 * Queries the CT-e status service. ConsultaStatusServicoBase runs the flow and raises Transmitir;
 * this class only sets the document type and service kinds and supplies the web-service call for
 * that event.
 */
using DrateVio.Virtual.BLL.DrateVioVirtual2;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.CTe.StatusServico;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Helpers;
using System.Net;
using System.Xml;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.CTe
{
    public class ConsultaStatusServico : ConsultaStatusServicoBase
    {
        #region Construtor

        public ConsultaStatusServico(PelvivioConnection pConexao)
            : base(pConexao)
        {
            TipoDocumento = TipoDocumento.CTe;
            ServicoEnvio = ServicoDocumentoEletronico.CTeStatusServico;
            ServicoRetorno = ServicoDocumentoEletronico.CTeStatusServicoRetorno;

            // The handler fills e.XmlResposta, which is how the reply is handed back to the base
            // class.
            Transmitir += new TransmitirXmlGenericoAddHandler(Inutilizacao_Transmitir);
        }

        #endregion Construtor

        #region Status Servico

        /// <summary>
        /// Transmitir o xml para a Sefaz
        /// </summary>
        /// <param name="e"></param>
        private void Inutilizacao_Transmitir(TransmitirXmlSefazEventArgs e)
        {
            using (CteStatusServico statusServico = new CteStatusServico())
            {
                cteCabecMsg cabecalho = new DrateVio.Virtual.Services.WS.CTe.StatusServico.cteCabecMsg { cUF = e.Configuracoes.CodigoIBGEEstado.ToString(), versaoDados = e.Configuracoes.Versao };
                statusServico.ClientCertificates.Add(e.Certificado);
                statusServico.cteCabecMsgValue = cabecalho;
                statusServico.Url = e.Configuracoes.UrlWebService;
                // SecurityProtocol is a process-wide static, so this forces TLS 1.2 for every
                // later HttpWebRequest connection in the application, not just for this client.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                statusServico.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                XmlDocument xmlResposta = new XmlDocument();
                // The service's reply node is re-parsed into a new XmlDocument through OuterXml
                // before it is handed back through the event arguments.
                xmlResposta.LoadXml(statusServico
                            .cteStatusServicoCT(e.XmlEnvio)
                            .OuterXml);

                e.XmlResposta = xmlResposta;                
            }
        }

        #endregion
    }
}
