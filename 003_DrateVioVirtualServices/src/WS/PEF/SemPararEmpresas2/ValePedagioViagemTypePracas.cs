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
    public class ValePedagioViagemTypePracas
    {
        private string idPracaField;

        private ValePedagioViagemTypePracasComprarPedagio comprarPedagioField;

        private SentidoCobrancaType sentidoCobrancaField;

        private bool sentidoCobrancaFieldSpecified;

        private string iDPracaAuxiliarField;

        private int meioPagamentoValePedagioField;

        private bool meioPagamentoValePedagioFieldSpecified;

        private string qtdeEixosField;

        private int qtdeCuponsField;

        [XmlElementAttribute(DataType = "integer")]
        public string IdPraca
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

        public ValePedagioViagemTypePracasComprarPedagio ComprarPedagio
        {
            get
            {
                return this.comprarPedagioField;
            }
            set
            {
                this.comprarPedagioField = value;
            }
        }

        public SentidoCobrancaType SentidoCobranca
        {
            get
            {
                return this.sentidoCobrancaField;
            }
            set
            {
                this.sentidoCobrancaField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool SentidoCobrancaSpecified
        {
            get
            {
                return this.sentidoCobrancaFieldSpecified;
            }
            set
            {
                this.sentidoCobrancaFieldSpecified = value;
            }
        }

        public string IDPracaAuxiliar
        {
            get
            {
                return this.iDPracaAuxiliarField;
            }
            set
            {
                this.iDPracaAuxiliarField = value;
            }
        }

        public int MeioPagamentoValePedagio
        {
            get
            {
                return this.meioPagamentoValePedagioField;
            }
            set
            {
                this.meioPagamentoValePedagioField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool MeioPagamentoValePedagioSpecified
        {
            get
            {
                return this.meioPagamentoValePedagioFieldSpecified;
            }
            set
            {
                this.meioPagamentoValePedagioFieldSpecified = value;
            }
        }

        [XmlElementAttribute(DataType = "integer")]
        public string QtdeEixos
        {
            get
            {
                return this.qtdeEixosField;
            }
            set
            {
                this.qtdeEixosField = value;
            }
        }

        public int QtdeCupons
        {
            get
            {
                return this.qtdeCuponsField;
            }
            set
            {
                this.qtdeCuponsField = value;
            }
        }
    }
}
