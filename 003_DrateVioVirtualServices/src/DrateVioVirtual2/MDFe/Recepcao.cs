/*
 * Sends MDF-e lots to the Sefaz reception service and stores the result. The constructor sets the
 * document type, the service codes, the CaquEDICodigo and the tag to sign, then subscribes a
 * transmit handler and a processing handler. The transmit handler posts e.XmlEnvio to MDFeRecepcao
 * with the certificate, header and proxy from e.Configuracoes, and keeps the reply in
 * e.XmlResposta. The processing handler hands that reply, with the lot key, to the BLL Retorno
 * inside a database transaction.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using DrateVio.Virtual.BLL.DrateVioVirtual2.MDFe;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.MDFe.Recepcao;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Util.Helpers;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.MDFe
{
    /// <summary>
    /// Realiza o envio dos MDF-es para a Sefaz
    /// </summary>
    public class Recepcao : RecepcaoBase
    {
        public Recepcao(PelvivioConnection pConexao)
            : base(pConexao)
        {
            TipoDocumento = Types.Enums.TipoDocumento.ManifestoEletronico;
            ServicoEnvio = ServicoDocumentoEletronico.RecepcaoMDFeLoteEnvio;
            ServicoRetorno = ServicoDocumentoEletronico.RecepcaoMDFeLoteRetorno; 
            CaquEDICodigo = CaquEDICodigo.ManifestoEletronico;
            // Name of the element to be signed; "MDFe" here, whereas the MDF-e event class uses
            // "eventoMDFe".
            TagAssinar = "MDFe";
            Transmitir += new TransmitirXmlLoteAddHandler(Recepcao_Transmitir);
            ProcessarRetorno += new ProcessarRetornoAddHandler(Recepcao_ProcessarRetorno);
        }

        private void Recepcao_Transmitir(TransmitirLoteSefazEventArgs e)
        {
            using (WS.MDFe.Recepcao.MDFeRecepcao ws = new WS.MDFe.Recepcao.MDFeRecepcao())
            {
                mdfeCabecMsg cabecalho = new mdfeCabecMsg
                {
                    cUF = e.Configuracoes.CodigoIBGEEstado.ToString(),
                    versaoDados = e.Configuracoes.Versao
                };
                ws.ClientCertificates.Add(e.Certificado);
                ws.mdfeCabecMsgValue = cabecalho;
                ws.Url = e.Configuracoes.UrlWebService;
                ws.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);
                // Process-wide TLS 1.2 setting, applied before the request below.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                XmlDocument xmlRetorno = new XmlDocument();
                // The returned node is re-parsed from its OuterXml into a new XmlDocument.
                xmlRetorno.LoadXml(ws.mdfeRecepcaoLote(e.XmlEnvio).OuterXml);

                e.XmlResposta = xmlRetorno;
            }
        }

        private void Recepcao_ProcessarRetorno(ProcessarRetornoLoteSefazEventArgs e)
        {
            try
            {
                Conexao.BeginTransaction();
                using (Retorno retorno = new Retorno(Conexao, Configuracao))
                {
                    // The group, company, UF and lot number, together with the reply and the
                    // configured version, identify the lot that Retorno.Recepcao updates; unlike
                    // the receipt query, there is no out count and no reprocessing flag.
                    e.RetornoProcessamento = retorno.Recepcao(e.Grupo, e.Empresa, e.Uf, e.NumeroLote, e.XmlResposta, e.Configuracoes.Versao);
                }
                Conexao.CommitTransaction();
            }
            catch (Exception ex)
            {
                // Rolls back, marks RejeitadoProcessamento with the message and sets Rejeitar.
                Conexao.RollbackTransaction();
                e.RetornoProcessamento.SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.RejeitadoProcessamento;
                e.RetornoProcessamento.SetMensagem("Ocorreu um erro ao tentar processar o retorno do MDF-e", ex);
                e.Rejeitar = true;
            }
        }
    }
}
