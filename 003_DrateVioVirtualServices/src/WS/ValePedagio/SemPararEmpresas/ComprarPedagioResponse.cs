using System;
using System.Xml.Serialization;
namespace DrateVio.Virtual.Services.WS.ValePedagio.SemPararEmpresas
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public class ComprarPedagioResponse
    {

        private ComprarPedagioResponseRetornoMensagem retornoMensagemField;

        private string numeroViagemField;

        private ArrayOfPedidoValePedagioPedidoValePedagio[] listaPedidosValePedagioField;

        private decimal valorPedagioField;

        private bool valorPedagioFieldSpecified;

        private decimal valorTotalTaxasField;

        private bool valorTotalTaxasFieldSpecified;

        private ComprarPedagioResponseSituacaoViagem situacaoViagemField;

        private bool situacaoViagemFieldSpecified;

        private string linkCertificadoField;

        private string linkCargaField;

        private ArrayOfListaCupomValePedagioTypeCupomCupom[] listaCupomValePedagioField;

        private ComprarPedagioResponseRecargaCartaoViagem recargaCartaoViagemField;

        public ComprarPedagioResponseRetornoMensagem RetornoMensagem
        {
            get
            {
                return this.retornoMensagemField;
            }
            set
            {
                this.retornoMensagemField = value;
            }
        }

        public string NumeroViagem
        {
            get
            {
                return this.numeroViagemField;
            }
            set
            {
                this.numeroViagemField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("PedidoValePedagio", IsNullable = false)]
        public ArrayOfPedidoValePedagioPedidoValePedagio[] ListaPedidosValePedagio
        {
            get
            {
                return this.listaPedidosValePedagioField;
            }
            set
            {
                this.listaPedidosValePedagioField = value;
            }
        }

        public decimal ValorPedagio
        {
            get
            {
                return this.valorPedagioField;
            }
            set
            {
                this.valorPedagioField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorPedagioSpecified
        {
            get
            {
                return this.valorPedagioFieldSpecified;
            }
            set
            {
                this.valorPedagioFieldSpecified = value;
            }
        }

        public decimal ValorTotalTaxas
        {
            get
            {
                return this.valorTotalTaxasField;
            }
            set
            {
                this.valorTotalTaxasField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValorTotalTaxasSpecified
        {
            get
            {
                return this.valorTotalTaxasFieldSpecified;
            }
            set
            {
                this.valorTotalTaxasFieldSpecified = value;
            }
        }

        public ComprarPedagioResponseSituacaoViagem SituacaoViagem
        {
            get
            {
                return this.situacaoViagemField;
            }
            set
            {
                this.situacaoViagemField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SituacaoViagemSpecified
        {
            get
            {
                return this.situacaoViagemFieldSpecified;
            }
            set
            {
                this.situacaoViagemFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "anyURI")]
        public string LinkCertificado
        {
            get
            {
                return this.linkCertificadoField;
            }
            set
            {
                this.linkCertificadoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "anyURI")]
        public string LinkCarga
        {
            get
            {
                return this.linkCargaField;
            }
            set
            {
                this.linkCargaField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Cupom", IsNullable = false)]
        public ArrayOfListaCupomValePedagioTypeCupomCupom[] ListaCupomValePedagio
        {
            get
            {
                return this.listaCupomValePedagioField;
            }
            set
            {
                this.listaCupomValePedagioField = value;
            }
        }

        public ComprarPedagioResponseRecargaCartaoViagem RecargaCartaoViagem
        {
            get
            {
                return this.recargaCartaoViagemField;
            }
            set
            {
                this.recargaCartaoViagemField = value;
            }
        }
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public class ComprarPedagioResponseRetornoMensagem
    {

        private IdentificacaoIntegracaoType identificacaoIntegracaoField;

        private ComprarPedagioResponseRetornoMensagemStatusRetorno statusRetornoField;

        private ExcecaoType excecaoField;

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

        public ComprarPedagioResponseRetornoMensagemStatusRetorno StatusRetorno
        {
            get
            {
                return this.statusRetornoField;
            }
            set
            {
                this.statusRetornoField = value;
            }
        }

        public ExcecaoType Excecao
        {
            get
            {
                return this.excecaoField;
            }
            set
            {
                this.excecaoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public class ArrayOfPedidoValePedagioPedidoValePedagio
    {

        private string numeroPedidoValePedagioField;

        private string numeroComprovanteField;

        private string numeroComprovanteFormatadoField;

        private int quantidadeCuponsField;

        private string senhaField;

        private int iDLocalImpressaoField;

        private string localImpressaoField;

        private ModalidadeImpressaoType modalidadeLocalImpressaoField;

        public string NumeroPedidoValePedagio
        {
            get
            {
                return this.numeroPedidoValePedagioField;
            }
            set
            {
                this.numeroPedidoValePedagioField = value;
            }
        }

        public string NumeroComprovante
        {
            get
            {
                return this.numeroComprovanteField;
            }
            set
            {
                this.numeroComprovanteField = value;
            }
        }

        public string NumeroComprovanteFormatado
        {
            get
            {
                return this.numeroComprovanteFormatadoField;
            }
            set
            {
                this.numeroComprovanteFormatadoField = value;
            }
        }

        public int QuantidadeCupons
        {
            get
            {
                return this.quantidadeCuponsField;
            }
            set
            {
                this.quantidadeCuponsField = value;
            }
        }

        public string Senha
        {
            get
            {
                return this.senhaField;
            }
            set
            {
                this.senhaField = value;
            }
        }

        public int IDLocalImpressao
        {
            get
            {
                return this.iDLocalImpressaoField;
            }
            set
            {
                this.iDLocalImpressaoField = value;
            }
        }

        public string LocalImpressao
        {
            get
            {
                return this.localImpressaoField;
            }
            set
            {
                this.localImpressaoField = value;
            }
        }

        public ModalidadeImpressaoType ModalidadeLocalImpressao
        {
            get
            {
                return this.modalidadeLocalImpressaoField;
            }
            set
            {
                this.modalidadeLocalImpressaoField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public class ArrayOfListaCupomValePedagioTypeCupomCupom
    {

        private string numeroCupomField;

        private string numeroFormularioField;

        private string placaVeiculoField;

        private int meioPagamentoValePedagioField;

        private decimal valorUnitarioPedagioField;

        private PracaType pracaField;

        private string qtdeEixosField;

        private TipoRodagemType tipoRodagemField;

        public string NumeroCupom
        {
            get
            {
                return this.numeroCupomField;
            }
            set
            {
                this.numeroCupomField = value;
            }
        }

        public string NumeroFormulario
        {
            get
            {
                return this.numeroFormularioField;
            }
            set
            {
                this.numeroFormularioField = value;
            }
        }

        public string PlacaVeiculo
        {
            get
            {
                return this.placaVeiculoField;
            }
            set
            {
                this.placaVeiculoField = value;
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

        public decimal ValorUnitarioPedagio
        {
            get
            {
                return this.valorUnitarioPedagioField;
            }
            set
            {
                this.valorUnitarioPedagioField = value;
            }
        }

        public PracaType Praca
        {
            get
            {
                return this.pracaField;
            }
            set
            {
                this.pracaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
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

        public TipoRodagemType TipoRodagem
        {
            get
            {
                return this.tipoRodagemField;
            }
            set
            {
                this.tipoRodagemField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public class ComprarPedagioResponseRecargaCartaoViagem
    {

        private ComprarPedagioResponseRecargaCartaoViagemCondicaoLiberacao condicaoLiberacaoField;

        private System.DateTime dataAgendamentoField;

        private bool dataAgendamentoFieldSpecified;

        private ComprarPedagioResponseRecargaCartaoViagemCombustivelCartaoCaminhoneiro combustivelCartaoCaminhoneiroField;

        private ComprarPedagioResponseRecargaCartaoViagemTipoRecargaCartao tipoRecargaCartaoField;

        private int validadeField;

        private decimal valorOperacaoField;

        public ComprarPedagioResponseRecargaCartaoViagemCondicaoLiberacao CondicaoLiberacao
        {
            get
            {
                return this.condicaoLiberacaoField;
            }
            set
            {
                this.condicaoLiberacaoField = value;
            }
        }

        public System.DateTime DataAgendamento
        {
            get
            {
                return this.dataAgendamentoField;
            }
            set
            {
                this.dataAgendamentoField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataAgendamentoSpecified
        {
            get
            {
                return this.dataAgendamentoFieldSpecified;
            }
            set
            {
                this.dataAgendamentoFieldSpecified = value;
            }
        }

        public ComprarPedagioResponseRecargaCartaoViagemCombustivelCartaoCaminhoneiro CombustivelCartaoCaminhoneiro
        {
            get
            {
                return this.combustivelCartaoCaminhoneiroField;
            }
            set
            {
                this.combustivelCartaoCaminhoneiroField = value;
            }
        }

        public ComprarPedagioResponseRecargaCartaoViagemTipoRecargaCartao TipoRecargaCartao
        {
            get
            {
                return this.tipoRecargaCartaoField;
            }
            set
            {
                this.tipoRecargaCartaoField = value;
            }
        }

        public int Validade
        {
            get
            {
                return this.validadeField;
            }
            set
            {
                this.validadeField = value;
            }
        }

        public decimal ValorOperacao
        {
            get
            {
                return this.valorOperacaoField;
            }
            set
            {
                this.valorOperacaoField = value;
            }
        }
    }
}
