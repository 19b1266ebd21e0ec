using System;
using System.Xml.Serialization;

namespace DrateVio.Virtual.Services.WS.ValePedagio.SemPararEmpresas
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public class ConsultarAgendaFinanceiraRequest
    {

        private IdentificacaoIntegracaoType identificacaoIntegracaoField;

        private int idClienteResponsavelField;

        private bool idClienteResponsavelFieldSpecified;

        private ContaType contaField;

        private TipoConsultaAgendaFinanceiraType tipoConsultaAgendamentoField;

        private PeriodoDataType periodoDataAgendamentoField;

        private PeriodoDataType periodoDataProcessamentoField;

        private SituacaoAgendamentoType[] situacaoAgendamentoFinanceiroField;

        public IdentificacaoIntegracaoType IdentificacaoIntegracao
        {
            get
            {
                return this.identificacaoIntegracaoField;
            }
            set
            {
                this.identificacaoIntegracaoField = value;
            }
        }

        public int IdClienteResponsavel
        {
            get
            {
                return this.idClienteResponsavelField;
            }
            set
            {
                this.idClienteResponsavelField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdClienteResponsavelSpecified
        {
            get
            {
                return this.idClienteResponsavelFieldSpecified;
            }
            set
            {
                this.idClienteResponsavelFieldSpecified = value;
            }
        }

        public ContaType Conta
        {
            get
            {
                return this.contaField;
            }
            set
            {
                this.contaField = value;
            }
        }

        public TipoConsultaAgendaFinanceiraType TipoConsultaAgendamento
        {
            get
            {
                return this.tipoConsultaAgendamentoField;
            }
            set
            {
                this.tipoConsultaAgendamentoField = value;
            }
        }

        public PeriodoDataType PeriodoDataAgendamento
        {
            get
            {
                return this.periodoDataAgendamentoField;
            }
            set
            {
                this.periodoDataAgendamentoField = value;
            }
        }

        public PeriodoDataType PeriodoDataProcessamento
        {
            get
            {
                return this.periodoDataProcessamentoField;
            }
            set
            {
                this.periodoDataProcessamentoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SituacaoAgendamentoFinanceiro")]
        public SituacaoAgendamentoType[] SituacaoAgendamentoFinanceiro
        {
            get
            {
                return this.situacaoAgendamentoFinanceiroField;
            }
            set
            {
                this.situacaoAgendamentoFinanceiroField = value;
            }
        }
    }
}
