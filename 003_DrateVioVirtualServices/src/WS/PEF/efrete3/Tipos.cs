// Generated-code shape: the data types of the e-frete PEF client (PefService) that
// Services.PEF.Administradoras.EFrete3 fills and reads: parties, addresses, phones, vehicles, trips and
// their values, payments, bank data, taxes, loss tolerance, and the enums whose members it names.
namespace DrateVio.Virtual.Services.WS.PEF.efrete3 {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarOperacaoTransporte")]
    public partial class Contratante {
        
        public long CpfOuCnpj { get; set; }
        
        public long? RNTRC { get; set; }
        
        public string NomeOuRazaoSocial { get; set; }
        
        public string EMail { get; set; }
        
        public Endereco Endereco { get; set; }
        
        public Telefones Telefones { get; set; }
        
        public bool ResponsavelPeloPagamento { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarOperacaoTransporte")]
    public partial class Contratado {
        
        public long CpfOuCnpj { get; set; }
        
        public long RNTRC { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarOperacaoTransporte")]
    public partial class Subcontratante {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarOperacaoTransporte")]
    public partial class Consignatario {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarOperacaoTransporte")]
    public partial class Destinatario {
        
        public long CpfOuCnpj { get; set; }
        
        public string NomeOuRazaoSocial { get; set; }
        
        public string EMail { get; set; }
        
        public Endereco Endereco { get; set; }
        
        public Telefones Telefones { get; set; }
        
        public bool ResponsavelPeloPagamento { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarOperacaoTransporte")]
    public partial class Remetente {
        
        public long CpfOuCnpj { get; set; }
        
        public string NomeOuRazaoSocial { get; set; }
        
        public string EMail { get; set; }
        
        public Endereco Endereco { get; set; }
        
        public Telefones Telefones { get; set; }
        
        public bool ResponsavelPeloPagamento { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarOperacaoTransporte")]
    public partial class TomadorServico {
        
        public long CpfOuCnpj { get; set; }
        
        public string NomeOuRazaoSocial { get; set; }
        
        public string EMail { get; set; }
        
        public Endereco Endereco { get; set; }
        
        public Telefones Telefones { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarOperacaoTransporte")]
    public partial class ProprietarioCarga {
        
        public long CpfOuCnpj { get; set; }
        
        public string NomeOuRazaoSocial { get; set; }
        
        public string EMail { get; set; }
        
        public Endereco Endereco { get; set; }
        
        public Telefones Telefones { get; set; }
        
        public bool ResponsavelPeloPagamento { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class Endereco {
        
        public string Bairro { get; set; }
        
        public string Rua { get; set; }
        
        public string Numero { get; set; }
        
        public string Complemento { get; set; }
        
        public string CEP { get; set; }
        
        public int CodigoMunicipio { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class Telefones {
        
        public Telefone Celular { get; set; }
        
        public Telefone Fixo { get; set; }
        
        public Telefone Fax { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class Telefone {
        
        public int DDD { get; set; }
        
        public int Numero { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarOperacaoTransporte")]
    public partial class Motorista {
        
        public long CpfOuCnpj { get; set; }
        
        public long CNH { get; set; }
        
        public Telefone Celular { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarOperacaoTransporte")]
    public partial class Veiculo {
        
        public string Placa { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/RetificarOperacaoTransporte")]
    public partial class Veiculo1 {
        
        public string Placa { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarOperacaoTransporte")]
    public partial class Impostos {
        
        public decimal IRRF { get; set; }
        
        public decimal SestSenat { get; set; }
        
        public decimal INSS { get; set; }
        
        public decimal ISSQN { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarOperacaoTransporte")]
    public partial class Viagem {
        
        public string DocumentoViagem { get; set; }
        
        public int CodigoMunicipioOrigem { get; set; }
        
        public int CodigoMunicipioDestino { get; set; }
        
        public string CepOrigem { get; set; }
        
        public string CepDestino { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        
        public uint? DistanciaPercorrida { get; set; }
        
        public ViagemValores Valores { get; set; }
        
        public TipoPagamento TipoPagamento { get; set; }
        
        public NotaFiscal[] NotasFiscais { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarViagem")]
    public partial class Viagem2 {
        
        public string DocumentoViagem { get; set; }
        
        public int CodigoMunicipioOrigem { get; set; }
        
        public int CodigoMunicipioDestino { get; set; }
        
        public string CepOrigem { get; set; }
        
        public string CepDestino { get; set; }
        
        public ViagemValores Valores { get; set; }
        
        public TipoPagamento TipoPagamento { get; set; }
        
        public NotaFiscal2[] NotasFiscais { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class ViagemValores {
        
        public decimal TotalOperacao { get; set; }
        
        public decimal TotalViagem { get; set; }
        
        public decimal TotalDeAdiantamento { get; set; }
        
        public decimal TotalDeQuitacao { get; set; }
        
        public decimal Combustivel { get; set; }
        
        public decimal Pedagio { get; set; }
        
        public decimal OutrosCreditos { get; set; }
        
        public string JustificativaOutrosCreditos { get; set; }
        
        public decimal Seguro { get; set; }
        
        public decimal OutrosDebitos { get; set; }
        
        public string JustificativaOutrosDebitos { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarViagem")]
    public partial class NotaFiscal2 {
        
        public string Numero { get; set; }
        
        public string Serie { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        
        public System.DateTime? Data { get; set; }
        
        public decimal ValorTotal { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        
        public decimal? ValorDaMercadoriaPorUnidade { get; set; }
        
        public int CodigoNCMNaturezaCarga { get; set; }
        
        public UnidadeDeMedidaDaMercadoria1 UnidadeDeMedidaDaMercadoria { get; set; }
        
        public ViagemTipoDeCalculo1 TipoDeCalculo { get; set; }
        
        public decimal QuantidadeDaMercadoriaNoEmbarque { get; set; }
        
        public ToleranciaDePerdaDeMercadoria1 ToleranciaDePerdaDeMercadoria { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarOperacaoTransporte")]
    public partial class ToleranciaDePerdaDeMercadoria {
        
        public TipoToleranciaDePerdaDeMercadoria Tipo { get; set; }
        
        public decimal Valor { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarViagem")]
    public partial class ToleranciaDePerdaDeMercadoria1 {
        
        public TipoToleranciaDePerdaDeMercadoria1 Tipo { get; set; }
        
        public decimal Valor { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarOperacaoTransporte")]
    public partial class DiferencaDeFrete {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarOperacaoTransporte")]
    public partial class Pagamento {
        
        public string IdPagamentoCliente { get; set; }
        
        public System.DateTime DataDeLiberacao { get; set; }
        
        public decimal Valor { get; set; }
        
        public TipoPagamento TipoPagamento { get; set; }
        
        public CategoriaPagamento Categoria { get; set; }
        
        public string Documento { get; set; }
        
        public InformacoesBancarias InformacoesBancarias { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarPagamento")]
    public partial class Pagamento3 {
        
        public string IdPagamentoCliente { get; set; }
        
        public System.DateTime DataDeLiberacao { get; set; }
        
        public decimal Valor { get; set; }
        
        public TipoPagamento TipoPagamento { get; set; }
        
        public CategoriaPagamento Categoria { get; set; }
        
        public string Documento { get; set; }
        
        public InformacoesBancarias InformacoesBancarias { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public partial class InformacoesBancarias {
        
        public string InstituicaoBancaria { get; set; }
        
        public string Agencia { get; set; }
        
        public string Conta { get; set; }
        
        public TipoConta TipoConta { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarOperacaoTransporte")]
    public enum TipoViagem {
        
        Indefinido,
        
        Padrao,
        
        TAC_Agregado,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarOperacaoTransporte")]
    public enum TipoEmbalagem {
        
        Indefinido,
        
        Bigbag,
        
        Pallet,
        
        Granel,
        
        Container,
        
        Saco,
        
        Caixa,
        
        Unitario,
        
        Fardo,
        
        Listrado,
        
        Fracionado,
        
        Tanque,
        
        Outros,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public enum TipoPagamento {
        
        TransferenciaBancaria,
        
        eFRETE,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public enum CategoriaPagamento {
        
        SemCategoria,
        
        Adiantamento,
        
        Quitacao,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public enum TipoConta {
        
        Indefinido,
        
        ContaCorrente,
        
        ContaPoupanca,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarOperacaoTransporte")]
    public enum UnidadeDeMedidaDaMercadoria {
        
        Indefinido,
        
        Tonelada,
        
        Kg,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarViagem")]
    public enum UnidadeDeMedidaDaMercadoria1 {
        
        Indefinido,
        
        Tonelada,
        
        Kg,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarOperacaoTransporte")]
    public enum ViagemTipoDeCalculo {
        
        SemQuebra,
        
        QuebraSomenteUltrapassado,
        
        QuebraIntegral,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarViagem")]
    public enum ViagemTipoDeCalculo1 {
        
        SemQuebra,
        
        QuebraSomenteUltrapassado,
        
        QuebraIntegral,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarOperacaoTransporte")]
    public enum TipoToleranciaDePerdaDeMercadoria {
        
        Nenhum,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/AdicionarViagem")]
    public enum TipoToleranciaDePerdaDeMercadoria1 {
        
        Nenhum,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.ipc.adm.br/efrete/pef/objects")]
    public enum EstadoCiot {
        
        Indefinido,
        
        Aberto,
        
        Cancelado,
        
        Encerrado,
    }
}
