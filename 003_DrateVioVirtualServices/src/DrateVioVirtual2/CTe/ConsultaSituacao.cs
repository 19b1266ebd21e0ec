/*
 * Checks the situation of a single CT-e at the web service and, depending on TipoProcessamento
 * flags, stores the reply. The constructor sets the document type and services and hooks a
 * transmit handler and a processing handler. Processing opens a transaction only when the flags
 * ask for data work. Full consultation, or all three partial flags together, goes to
 * Retorno.ConsultaSituacao; events alone go to event synchronization.
 */
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.DrateVioVirtual2;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.CTe.Consulta;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Util.Helpers;
using System;
using System.Net;
using System.Xml;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.CTe
{
    public class ConsultaSituacao : ConsultaSituacaoBase
    {
        /// <summary>
        /// Without a processing type, Nenhum is used. The processing handler then opens no
        /// transaction and makes no Retorno call.
        /// </summary>
        public ConsultaSituacao(PelvivioConnection pConexao) : this(pConexao, TipoProcessamentoConsulta.Nenhum)
        {
        }

        public ConsultaSituacao(PelvivioConnection pConexao, TipoProcessamentoConsulta pTipoProcessamento) : base(pConexao)
        {
            TipoDocumento = Types.Enums.TipoDocumento.CTe;            
            TipoProcessamento = pTipoProcessamento;
            ServicoEnvio = Types.Enums.ServicoDocumentoEletronico.CteConsulta;
            ServicoRetorno = Types.Enums.ServicoDocumentoEletronico.CteConsultaResultado;

            Transmitir += ConsultaSituacao_Transmitir;
            ProcessarRetorno += ConsultaSituacao_ProcessarRetorno;
        }

        /// <summary>
        /// Same call pattern as the other CT-e services: certificate, header, URL, TLS 1.2 and
        /// proxy, then the reply copied into e.XmlResposta.
        /// </summary>
        private void ConsultaSituacao_Transmitir(TransmitirDocumentoSefazEventArgs e)
        {
            using (CteConsulta wsConsulta = new CteConsulta())
            {
                cteCabecMsg _cteCabecMsg = new cteCabecMsg
                {
                    cUF = e.Configuracoes.CodigoIBGEEstado.ToString(),
                    versaoDados = e.Configuracoes.Versao
                };

                wsConsulta.ClientCertificates.Add(e.Certificado);
                wsConsulta.cteCabecMsgValue = _cteCabecMsg;
                wsConsulta.Url = e.Configuracoes.UrlWebService;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                
                wsConsulta.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(wsConsulta.cteConsultaCT(e.XmlEnvio).OuterXml);

                e.XmlResposta = doc;
            }
        }

        private void ConsultaSituacao_ProcessarRetorno(ProcessarRetornoDocumentoSefazEventArgs e)
        {
            try
            {
                // The flags are read once into locals. The branches below test only these locals.
                bool _ApenasProcessaDados = TipoProcessamento.HasFlag(TipoProcessamentoConsulta.Nenhum);
                bool consultaDocumento = TipoProcessamento.HasFlag(TipoProcessamentoConsulta.Documento);
                bool consultaCancelamentos = TipoProcessamento.HasFlag(TipoProcessamentoConsulta.Cancelamento);
                bool consultaEventos = TipoProcessamento.HasFlag(TipoProcessamentoConsulta.Eventos);

                // consultandoTudo holds when Completo is set or when Documento, Cancelamento and
                // Eventos are all set together.
                bool consultandoTudo = TipoProcessamento.HasFlag(TipoProcessamentoConsulta.Completo) || (consultaDocumento && consultaCancelamentos && consultaEventos);
                if ((!_ApenasProcessaDados) &&
                    (consultandoTudo || consultaDocumento || consultaCancelamentos || consultaEventos))
                {
                    Conexao.BeginTransaction();

                    using (BLL.DrateVioVirtual2.CTe.Retorno bllRetorno = new BLL.DrateVioVirtual2.CTe.Retorno(Conexao, e.Configuracoes))
                    {
                        // The cast requires a DocumentoEletronicoGenerico. Any other type throws,
                        // which the catch turns into a rollback and a rejection.
                        DocumentoEletronicoGenerico de = (DocumentoEletronicoGenerico)e.DocumentoEletronico;

                        if (consultandoTudo)
                        {
                            // The full consultation takes precedence, so with every flag set,
                            // event synchronization is not called separately.
                            e.RetornoProcessamento = bllRetorno.ConsultaSituacao(de.Grupo, de.Empresa, de.Filial, de.Unidade, null, null, de.DiferenciadorNumero, de.Serie, de.NumeroSequencia, e.XmlResposta);
                        }
                        else if (consultaEventos)
                        {
                            e.RetornoProcessamento = bllRetorno.SincronizacapEventos(de.Grupo, de.Empresa, de.Filial, de.Unidade, null, null, de.DiferenciadorNumero, de.Serie, de.NumeroSequencia, e.XmlResposta);
                        }
                    }

                    Conexao.CommitTransaction();
                }
            }
            catch (Exception ex)
            {
                // Sets Sucesso to false, attaches the exception to the message and sets Rejeitar
                // on the event.
                Conexao.RollbackTransaction();

                e.RetornoProcessamento.Sucesso = false;
                e.RetornoProcessamento.SetMensagem("Ocorreu um erro ao tentar processar o retorno da consulta de situação do CT-e", ex);
                e.Rejeitar = true;
            }
        }
    }
}
