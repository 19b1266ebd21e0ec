using System;
using System.Web;

namespace DrateVio.Virtual.Services.WS.SolriRa.V2.AtlasConnect
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace = "http://connect.atlasgr.com.br/soap/Atlas")]
    public class Mercadoria
    {

        private string cod_clienteField;

        private string codigo_pgrField;

        private double sub_limiteField;

        private string nome_mercadoriaField;

        private string codigo_mercadoriaField;

        private string temp_min1Field;

        private string temp_max1Field;

        private string temp_min2Field;

        private string temp_max2Field;

        private string temp_min3Field;

        private string temp_max3Field;

        public string cod_cliente
        {
            get
            {
                return this.cod_clienteField;
            }
            set
            {
                this.cod_clienteField = value;
            }
        }

        public string codigo_pgr
        {
            get
            {
                return this.codigo_pgrField;
            }
            set
            {
                this.codigo_pgrField = value;
            }
        }

        public double sub_limite
        {
            get
            {
                return this.sub_limiteField;
            }
            set
            {
                this.sub_limiteField = value;
            }
        }

        public string nome_mercadoria
        {
            get
            {
                return this.nome_mercadoriaField;
            }
            set
            {
                this.nome_mercadoriaField = value;
            }
        }

        public string codigo_mercadoria
        {
            get
            {
                return this.codigo_mercadoriaField;
            }
            set
            {
                this.codigo_mercadoriaField = value;
            }
        }

        public string temp_min1
        {
            get
            {
                return this.temp_min1Field;
            }
            set
            {
                this.temp_min1Field = value;
            }
        }

        public string temp_max1
        {
            get
            {
                return this.temp_max1Field;
            }
            set
            {
                this.temp_max1Field = value;
            }
        }

        public string temp_min2
        {
            get
            {
                return this.temp_min2Field;
            }
            set
            {
                this.temp_min2Field = value;
            }
        }

        public string temp_max2
        {
            get
            {
                return this.temp_max2Field;
            }
            set
            {
                this.temp_max2Field = value;
            }
        }

        public string temp_min3
        {
            get
            {
                return this.temp_min3Field;
            }
            set
            {
                this.temp_min3Field = value;
            }
        }

        public string temp_max3
        {
            get
            {
                return this.temp_max3Field;
            }
            set
            {
                this.temp_max3Field = value;
            }
        }
    }
}
