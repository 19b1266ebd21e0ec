using System;
using System.Web;

namespace DrateVio.Virtual.Services.WS.SolriRa.V2.AtlasConnect
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace = "http://connect.atlasgr.com.br/soap/Atlas")]
    public class parametrosVeiculo
    {

        private int cod_operacaoField;

        private string placaField;

        private string cod_vinculo_contratualField;

        private string cod_marcaField;

        private string cod_tipoField;

        private string cod_modeloField;

        private string cod_carroceriaField;

        private string cod_empresa_consultaField;

        private string data_consultaField;

        private string num_autorizacao_consultaField;

        private string num_frotaField;

        private string velocidade_maximaField;

        private string cod_corField;

        private string ano_fabricacaoField;

        private string uf_placaField;

        private string cod_ibge_placaField;

        private string validade_placaField;

        private string inicio_horario_restrField;

        private string fim_horario_restrField;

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

        public string cod_marca
        {
            get
            {
                return this.cod_marcaField;
            }
            set
            {
                this.cod_marcaField = value;
            }
        }

        public string cod_tipo
        {
            get
            {
                return this.cod_tipoField;
            }
            set
            {
                this.cod_tipoField = value;
            }
        }

        public string cod_modelo
        {
            get
            {
                return this.cod_modeloField;
            }
            set
            {
                this.cod_modeloField = value;
            }
        }

        public string cod_carroceria
        {
            get
            {
                return this.cod_carroceriaField;
            }
            set
            {
                this.cod_carroceriaField = value;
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

        public string num_frota
        {
            get
            {
                return this.num_frotaField;
            }
            set
            {
                this.num_frotaField = value;
            }
        }

        public string velocidade_maxima
        {
            get
            {
                return this.velocidade_maximaField;
            }
            set
            {
                this.velocidade_maximaField = value;
            }
        }

        public string cod_cor
        {
            get
            {
                return this.cod_corField;
            }
            set
            {
                this.cod_corField = value;
            }
        }

        public string ano_fabricacao
        {
            get
            {
                return this.ano_fabricacaoField;
            }
            set
            {
                this.ano_fabricacaoField = value;
            }
        }

        public string uf_placa
        {
            get
            {
                return this.uf_placaField;
            }
            set
            {
                this.uf_placaField = value;
            }
        }

        public string cod_ibge_placa
        {
            get
            {
                return this.cod_ibge_placaField;
            }
            set
            {
                this.cod_ibge_placaField = value;
            }
        }

        public string validade_placa
        {
            get
            {
                return this.validade_placaField;
            }
            set
            {
                this.validade_placaField = value;
            }
        }

        public string inicio_horario_restr
        {
            get
            {
                return this.inicio_horario_restrField;
            }
            set
            {
                this.inicio_horario_restrField = value;
            }
        }

        public string fim_horario_restr
        {
            get
            {
                return this.fim_horario_restrField;
            }
            set
            {
                this.fim_horario_restrField = value;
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
