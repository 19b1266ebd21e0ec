/*
 * Sends MDF-e events to the Sefaz and records the answer for each event lot. The constructor fixes
 * the service codes, the request and reply suffixes, the CaquEDICodigo and the signed tag, then
 * subscribes the generic XML transmit handler and the event processing handler. The transmit
 * handler calls MDFeRecepcaoEvento with the certificate, UF/version header, URL and proxy from
 * e.Configuracoes, and stores the reply in e.XmlResposta. The processing handler passes that reply
 * to Retorno.RecepcaoEvento, keyed by the lot in e.Propriedades, inside a transaction on Conexao.
 */
using System;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.DrateVioVirtual2.MDFe;

using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Util.Helpers;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using DrateVio.Virtual.Services.WS.MDFe.RecepcaoEvento;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.MDFe
{
    /// <summary>
    /// Realiza o envio dos eventos dos MDF-es para a Sefaz
    /// </summary>
    public class RecepcaoEvento : RecepcaoEventoBase
    {
        public RecepcaoEvento(PelvivioConnection pConexao)
            : base(pConexao)
        {
            TipoDocumento = Types.Enums.TipoDocumento.ManifestoEletronico;
            ServicoEnvio = ServicoDocumentoEletronico.EventosEnvio;
            ServicoRetorno = ServicoDocumentoEletronico.EventosRetorno;
            // The request and reply suffixes are the same values the NF-e event class sets.
            SufixoArquivoEnvio = "-ped-eve";
            SufixoArquivoRetorno = "-env";
            CaquEDICodigo = CaquEDICodigo.EventoManifestoEletronico;
            // The element signed before sending is eventoMDFe, not the MDFe used for lot
            // reception.
            TagAssinar = "eventoMDFe";
            Transmitir += new TransmitirXmlGenericoAddHandler(Recepcao_Transmitir);
            ProcessarRetorno += new ProcessarRetornoAddHandler(Recepcao_ProcessarRetorno);
        }

        private void Recepcao_Transmitir(TransmitirXmlSefazEventArgs e)
        {
            using (WS.MDFe.RecepcaoEvento.MDFeRecepcaoEvento ws = new WS.MDFe.RecepcaoEvento.MDFeRecepcaoEvento())
            {
                mdfeCabecMsg cabecalho = new mdfeCabecMsg
                {
                    cUF = e.Configuracoes.CodigoIBGEEstado.ToString(),
                    versaoDados = e.Configuracoes.Versao
                };
                ws.ClientCertificates.Add(e.Certificado);
                ws.mdfeCabecMsgValue = cabecalho;
                ws.Url = e.Configuracoes.UrlWebService;
                // Process-wide TLS 1.2 setting; it only has to come before the web call below.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                ws.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);
                XmlDocument xmlRetorno = new XmlDocument();
                // The reply node is re-parsed through OuterXml into a standalone XmlDocument.
                xmlRetorno.LoadXml(ws.mdfeRecepcaoEvento(e.XmlEnvio).OuterXml);

                e.XmlResposta = xmlRetorno;
            }
        }

        private void Recepcao_ProcessarRetorno(ProcessarRetornoEventoSefazEventArgs e)
        {
            try
            {
                Conexao.BeginTransaction();
                using (Retorno retorno = new Retorno(Conexao, Configuracao))
                {
                    // The lot key comes from e.Propriedades.Lote rather than from flat fields on
                    // the args, as it does in the lot-based classes.
                    e.RetornoProcessamento = retorno.RecepcaoEvento(
                        e.Propriedades.Lote.Grupo,
                        e.Propriedades.Lote.Empresa,
                        e.Propriedades.Lote.UF,
                        e.Propriedades.Lote.NumeroLote,
                        e.XmlResposta,
                        e.Configuracoes.Versao);
                }
                Conexao.CommitTransaction();
            }
            catch (NotImplementedException ex)
            {
                Conexao.RollbackTransaction();
                e.RetornoProcessamento.SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.RejeitadoProcessamento;
                e.RetornoProcessamento.SetMensagem("Ocorreu um erro ao tentar processar o retorno do MDF-e", ex);
                e.Rejeitar = false;
            }
            catch (Exception ex)
            {
                // Every other exception rolls back, marks RejeitadoProcessamento and sets
                // Rejeitar.
                Conexao.RollbackTransaction();
                e.RetornoProcessamento.SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.RejeitadoProcessamento;
                e.RetornoProcessamento.SetMensagem("Ocorreu um erro ao tentar processar o retorno do MDF-e", ex);
                e.Rejeitar = true;
            }
        }
    }
}
