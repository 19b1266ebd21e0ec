/*
 * Sends CT-e events to the SEFAZ reception-event service. RecepcaoEventoBase drives the flow using
 * the settings assigned in the constructor. This class supplies the two event handlers:
 * Recepcao_Transmitir performs the SOAP call and hands the reply back on the event arguments, and
 * Recepcao_ProcessarRetorno records the reply in the database inside a transaction.
 */
using DrateVio.Virtual.BLL.DrateVioVirtual2;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.CTe.RecepcaoEvento;
using DrateVio.Virtual.Types.DrateVioVirtual2.Enums;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Helpers;
using System;
using System.Net;
using System.Xml;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.CTe
{
    public class RecepcaoEvento : RecepcaoEventoBase
    {
        #region Construtor

        /// <summary>
        /// Inicializa uma nova instância da classe RecepcaoEvento
        /// </summary>
        /// <param name="pConexao"></param>
        public RecepcaoEvento(PelvivioConnection pConexao)
            : base(pConexao)
        {
            TipoDocumento = TipoDocumento.CTe;
            ServicoEnvio = ServicoDocumentoEletronico.CTeRecepcaoEvento;
            ServicoRetorno = ServicoDocumentoEletronico.CTeRecepcaoEventoRetorno;

            // Suffixes the base class uses for the saved request and reply files.
            SufixoArquivoEnvio = "-ped-eve";
            SufixoArquivoRetorno = "-env";

            CaquEDICodigo = CaquEDICodigo.CTe_EventoRecepcao;
            // Name of the element the base class signs. For CT-e events it is eventoCTe, while the
            // NF-e CCe path signs evento.
            TagAssinar = "eventoCTe";

            Transmitir += Recepcao_Transmitir;
            ProcessarRetorno += Recepcao_ProcessarRetorno;
        }

        #endregion Construtor

        #region Recepcao

        /// <summary>
        /// Transmitir o xml para a Sefaz
        /// </summary>
        /// <param name="e"></param>
        private void Recepcao_Transmitir(TransmitirXmlSefazEventArgs e)
        {
            using (CteRecepcaoEvento recepcaoCte = new CteRecepcaoEvento())
            {
                cteCabecMsg cabecalho = new DrateVio.Virtual.Services.WS.CTe.RecepcaoEvento.cteCabecMsg { cUF = e.Configuracoes.CodigoIBGEEstado.ToString(), versaoDados = e.Configuracoes.Versao };
                recepcaoCte.ClientCertificates.Add(e.Certificado);
                recepcaoCte.cteCabecMsgValue = cabecalho;
                recepcaoCte.Url = e.Configuracoes.UrlWebService;
                // Process-wide setting that forces TLS 1.2 for every later connection in the
                // application, not only for this client.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                recepcaoCte.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                XmlDocument xmlResposta = new XmlDocument();
                xmlResposta.LoadXml(recepcaoCte
                            .cteRecepcaoEvento(e.XmlEnvio)
                            .OuterXml);

                e.XmlResposta = xmlResposta;
            }
        }

        /// <summary>
        /// Processar o retorno da Sefaz
        /// </summary>
        /// <param name="e"></param>
        private void Recepcao_ProcessarRetorno(ProcessarRetornoEventoSefazEventArgs e)
        {
            try
            {
                base.Conexao.BeginTransaction();

                // The business-layer Retorno takes the Configuracao held by the base class, so it
                // reads the same settings that were used for transmission.
                using (DrateVio.Virtual.BLL.DrateVioVirtual2.CTe.Retorno retornoCTe = new DrateVio.Virtual.BLL.DrateVioVirtual2.CTe.Retorno(base.Conexao, Configuracao))
                {
                    // Overwrites the result object on the event arguments. If RecepcaoEvento
                    // throws, the catches below edit whatever object was already there.
                    e.RetornoProcessamento = retornoCTe.RecepcaoEvento(e.Propriedades, e.XmlResposta);
                }

                base.Conexao.CommitTransaction();
            }
            catch (NotImplementedException ex)
            {
                // NotImplementedException is the one case that sets Rejeitar to false; the result
                // is still marked as an error and the transaction is rolled back.
                base.Conexao.RollbackTransaction();
                e.RetornoProcessamento.SituacaoProcessamento = SituacaoProcessamento.ErroNoProcessamento;
                e.RetornoProcessamento.SetMensagem("Ocorreu um erro ao tentar processar o retorno do CT-e", ex);
                e.Rejeitar = false;
            }
            catch (Exception ex)
            {
                // Any other failure rolls back and sets Rejeitar to true for the base class to act
                // on.
                base.Conexao.RollbackTransaction();
                e.RetornoProcessamento.SituacaoProcessamento = SituacaoProcessamento.ErroNoProcessamento;
                e.RetornoProcessamento.SetMensagem("Ocorreu um erro ao tentar processar o retorno do CT-e", ex);
                e.Rejeitar = true;
            }
        }

        #endregion
    }
}
