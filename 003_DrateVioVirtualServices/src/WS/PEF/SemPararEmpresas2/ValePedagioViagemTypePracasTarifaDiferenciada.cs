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
    [XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public class ValePedagioViagemTypePracasTarifaDiferenciada
    {

        private object idPracaField;

        private ValePedagioViagemTypePracasTarifaDiferenciadaCondicaoCompraVP condicaoCompraVPField;

        public object IdPraca
        {
            get
            {
                return this.idPracaField;
            }
            set
            {
                this.idPracaField = value;
            }
        }

        public ValePedagioViagemTypePracasTarifaDiferenciadaCondicaoCompraVP CondicaoCompraVP
        {
            get
            {
                return this.condicaoCompraVPField;
            }
            set
            {
                this.condicaoCompraVPField = value;
            }
        }
    }
}
