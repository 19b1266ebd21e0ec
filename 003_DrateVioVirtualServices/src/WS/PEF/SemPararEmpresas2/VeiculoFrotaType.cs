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
    public class VeiculoFrotaType
    {
        private VeiculoType veiculoField;

        private DetalhesVeiculoFrotaType detalhesVeiculoFrotaField;

        public VeiculoType Veiculo
        {
            get
            {
                return this.veiculoField;
            }
            set
            {
                this.veiculoField = value;
            }
        }

        public DetalhesVeiculoFrotaType DetalhesVeiculoFrota
        {
            get
            {
                return this.detalhesVeiculoFrotaField;
            }
            set
            {
                this.detalhesVeiculoFrotaField = value;
            }
        }
    }
}
