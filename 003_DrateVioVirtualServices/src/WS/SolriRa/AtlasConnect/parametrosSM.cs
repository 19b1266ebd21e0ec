using System;
using System.Web;

namespace DrateVio.Virtual.Services.WS.SolriRa.V2.AtlasConnect
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace = "http://connect.atlasgr.com.br/soap/Atlas")]
    public class parametrosSM
    {

        private int cod_operacaoField;

        private string num_internoField;

        private string num_doctoField;

        private int cod_pgrField;

        private int cod_rotaField;

        private string placaField;

        private string carreta_01Field;

        private string carreta_02Field;

        private string carreta_03Field;

        private string cpf_motoristaField;

        private string cpf_motorista_auxField;

        private string prev_inicioField;

        private string prev_fimField;

        private string isca_numeroField;

        private string url_iscaField;

        private string usuario_urlField;

        private string senha_urlField;

        private Mercadoria[] listaMercadoriasField;

        private MercadoriaSM[] listaMercadoriasSMField;

        private string prod_homologField;

        private int cod_embField;

        public int cod_operacao
        {
            get
            {
                return this.cod_operacaoField;
            }
            set
            {
                this.cod_operacaoField = value;
            }
        }

        public string num_interno
        {
            get
            {
                return this.num_internoField;
            }
            set
            {
                this.num_internoField = value;
            }
        }

        public string num_docto
        {
            get
            {
                return this.num_doctoField;
            }
            set
            {
                this.num_doctoField = value;
            }
        }

        public int cod_pgr
        {
            get
            {
                return this.cod_pgrField;
            }
            set
            {
                this.cod_pgrField = value;
            }
        }

        public int cod_rota
        {
            get
            {
                return this.cod_rotaField;
            }
            set
            {
                this.cod_rotaField = value;
            }
        }

        public string placa
        {
            get
            {
                return this.placaField;
            }
            set
            {
                this.placaField = value;
            }
        }

        public string carreta_01
        {
            get
            {
                return this.carreta_01Field;
            }
            set
            {
                this.carreta_01Field = value;
            }
        }

        public string carreta_02
        {
            get
            {
                return this.carreta_02Field;
            }
            set
            {
                this.carreta_02Field = value;
            }
        }

        public string carreta_03
        {
            get
            {
                return this.carreta_03Field;
            }
            set
            {
                this.carreta_03Field = value;
            }
        }

        public string cpf_motorista
        {
            get
            {
                return this.cpf_motoristaField;
            }
            set
            {
                this.cpf_motoristaField = value;
            }
        }

        public string cpf_motorista_aux
        {
            get
            {
                return this.cpf_motorista_auxField;
            }
            set
            {
                this.cpf_motorista_auxField = value;
            }
        }

        public string prev_inicio
        {
            get
            {
                return this.prev_inicioField;
            }
            set
            {
                this.prev_inicioField = value;
            }
        }

        public string prev_fim
        {
            get
            {
                return this.prev_fimField;
            }
            set
            {
                this.prev_fimField = value;
            }
        }

        public string isca_numero
        {
            get
            {
                return this.isca_numeroField;
            }
            set
            {
                this.isca_numeroField = value;
            }
        }

        public string url_isca
        {
            get
            {
                return this.url_iscaField;
            }
            set
            {
                this.url_iscaField = value;
            }
        }

        public string usuario_url
        {
            get
            {
                return this.usuario_urlField;
            }
            set
            {
                this.usuario_urlField = value;
            }
        }

        public string senha_url
        {
            get
            {
                return this.senha_urlField;
            }
            set
            {
                this.senha_urlField = value;
            }
        }

        public Mercadoria[] ListaMercadorias
        {
            get
            {
                return this.listaMercadoriasField;
            }
            set
            {
                this.listaMercadoriasField = value;
            }
        }

        public MercadoriaSM[] ListaMercadoriasSM
        {
            get
            {
                return this.listaMercadoriasSMField;
            }
            set
            {
                this.listaMercadoriasSMField = value;
            }
        }

        public string prod_homolog
        {
            get
            {
                return this.prod_homologField;
            }
            set
            {
                this.prod_homologField = value;
            }
        }

        public int cod_emb
        {
            get
            {
                return this.cod_embField;
            }
            set
            {
                this.cod_embField = value;
            }
        }
    }
}
