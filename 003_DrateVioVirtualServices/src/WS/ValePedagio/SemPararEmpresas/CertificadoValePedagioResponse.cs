using System;
using System.Xml.Serialization;
namespace DrateVio.Virtual.Services.WS.ValePedagio.SemPararEmpresas
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="https://ws.rodocred.com.br/")]
    public class CertificadoValePedagioResponse
    {

        private CertificadoValePedagioResponseRetornoMensagem retornoMensagemField;

        private string linkCertificadoField;

        private string documentoRefField;

        private string numeroViagemField;

        private string numeroPedidoValePedagioField;

        public CertificadoValePedagioResponseRetornoMensagem RetornoMensagem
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

        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI")]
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

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DocumentoRef
        {
            get
            {
                return this.documentoRefField;
            }
            set
            {
                this.documentoRefField = value;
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "https://ws.rodocred.com.br/")]
    public class CertificadoValePedagioResponseRetornoMensagem
    {

        private IdentificacaoIntegracaoType identificacaoIntegracaoField;

        private CertificadoValePedagioResponseRetornoMensagemStatusRetorno statusRetornoField;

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

        public CertificadoValePedagioResponseRetornoMensagemStatusRetorno StatusRetorno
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
}
