using System;
using System.Web;

namespace DrateVio.Virtual.Services.WS.SolriRa.V2.AtlasConnect
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace = "http://connect.atlasgr.com.br/soap/Atlas")]
    public class SM
    {

        private int codigo_smField;

        private int cod_embarcadorField;

        private int num_internoField;

        private string num_documentoField;

        private string num_clienteField;

        private int cod_opeField;

        private string prev_ini_viagemField;

        private string prev_fim_viagemField;

        private string ini_viagemField;

        private string fim_viagemField;

        private int cod_rotaField;

        private string rota_nomeField;

        private string rota_distanciaField;

        private int cod_rotauxField;

        private string rota_aux_nomeField;

        private int rota_aux_distanciaField;

        private int cod_pgrField;

        private int pgr_nomeField;

        private string cod_cpf_mtrField;

        private string mtr_nomeField;

        private string mtr_aux_cpfField;

        private string mtr_aux_nomeField;

        private string cod_uf_origemField;

        private string cod_cdd_origField;

        private string cidade_origField;

        private int cod_alvo_rigField;

        private string alvo_origField;

        private string cod_uf_destinoField;

        private string cod_cdd_destinoField;

        private string cidade_destField;

        private int cod_alvo_destField;

        private string alvo_destField;

        private string cod_veiculoField;

        private string cod_carreta1Field;

        private string cod_carreta2Field;

        private string cod_carreta3Field;

        private string cod_escoltaField;

        private string moedaField;

        private int vlr_mercadoriaField;

        private string url_iscaField;

        private string url_isca_usuarioField;

        private string url_isca_senhaField;

        private string dt_cadastro_smField;

        private string ativoField;

        private int cod_usuarioField;

        private string usr_nomeField;

        private int odometroField;

        private string status_smField;

        private int odometro_inicialField;

        private int odometro_finalField;

        private int diferenca_kmField;

        public int codigo_sm
        {
            get
            {
                return this.codigo_smField;
            }
            set
            {
                this.codigo_smField = value;
            }
        }

        public int cod_embarcador
        {
            get
            {
                return this.cod_embarcadorField;
            }
            set
            {
                this.cod_embarcadorField = value;
            }
        }

        public int num_interno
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

        public string num_documento
        {
            get
            {
                return this.num_documentoField;
            }
            set
            {
                this.num_documentoField = value;
            }
        }

        public string num_cliente
        {
            get
            {
                return this.num_clienteField;
            }
            set
            {
                this.num_clienteField = value;
            }
        }

        public int cod_ope
        {
            get
            {
                return this.cod_opeField;
            }
            set
            {
                this.cod_opeField = value;
            }
        }

        public string prev_ini_viagem
        {
            get
            {
                return this.prev_ini_viagemField;
            }
            set
            {
                this.prev_ini_viagemField = value;
            }
        }

        public string prev_fim_viagem
        {
            get
            {
                return this.prev_fim_viagemField;
            }
            set
            {
                this.prev_fim_viagemField = value;
            }
        }

        public string ini_viagem
        {
            get
            {
                return this.ini_viagemField;
            }
            set
            {
                this.ini_viagemField = value;
            }
        }

        public string fim_viagem
        {
            get
            {
                return this.fim_viagemField;
            }
            set
            {
                this.fim_viagemField = value;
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

        public string rota_nome
        {
            get
            {
                return this.rota_nomeField;
            }
            set
            {
                this.rota_nomeField = value;
            }
        }

        public string rota_distancia
        {
            get
            {
                return this.rota_distanciaField;
            }
            set
            {
                this.rota_distanciaField = value;
            }
        }

        public int cod_rotaux
        {
            get
            {
                return this.cod_rotauxField;
            }
            set
            {
                this.cod_rotauxField = value;
            }
        }

        public string rota_aux_nome
        {
            get
            {
                return this.rota_aux_nomeField;
            }
            set
            {
                this.rota_aux_nomeField = value;
            }
        }

        public int rota_aux_distancia
        {
            get
            {
                return this.rota_aux_distanciaField;
            }
            set
            {
                this.rota_aux_distanciaField = value;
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

        public int pgr_nome
        {
            get
            {
                return this.pgr_nomeField;
            }
            set
            {
                this.pgr_nomeField = value;
            }
        }

        public string cod_cpf_mtr
        {
            get
            {
                return this.cod_cpf_mtrField;
            }
            set
            {
                this.cod_cpf_mtrField = value;
            }
        }

        public string mtr_nome
        {
            get
            {
                return this.mtr_nomeField;
            }
            set
            {
                this.mtr_nomeField = value;
            }
        }

        public string mtr_aux_cpf
        {
            get
            {
                return this.mtr_aux_cpfField;
            }
            set
            {
                this.mtr_aux_cpfField = value;
            }
        }

        public string mtr_aux_nome
        {
            get
            {
                return this.mtr_aux_nomeField;
            }
            set
            {
                this.mtr_aux_nomeField = value;
            }
        }

        public string cod_uf_origem
        {
            get
            {
                return this.cod_uf_origemField;
            }
            set
            {
                this.cod_uf_origemField = value;
            }
        }

        public string cod_cdd_orig
        {
            get
            {
                return this.cod_cdd_origField;
            }
            set
            {
                this.cod_cdd_origField = value;
            }
        }

        public string cidade_orig
        {
            get
            {
                return this.cidade_origField;
            }
            set
            {
                this.cidade_origField = value;
            }
        }

        public int cod_alvo_rig
        {
            get
            {
                return this.cod_alvo_rigField;
            }
            set
            {
                this.cod_alvo_rigField = value;
            }
        }

        public string alvo_orig
        {
            get
            {
                return this.alvo_origField;
            }
            set
            {
                this.alvo_origField = value;
            }
        }

        public string cod_uf_destino
        {
            get
            {
                return this.cod_uf_destinoField;
            }
            set
            {
                this.cod_uf_destinoField = value;
            }
        }

        public string cod_cdd_destino
        {
            get
            {
                return this.cod_cdd_destinoField;
            }
            set
            {
                this.cod_cdd_destinoField = value;
            }
        }

        public string cidade_dest
        {
            get
            {
                return this.cidade_destField;
            }
            set
            {
                this.cidade_destField = value;
            }
        }

        public int cod_alvo_dest
        {
            get
            {
                return this.cod_alvo_destField;
            }
            set
            {
                this.cod_alvo_destField = value;
            }
        }

        public string alvo_dest
        {
            get
            {
                return this.alvo_destField;
            }
            set
            {
                this.alvo_destField = value;
            }
        }

        public string cod_veiculo
        {
            get
            {
                return this.cod_veiculoField;
            }
            set
            {
                this.cod_veiculoField = value;
            }
        }

        public string cod_carreta1
        {
            get
            {
                return this.cod_carreta1Field;
            }
            set
            {
                this.cod_carreta1Field = value;
            }
        }

        public string cod_carreta2
        {
            get
            {
                return this.cod_carreta2Field;
            }
            set
            {
                this.cod_carreta2Field = value;
            }
        }

        public string cod_carreta3
        {
            get
            {
                return this.cod_carreta3Field;
            }
            set
            {
                this.cod_carreta3Field = value;
            }
        }

        public string cod_escolta
        {
            get
            {
                return this.cod_escoltaField;
            }
            set
            {
                this.cod_escoltaField = value;
            }
        }

        public string moeda
        {
            get
            {
                return this.moedaField;
            }
            set
            {
                this.moedaField = value;
            }
        }

        public int vlr_mercadoria
        {
            get
            {
                return this.vlr_mercadoriaField;
            }
            set
            {
                this.vlr_mercadoriaField = value;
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

        public string url_isca_usuario
        {
            get
            {
                return this.url_isca_usuarioField;
            }
            set
            {
                this.url_isca_usuarioField = value;
            }
        }

        public string url_isca_senha
        {
            get
            {
                return this.url_isca_senhaField;
            }
            set
            {
                this.url_isca_senhaField = value;
            }
        }

        public string dt_cadastro_sm
        {
            get
            {
                return this.dt_cadastro_smField;
            }
            set
            {
                this.dt_cadastro_smField = value;
            }
        }

        public string ativo
        {
            get
            {
                return this.ativoField;
            }
            set
            {
                this.ativoField = value;
            }
        }

        public int cod_usuario
        {
            get
            {
                return this.cod_usuarioField;
            }
            set
            {
                this.cod_usuarioField = value;
            }
        }

        public string usr_nome
        {
            get
            {
                return this.usr_nomeField;
            }
            set
            {
                this.usr_nomeField = value;
            }
        }

        public int odometro
        {
            get
            {
                return this.odometroField;
            }
            set
            {
                this.odometroField = value;
            }
        }

        public string status_sm
        {
            get
            {
                return this.status_smField;
            }
            set
            {
                this.status_smField = value;
            }
        }

        public int odometro_inicial
        {
            get
            {
                return this.odometro_inicialField;
            }
            set
            {
                this.odometro_inicialField = value;
            }
        }

        public int odometro_final
        {
            get
            {
                return this.odometro_finalField;
            }
            set
            {
                this.odometro_finalField = value;
            }
        }

        public int diferenca_km
        {
            get
            {
                return this.diferenca_kmField;
            }
            set
            {
                this.diferenca_kmField = value;
            }
        }
    }
}
