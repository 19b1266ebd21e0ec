/*
 * Queries the Sefaz for the status of a single MDF-e and records the answer. The constructor
 * subscribes a transmit handler and a processing handler that reads the reply the transmit handler
 * leaves in e.XmlResposta. The transmit handler calls the MDF-e Consulta web service with the
 * certificate, UF/version header, URL and proxy from e.Configuracoes. Processing depends on the
 * TipoProcessamento flags, and only the Completo case reaches the BLL Retorno. That call runs
 * inside a transaction on Conexao, which is rolled back and marked as failed on any exception.
 */
using System;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.DrateVioVirtual2.MDFe;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.MDFe.RecepcaoEvento;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Util.Helpers;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using DrateVio.Virtual.Services.WS.MDFe.Recepcao;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.MDFe
{
    /// <summary>
    /// Realiza a consulta da situação dos MDF-es na Sefaz
    /// </summary>
    public class ConsultaSituacao : ConsultaSituacaoBase
    {
        public ConsultaSituacao(PelvivioConnection pConexao)
            : base(pConexao)
        {
            TipoDocumento = Types.Enums.TipoDocumento.ManifestoEletronico;
            ServicoEnvio = ServicoDocumentoEletronico.ConsultaSituacaoMDFeEnvio;
            ServicoRetorno = ServicoDocumentoEletronico.ConsultaSituacaoMDFeRetorno;
            // Uses the document-level delegate and args, unlike the lot-based receipt and
            // reception classes.
            Transmitir += new TransmitirXmlDocumentoAddHandler(ConsultaSituacao_Transmitir);
            ProcessarRetorno += new ProcessarRetornoAddHandler(ConsultaSituacao_ProcessarRetorno);
        }

        private void ConsultaSituacao_Transmitir(TransmitirDocumentoSefazEventArgs e)
        {
            using (WS.MDFe.Consulta.MDFeConsulta ws = new WS.MDFe.Consulta.MDFeConsulta())
            {
                WS.MDFe.Consulta.mdfeCabecMsg cabecalho = new WS.MDFe.Consulta.mdfeCabecMsg
                {
                    cUF = e.Configuracoes.CodigoIBGEEstado.ToString(),
                    versaoDados = e.Configuracoes.Versao
                };
                ws.ClientCertificates.Add(e.Certificado);
                ws.mdfeCabecMsgValue = cabecalho;
                ws.Url = e.Configuracoes.UrlWebService;
                ws.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);
                // Process-wide TLS 1.2 setting, applied before the request opens its connection.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                XmlDocument xmlRetorno = new XmlDocument();
                // The reply node is re-parsed through its OuterXml into a fresh XmlDocument.
                xmlRetorno.LoadXml(ws.mdfeConsultaMDF(e.XmlEnvio).OuterXml);

                e.XmlResposta = xmlRetorno;
            }
        }

        private void ConsultaSituacao_ProcessarRetorno(ProcessarRetornoDocumentoSefazEventArgs e)
        {
            try
            {
                #region Verifica se deve ser processado

                // TipoProcessamento is a flags value; each bool tests whether one flag is set.
                bool Nenhum = TipoProcessamento.HasFlag(TipoProcessamentoConsulta.Nenhum);
                bool Documento = TipoProcessamento.HasFlag(TipoProcessamentoConsulta.Documento);
                bool Cancelamento = TipoProcessamento.HasFlag(TipoProcessamentoConsulta.Cancelamento);
                bool Eventos = TipoProcessamento.HasFlag(TipoProcessamentoConsulta.Eventos);
                // Completo also holds when all three separate flags are set, so
                // Documento|Cancelamento|Eventos reaches the same branch as Completo itself.
                bool Completo = TipoProcessamento.HasFlag(TipoProcessamentoConsulta.Completo) || (Documento && Cancelamento && Eventos);

                // Work happens only when Nenhum is not reported and at least one other flag is;
                // otherwise no transaction is opened and e is left as it came.
                if (!Nenhum && (Completo || Documento || Cancelamento || Eventos))
                {
                    #endregion

                    // Opened only after the flag checks, so the early exit above needs no
                    // rollback.
                    Conexao.BeginTransaction();

                    #region Consulta de Documento

                    if (Completo)
                    {
                        using (Retorno retorno = new Retorno(Conexao, Configuracao))
                        {
                            // The cast requires the args to carry a DocumentoEletronicoGenerico;
                            // any other type throws, which the catch below turns into a failed
                            // result. Its key fields select the MDF-e that
                            // Retorno.ConsultaSituacao updates.
                            DocumentoEletronicoGenerico documento = (DocumentoEletronicoGenerico)e.DocumentoEletronico;
                            e.RetornoProcessamento = retorno.ConsultaSituacao(
                                documento.Grupo,
                                documento.Empresa,
                                documento.Filial,
                                documento.Unidade,
                                documento.DiferenciadorNumero,
                                documento.Serie,
                                documento.NumeroSequencia,
                                e.XmlResposta,
                                e.Configuracoes.Versao
                            );
                        }
                    }

                    #endregion

                    Conexao.CommitTransaction();
                }
            }
            catch (Exception ex)
            {
                // Rolls back, reports Sucesso = false with the message and sets Rejeitar.
                Conexao.RollbackTransaction();
                e.RetornoProcessamento.Sucesso = false;
                e.RetornoProcessamento.SetMensagem("Ocorreu um erro ao tentar processar o retorno da consulta de situação do MDF-e", ex);
                e.Rejeitar = true;
            }
        }
    }
}
