/*
 * Routes Reinf work for a connection to a layout-specific implementation chosen by a stored layout
 * version. It also holds the XML helpers that those implementations share. Batch and declaration
 * calls resolve the version on every call through GetReinf. GetReinf reads the version via
 * GetVersao and creates a new versioned object with the same connection. ProcessaDeclaracaoReinf
 * walks a declaration's batches and merges their results. AssinaEvento turns an event object into
 * signed XML through Serializador, and ConvertNode reads XML back through the same serializer
 * cache, so both directions use the same namespace for a given version.
 */
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.Gnre;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Ixlanor;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace DrateVio.Virtual.Services.EFDReinf
{
    #region Reinf

    public class EFDReinf : BaseObject
    {

        /// <summary>
        /// Built from the same connection as conexao and loaded only on first use, in AssinaEvento.
        /// </summary>
        private Configuracao configuracao;
        /// <summary>
        /// Passed to every BLL and DAL object and to each versioned implementation that GetReinf
        /// creates; log lines are also written through it.
        /// </summary>
        private PelvivioConnection conexao;

        private Configuracao Configuracao => configuracao;

        public EFDReinf(PelvivioConnection pConexao)
        {
            conexao = pConexao;
            configuracao = new Configuracao(pConexao);
        }

        private DocumentoEletronicoLote lote;
        #region ProcessaLoteReinf
        public RetornoWSDrateVio ProcessaLoteReinf(int grupo, int empresa, string uf, int tipoDocumento, long numeroLote, long codigoUsuario)
        {
            // The versioned implementation does all the work; an unlisted layout version makes
            // GetReinf throw here, and this method does not catch it.
            return GetReinf().ProcessaLoteReinf(grupo, empresa, uf, tipoDocumento, numeroLote, codigoUsuario);
        }
        #endregion

        /// <summary>
        /// Metodo para forçar o envio do evento de fechamento
        /// </summary>
        /// <param name="idDeclaracao">identificador da declaração</param>
        public RetornoWSDrateVio ConsultaRetornoFechamento(long idDeclaracao, long codigoUsuario)
        {
            Reinf_Declaracao reinf = new BLL.Reinf.Reinf_Declaracao(conexao).Select(idDeclaracao);

            DocumentoEletronicoLote lote = new BLL.DocumentoEletronicoLote(conexao).SelectByReinf(idDeclaracao).FirstOrDefault();

            return GetReinf().ConsultaRetornoFechamento(idDeclaracao, codigoUsuario);
        }

        #region ProcessaDeclaracaoReinf
        /// <summary>
        /// Sends every batch of the declaration in order; the result is that of the first failed batch,
        /// or of the last batch when all succeed, and
        /// any exception becomes a failed result instead of being thrown.
        /// </summary>
        public RetornoWSDrateVio ProcessaDeclaracaoReinf(long idDeclaracao, long codigoUsuario)
        {
            // Starts as success so that the first batch's result always replaces it. With a null
            // or empty batch list, this success object is returned with nothing else set. Example:
            // batches A ok, B failed, C ok gives B's result.
            RetornoWSDrateVio retorno = new RetornoWSDrateVio();
            retorno.sucesso = true;

            try
            {
                conexao.WriteLineLog(String.Format("Carregando Lotes da Declaracao {0}", idDeclaracao), TipoMensagemLog.Sefaz);
                List<DocumentoEletronicoLote> lotes = new BLL.DocumentoEletronicoLote(conexao).SelectByReinf(idDeclaracao);
                if (lotes != null && lotes.Count() > 0)
                {
                    foreach (DocumentoEletronicoLote lote in lotes)
                    {
                        conexao.WriteLineLog(String.Format("*** Inicio do Processamento do Lote {0} da Declaracao {1}", lote.NumeroLote, idDeclaracao), TipoMensagemLog.Sefaz);
                        // The result is only replaced while no earlier batch has failed, so a
                        // failure is kept even when a later batch succeeds.
                        RetornoWSDrateVio retornoLote = this.ProcessaLoteReinf(lote.Grupo, lote.Empresa, lote.Uf,
                                                         lote.TipoDocumento, lote.NumeroLote, codigoUsuario);
                        if (retorno.sucesso)
                            retorno = retornoLote;
                        conexao.WriteLineLog(String.Format("*** Fim do Processamento do Lote {0} da Declaracao {1}", lote.NumeroLote, idDeclaracao), TipoMensagemLog.Sefaz);
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception, including an unlisted layout version from GetReinf or a failing
                // batch lookup, ends the loop, and the results of batches already processed are
                // replaced by this failed result.
                retorno = new RetornoWSDrateVio(ex);
            }

            return retorno;
        }
        #endregion

        private IEFDReinf GetReinf()
        {
            // The version is read from the database on every call and a new implementation is
            // created each time, so nothing carries over between calls. The comparison is exact:
            // "1.05.01" matches, while "1.5.1" falls through to the exception.
            string versao = GetVersao();
            if (versao == "1.03.02")
                return new DrateVio.Virtual.Services.EFDReinf.v1_03_02.EFDReinf.EFDReinf(conexao);
            else if (versao == "1.04.00")
                return new DrateVio.Virtual.Services.EFDReinf.v1_04_00.EFDReinf.EFDReinf(conexao);
            else if (versao == "1.05.01")
                return new DrateVio.Virtual.Services.EFDReinf.v1_05_01.EFDReinf.EFDReinf(conexao);
            else
                throw new Exception("Versão " + versao + " não homologada.");
        }

        #region ObtemDeclaracao
        public Reinf_Declaracao ObtemDeclaracao(DocumentoEletronicoLote lote)
        {
            // The batch is matched on its five key fields; callers get an exception rather than
            // null when no declaration is linked.
            Reinf_Declaracao reinfDeclaracao = new BLL.Reinf.Reinf_Declaracao(conexao).SelectByLote(lote.Grupo, lote.Empresa, lote.Uf, lote.TipoDocumento, lote.NumeroLote);
            if (reinfDeclaracao == null)
            {
                throw new Exception(String.Format("Não foi possível encontrar uma declaração vinculada com o lote {0}.", lote.NumeroLote));
            }

            return reinfDeclaracao;
        }
        #endregion

        #region GetVersao
        private string GetVersao()
        {
            // The lookup keys are fixed and do not come from any declaration, so every call on
            // this connection resolves to the same layout version.
            var reinfDeclaracao = new DAL.Estado_ParametroDocumentoEletronico(conexao).Select("BRA", "RS", 168, 63);

            return reinfDeclaracao.VersaoLayout;

        }
        #endregion

        #region AssinaEvento
        public XmlDocument AssinaEvento<T>(int grupo, int empresa, T reinf, string versao = null)
        {
            // Loads only when not yet loaded, so a later call on the same instance with a
            // different grupo/empresa keeps the configuration, and the certificate, of the first
            // load.
            if (!this.Configuracao.Carregado)
            {
                this.Configuracao.Carregar(grupo, empresa);
            }

            XmlDocument xmlEnvio = new XmlDocument();
            conexao.WriteLineLog("Inicio AssinaEvento()", TipoMensagemLog.Sefaz);

            // With versao, the root namespace is rewritten for that layout; without it, the type's
            // own XmlRoot applies.
            XmlSerializer xmlSerializer = Serializador(typeof(T), versao);
            MemoryStream mStream = new MemoryStream();
            // Encoding.UTF8 writes a byte order mark. The StreamReader below, created with the
            // same encoding, skips it, so LoadXml receives text that starts at the XML
            // declaration.
            StreamWriter writer = new StreamWriter(mStream, Encoding.UTF8);

            xmlSerializer.Serialize(writer, reinf);
            // Rewinds after serializing; otherwise the reader would start at the end and read
            // nothing.
            mStream.Seek(0, System.IO.SeekOrigin.Begin);

            StreamReader reader = new StreamReader(mStream, Encoding.UTF8);

            xmlEnvio.LoadXml(reader.ReadToEnd());

            // The certificate is found by the serial number in the configuration loaded above, so
            // that load has to happen first.
            X509Certificate2 x509 = Util.CertificadoDigital.GetCertificado(this.Configuracao.SerialCertificadoDigital);

            // xmlEnvio is replaced by the document the signer returns, so the caller gets the
            // signed document and not the plain serialization.
            xmlEnvio = new Util.AssinaturaDigital().AssinaDocumento(x509, "Reinf", xmlEnvio, Util.TipoAssinatura.Envelopada, true, "id",
                                                                    Util.TipoAlgoritmoAssinatura.Sha1, false);


            conexao.WriteLineLog("Fim AssinaEvento()", TipoMensagemLog.Sefaz);
            return xmlEnvio;

        }
        #endregion

        #region ObtemEvento
        /// <summary>
        /// The Reinf event that a document of a batch carries; throws when the document names none
        /// or the event does not exist, so callers never get null.
        /// </summary>
        public Reinf_Declaracao_Evento ObtemEvento(DocumentoEletronicoLote_Documento documento)
        {
            // A null event id short-circuits to null without a query, so "no id" and "id not
            // found" end in the same exception.
            Reinf_Declaracao_Evento evento = documento.IdReinfDeclaracaoEvento == null ? null
                : new BLL.Reinf.Reinf_Declaracao_Evento(conexao).Select(documento.IdReinfDeclaracaoEvento.Value);
            if (evento == null)
            {
                throw new Exception(String.Format("Não foi possível encontrar o evento do documento {0} do lote {1}.", documento.Sequencia, documento.NumeroLote));
            }

            return evento;
        }
        #endregion

        #region Serializador
        /// <summary>
        /// Static, so it is shared by all instances and threads, hence the lock below; entries are
        /// never removed.
        /// </summary>
        private static readonly Dictionary<string, XmlSerializer> serializadores = new Dictionary<string, XmlSerializer>();

        /// <summary>
        /// The serializer of a Reinf document of the layout versao ("v1_05_01"): the namespace of
        /// the type's XmlRoot, whose last segment is the layout it was written for, with that
        /// segment replaced by versao, for the whole document. With no versao, the type's own.
        /// Each serializer is built once, as XmlSerializer asks of those built with overrides.
        /// </summary>
        public static XmlSerializer Serializador(Type tipo, string versao)
        {
            XmlRootAttribute raiz = (XmlRootAttribute)Attribute.GetCustomAttribute(tipo, typeof(XmlRootAttribute));
            // Serializers built from the type alone are not cached here; XmlSerializer already
            // reuses the generated code for that constructor.
            if (String.IsNullOrEmpty(versao) || raiz == null || String.IsNullOrEmpty(raiz.Namespace))
            {
                return new XmlSerializer(tipo);
            }

            // The key is the type plus the version, so one type serialized for two layouts gets
            // two cached serializers.
            string chave = tipo.FullName + "|" + versao;
            lock (serializadores)
            {
                XmlSerializer serializador;
                if (!serializadores.TryGetValue(chave, out serializador))
                {
                    XmlAttributeOverrides sobrescritas = new XmlAttributeOverrides();
                    // Keeps everything up to and including the last '/' and appends versao, so
                    // "x/y/v1_03_02" with versao "v1_05_01" becomes "x/y/v1_05_01". With no '/',
                    // LastIndexOf gives -1, the prefix is empty and the namespace is versao alone.
                    string espaco = raiz.Namespace.Substring(0, raiz.Namespace.LastIndexOf('/') + 1) + versao;
                    // Only the root's element name, namespace and IsNullable are carried over;
                    // other XmlRoot settings such as DataType are not copied.
                    sobrescritas.Add(tipo, new XmlAttributes { XmlRoot = new XmlRootAttribute(raiz.ElementName) { Namespace = espaco, IsNullable = raiz.IsNullable } });
                    serializador = new XmlSerializer(tipo, sobrescritas);
                    serializadores.Add(chave, serializador);
                }
                return serializador;
            }
        }
        #endregion

        #region ConvertNode
        public static T ConvertNode<T>(XmlNode node, string versao = null) where T : class
        {
            MemoryStream stm = new MemoryStream();

            // The default StreamWriter encoding is UTF-8 without a byte order mark. Flush is
            // needed before rewinding, or the buffered text may not be in the stream yet.
            StreamWriter stw = new StreamWriter(stm);
            stw.Write(node.OuterXml);
            stw.Flush();

            stm.Position = 0;

            XmlSerializer ser = Serializador(typeof(T), versao);
            // The node's root namespace must match the one the serializer expects for versao, or
            // Deserialize throws; "as" turns a result of another type into null.
            T result = (ser.Deserialize(stm) as T);

            return result;
        }
        #endregion
    }
    #endregion
}
