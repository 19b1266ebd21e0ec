/*
 * Sends an MDF-e lot receipt query to the Sefaz and stores the answer, in two steps wired as event
 * handlers. The transmit handler posts e.XmlEnvio to the MDF-e RetRecepcao web service, using the
 * client certificate, UF/version header, URL and proxy from e.Configuracoes, and puts the reply in
 * e.XmlResposta. The processing handler passes that reply, with the lot key, to the BLL Retorno
 * inside a database transaction on the shared Conexao. It then flags the lot for reprocessing or
 * rejection.
 */
using System;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.DrateVioVirtual2.MDFe;

using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Services.WS.MDFe.Recepcao;
using DrateVio.Virtual.Util.Helpers;
using System.Security.Cryptography.X509Certificates;
using System.Xml;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.MDFe
{
    /// <summary>
    /// Realiza a consulta do recibo dos lotes de MDF-e na Sefaz
    /// </summary>
    public class ConsultaRecibo : ConsultaReciboBase
    {
        /// <summary>
        /// Fixes the document type and the send/return service codes, then subscribes both
        /// handlers; they run only when Transmitir and ProcessarRetorno are raised.
        /// </summary>
        public ConsultaRecibo(PelvivioConnection pConexao)
            : base(pConexao)
        {
            TipoDocumento = Types.Enums.TipoDocumento.ManifestoEletronico;
            ServicoEnvio = ServicoDocumentoEletronico.ConsultaReciboMDFeEnvio;
            ServicoRetorno = ServicoDocumentoEletronico.ConsultaReciboMDFeRetorno;
            Transmitir += new TransmitirXmlLoteAddHandler(ConsultaRecibo_Transmitir);
            ProcessarRetorno += new ProcessarRetornoAddHandler(ConsultaRecibo_ProcessarRetorno);
        }

        private void ConsultaRecibo_Transmitir(TransmitirLoteSefazEventArgs e)
        {
            using (WS.MDFe.RetRecepcao.MDFeRetRecepcao ws = new WS.MDFe.RetRecepcao.MDFeRetRecepcao())
            {
                WS.MDFe.RetRecepcao.mdfeCabecMsg cabecalho = new WS.MDFe.RetRecepcao.mdfeCabecMsg
                {
                    cUF = e.Configuracoes.CodigoIBGEEstado.ToString(),
                    versaoDados = e.Configuracoes.Versao
                };
                ws.ClientCertificates.Add(e.Certificado);
                ws.mdfeCabecMsgValue = cabecalho;
                ws.Url = e.Configuracoes.UrlWebService;
                ws.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);
                // SecurityProtocol is process-wide in .NET, so this forces TLS 1.2 for every later
                // connection, not just this call; it has to be set before the request below opens
                // its connection.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                XmlDocument xmlRetorno = new XmlDocument();
                // OuterXml re-serialises the returned node and LoadXml parses it into a new
                // standalone XmlDocument, which is what e.XmlResposta ends up holding.
                xmlRetorno.LoadXml(ws.mdfeRetRecepcao(e.XmlEnvio).OuterXml);

                e.XmlResposta = xmlRetorno;
            }
        }

        private void ConsultaRecibo_ProcessarRetorno(ProcessarRetornoLoteSefazEventArgs e)
        {
            try
            {
                // Filled through the out parameter of Retorno.ConsultaRecibo.
                long MdfeEliminado = 0;

                Conexao.BeginTransaction();
                using (Retorno retorno = new Retorno(Conexao, Configuracao))
                {
                    e.RetornoProcessamento = retorno.ConsultaRecibo(e.Grupo, e.Empresa, e.Uf, e.NumeroLote, e.XmlResposta, e.Configuracoes.Versao, out MdfeEliminado);
                }
                Conexao.CommitTransaction();

                // Checked only after a successful commit: a count of 2 sets Reprocessar, while 0
                // leaves it as it was; an exception skips this check entirely.
                if (MdfeEliminado > 0)
                    e.Reprocessar = true;
            }
            catch (Exception ex)
            {
                // Undoes whatever the BLL wrote, then records the rejection and message on
                // whatever RetornoProcessamento the args already hold.
                Conexao.RollbackTransaction();
                e.RetornoProcessamento.SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.RejeitadoProcessamento;
                e.RetornoProcessamento.SetMensagem("Ocorreu um erro ao tentar processar o retorno do MDF-e", ex);
                e.Rejeitar = true;
            }
        }
    }
}
