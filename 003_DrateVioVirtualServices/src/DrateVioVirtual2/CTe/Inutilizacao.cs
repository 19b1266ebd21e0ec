/*
 * Sends a CT-e number-invalidation request and stores the reply. The constructor sets the services
 * and the signing tag name and hooks the handlers. Processing runs Retorno.RetornoInutilizacao in
 * a transaction, using parameters and configuration held by the base class.
 */
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.DrateVioVirtual2;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.CTe.Inutilizacao;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Util.Helpers;
using System;
using System.Net;
using System.Xml;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.CTe
{
    public class Inutilizacao : InutilizacaoBase
    {
        public Inutilizacao(PelvivioConnection pConexao) : base(pConexao)
        {
            TipoDocumento = Types.Enums.TipoDocumento.CTe;
            ServicoEnvio = Types.Enums.ServicoDocumentoEletronico.CteInutilizacao;
            ServicoRetorno = Types.Enums.ServicoDocumentoEletronico.CteInutilizacaoResultado;
            // The base receives "inutCTe" as the tag to sign.
            TagAssinar = "inutCTe";

            Transmitir += Inutilizacao_Transmitir;
            ProcessarRetorno += Inutilizacao_ProcessarRetorno;
        }

        /// <summary>
        /// Calls cteInutilizacaoCT with the same certificate, header, TLS and proxy setup as the
        /// other CT-e services.
        /// </summary>
        private void Inutilizacao_Transmitir(TransmitirXmlSefazEventArgs e)
        {
            using (CteInutilizacao wsInutilizacao = new CteInutilizacao())
            {
                cteCabecMsg _cteCabecMsg = new cteCabecMsg
                {
                    cUF = e.Configuracoes.CodigoIBGEEstado.ToString(),
                    versaoDados = e.Configuracoes.Versao
                };

                wsInutilizacao.ClientCertificates.Add(e.Certificado);
                wsInutilizacao.cteCabecMsgValue = _cteCabecMsg;
                wsInutilizacao.Url = e.Configuracoes.UrlWebService;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                wsInutilizacao.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(wsInutilizacao.cteInutilizacaoCT(e.XmlEnvio).OuterXml);

                e.XmlResposta = doc;
            }
        }

        private void Inutilizacao_ProcessarRetorno(ProcessarRetornoInutilizacaoSefazEventArgs e)
        {
            try
            {
                Conexao.BeginTransaction();

                using (BLL.DrateVioVirtual2.CTe.Retorno bllRetorno = new BLL.DrateVioVirtual2.CTe.Retorno(Conexao, e.Configuracoes))
                {
                    // Grupo, empresa, filial, unidade, série and user come from Parametros, and UF
                    // and the default number differentiator from Configuracao, not from the event.
                    // Both the sent XML and the reply are passed in.
                    e.RetornoProcessamento = bllRetorno.RetornoInutilizacao(Parametros.Grupo, Parametros.Empresa, Parametros.Filial, Parametros.Unidade, Configuracao.UF, Parametros.Serie, Parametros.CodigoUsuario, Configuracao.DiferenciadorNumeroPadrao, e.XmlEnvio, e.XmlResposta);
                }

                Conexao.CommitTransaction();
            }
            catch (Exception ex)
            {
                // On failure it rolls back, sets Sucesso to false and attaches the exception to
                // the message. This handler does not set a Rejeitar flag.
                Conexao.RollbackTransaction();

                e.RetornoProcessamento.Sucesso = false;
                e.RetornoProcessamento.SetMensagem("Ocorreu um erro ao tentar processar o retorno do CT-e", ex);
            }
        }
    }
}
