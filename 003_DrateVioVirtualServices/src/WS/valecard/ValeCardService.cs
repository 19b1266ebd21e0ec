using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace DrateVio.Virtual.Services.WS.valecard
{
    [Serializable]
    [GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://adcservices.valecard.com.br/clientservices")]
    public class conveniadaRede
    {
        string aberto24hField;

        string bairroField;

        string bandeiraField;

        string cidadeField;

        string cnpjField;

        string end_completoField;

        string estadoField;

        string fantasiaField;

        string latitudeField;

        string longitudeField;

        string razaoSocialField;

        string telefoneField;

        long terminalField;

        bool terminalFieldSpecified;

        long clienteIdField;

        bool clienteIdFieldSpecified;

        long memberIdField;

        bool memberIdFieldSpecified;

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aberto24h
        {
            get
            {
                return (this.aberto24hField);
            }
            set
            {
                this.aberto24hField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bairro
        {
            get
            {
                return (this.bairroField);
            }
            set
            {
                this.bairroField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bandeira
        {
            get
            {
                return (this.bandeiraField);
            }
            set
            {
                this.bandeiraField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cidade
        {
            get
            {
                return (this.cidadeField);
            }
            set
            {
                this.cidadeField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cnpj
        {
            get
            {
                return (this.cnpjField);
            }
            set
            {
                this.cnpjField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string end_completo
        {
            get
            {
                return (this.end_completoField);
            }
            set
            {
                this.end_completoField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string estado
        {
            get
            {
                return (this.estadoField);
            }
            set
            {
                this.estadoField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fantasia
        {
            get
            {
                return (this.fantasiaField);
            }
            set
            {
                this.fantasiaField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string latitude
        {
            get
            {
                return (this.latitudeField);
            }
            set
            {
                this.latitudeField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string longitude
        {
            get
            {
                return (this.longitudeField);
            }
            set
            {
                this.longitudeField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string razaoSocial
        {
            get
            {
                return (this.razaoSocialField);
            }
            set
            {
                this.razaoSocialField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string telefone
        {
            get
            {
                return (this.telefoneField);
            }
            set
            {
                this.telefoneField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long terminal
        {
            get
            {
                return (this.terminalField);
            }
            set
            {
                this.terminalField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool terminalSpecified
        {
            get
            {
                return (this.terminalFieldSpecified);
            }
            set
            {
                this.terminalFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long clienteId
        {
            get
            {
                return (this.clienteIdField);
            }
            set
            {
                this.clienteIdField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool clienteIdSpecified
        {
            get
            {
                return (this.clienteIdFieldSpecified);
            }
            set
            {
                this.clienteIdFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long memberId
        {
            get
            {
                return (this.memberIdField);
            }
            set
            {
                this.memberIdField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool memberIdSpecified
        {
            get
            {
                return (this.memberIdFieldSpecified);
            }
            set
            {
                this.memberIdFieldSpecified = value;
            }
        }
    }

    [Serializable]
    [GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://adcservices.valecard.com.br/clientservices")]
    public class mensagemRetornoAtualizarSaldoCartao
    {
        string mensagemRetornoField;

        string numeroCartaoField;

        string retornoField;

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string mensagemRetorno
        {
            get
            {
                return (this.mensagemRetornoField);
            }
            set
            {
                this.mensagemRetornoField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numeroCartao
        {
            get
            {
                return (this.numeroCartaoField);
            }
            set
            {
                this.numeroCartaoField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string retorno
        {
            get
            {
                return (this.retornoField);
            }
            set
            {
                this.retornoField = value;
            }
        }
    }

    [Serializable]
    [GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://adcservices.valecard.com.br/clientservices")]
    public class atualizaSaldoCartao
    {
        string clientIdField;

        string cpfField;

        string numeroCartaoField;

        string tipoOperacaoField;

        decimal valorField;

        bool valorFieldSpecified;

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string clientId
        {
            get
            {
                return (this.clientIdField);
            }
            set
            {
                this.clientIdField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cpf
        {
            get
            {
                return (this.cpfField);
            }
            set
            {
                this.cpfField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numeroCartao
        {
            get
            {
                return (this.numeroCartaoField);
            }
            set
            {
                this.numeroCartaoField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tipoOperacao
        {
            get
            {
                return (this.tipoOperacaoField);
            }
            set
            {
                this.tipoOperacaoField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal valor
        {
            get
            {
                return (this.valorField);
            }
            set
            {
                this.valorField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool valorSpecified
        {
            get
            {
                return (this.valorFieldSpecified);
            }
            set
            {
                this.valorFieldSpecified = value;
            }
        }
    }

    [Serializable]
    [GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://adcservices.valecard.com.br/clientservices")]
    public class transacoesCliente
    {
        string bairroField;

        string centroCustoField;

        string centroResultadoField;

        string cidadeField;

        long codigoItemField;

        bool codigoItemFieldSpecified;

        long codigoLancamentoField;

        bool codigoLancamentoFieldSpecified;

        long codigoMotoristaField;

        bool codigoMotoristaFieldSpecified;

        string codigoTerminalField;

        long codigoVeiculoField;

        bool codigoVeiculoFieldSpecified;

        System.DateTime dataField;

        bool dataFieldSpecified;

        string enderecoField;

        string estadoField;

        string filialField;

        long hodometroField;

        bool hodometroFieldSpecified;

        long idField;

        bool idFieldSpecified;

        string itemField;

        string matriculaField;

        string modeloVeiculoField;

        string nomeCompletoField;

        string numeroCartaoField;

        string placaField;

        decimal quantidadeField;

        bool quantidadeFieldSpecified;

        string razaoSocialField;

        decimal valorTotalField;

        bool valorTotalFieldSpecified;

        decimal valorUnitarioField;

        bool valorUnitarioFieldSpecified;

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bairro
        {
            get
            {
                return (this.bairroField);
            }
            set
            {
                this.bairroField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string centroCusto
        {
            get
            {
                return (this.centroCustoField);
            }
            set
            {
                this.centroCustoField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string centroResultado
        {
            get
            {
                return (this.centroResultadoField);
            }
            set
            {
                this.centroResultadoField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cidade
        {
            get
            {
                return (this.cidadeField);
            }
            set
            {
                this.cidadeField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long codigoItem
        {
            get
            {
                return (this.codigoItemField);
            }
            set
            {
                this.codigoItemField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool codigoItemSpecified
        {
            get
            {
                return (this.codigoItemFieldSpecified);
            }
            set
            {
                this.codigoItemFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long codigoLancamento
        {
            get
            {
                return (this.codigoLancamentoField);
            }
            set
            {
                this.codigoLancamentoField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool codigoLancamentoSpecified
        {
            get
            {
                return (this.codigoLancamentoFieldSpecified);
            }
            set
            {
                this.codigoLancamentoFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long codigoMotorista
        {
            get
            {
                return (this.codigoMotoristaField);
            }
            set
            {
                this.codigoMotoristaField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool codigoMotoristaSpecified
        {
            get
            {
                return (this.codigoMotoristaFieldSpecified);
            }
            set
            {
                this.codigoMotoristaFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string codigoTerminal
        {
            get
            {
                return (this.codigoTerminalField);
            }
            set
            {
                this.codigoTerminalField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long codigoVeiculo
        {
            get
            {
                return (this.codigoVeiculoField);
            }
            set
            {
                this.codigoVeiculoField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool codigoVeiculoSpecified
        {
            get
            {
                return (this.codigoVeiculoFieldSpecified);
            }
            set
            {
                this.codigoVeiculoFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime data
        {
            get
            {
                return (this.dataField);
            }
            set
            {
                this.dataField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool dataSpecified
        {
            get
            {
                return (this.dataFieldSpecified);
            }
            set
            {
                this.dataFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string endereco
        {
            get
            {
                return (this.enderecoField);
            }
            set
            {
                this.enderecoField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string estado
        {
            get
            {
                return (this.estadoField);
            }
            set
            {
                this.estadoField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string filial
        {
            get
            {
                return (this.filialField);
            }
            set
            {
                this.filialField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long hodometro
        {
            get
            {
                return (this.hodometroField);
            }
            set
            {
                this.hodometroField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool hodometroSpecified
        {
            get
            {
                return (this.hodometroFieldSpecified);
            }
            set
            {
                this.hodometroFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long id
        {
            get
            {
                return (this.idField);
            }
            set
            {
                this.idField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool idSpecified
        {
            get
            {
                return (this.idFieldSpecified);
            }
            set
            {
                this.idFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string item
        {
            get
            {
                return (this.itemField);
            }
            set
            {
                this.itemField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string matricula
        {
            get
            {
                return (this.matriculaField);
            }
            set
            {
                this.matriculaField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string modeloVeiculo
        {
            get
            {
                return (this.modeloVeiculoField);
            }
            set
            {
                this.modeloVeiculoField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string nomeCompleto
        {
            get
            {
                return (this.nomeCompletoField);
            }
            set
            {
                this.nomeCompletoField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numeroCartao
        {
            get
            {
                return (this.numeroCartaoField);
            }
            set
            {
                this.numeroCartaoField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string placa
        {
            get
            {
                return (this.placaField);
            }
            set
            {
                this.placaField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal quantidade
        {
            get
            {
                return (this.quantidadeField);
            }
            set
            {
                this.quantidadeField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool quantidadeSpecified
        {
            get
            {
                return (this.quantidadeFieldSpecified);
            }
            set
            {
                this.quantidadeFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string razaoSocial
        {
            get
            {
                return (this.razaoSocialField);
            }
            set
            {
                this.razaoSocialField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal valorTotal
        {
            get
            {
                return (this.valorTotalField);
            }
            set
            {
                this.valorTotalField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool valorTotalSpecified
        {
            get
            {
                return (this.valorTotalFieldSpecified);
            }
            set
            {
                this.valorTotalFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal valorUnitario
        {
            get
            {
                return (this.valorUnitarioField);
            }
            set
            {
                this.valorUnitarioField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool valorUnitarioSpecified
        {
            get
            {
                return (this.valorUnitarioFieldSpecified);
            }
            set
            {
                this.valorUnitarioFieldSpecified = value;
            }
        }
    }

    [Serializable]
    [GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://adcservices.valecard.com.br/clientservices")]
    public class arquivoIntegracaoUFRN
    {
        string cnpjCredenciadoField;

        string cpfField;

        string dataTransacaoField;

        string descricaoServicoField;

        string horaAtualField;

        string horaTransacaoField;

        string idField;

        string idAutorizacaoField;

        string kmAtualField;

        string nomeCredenciadoField;

        string nomeFuncionarioField;

        string placaField;

        string quantidadeField;

        string valorField;

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cnpjCredenciado
        {
            get
            {
                return (this.cnpjCredenciadoField);
            }
            set
            {
                this.cnpjCredenciadoField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cpf
        {
            get
            {
                return (this.cpfField);
            }
            set
            {
                this.cpfField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dataTransacao
        {
            get
            {
                return (this.dataTransacaoField);
            }
            set
            {
                this.dataTransacaoField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string descricaoServico
        {
            get
            {
                return (this.descricaoServicoField);
            }
            set
            {
                this.descricaoServicoField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string horaAtual
        {
            get
            {
                return (this.horaAtualField);
            }
            set
            {
                this.horaAtualField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string horaTransacao
        {
            get
            {
                return (this.horaTransacaoField);
            }
            set
            {
                this.horaTransacaoField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string id
        {
            get
            {
                return (this.idField);
            }
            set
            {
                this.idField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string idAutorizacao
        {
            get
            {
                return (this.idAutorizacaoField);
            }
            set
            {
                this.idAutorizacaoField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KmAtual
        {
            get
            {
                return (this.kmAtualField);
            }
            set
            {
                this.kmAtualField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string nomeCredenciado
        {
            get
            {
                return (this.nomeCredenciadoField);
            }
            set
            {
                this.nomeCredenciadoField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string nomeFuncionario
        {
            get
            {
                return (this.nomeFuncionarioField);
            }
            set
            {
                this.nomeFuncionarioField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string placa
        {
            get
            {
                return (this.placaField);
            }
            set
            {
                this.placaField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string quantidade
        {
            get
            {
                return (this.quantidadeField);
            }
            set
            {
                this.quantidadeField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string valor
        {
            get
            {
                return (this.valorField);
            }
            set
            {
                this.valorField = value;
            }
        }
    }

    [Serializable]
    [GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://adcservices.valecard.com.br/clientservices")]
    public class tipoFrotaCliente
    {
        long clienteIdField;

        bool clienteIdFieldSpecified;

        int codigoField;

        bool codigoFieldSpecified;

        System.DateTime dataDesativacaoField;

        bool dataDesativacaoFieldSpecified;

        int filialField;

        bool filialFieldSpecified;

        long idField;

        bool idFieldSpecified;

        string identificacaoField;

        status statusField;

        bool statusFieldSpecified;

        string tipoFrotaField;

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long clienteId
        {
            get
            {
                return (this.clienteIdField);
            }
            set
            {
                this.clienteIdField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool clienteIdSpecified
        {
            get
            {
                return (this.clienteIdFieldSpecified);
            }
            set
            {
                this.clienteIdFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int codigo
        {
            get
            {
                return (this.codigoField);
            }
            set
            {
                this.codigoField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool codigoSpecified
        {
            get
            {
                return (this.codigoFieldSpecified);
            }
            set
            {
                this.codigoFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dataDesativacao
        {
            get
            {
                return (this.dataDesativacaoField);
            }
            set
            {
                this.dataDesativacaoField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool dataDesativacaoSpecified
        {
            get
            {
                return (this.dataDesativacaoFieldSpecified);
            }
            set
            {
                this.dataDesativacaoFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int filial
        {
            get
            {
                return (this.filialField);
            }
            set
            {
                this.filialField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool filialSpecified
        {
            get
            {
                return (this.filialFieldSpecified);
            }
            set
            {
                this.filialFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long id
        {
            get
            {
                return (this.idField);
            }
            set
            {
                this.idField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool idSpecified
        {
            get
            {
                return (this.idFieldSpecified);
            }
            set
            {
                this.idFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string identificacao
        {
            get
            {
                return (this.identificacaoField);
            }
            set
            {
                this.identificacaoField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public status status
        {
            get
            {
                return (this.statusField);
            }
            set
            {
                this.statusField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool statusSpecified
        {
            get
            {
                return (this.statusFieldSpecified);
            }
            set
            {
                this.statusFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tipoFrota
        {
            get
            {
                return (this.tipoFrotaField);
            }
            set
            {
                this.tipoFrotaField = value;
            }
        }
    }

    [Serializable]
    [GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://adcservices.valecard.com.br/clientservices")]
    public class ultimoAbastecimentoVeiculo
    {
        string litragemField;

        string numeroCartaoField;

        string quilometragemField;

        string saldoField;

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string litragem
        {
            get
            {
                return (this.litragemField);
            }
            set
            {
                this.litragemField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numeroCartao
        {
            get
            {
                return (this.numeroCartaoField);
            }
            set
            {
                this.numeroCartaoField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string quilometragem
        {
            get
            {
                return (this.quilometragemField);
            }
            set
            {
                this.quilometragemField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string saldo
        {
            get
            {
                return (this.saldoField);
            }
            set
            {
                this.saldoField = value;
            }
        }
    }

    [Serializable]
    [GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://adcservices.valecard.com.br/clientservices")]
    public class mensagemRetornoCadastroMotorista
    {
        string cpfField;

        string mensagemField;

        string numeroCartaoField;

        string retornoField;

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cpf
        {
            get
            {
                return (this.cpfField);
            }
            set
            {
                this.cpfField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string mensagem
        {
            get
            {
                return (this.mensagemField);
            }
            set
            {
                this.mensagemField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string numeroCartao
        {
            get
            {
                return (this.numeroCartaoField);
            }
            set
            {
                this.numeroCartaoField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string retorno
        {
            get
            {
                return (this.retornoField);
            }
            set
            {
                this.retornoField = value;
            }
        }
    }
}
