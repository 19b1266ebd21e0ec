/*
 * Sends NF-e inutilização requests to the SEFAZ web service and stores what comes back. The
 * constructor sets the document type, services and signing tag, then attaches two private handlers
 * to inherited events. Inutilizacao_Transmitir picks a generated SOAP client from the project
 * version, state code and contingency value. It sends e.XmlEnvio with the caller's certificate,
 * URL and proxy, and puts the reply in e.XmlResposta. Inutilizacao_ProcessarRetorno then passes
 * the sent and returned XML to the Retorno business layer inside one transaction on the shared
 * Conexao.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.Enums;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.NFe
{
    public class Inutilizacao : InutilizacaoBase
    {
        /// <summary>
        /// Construtor de classe
        /// </summary>
        /// <param name="pConexao">Conexão a ser usado</param>
        public Inutilizacao(PelvivioConnection pConexao) : base(pConexao)
        {
            // TagAssinar is set to the inutNFe element name, and ServicoEnvio and ServicoRetorno
            // pair the request service with its return service for the NF-e document type.
            this.TipoDocumento = TipoDocumento.NFe;
            this.ServicoEnvio = ServicoDocumentoEletronico.NFeInutilizacao;
            this.ServicoRetorno = ServicoDocumentoEletronico.NFeRetornoInutilizacao;
            this.TagAssinar = "inutNFe";

            // Both handlers are private, so these two subscriptions are their only entry point;
            // they are attached once per instance.
            this.Transmitir += this.Inutilizacao_Transmitir;
            this.ProcessarRetorno += this.Inutilizacao_ProcessarRetorno;
        }

        /// <summary>
        /// Estabelecimento de conexão com o Sefaz
        /// </summary>
        /// <param name="e">Configurações do Sefaz a ser usado na transmissão</param>
        private void Inutilizacao_Transmitir(TransmitirXmlSefazEventArgs e)
        {
            // This is an exact ordinal string match: only "4.00" takes the version 4 clients,
            // while "4.0", null or any other value falls to the older clients in the else branch.
            // Inside version 4, every state branch also needs Contingencia == 2; with any other
            // contingency value, every state goes to the generic client at the end.
            if(e.Configuracoes.VersaoProjeto=="4.00"){
                // State code 35 selects the SP client. Example: CodigoIBGEEstado 35 with
                // Contingencia 2 lands here, but the same state with Contingencia 1 skips every
                // state branch and reaches the generic client.
                if(e.Configuracoes.CodigoIBGEEstado==35 && e.Configuracoes.Contingencia == 2)
                {
                    using (DrateVio.Virtual.Services.WS.NFe.Inutilizacao4.SP.NFeInutilizacao4 wsNFeInutilizacao = new DrateVio.Virtual.Services.WS.NFe.Inutilizacao4.SP.NFeInutilizacao4())
                    {
                        // The caller's certificate is attached to the client so the HTTPS call can
                        // present it for client authentication.
                        wsNFeInutilizacao.ClientCertificates.Add(e.Certificado);
                        wsNFeInutilizacao.Url = e.Configuracoes.UrlWebService;
                        // ServicePointManager.SecurityProtocol is a process-wide static, so this
                        // assignment governs every connection opened afterwards in the process,
                        // not just this client.
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                        wsNFeInutilizacao.Proxy = Util.Helpers.Network.CreateWebProxy(e.Configuracoes.Proxy);

                        var retorno = new System.Xml.XmlDocument();
                        // The web method returns an XmlNode. Reloading its OuterXml gives
                        // e.XmlResposta a standalone XmlDocument that no longer depends on the
                        // SOAP client disposed at the end of the using block.
                        retorno.LoadXml(wsNFeInutilizacao.nfeInutilizacaoNF(e.XmlEnvio).OuterXml);
                        e.XmlResposta = retorno;
                    }   
                }else if(e.Configuracoes.CodigoIBGEEstado==50 && e.Configuracoes.Contingencia==2 )
                {
                    // State code 50 uses the MS client, whose operation takes and returns
                    // nfeResultMsg wrappers holding an Any node array instead of a bare XmlNode.
                    using (DrateVio.Virtual.Services.WS.NFe.Inutilizacao4.MS.NFeInutilizacao4 wsNFeInutilizacao = new DrateVio.Virtual.Services.WS.NFe.Inutilizacao4.MS.NFeInutilizacao4())
                    {
                        wsNFeInutilizacao.ClientCertificates.Add(e.Certificado);
                        wsNFeInutilizacao.Url = e.Configuracoes.UrlWebService;
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                        wsNFeInutilizacao.Proxy = Util.Helpers.Network.CreateWebProxy(e.Configuracoes.Proxy);

                        DrateVio.Virtual.Services.WS.NFe.Inutilizacao4.MS.nfeResultMsg xmlDadosMsg = new Services.WS.NFe.Inutilizacao4.MS.nfeResultMsg();
                        xmlDadosMsg.Any=new System.Xml.XmlNode[1];
                        // Both replacements are exact, case-sensitive matches on the declaration
                        // text, one per casing of utf-8; a declaration with other spacing, quotes
                        // or attributes stays in place. After reparsing, the document placed in
                        // Any[0] therefore carries no declaration when one of these two forms was
                        // present.
                        string stringXML = e.XmlEnvio.OuterXml.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "").Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", "");
                        System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                        xmlDoc.LoadXml(stringXML);
                        xmlDadosMsg.Any[0]=xmlDoc;
                        
                        var retorno = new System.Xml.XmlDocument();
                        var xmlRetornoMS= wsNFeInutilizacao.nfeInutilizacaoNF(xmlDadosMsg);
                        // Only the first node of the reply's Any array is kept. An empty array
                        // makes FirstOrDefault return null, so the OuterXml access throws and
                        // XmlResposta stays unset.
                        retorno.LoadXml(xmlRetornoMS.Any.FirstOrDefault().OuterXml);
                        e.XmlResposta = retorno;
                    }
                }else if(e.Configuracoes.CodigoIBGEEstado==52 && e.Configuracoes.Contingencia==2 )
                {
                    // State code 52 uses the GO client with the same call pattern as the SP
                    // branch.
                    using (DrateVio.Virtual.Services.WS.NFe.Inutilizacao4.GO.NFeInutilizacao4 wsNFeInutilizacao = new DrateVio.Virtual.Services.WS.NFe.Inutilizacao4.GO.NFeInutilizacao4())
                    {
                        wsNFeInutilizacao.ClientCertificates.Add(e.Certificado);
                        wsNFeInutilizacao.Url = e.Configuracoes.UrlWebService;
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                        wsNFeInutilizacao.Proxy = Util.Helpers.Network.CreateWebProxy(e.Configuracoes.Proxy);

                        var retorno = new System.Xml.XmlDocument();
                        retorno.LoadXml(wsNFeInutilizacao.nfeInutilizacaoNF(e.XmlEnvio).OuterXml);
                        e.XmlResposta = retorno;
                    }
                }else if (new List<int>{15,21}.Contains(e.Configuracoes.CodigoIBGEEstado) && e.Configuracoes.Contingencia==2)
                {
                    using (DrateVio.Virtual.Services.WS.NFe.Inutilizacao4.SVAN.NFeInutilizacao4 wsNFeInutilizacao = new DrateVio.Virtual.Services.WS.NFe.Inutilizacao4.SVAN.NFeInutilizacao4())
                    {
                        wsNFeInutilizacao.ClientCertificates.Add(e.Certificado);
                        wsNFeInutilizacao.Url = e.Configuracoes.UrlWebService;
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                        wsNFeInutilizacao.Proxy = Util.Helpers.Network.CreateWebProxy(e.Configuracoes.Proxy);

                        var retorno = new System.Xml.XmlDocument();
                        retorno.LoadXml(wsNFeInutilizacao.nfeInutilizacaoNF(e.XmlEnvio).OuterXml);
                        e.XmlResposta = retorno;
                    }
                }
                else
                {
                    // This is the version 4.00 fallback: any state and contingency combination not
                    // matched above uses the generic client.
                    using (DrateVio.Virtual.Services.WS.NFe.Inutilizacao4.NFeInutilizacao4 wsNFeInutilizacao = new DrateVio.Virtual.Services.WS.NFe.Inutilizacao4.NFeInutilizacao4())
                    {
                        wsNFeInutilizacao.ClientCertificates.Add(e.Certificado);
                        wsNFeInutilizacao.Url = e.Configuracoes.UrlWebService;
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                        wsNFeInutilizacao.Proxy = Util.Helpers.Network.CreateWebProxy(e.Configuracoes.Proxy);

                        var retorno = new System.Xml.XmlDocument();
                        retorno.LoadXml(wsNFeInutilizacao.nfeInutilizacaoNF(e.XmlEnvio).OuterXml);
                        e.XmlResposta = retorno;
                    }
                }


            }else{
                // The pre-4.00 clients carry an nfeCabecMsg SOAP header and do not set
                // SecurityProtocol, so they run with whatever protocol setting the process already
                // holds.
                if(e.Configuracoes.CodigoIBGEEstado==29 && e.Configuracoes.Contingencia == 2)
                {
                    using (DrateVio.Virtual.Services.WS.NFe.Inutilizacao.BA.NfeInutilizacao wsNFeInutilizacao = new DrateVio.Virtual.Services.WS.NFe.Inutilizacao.BA.NfeInutilizacao())
                    {
                        // The header holds the state code as a decimal string (29 becomes "29")
                        // and the configured data version.
                        Services.WS.NFe.Inutilizacao.BA.nfeCabecMsg wsCabecConfigurado = new DrateVio.Virtual.Services.WS.NFe.Inutilizacao.BA.nfeCabecMsg
                        {
                            cUF = e.Configuracoes.CodigoIBGEEstado.ToString(),
                            versaoDados = e.Configuracoes.Versao
                        };

                        wsNFeInutilizacao.ClientCertificates.Add(e.Certificado);
                        wsNFeInutilizacao.nfeCabecMsgValue = wsCabecConfigurado;
                        wsNFeInutilizacao.Url = e.Configuracoes.UrlWebService;
                        wsNFeInutilizacao.Proxy = Util.Helpers.Network.CreateWebProxy(e.Configuracoes.Proxy);

                        var retorno = new System.Xml.XmlDocument();
                        retorno.LoadXml(wsNFeInutilizacao.nfeInutilizacaoNF(e.XmlEnvio).OuterXml);
                        e.XmlResposta = retorno;
                    }
                }else if(e.Configuracoes.CodigoIBGEEstado==41 && e.Configuracoes.Contingencia == 2)
                {
                    // State code 41 uses the PR client class, which has its own header type in its
                    // own namespace.
                    using (DrateVio.Virtual.Services.WS.NFe.Inutilizacao.PR.NfeInutilizacao3 wsNFeInutilizacao = new DrateVio.Virtual.Services.WS.NFe.Inutilizacao.PR.NfeInutilizacao3())
                    {
                        Services.WS.NFe.Inutilizacao.PR.nfeCabecMsg wsCabecConfigurado = new DrateVio.Virtual.Services.WS.NFe.Inutilizacao.PR.nfeCabecMsg
                        {
                            cUF = e.Configuracoes.CodigoIBGEEstado.ToString(),
                            versaoDados = e.Configuracoes.Versao
                        };

                        wsNFeInutilizacao.ClientCertificates.Add(e.Certificado);
                        wsNFeInutilizacao.nfeCabecMsgValue = wsCabecConfigurado;
                        wsNFeInutilizacao.Url = e.Configuracoes.UrlWebService;
                        wsNFeInutilizacao.Proxy = Util.Helpers.Network.CreateWebProxy(e.Configuracoes.Proxy);

                        var retorno = new System.Xml.XmlDocument();
                        retorno.LoadXml(wsNFeInutilizacao.nfeInutilizacaoNF(e.XmlEnvio).OuterXml);
                        e.XmlResposta = retorno;
                    }
                }else{
                    // Every other pre-4.00 case uses the generic client, whose operation is
                    // nfeInutilizacaoNF2 rather than nfeInutilizacaoNF.
                    using (DrateVio.Virtual.Services.WS.NFe.Inutilizacao.NfeInutilizacao2 wsNFeInutilizacao = new DrateVio.Virtual.Services.WS.NFe.Inutilizacao.NfeInutilizacao2())
                    {
                        DrateVio.Virtual.Services.WS.NFe.Inutilizacao.nfeCabecMsg wsCabecConfigurado = new DrateVio.Virtual.Services.WS.NFe.Inutilizacao.nfeCabecMsg
                        {
                            cUF = e.Configuracoes.CodigoIBGEEstado.ToString(),
                            versaoDados = e.Configuracoes.Versao
                        };

                        wsNFeInutilizacao.ClientCertificates.Add(e.Certificado);
                        wsNFeInutilizacao.nfeCabecMsgValue = wsCabecConfigurado;
                        wsNFeInutilizacao.Url = e.Configuracoes.UrlWebService;
                        wsNFeInutilizacao.Proxy = Util.Helpers.Network.CreateWebProxy(e.Configuracoes.Proxy);

                        var retorno = new System.Xml.XmlDocument();
                        retorno.LoadXml(wsNFeInutilizacao.nfeInutilizacaoNF2(e.XmlEnvio).OuterXml);
                        e.XmlResposta = retorno;
                    }
                }
            }
            
        }

        /// <summary>
        /// Processa o retorno da transmissão feita ao SEFAZ
        /// </summary>
        /// <param name="e">Configurações e Retorno do Sefaz contendo os dados transmitidos</param>
        private void Inutilizacao_ProcessarRetorno(ProcessarRetornoInutilizacaoSefazEventArgs e)
        {
            try
            {
                // The transaction brackets the whole business call, so anything it writes through
                // Conexao is committed or rolled back as one unit.
                Conexao.BeginTransaction();
                using (BLL.DrateVioVirtual2.NFe.Retorno bllRetorno = new BLL.DrateVioVirtual2.NFe.Retorno(Conexao, e.Configuracoes))
                {
                    // Company, branch, unit, series and user come from the inherited Parametros,
                    // and the state and numbering differentiator come from the inherited
                    // Configuracao. The BLL receives both the sent and the returned XML, and its
                    // result replaces e.RetornoProcessamento.
                    e.RetornoProcessamento = bllRetorno.RetornoInutilizacao(Parametros.Grupo, Parametros.Empresa, Parametros.Filial, Parametros.Unidade,
                        Configuracao.UF, Parametros.Serie, Parametros.CodigoUsuario, Configuracao.DiferenciadorNumeroPadrao,
                        e.XmlEnvio, e.XmlResposta);
                }
                // The commit runs only after the BLL call returned and its result was assigned;
                // any exception inside the try skips it.
                Conexao.CommitTransaction();
            }
            catch (Exception ex)
            {
                // The transaction is undone first. Because the assignment above did not complete,
                // the object flagged here is the one the event args held before the call, and the
                // exception is attached to its message.
                Conexao.RollbackTransaction();
                e.RetornoProcessamento.Sucesso = false;
                e.RetornoProcessamento.SetMensagem("Ocorreu um erro ao tentar processar o retorno do NF-e", ex);
            }
        }
    }
}
