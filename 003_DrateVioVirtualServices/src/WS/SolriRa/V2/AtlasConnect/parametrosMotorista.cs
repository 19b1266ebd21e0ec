using System;
using System.Web;

namespace DrateVio.Virtual.Services.WS.SolriRa.V2.AtlasConnect
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace = "http://connect.atlasgr.com.br/soap/Atlas")]
    public class parametrosMotorista
    {

        private int cod_operacaoField;

        private string cpfField;

        private string nomeField;

        private string cod_vinculo_contratualField;

        private string rgField;

        private string cnhField;

        private string cepField;

        private string ufField;

        private string cod_ibgeField;

        private string logradouroField;

        private string enderecoField;

        private string numeroField;

        private string complementoField;

        private string bairroField;

        private string dddField;

        private string fone_celField;

        private string cod_empresa_consultaField;

        private string data_consultaField;

        private string num_autorizacao_consultaField;

        private string prod_homologField;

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

        public string cpf
        {
            get
            {
                return this.cpfField;
            }
            set
            {
                this.cpfField = value;
            }
        }

        public string nome
        {
            get
            {
                return this.nomeField;
            }
            set
            {
                this.nomeField = value;
            }
        }

        public string cod_vinculo_contratual
        {
            get
            {
                return this.cod_vinculo_contratualField;
            }
            set
            {
                this.cod_vinculo_contratualField = value;
            }
        }

        public string rg
        {
            get
            {
                return this.rgField;
            }
            set
            {
                this.rgField = value;
            }
        }

        public string cnh
        {
            get
            {
                return this.cnhField;
            }
            set
            {
                this.cnhField = value;
            }
        }

        public string cep
        {
            get
            {
                return this.cepField;
            }
            set
            {
                this.cepField = value;
            }
        }

        public string uf
        {
            get
            {
                return this.ufField;
            }
            set
            {
                this.ufField = value;
            }
        }

        public string cod_ibge
        {
            get
            {
                return this.cod_ibgeField;
            }
            set
            {
                this.cod_ibgeField = value;
            }
        }

        public string logradouro
        {
            get
            {
                return this.logradouroField;
            }
            set
            {
                this.logradouroField = value;
            }
        }

        public string endereco
        {
            get
            {
                return this.enderecoField;
            }
            set
            {
                this.enderecoField = value;
            }
        }

        public string numero
        {
            get
            {
                return this.numeroField;
            }
            set
            {
                this.numeroField = value;
            }
        }

        public string complemento
        {
            get
            {
                return this.complementoField;
            }
            set
            {
                this.complementoField = value;
            }
        }

        public string bairro
        {
            get
            {
                return this.bairroField;
            }
            set
            {
                this.bairroField = value;
            }
        }

        public string ddd
        {
            get
            {
                return this.dddField;
            }
            set
            {
                this.dddField = value;
            }
        }

        public string fone_cel
        {
            get
            {
                return this.fone_celField;
            }
            set
            {
                this.fone_celField = value;
            }
        }

        public string cod_empresa_consulta
        {
            get
            {
                return this.cod_empresa_consultaField;
            }
            set
            {
                this.cod_empresa_consultaField = value;
            }
        }

        public string data_consulta
        {
            get
            {
                return this.data_consultaField;
            }
            set
            {
                this.data_consultaField = value;
            }
        }

        public string num_autorizacao_consulta
        {
            get
            {
                return this.num_autorizacao_consultaField;
            }
            set
            {
                this.num_autorizacao_consultaField = value;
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
    }
}
