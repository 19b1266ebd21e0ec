/*
 * Registers recipient manifestation events by configuring RecepcaoBase and attaching two handlers
 * to its events. The constructor sets the document type, the envio and retorno service codes, file
 * suffixes, the "evento" tag to sign and the EDI code, then subscribes Recepcao_Transmitir and
 * Recepcao_ProcessarRetorno. Enviar names the files after the event's access key and delegates to
 * base.Enviar, and GerarArquivoEnvio supplies the request XML for a batch.
 */
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using System;
using System.Linq;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.Types.Enums;
using System.Xml;
using DrateVio.Virtual.Util;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.MDe
{
    public class RecepcaoEvento : RecepcaoBase
    {
        public RecepcaoEvento(PelvivioConnection pConexao) : base(pConexao) 
        {
            TipoDocumento = Types.Enums.TipoDocumento.NFeMDe;
            ServicoEnvio = Types.Enums.ServicoDocumentoEletronico.MDeRegistrarEventosEnvio;
            ServicoRetorno = Types.Enums.ServicoDocumentoEletronico.MDeRegistrarEventosRetorno;
            SufixoArquivoEnvio = "-ped-eve";
            SufixoArquivoRetorno = "-env";
            CaquEDICodigo = Types.Enums.CaquEDICodigo.EventoMDe;
            TagAssinar = "evento";
            Transmitir += new TransmitirXmlLoteAddHandler(Recepcao_Transmitir);
            ProcessarRetorno += new ProcessarRetornoAddHandler(Recepcao_ProcessarRetorno);
        }

        /// <summary>
        /// Picks the client by URL. An address containing "RecepcaoEvento.asmx" uses the older
        /// client with an nfeCabecMsg header; any other address uses the version 4 client, which is
        /// given no header. Either way, the reply is placed in e.XmlResposta.
        /// </summary>
        private void Recepcao_Transmitir(TransmitirLoteSefazEventArgs e)
        {
            if (e.Configuracoes.UrlWebService.Contains("RecepcaoEvento.asmx"))
            {
                using (Services.WS.NFe.RecepcaoEvento.RecepcaoEvento wsRecepcaoEvento = new Services.WS.NFe.RecepcaoEvento.RecepcaoEvento())
                {
                    Services.WS.NFe.RecepcaoEvento.nfeCabecMsg _cabecalho = new Services.WS.NFe.RecepcaoEvento.nfeCabecMsg()
                    {
                        cUF = e.Configuracoes.CodigoIBGEEstado.ToString(),
                        versaoDados = e.Configuracoes.Versao
                    };

                    wsRecepcaoEvento.ClientCertificates.Add(e.Certificado);
                    wsRecepcaoEvento.nfeCabecMsgValue = _cabecalho;
                    wsRecepcaoEvento.Url = e.Configuracoes.UrlWebService;

                    wsRecepcaoEvento.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);
                    XmlDocument xmlRetorno = new XmlDocument();

                    xmlRetorno.LoadXml(wsRecepcaoEvento.nfeRecepcaoEvento(e.XmlEnvio).OuterXml);
                    e.XmlResposta = xmlRetorno;
                }
            }
            else
            {
                using (DrateVio.Virtual.Services.WS.NFe.RecepcaoEvento4.AN.NFeRecepcaoEvento4 wsRecepcaoEventoAn4 = new Virtual.Services.WS.NFe.RecepcaoEvento4.AN.NFeRecepcaoEvento4())
                {
                    wsRecepcaoEventoAn4.ClientCertificates.Add(e.Certificado);
                    // The proxy here comes from the Configuracao field, while the URL comes from
                    // e.Configuracoes.
                    wsRecepcaoEventoAn4.Proxy = Network.CreateWebProxy(Configuracao.Proxy);
                    wsRecepcaoEventoAn4.Url = e.Configuracoes.UrlWebService;
                    // ServicePointManager.SecurityProtocol is process-wide, so this applies TLS
                    // 1.2 to later connections in the process, not only to this client.
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    XmlDocument xmlRetorno = new XmlDocument();

                    xmlRetorno.LoadXml(wsRecepcaoEventoAn4.nfeRecepcaoEventoNF(e.XmlEnvio).OuterXml);
                    e.XmlResposta = xmlRetorno;
                }
            }
        }

        /// <summary>
        /// Stores the reply in one transaction. On any exception it rolls back, marks the result as
        /// ErroSistema with the exception message, and sets Rejeitar.
        /// </summary>
        private void Recepcao_ProcessarRetorno(ProcessarRetornoLoteSefazEventArgs e)
        {
            try
            {
                Conexao.BeginTransaction();
                using (BLL.DrateVioVirtual2.MDe.Retorno retornoNFe = new BLL.DrateVioVirtual2.MDe.Retorno(Conexao))
                {
                    e.RetornoProcessamento = retornoNFe.RecepcaoEvento(e.Grupo, e.Empresa, e.Uf, e.NumeroLote, e.XmlResposta, e.Configuracoes.Versao);
                }
                Conexao.CommitTransaction();
            }
            catch (Exception _erro)
            {
                Conexao.RollbackTransaction();
                e.RetornoProcessamento.SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.ErroSistema;
                e.RetornoProcessamento.SetMensagem("Ocorreu um erro ao tentar processar o retorno de evento de Manifestação de Destinatário", _erro);
                e.Rejeitar = true;
            }
        }

        public override BLL.DrateVioVirtual2.RetornoGeracaoXml GerarArquivoEnvio(int pGrupo, int pEmpresa, string pUF, long pNumeroLote)
        {
            BLL.DrateVioVirtual2.RetornoGeracaoXml xmlRetorno = new BLL.DrateVioVirtual2.RetornoGeracaoXml(BLL.DrateVioVirtual2.FormaGeracaoXml.EventoMDe);

            // Reads only the Sequencia column of the event registered for this group, company, UF
            // and batch; that sequence selects the event ArquivoXML.EventoMDe serializes.
            DrateVio.Virtual.Types.DocumentoEletronicoEventoRegistrado _eventoMDe = new BLL.DocumentoEletronicoEventoRegistrado(Conexao).AddColumn(Types.Enums.Columns.DocumentoEletronicoEventoRegistrado.Sequencia).SelectByLote(pGrupo, pEmpresa, pUF, pNumeroLote);

            if (_eventoMDe.HasRow)
            {
                string xmlEnvio = null;
                
                BLL.DrateVioVirtual2.MDe.ArquivoXML.EventoMDe(Conexao, out xmlEnvio, pGrupo, pEmpresa, _eventoMDe.Sequencia, Configuracao.Versao);                

                xmlRetorno.LoadXml(xmlEnvio); 
            }
            else
            {
                // A batch with no registered event throws instead of returning an empty document.
                throw new Exception("Não foi possível gerar o arquivo de registro de eventos. Evento não localizado.");
            }

            return xmlRetorno;
        }

        /// <summary>
        /// File names come from the event's access key; for example, key K gives K-ped-eve.xml and
        /// K-env.xml, matching the suffixes set in the constructor. They are set before delegating
        /// to base.Enviar, and the lookup objects are disposed once the key is read.
        /// </summary>
        public override RetornoDrateVioVirtual2 Enviar(int pGrupo, int pEmpresa, string pUF, Types.Enums.TipoDocumento pTipoDocumento, long pNumeroLote)
        {
            BLL.DocumentoEletronicoEventoRegistrado devc = new BLL.DocumentoEletronicoEventoRegistrado(Conexao);
            var de = devc.SelectByLote(pGrupo, pEmpresa, pUF, pNumeroLote);
            string chaveAcesso = devc.ChaveAcesso(de);
            devc.Dispose();
            de.Dispose();
            NomeArquivoEnvio = chaveAcesso + "-ped-eve.xml";
            NomeArquivoRetorno = chaveAcesso + "-env.xml";
            return base.Enviar(pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote);
        }
    }
}
