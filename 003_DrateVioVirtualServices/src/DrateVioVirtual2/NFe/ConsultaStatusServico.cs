/*
 * Asks a remote SOAP web service whether the NF-e status service is available, sending e.XmlEnvio
 * and storing the reply in e.XmlResposta. One transmit handler, attached in the constructor, does
 * all the work. It first works out a local contingency flag from Contingencia and
 * ServicoVirtualContigencia, and then chooses a client class from the project version, the state
 * code and that flag. Clients for version 4.00 force TLS 1.2, and the MS client wraps the payload
 * in a node array. Clients before 4.00 send an nfeCabecMsg header built from the state code and
 * Versao.
 */
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Util.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.NFe
{
    /// <summary>
    /// NF-e form of ConsultaStatusServicoBase; no ProcessarRetorno handler is attached, so this
    /// class only transmits and stores the reply.
    /// </summary>
    public class ConsultaStatusServico : ConsultaStatusServicoBase
    {
        #region Constructors

        public ConsultaStatusServico(PelvivioConnection pConexao) : base(pConexao)
        {
            TipoDocumento = TipoDocumento.NFe;
            ServicoEnvio = ServicoDocumentoEletronico.Consulta_StatusServico_Envio;
            ServicoRetorno = ServicoDocumentoEletronico.Consulta_StatusServico_Retorno;

            // The only handler here; despite its name, it sends a status request through
            // nfeStatusServicoNF.
            Transmitir += Inutilizacao_Transmitir;
        }

        #endregion

        #region Metodos

        #region Privados

        private void Inutilizacao_Transmitir(TransmitirXmlSefazEventArgs e)
        {
            // contingenciaLocal gates the state-specific clients below: it is set only when a
            // contingency mode is active and a contingency service is named.
            bool contingenciaLocal = false;
            if (e.Configuracoes.Contingencia == 1)
            {
                // Under Contingencia 1, any value other than "00" counts, including null or empty.
                // For example, "6" gives true and "00" gives false.
                if (e.Configuracoes.ServicoVirtualContigencia != "00")
                {
                    contingenciaLocal = true;
                }
            }
            else if (e.Configuracoes.Contingencia == 2)
            {
                // Under Contingencia 2, any non-empty value counts, so "00" gives true here
                // although it gives false under Contingencia 1. Any other Contingencia value
                // leaves the flag false.
                if (!string.IsNullOrEmpty(e.Configuracoes.ServicoVirtualContigencia))
                {
                    contingenciaLocal = true;
                }
            }

            // Exact string comparison: any other version takes the header-based clients further
            // down.
            if (e.Configuracoes.VersaoProjeto == "4.00")
            {
                // States 35, 50 and 52 get their own clients only when contingenciaLocal is false;
                // with it true they fall through to the SVAN, SVCAN or generic branches.
                if (e.Configuracoes.CodigoIBGEEstado == 35 && !contingenciaLocal)
                {
                    using (var servico = new WS.NFe.StatusServico4.SP.NFeStatusServico4())
                    {
                        servico.ClientCertificates.Add(e.Certificado);
                        servico.Url = e.Configuracoes.UrlWebService;
                        // This sets the process-wide ServicePointManager protocol, so later
                        // connections in the process also use TLS 1.2 unless something changes it
                        // again.
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                        servico.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                        var resposta = new XmlDocument();
                        var res = servico.nfeStatusServicoNF(e.XmlEnvio).OuterXml;
                        resposta.LoadXml(res);
                        e.XmlResposta = resposta;
                    }
                }
                else if (e.Configuracoes.CodigoIBGEEstado == 50 && !contingenciaLocal)
                {
                    using (var servico = new WS.NFe.StatusServico4.MS.NFeStatusServico4())
                    {
                        servico.ClientCertificates.Add(e.Certificado);
                        servico.Url = e.Configuracoes.UrlWebService;
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                        servico.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                        // The MS client takes the request wrapped in nfeResultMsg.Any, a
                        // one-element node array.
                        var msg = new WS.NFe.StatusServico4.MS.nfeResultMsg();
                        msg.Any = new XmlNode[1];
                        // Strips an XML declaration in either spelling of its encoding, so the
                        // re-parsed document holds only the request element.
                        string m = e.XmlEnvio.OuterXml.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "").Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", "");
                        var doc = new XmlDocument();
                        doc.LoadXml(m);
                        msg.Any[0] = doc;

                        var resposta = new XmlDocument();
                        var resposta1 = servico.nfeStatusServicoNF(msg);
                        // Only the first reply node is kept; an empty Any makes FirstOrDefault
                        // return null, and reading OuterXml then throws.
                        resposta.LoadXml(resposta1.Any.FirstOrDefault().OuterXml);
                        e.XmlResposta = resposta;
                    }
                }
                else if (e.Configuracoes.CodigoIBGEEstado == 52 && !contingenciaLocal)
                {
                    using (var servico = new WS.NFe.StatusServico4.GO.NFeStatusServico4())
                    {
                        servico.ClientCertificates.Add(e.Certificado);
                        servico.Url = e.Configuracoes.UrlWebService;
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                        servico.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                        var resposta = new XmlDocument();
                        var res = servico.nfeStatusServicoNF(e.XmlEnvio).OuterXml;
                        resposta.LoadXml(res);
                        e.XmlResposta = resposta;
                    }
                }
                else if (new List<int>() { 15, 21 }.Contains(e.Configuracoes.CodigoIBGEEstado) && e.Configuracoes.Contingencia == 2)
                {
                    using (var servico = new WS.NFe.StatusServico4.SVAN.NFeStatusServico4())
                    {
                        servico.ClientCertificates.Add(e.Certificado);
                        servico.Url = e.Configuracoes.UrlWebService;
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                        servico.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                        var resposta = new XmlDocument();
                        var res = servico.nfeStatusServicoNF(e.XmlEnvio).OuterXml;
                        resposta.LoadXml(res);
                        e.XmlResposta = resposta;
                    }
                }
                else if (contingenciaLocal && e.Configuracoes.ServicoVirtualContigencia == "6")
                {
                    using (var servico = new WS.NFe.StatusServico4.SVCAN.NFeStatusServico4())
                    {
                        servico.ClientCertificates.Add(e.Certificado);
                        servico.Url = e.Configuracoes.UrlWebService;
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                        servico.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                        var resposta = new XmlDocument();
                        var res = servico.nfeStatusServicoNF(e.XmlEnvio).OuterXml;
                        resposta.LoadXml(res);
                        e.XmlResposta = resposta;
                    }
                }
                else
                {
                    using (var servico = new WS.NFe.StatusServico4.NfeStatusServico4())
                    {
                        servico.ClientCertificates.Add(e.Certificado);
                        servico.Url = e.Configuracoes.UrlWebService;
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                        servico.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                        var resposta = new XmlDocument();
                        var res = servico.nfeStatusServicoNF(e.XmlEnvio).OuterXml;
                        resposta.LoadXml(res);
                        e.XmlResposta = resposta;
                    }
                }
            }
            else
            {
                // Before 4.00, states 29 and 41 use their own clients only outside local
                // contingency; every other case uses NfeStatusServico2.
                if (e.Configuracoes.CodigoIBGEEstado == 29 && !contingenciaLocal)
                {
                    using (var servico = new WS.NFe.StatusServico.BA.NfeStatusServico())
                    {
                        // cUF carries the state code as decimal text (29 becomes "29"), and
                        // versaoDados carries Configuracoes.Versao.
                        var nfeCabecMsg = new WS.NFe.StatusServico.BA.nfeCabecMsg()
                        {
                            cUF = ((int)e.Configuracoes.CodigoIBGEEstado).ToString(),
                            versaoDados = e.Configuracoes.Versao
                        };

                        // These branches set no SecurityProtocol, so they run under whatever value
                        // ServicePointManager currently holds.
                        servico.ClientCertificates.Add(e.Certificado);
                        servico.nfeCabecMsgValue = nfeCabecMsg;
                        servico.Url = e.Configuracoes.UrlWebService;
                        servico.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                        var resposta = new XmlDocument();
                        resposta.LoadXml(servico.nfeStatusServicoNF(e.XmlEnvio).OuterXml);
                        e.XmlResposta = resposta;
                    }
                }
                else if (e.Configuracoes.CodigoIBGEEstado == 41 && !contingenciaLocal)
                {
                    using (var servico = new WS.NFe.StatusServico.PR.NfeStatusServico3())
                    {
                        var nfeCabecMsg = new WS.NFe.StatusServico.PR.nfeCabecMsg()
                        {
                            cUF = ((int)e.Configuracoes.CodigoIBGEEstado).ToString(),
                            versaoDados = e.Configuracoes.Versao
                        };

                        servico.ClientCertificates.Add(e.Certificado);
                        servico.nfeCabecMsgValue = nfeCabecMsg;
                        servico.Url = e.Configuracoes.UrlWebService;
                        servico.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                        var resposta = new XmlDocument();
                        resposta.LoadXml(servico.nfeStatusServicoNF(e.XmlEnvio).OuterXml);
                        e.XmlResposta = resposta;
                    }
                }
                else
                {
                    using (var servico = new WS.NFe.StatusServico.NfeStatusServico2())
                    {
                        var nfeCabecMsg = new WS.NFe.StatusServico.nfeCabecMsg()
                        {
                            cUF = ((int)e.Configuracoes.CodigoIBGEEstado).ToString(),
                            versaoDados = e.Configuracoes.Versao
                        };

                        servico.ClientCertificates.Add(e.Certificado);
                        servico.nfeCabecMsgValue = nfeCabecMsg;
                        servico.Url = e.Configuracoes.UrlWebService;
                        servico.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);

                        var resposta = new XmlDocument();
                        // The generic pre-4.00 client names its method nfeStatusServicoNF2, unlike
                        // the state-specific clients.
                        resposta.LoadXml(servico.nfeStatusServicoNF2(e.XmlEnvio).OuterXml);
                        e.XmlResposta = resposta;
                    }
                }
            }
        }

        #endregion

        #endregion
    }
}
