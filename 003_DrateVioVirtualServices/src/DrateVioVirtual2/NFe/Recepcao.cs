/*
 * Sends NF-e lots to SEFAZ for authorization, records the answer, and supplies the length-prefixed
 * gzip and base64 packing used for compressed submissions. The constructor sets the document type,
 * services, signing tag and lot processing mode, and attaches two private handlers to inherited
 * events. Recepcao_Transmitir picks a generated SOAP client from the project version, state code
 * and contingency settings. In several branches, Configuracao.compactararquivolotenfe decides
 * whether e.XmlEnvio goes out as is or as Compacta's output to a Zip operation. The reply lands in
 * e.XmlResposta, which Recepcao_ProcessarRetorno passes to the Retorno business layer inside a
 * transaction on the shared Conexao.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.Enums;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.NFe
{
    public class Recepcao : RecepcaoBase
    {
        /// <summary>
        /// Construtor de classe
        /// </summary>
        /// <param name="pConexao">Conexão a ser usado</param>
        public Recepcao(PelvivioConnection pConexao)
            : base(pConexao)
        {
            // TagAssinar "NFe" names the element to sign. TipoProcessamento is set to Lote here,
            // which the Inutilizacao service does not set.
            this.TipoDocumento = TipoDocumento.NFe;
            this.ServicoEnvio = ServicoDocumentoEletronico.NFeRecepcao;
            this.ServicoRetorno = ServicoDocumentoEletronico.NFeRetornoRecepcao;
            this.TagAssinar = "NFe";
            // Both handlers are private, so these subscriptions are their only entry point.
            this.Transmitir += this.Recepcao_Transmitir;
            this.ProcessarRetorno += this.Recepcao_ProcessarRetorno;
            this.TipoProcessamento = TipoProcessamentoSEFAZ.Lote;

        }


        /// <summary>
        /// Estabelecimento de conexão com o Sefaz
        /// </summary>
        /// <param name="e">Configurações do Sefaz a ser usado na transmissão</param>
        private void Recepcao_Transmitir(TransmitirLoteSefazEventArgs e)
        {
            // The code splits into three tiers by exact string: "4.00", "3.10", and every other
            // value, null included, which falls to the RecepcaoLote client at the end.
            if (e.Configuracoes.VersaoProjeto == "4.00")
            {
                // Branch order matters because the state branches need Contingencia == 2 and are
                // tested before the SVCAN branch. Example: state 35 with Contingencia 2 uses the
                // SP client; state 35 with Contingencia 1 and ServicoVirtualContigencia "6" uses
                // SVCAN; state 35 with Contingencia 1 and any other value uses the generic client.
                if (e.Configuracoes.CodigoIBGEEstado == 35 && e.Configuracoes.Contingencia == 2)
                {
                    using (DrateVio.Virtual.Services.WS.NFe.Autorizacao4.SP.NFeAutorizacao4 wsNFeAutorizacao = new DrateVio.Virtual.Services.WS.NFe.Autorizacao4.SP.NFeAutorizacao4())
                    {
                        wsNFeAutorizacao.ClientCertificates.Add(e.Certificado);
                        wsNFeAutorizacao.Url = e.Configuracoes.UrlWebService;
                        // SecurityProtocol is a process-wide static, so this also governs later
                        // connections made anywhere in the process.
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                        wsNFeAutorizacao.Proxy = Util.Helpers.Network.CreateWebProxy(e.Configuracoes.Proxy);

                        var retorno = new System.Xml.XmlDocument();
                        // A value of 2 sends the signed lot uncompressed; any other value, 0
                        // included, sends Compacta's base64 string to the Zip operation.
                        if (this.Configuracao.compactararquivolotenfe == 2)
                        {
                            retorno.LoadXml(wsNFeAutorizacao.nfeAutorizacaoLote(e.XmlEnvio).OuterXml);
                        }
                        else
                        {
                            // Compacta packs OuterXml, the lot's full serialized text, so the Zip
                            // operation receives a string rather than an XmlNode.
                            retorno.LoadXml(wsNFeAutorizacao.nfeAutorizacaoLoteZip(Compacta(e.XmlEnvio.OuterXml)).OuterXml);
                        }
                        e.XmlResposta = retorno;
                    }
                }
                else if (e.Configuracoes.CodigoIBGEEstado == 50 && e.Configuracoes.Contingencia == 2)
                {
                    // State 50 uses the MS client, which wraps the lot in an nfeResultMsg Any
                    // array and returns the reply in an nfeResultMsg1 wrapper.
                    using (DrateVio.Virtual.Services.WS.NFe.Autorizacao4.MS.NFeAutorizacao4 wsNFeAutorizacao = new DrateVio.Virtual.Services.WS.NFe.Autorizacao4.MS.NFeAutorizacao4())
                    {
                        wsNFeAutorizacao.ClientCertificates.Add(e.Certificado);
                        wsNFeAutorizacao.Url = e.Configuracoes.UrlWebService;
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                        wsNFeAutorizacao.Proxy = Util.Helpers.Network.CreateWebProxy(e.Configuracoes.Proxy);

                        DrateVio.Virtual.Services.WS.NFe.Autorizacao4.MS.nfeResultMsg xmlDadosMsg = new Services.WS.NFe.Autorizacao4.MS.nfeResultMsg();
                        xmlDadosMsg.Any=new System.Xml.XmlNode[1];
                        // Only the two exact utf-8 declaration spellings are removed before
                        // reparsing; any other declaration form is left in the text.
                        string stringXML = e.XmlEnvio.OuterXml.Replace("<?xml version=\"1.0\" encoding=\"utf-8\"?>", "").Replace("<?xml version=\"1.0\" encoding=\"UTF-8\"?>", "");
                        System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                        xmlDoc.LoadXml(stringXML);
                        xmlDadosMsg.Any[0]=xmlDoc;
                        

                        var retorno = new System.Xml.XmlDocument();
                        DrateVio.Virtual.Services.WS.NFe.Autorizacao4.MS.nfeResultMsg1 xmlRetornoMS=null;
                        if (this.Configuracao.compactararquivolotenfe == 2)
                        {
                            xmlRetornoMS = wsNFeAutorizacao.nfeAutorizacaoLote(xmlDadosMsg);
                        }
                        else
                        {
                            xmlRetornoMS = wsNFeAutorizacao.nfeAutorizacaoLote(xmlDadosMsg);
                        }
                        // Only the first Any node is kept. An empty array makes FirstOrDefault
                        // return null, so the OuterXml access throws before XmlResposta is set.
                        retorno.LoadXml(xmlRetornoMS.Any.FirstOrDefault().OuterXml);
                        e.XmlResposta = retorno;
                    }
                }
                else if (new List<int>{15,21}.Contains(e.Configuracoes.CodigoIBGEEstado) && e.Configuracoes.Contingencia==2 )
                {
                    using (DrateVio.Virtual.Services.WS.NFe.Autorizacao4.SVAN.NFeAutorizacao4 wsNFeAutorizacao = new DrateVio.Virtual.Services.WS.NFe.Autorizacao4.SVAN.NFeAutorizacao4())
                    {
                        wsNFeAutorizacao.ClientCertificates.Add(e.Certificado);
                        wsNFeAutorizacao.Url = e.Configuracoes.UrlWebService;
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                        wsNFeAutorizacao.Proxy = Util.Helpers.Network.CreateWebProxy(e.Configuracoes.Proxy);

                        var retorno = new System.Xml.XmlDocument();
                        if (this.Configuracao.compactararquivolotenfe == 2)
                        {
                            retorno.LoadXml(wsNFeAutorizacao.nfeAutorizacaoLote(e.XmlEnvio).OuterXml);
                        }
                        else
                        {
                            retorno.LoadXml(wsNFeAutorizacao.nfeAutorizacaoLoteZip(Compacta(e.XmlEnvio.OuterXml)).OuterXml);
                        }
                        e.XmlResposta = retorno;
                    }
                }
                else if (e.Configuracoes.CodigoIBGEEstado == 52 && e.Configuracoes.Contingencia == 2)
                {
                    using (DrateVio.Virtual.Services.WS.NFe.Autorizacao4.GO.NFeAutorizacao4 wsNFeAutorizacao = new DrateVio.Virtual.Services.WS.NFe.Autorizacao4.GO.NFeAutorizacao4())
                    {
                        wsNFeAutorizacao.ClientCertificates.Add(e.Certificado);
                        wsNFeAutorizacao.Url = e.Configuracoes.UrlWebService;
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                        wsNFeAutorizacao.Proxy = Util.Helpers.Network.CreateWebProxy(e.Configuracoes.Proxy);

                        var retorno = new System.Xml.XmlDocument();
                        if (this.Configuracao.compactararquivolotenfe == 2)
                        {
                            retorno.LoadXml(wsNFeAutorizacao.nfeAutorizacaoLote(e.XmlEnvio).OuterXml);
                        }
                        else
                        {
                            retorno.LoadXml(wsNFeAutorizacao.nfeAutorizacaoLoteZIP(e.XmlEnvio).OuterXml);
                        }
                        e.XmlResposta = retorno;
                    }
                }
                else if (e.Configuracoes.Contingencia == 1 && e.Configuracoes.ServicoVirtualContigencia=="6")
                {
                    using (DrateVio.Virtual.Services.WS.NFe.Autorizacao4.SVCAN.NFeAutorizacao4 wsNFeAutorizacao = new DrateVio.Virtual.Services.WS.NFe.Autorizacao4.SVCAN.NFeAutorizacao4())
                    {
                        wsNFeAutorizacao.ClientCertificates.Add(e.Certificado);
                        wsNFeAutorizacao.Url = e.Configuracoes.UrlWebService;
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                        wsNFeAutorizacao.Proxy = Util.Helpers.Network.CreateWebProxy(e.Configuracoes.Proxy);

                        var retorno = new System.Xml.XmlDocument();
                        if (this.Configuracao.compactararquivolotenfe == 2)
                        {
                            retorno.LoadXml(wsNFeAutorizacao.nfeAutorizacaoLote(e.XmlEnvio).OuterXml);
                        }
                        else
                        {
                            retorno.LoadXml(wsNFeAutorizacao.nfeAutorizacaoLoteZip(Compacta(e.XmlEnvio.OuterXml)).OuterXml);
                        }
                        e.XmlResposta = retorno;
                    }
                }
                else
                {
                    // This is the catch-all for 4.00, including Contingencia 2 in states without a
                    // dedicated branch.
                    using (DrateVio.Virtual.Services.WS.NFe.Autorizacao4.NFeAutorizacao4 wsNFeAutorizacao = new DrateVio.Virtual.Services.WS.NFe.Autorizacao4.NFeAutorizacao4())
                    {
                        wsNFeAutorizacao.ClientCertificates.Add(e.Certificado);
                        wsNFeAutorizacao.Url = e.Configuracoes.UrlWebService;
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                        wsNFeAutorizacao.Proxy = Util.Helpers.Network.CreateWebProxy(e.Configuracoes.Proxy);

                        var retorno = new System.Xml.XmlDocument();
                        if (this.Configuracao.compactararquivolotenfe == 2)
                        {
                            retorno.LoadXml(wsNFeAutorizacao.nfeAutorizacaoLote(e.XmlEnvio).OuterXml);
                        }
                        else
                        {
                            retorno.LoadXml(wsNFeAutorizacao.nfeAutorizacaoLoteZip(Compacta(e.XmlEnvio.OuterXml)).OuterXml);
                        }
                        e.XmlResposta = retorno;
                    }
                }


            }
            else if (e.Configuracoes.VersaoProjeto == "3.10")
            {
                // The 3.10 clients send an nfeCabecMsg SOAP header with the state code as text and
                // the data version. Unlike the 4.00 branches, they leave SecurityProtocol
                // untouched.
                if (e.Configuracoes.CodigoIBGEEstado == 41 && e.Configuracoes.Contingencia == 2)
                {
                    // State 41 with Contingencia 2 uses the PR client, which has its own header
                    // type.
                    using (DrateVio.Virtual.Services.WS.NFe.Autorizacao.PR.NfeAutorizacao3 wsNFeAutorizacao = new DrateVio.Virtual.Services.WS.NFe.Autorizacao.PR.NfeAutorizacao3())
                    {
                        Services.WS.NFe.Autorizacao.PR.nfeCabecMsg wsCabecConfigurado = new DrateVio.Virtual.Services.WS.NFe.Autorizacao.PR.nfeCabecMsg
                        {
                            cUF = e.Configuracoes.CodigoIBGEEstado.ToString(),
                            versaoDados = e.Configuracoes.Versao
                        };

                        wsNFeAutorizacao.ClientCertificates.Add(e.Certificado);
                        wsNFeAutorizacao.nfeCabecMsgValue = wsCabecConfigurado;
                        wsNFeAutorizacao.Url = e.Configuracoes.UrlWebService;
                        wsNFeAutorizacao.Proxy = Util.Helpers.Network.CreateWebProxy(e.Configuracoes.Proxy);

                        var retorno = new System.Xml.XmlDocument();
                        if (this.Configuracao.compactararquivolotenfe == 2)
                        {
                            retorno.LoadXml(wsNFeAutorizacao.nfeAutorizacaoLote(e.XmlEnvio).OuterXml);
                        }
                        else
                        {
                            retorno.LoadXml(wsNFeAutorizacao.nfeAutorizacaoLote(e.XmlEnvio).OuterXml);
                        }
                        e.XmlResposta = retorno;
                    }
                }
                else
                {
                    // Every other 3.10 case uses the generic Autorizacao client with its own
                    // header type.
                    using (DrateVio.Virtual.Services.WS.NFe.Autorizacao.NfeAutorizacao wsNFeAutorizacao = new DrateVio.Virtual.Services.WS.NFe.Autorizacao.NfeAutorizacao())
                    {
                        DrateVio.Virtual.Services.WS.NFe.Autorizacao.nfeCabecMsg wsCabecConfigurado = new DrateVio.Virtual.Services.WS.NFe.Autorizacao.nfeCabecMsg
                        {
                            cUF = e.Configuracoes.CodigoIBGEEstado.ToString(),
                            versaoDados = e.Configuracoes.Versao
                        };

                        wsNFeAutorizacao.ClientCertificates.Add(e.Certificado);
                        wsNFeAutorizacao.nfeCabecMsgValue = wsCabecConfigurado;
                        wsNFeAutorizacao.Url = e.Configuracoes.UrlWebService;
                        wsNFeAutorizacao.Proxy = Util.Helpers.Network.CreateWebProxy(e.Configuracoes.Proxy);

                        var retorno = new System.Xml.XmlDocument();
                        if (this.Configuracao.compactararquivolotenfe == 2)
                        {
                            retorno.LoadXml(wsNFeAutorizacao.nfeAutorizacaoLote(e.XmlEnvio).OuterXml);
                        }
                        else
                        {
                            retorno.LoadXml(wsNFeAutorizacao.nfeAutorizacaoLoteZip(Compacta(e.XmlEnvio.OuterXml)).OuterXml);
                        }
                        e.XmlResposta = retorno;
                    }
                }
            }
            else
            {
                // Any version other than "4.00" or "3.10" goes through the nfeRecepcaoLote2
                // operation, always uncompressed, with the same header pattern as the 3.10
                // clients.
                using (DrateVio.Virtual.Services.WS.NFe.RecepcaoLote.NfeRecepcao2 wsNFeRecepcao = new DrateVio.Virtual.Services.WS.NFe.RecepcaoLote.NfeRecepcao2())
                {
                    DrateVio.Virtual.Services.WS.NFe.RecepcaoLote.nfeCabecMsg wsCabecConfigurado = new DrateVio.Virtual.Services.WS.NFe.RecepcaoLote.nfeCabecMsg
                    {
                        cUF = e.Configuracoes.CodigoIBGEEstado.ToString(),
                        versaoDados = e.Configuracoes.Versao
                    };

                    wsNFeRecepcao.ClientCertificates.Add(e.Certificado);
                    wsNFeRecepcao.nfeCabecMsgValue = wsCabecConfigurado;
                    wsNFeRecepcao.Url = e.Configuracoes.UrlWebService;
                    wsNFeRecepcao.Proxy = Util.Helpers.Network.CreateWebProxy(e.Configuracoes.Proxy);

                    var retorno = new System.Xml.XmlDocument();
                    retorno.LoadXml(wsNFeRecepcao.nfeRecepcaoLote2(e.XmlEnvio).OuterXml);
                    e.XmlResposta = retorno;
                }
            }
        }

        /// <summary>
        /// Processa o retorno da transmissão feita ao SEFAZ
        /// </summary>
        /// <param name="e">Configurações e Retorno do Sefaz contendo os dados transmitidos</param>
        private void Recepcao_ProcessarRetorno(ProcessarRetornoLoteSefazEventArgs e)
        {
            try
            {
                // The transaction covers the business call, so everything Recepcao writes through
                // Conexao commits or rolls back together.
                Conexao.BeginTransaction();
                using (BLL.DrateVioVirtual2.NFe.Retorno bllRetorno = new BLL.DrateVioVirtual2.NFe.Retorno(Conexao, e.Configuracoes))
                {
                    // The lot's group, company, state and number come from the event args, and
                    // only the reply XML is passed on, not the sent lot.
                    e.RetornoProcessamento = bllRetorno.Recepcao(e.Grupo, e.Empresa, e.Uf, e.NumeroLote, e.XmlResposta);
                }
                Conexao.CommitTransaction();
            }
            catch (Exception ex)
            {
                // After the rollback, the result the event args already held is marked RetornoErro
                // with the exception attached, and e.Rejeitar is set to true. The exception is not
                // rethrown.
                Conexao.RollbackTransaction();
                e.RetornoProcessamento.SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.RetornoErro;
                e.RetornoProcessamento.SetMensagem("Ocorreu um erro ao tentar processar o retorno do NF-e", ex);
                e.Rejeitar = true;
            }
        }

        /// <summary>
        /// Builds base64 over a 4-byte length prefix followed by the gzip of the UTF-8 text.
        /// Example: for a text of 1000 UTF-8 bytes, the first four bytes hold 1000 in the machine's
        /// byte order (via BitConverter), and the gzip stream follows. Descompacta reads exactly
        /// this layout back.
        /// </summary>
        public static string Compacta(string texto)
        {
            byte[] aBytes = System.Text.Encoding.UTF8.GetBytes(texto);

            var outStream = new System.IO.MemoryStream();

            // leaveOpen keeps outStream usable after the GZipStream is disposed. Disposing is what
            // writes the final gzip block and footer, so outStream is read only after this using
            // ends.
            using (var tinyStream = new System.IO.Compression.GZipStream(outStream, System.IO.Compression.CompressionMode.Compress, leaveOpen: true))
                tinyStream.Write(aBytes, 0, aBytes.Length);
            outStream.Position = 0;

            byte[] arrByteStream = new byte[1];
            System.IO.MemoryStream returnStream = new System.IO.MemoryStream();
            {
                outStream.Position = 0;
                // The complete compressed stream is copied into an array sized to its length,
                // which replaces the one-byte array created above.
                arrByteStream = new byte[outStream.Length];
                outStream.Read(arrByteStream, 0, arrByteStream.Length);
            }

            var outputBytes = new byte[arrByteStream.Length + 4];
            Buffer.BlockCopy(arrByteStream, 0, outputBytes, 4, arrByteStream.Length);
            // The prefix is the uncompressed byte count, not the character count. Example: "ção"
            // is 3 characters but 5 UTF-8 bytes, so the prefix holds 5.
            Buffer.BlockCopy(BitConverter.GetBytes(aBytes.Length), 0, outputBytes, 0, 4);
            return Convert.ToBase64String(outputBytes);


        }

        /// <summary>
        /// Reverses Compacta: it decodes the base64, reads the leading 4-byte length, gunzips the
        /// rest into a buffer of exactly that length, and decodes that buffer as UTF-8. Input
        /// shorter than 4 bytes after decoding makes ToInt32 throw.
        /// </summary>
        public static string Descompacta(string descompactatexto)
        {
            byte[] gzBuffer = Convert.FromBase64String(descompactatexto);
            using (var decompressedStream = new System.IO.MemoryStream())
            {
                var msgLength = BitConverter.ToInt32(gzBuffer, 0);
                // The payload after the prefix is written into the stream, which is then rewound
                // so the GZipStream reads from its start.
                decompressedStream.Write(gzBuffer, 4, gzBuffer.Length - 4);
                var buffer = new byte[msgLength];
                decompressedStream.Position = 0;

                using (var zip = new System.IO.Compression.GZipStream(decompressedStream, System.IO.Compression.CompressionMode.Decompress))
                    zip.Read(buffer, 0, buffer.Length);
                return System.Text.Encoding.UTF8.GetString(buffer);
            }
        }

    }
}
