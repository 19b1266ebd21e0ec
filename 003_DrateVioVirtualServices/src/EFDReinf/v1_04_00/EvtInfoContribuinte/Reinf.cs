/*
 * XmlSerializer classes for R-1000: the Reinf root holds one evtInfoContri with an id attribute,
 * the environment, the contributor and infoContri, whose single Item is an inclusion, an
 * alteration or an exclusion. Each variant has its own class tree, and the alteration adds a new
 * validity period.
 */
using System;
using System.Xml.Serialization;

// Classes of the EFD-Reinf schema evtInfoContribuinte (R-1000), layout 1.04.00, written from the
// calls of Services.EFDReinf.v1_04_00.EFDReinf (ProcessaR1000): the contributor's record, sent
// as an inclusion, an alteration or an exclusion (InfoContri.Item).
namespace DrateVio.Virtual.Services.EFDReinf.v1_04_00.EvtInfoContribuinte
{
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot("Reinf", Namespace = "http://www.reinf.esocial.gov.br/schemas/evtInfoContribuinte/v1_04_00", IsNullable = false)]
    public class Reinf
    {
        public ReinfEvtInfoContri evtInfoContri { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtInfoContri
    {
        public ReinfEvtInfoContriIdeEvento ideEvento { get; set; }

        public ReinfEvtInfoContriIdeContri ideContri { get; set; }

        public ReinfEvtInfoContriInfoContri infoContri { get; set; }

        [XmlAttribute]
        public string id { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtInfoContriIdeEvento
    {
        public uint tpAmb { get; set; }

        /// <summary>
        /// procEmi is uint here, where the exclusion and closing events use byte; both write the
        /// same digits.
        /// </summary>
        public uint procEmi { get; set; }

        public string verProc { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtInfoContriIdeContri
    {
        public byte tpInsc { get; set; }

        public string nrInsc { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtInfoContriInfoContri
    {
        /// <summary>
        /// The serializer picks the element name from Item's runtime type: an Alteracao instance is
        /// written as alteracao. Any type not listed makes serialization fail, a null Item leaves
        /// infoContri empty, and reading gives back an instance of the class the element names.
        /// </summary>
        [XmlElement("inclusao", typeof(ReinfEvtInfoContriInfoContriInclusao))]
        [XmlElement("alteracao", typeof(ReinfEvtInfoContriInfoContriAlteracao))]
        [XmlElement("exclusao", typeof(ReinfEvtInfoContriInfoContriExclusao))]
        public object Item { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtInfoContriInfoContriInclusao
    {
        /// <summary>
        /// Inclusion and alteration hold fields of the same shape in separate classes, so an object
        /// built for one cannot be assigned into the other's tree.
        /// </summary>
        public ReinfEvtInfoContriInfoContriInclusaoIdePeriodo idePeriodo { get; set; }

        public ReinfEvtInfoContriInfoContriInclusaoInfoCadastro infoCadastro { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtInfoContriInfoContriInclusaoIdePeriodo
    {
        /// <summary>
        /// Validity bounds are strings written as given; a null fimValid is left out.
        /// </summary>
        public string iniValid { get; set; }

        public string fimValid { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtInfoContriInfoContriInclusaoInfoCadastro
    {
        public string classTrib { get; set; }

        /// <summary>
        /// The three indicators are uints and always written, 0 when unset.
        /// </summary>
        public uint indEscrituracao { get; set; }

        public uint indDesoneracao { get; set; }

        public uint indAcordoIsenMulta { get; set; }

        public uint indSitPJ { get; set; }

        /// <summary>
        /// Follows the serializer's Specified pattern: indSitPJ is written only while this is true,
        /// so with the default false an indSitPJ of, say, 2 is still left out; XmlIgnore keeps the
        /// flag itself out of the XML.
        /// </summary>
        [XmlIgnore]
        public bool indSitPJSpecified { get; set; }

        public ReinfEvtInfoContriInfoContriInclusaoInfoCadastroContato contato { get; set; }

        /// <summary>
        /// One softHouse element per array item, straight under infoCadastro; null or empty writes
        /// none.
        /// </summary>
        [XmlElement("softHouse")]
        public ReinfEvtInfoContriInfoContriInclusaoInfoCadastroSoftHouse[] softHouse { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtInfoContriInfoContriInclusaoInfoCadastroContato
    {
        public string nmCtt { get; set; }

        public string cpfCtt { get; set; }

        public string foneFixo { get; set; }

        public string foneCel { get; set; }

        public string email { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtInfoContriInfoContriInclusaoInfoCadastroSoftHouse
    {
        public string cnpjSoftHouse { get; set; }

        public string nmRazao { get; set; }

        public string nmCont { get; set; }

        public string telefone { get; set; }

        public string email { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtInfoContriInfoContriAlteracao
    {
        public ReinfEvtInfoContriInfoContriAlteracaoIdePeriodo idePeriodo { get; set; }

        public ReinfEvtInfoContriInfoContriAlteracaoInfoCadastro infoCadastro { get; set; }

        /// <summary>
        /// Only the alteration has novaValidade; left null, no novaValidade element is written and
        /// the alteration carries just its period and data.
        /// </summary>
        public ReinfEvtInfoContriInfoContriAlteracaoNovaValidade novaValidade { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtInfoContriInfoContriAlteracaoIdePeriodo
    {
        public string iniValid { get; set; }

        public string fimValid { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtInfoContriInfoContriAlteracaoInfoCadastro
    {
        public string classTrib { get; set; }

        public uint indEscrituracao { get; set; }

        public uint indDesoneracao { get; set; }

        public uint indAcordoIsenMulta { get; set; }

        public uint indSitPJ { get; set; }

        /// <summary>
        /// Same Specified pairing as in the inclusion: set both indSitPJ and this flag, or the
        /// value is dropped.
        /// </summary>
        [XmlIgnore]
        public bool indSitPJSpecified { get; set; }

        public ReinfEvtInfoContriInfoContriAlteracaoInfoCadastroContato contato { get; set; }

        [XmlElement("softHouse")]
        public ReinfEvtInfoContriInfoContriAlteracaoInfoCadastroSoftHouse[] softHouse { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtInfoContriInfoContriAlteracaoInfoCadastroContato
    {
        public string nmCtt { get; set; }

        public string cpfCtt { get; set; }

        public string foneFixo { get; set; }

        public string foneCel { get; set; }

        public string email { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtInfoContriInfoContriAlteracaoInfoCadastroSoftHouse
    {
        public string cnpjSoftHouse { get; set; }

        public string nmRazao { get; set; }

        public string nmCont { get; set; }

        public string telefone { get; set; }

        public string email { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtInfoContriInfoContriAlteracaoNovaValidade
    {
        public string iniValid { get; set; }

        public string fimValid { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtInfoContriInfoContriExclusao
    {
        /// <summary>
        /// An exclusion carries only the period it removes; no registration data goes with it.
        /// </summary>
        public ReinfEvtInfoContriInfoContriExclusaoIdePeriodo idePeriodo { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReinfEvtInfoContriInfoContriExclusaoIdePeriodo
    {
        public string iniValid { get; set; }

        public string fimValid { get; set; }
    }
}
