/*
 * XML-serializable reply of the print service. It carries an error flag and message, print queue
 * ids, an automatic sequence, a file type, whether another queue entry follows with its id, a
 * default processing time, and the generated files as Relatorio items. Element names come from the
 * attribute strings, so renaming a property keeps the XML unchanged but editing an attribute
 * string changes it. add appends a Relatorio built from just a file name and its bytes.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace DrateVio.Virtual.Services.FennoNia
{
    public class Retorno
    {
        public Retorno()
        {
            // Created here so add works on a new object without a null check. XmlSerializer also
            // needs this public parameterless constructor.
            documentos = new List<Relatorio>();
        }
        [XmlElement("erro")]
        public bool erro { get; set; }

        [XmlElement("mensagem")]
        public String mensagem { get; set; }

        [XmlElement("idfilaimpressao")]
        public Int64 idfilaimpressao { get; set; }

        [XmlElement("idfilaimpressaodocumento")]
        public Int64 idfilaimpressaodocumento { get; set; }

        [XmlElement("sequenciaautomatico")]
        public Int64 sequenciaautomatico { get; set; }

        [XmlElement("tipoarquivoimpressao")]
        public Nullable<Int32> tipoarquivoimpressao { get; set; }

        [XmlElement("existeProximo")]
        public bool existeProximo { get; set; }

        [XmlElement("idproximoregistrofila")]
        public Int64 idproximoregistrofila { get; set; }

        [XmlElement("tempopadraoprocessamento")]
        public Int32 tempopadraoprocessamento { get; set; }


        /// <summary>
        /// With no XmlArrayItem attribute, each entry is written as a Relatorio element inside the
        /// documentos element.
        /// </summary>
        [XmlArray("documentos")]
        public List<Relatorio> documentos { get; set; }
        /// <summary>
        /// Only the name and bytes are set; the other Relatorio members stay 0, null or
        /// DateTime.MinValue.
        /// </summary>
        public void add(String pNomeArquivoGerado, Byte[] pArquivoGerado)
        {
            documentos.Add(new Relatorio(pNomeArquivoGerado, pArquivoGerado));
        }
    }
    public class Relatorio
    {

        /// <summary>
        /// XmlSerializer uses this parameterless constructor to rebuild items when reading.
        /// </summary>
        public Relatorio() { }
        public Relatorio(String  pNomeArquivoGerado, Byte [] pArquivoGerado)
        {
            nomeArquivoGerado = pNomeArquivoGerado;
            arquivoGerado = pArquivoGerado;
        }
        [XmlElement("tipoDocumento")]
        public Int32 tipoDocumento { get; set; }

        [XmlElement("grupo")]
        public Int32 grupo { get; set; }

        [XmlElement("empresa")]
        public Int32 empresa { get; set; }

        [XmlElement("filial")]
        public Int32 filial { get; set; }

        [XmlElement("unidade")]
        public Int32 unidade { get; set; }

        [XmlElement("cnpjCpfCodigo")]
        public String cnpjCpfCodigo { get; set; }

        [XmlElement("dtEmissao")]
        public DateTime dtEmissao { get; set; }

        [XmlElement("diferenciadorNumero")]
        public Nullable<Int32> diferenciadorNumero { get; set; }

        [XmlElement("serie")]
        public Nullable<Int32> serie { get; set; }

        [XmlElement("numeroSequencia")]
        public Int32 numeroSequencia { get; set; }

        [XmlElement("numeroSeparacao")]
        public Int32 numeroSeparacao { get; set; }

        [XmlElement("usuario")]
        public Int32 usuario { get; set; }

        [XmlElement("idFilaImpressao")]
        public Int64 idFilaImpressao { get; set; }

        [XmlElement("chaveAcesso")]
        public string chaveAcesso { get; set; }

        [XmlElement("nomeArquivoGerado")]
        public String nomeArquivoGerado { get; set; }

        /// <summary>
        /// XmlSerializer writes a byte array as base64 text, so every 3 bytes become 4 characters
        /// and a 300-byte file takes 400.
        /// </summary>
        [XmlElement("arquivoGerado")]
        public Byte[] arquivoGerado { get; set; }
    }
}
