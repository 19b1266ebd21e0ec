/*
 * Sends a batch of CT-e documents to the reception web service and stores the reply. The
 * constructor sets services, the EDI code, the signing tag "CTe" and asynchronous processing, then
 * hooks the handlers. Processing passes the reply to Retorno.Recepcao inside a transaction.
 */
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.DrateVioVirtual2;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.CTe.RecepcaoLote;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Util.Helpers;
using System;
using System.Net;
using System.Xml;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.CTe
{
    public class Recepcao : RecepcaoBase
    {
        public Recepcao(PelvivioConnection pConexao) : base(pConexao)
        {
            TipoDocumento = Types.Enums.TipoDocumento.CTe;
            ServicoEnvio = Types.Enums.ServicoDocumentoEletronico.CTeRecepcao;
            ServicoRetorno = Types.Enums.ServicoDocumentoEletronico.CteRecepcaoResultado;
            // The base receives the EDI code for electronic road cargo transport documents.
            CaquEDICodigo = Types.Enums.CaquEDICodigo.DocumentoFiscalEletronicoDeTransporteRodoviarioDeCarga;
            TagAssinar = "CTe";

            Transmitir += Recepcao_Transmitir;
            ProcessarRetorno += Recepcao_ProcessarRetorno;
            // TipoProcessamento is set last, after the handlers are attached, and marks this
            // service as asynchronous for the base.
            TipoProcessamento = Types.Enums.TipoProcessamentoSEFAZ.Assincrono;
        }

        private void Recepcao_Transmitir(TransmitirLoteSefazEventArgs e)
        {
            using (CteRecepcao wsRecepcao = new CteRecepcao())
            {
                cteCabecMsg _cteCabecMsg = new cteCabecMsg
                {
                    cUF = e.Configuracoes.CodigoIBGEEstado.ToString(),
                    versaoDados = e.Configuracoes.Versao
                };

                wsRecepcao.ClientCertificates.Add(e.Certificado);
                wsRecepcao.cteCabecMsgValue = _cteCabecMsg;
                wsRecepcao.Url = e.Configuracoes.UrlWebService;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                wsRecepcao.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                XmlDocument doc = new XmlDocument();
                // cteRecepcaoLote receives the whole lot XML, and its reply is copied into a
                // standalone XmlDocument.
                doc.LoadXml(wsRecepcao.cteRecepcaoLote(e.XmlEnvio).OuterXml);

                e.XmlResposta = doc;
            }
        }

        private void Recepcao_ProcessarRetorno(ProcessarRetornoLoteSefazEventArgs e)
        {
            try
            {
                Conexao.BeginTransaction();
                using (BLL.DrateVioVirtual2.CTe.Retorno bllRetorno = new BLL.DrateVioVirtual2.CTe.Retorno(Conexao, e.Configuracoes))
                {
                    // The lot is identified to Retorno by grupo, empresa, UF and lot number from
                    // the event.
                    e.RetornoProcessamento = bllRetorno.Recepcao(e.Grupo, e.Empresa, e.Uf, e.NumeroLote, e.XmlResposta);
                }
                Conexao.CommitTransaction();
            }
            catch (Exception ex)
            {
                // After the rollback, the result is marked as FalhaRetornoProcessamento with the
                // exception attached, and Rejeitar is set.
                Conexao.RollbackTransaction();

                e.RetornoProcessamento.SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.FalhaRetornoProcessamento;
                e.RetornoProcessamento.SetMensagem("Ocorreu um erro ao tentar processar o retorno do CT-e", ex);
                e.Rejeitar = true;
            }
        }
    }
}
