using System;
using System.Xml;
using System.Xml.Serialization;

// Classes of the EFD-Reinf schema retornoLoteEventos, layout 1.04.00, written from the calls of
// Services.EFDReinf.v1_04_00.EFDReinf (ProcessaRetornoEnvioLoteEvento): the reply to a batch,
// its status, the batch's occurrences and one entry per event (the event's totals in Any).
namespace DrateVio.Virtual.Services.EFDReinf.v1_04_00.RetornoLoteEventos
{
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot("Reinf", Namespace = "http://www.reinf.esocial.gov.br/schemas/retornoLoteEventos/v1_04_00", IsNullable = false)]
    public class Reinf
    {
        public ReinfRetornoLoteEventos retornoLoteEventos { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfRetornoLoteEventos
    {
        public ReinfRetornoLoteEventosStatus status { get; set; }

        public ReinfRetornoLoteEventosRetornoEventos retornoEventos { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfRetornoLoteEventosStatus
    {
        public string cdStatus { get; set; }

        public string descRetorno { get; set; }

        [XmlArrayItem("ocorrencias", IsNullable = false)]
        public ReinfRetornoLoteEventosStatusOcorrencias[] dadosRegistroOcorrenciaLote { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfRetornoLoteEventosStatusOcorrencias
    {
        public string tipo { get; set; }

        public string localizacaoErroAviso { get; set; }

        public string codigo { get; set; }

        public string descricao { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfRetornoLoteEventosRetornoEventos
    {
        [XmlElement("evento")]
        public TArquivoReinf[] evento { get; set; }
    }

    /// <summary>
    /// One event's reply: the totals document of the event (Any) and the event's id.
    /// </summary>
    [Serializable]
    public class TArquivoReinf
    {
        [XmlAnyElement]
        public XmlElement Any { get; set; }

        [XmlAttribute]
        public string id { get; set; }
    }
}
