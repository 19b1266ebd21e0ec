using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.ComponentModel;

namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas2
{
    [GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "https://ws.rodocred.com.br/")]
    public class FreteRetornoType
    {

        private string cepRetornoField;

        private int distanciaRetornoField;

        public string CepRetorno
        {
            get
            {
                return this.cepRetornoField;
            }
            set
            {
                this.cepRetornoField = value;
            }
        }

        public int DistanciaRetorno
        {
            get
            {
                return this.distanciaRetornoField;
            }
            set
            {
                this.distanciaRetornoField = value;
            }
        }
    }
}
