namespace DrateVio.Virtual.Services.WS.VALEPEDAGIO {
    
    // Generated-code shape: the channel contract that ValePedagioClient (ValePedagioClient.cs) calls,
    // one operation for each of its methods, RPC style with the XmlSerializer.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="ValePedagio", ConfigurationName="VALEPEDAGIO.ValePedagio")]
    public interface ValePedagio {
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="cadastrarRotaTemporariaReturn")]
        InfoRota cadastrarRotaTemporaria(int[] pracas, string nome, long sessao);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<InfoRota> cadastrarRotaTemporariaAsync(int[] pracas, string nome, long sessao);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="listarRotasReturn")]
        InfoRota[] listarRotas(long sessao);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<InfoRota[]> listarRotasAsync(long sessao);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="obterCustoRotaReturn")]
        CustoRota obterCustoRota(string nomeRota, string placa, int nEixos, System.DateTime inicioVigencia, System.DateTime fimVigencia, long sessao);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<CustoRota> obterCustoRotaAsync(string nomeRota, string placa, int nEixos, System.DateTime inicioVigencia, System.DateTime fimVigencia, long sessao);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="obterStatusVeiculoReturn")]
        Veiculo[] obterStatusVeiculo(string placa, long sessao);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Veiculo[]> obterStatusVeiculoAsync(string placa, long sessao);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="comprarViagemReturn")]
        Viagem comprarViagem(string rota, string placa, int nEixos, System.DateTime inicioVigencia, System.DateTime fimVigencia, string itemFin1, string itemFin2, string itemFin3, long sessao);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Viagem> comprarViagemAsync(string rota, string placa, int nEixos, System.DateTime inicioVigencia, System.DateTime fimVigencia, string itemFin1, string itemFin2, string itemFin3, long sessao);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="obterReciboViagemReturn")]
        Recibo obterReciboViagem(long viagem, long sessao);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Recibo> obterReciboViagemAsync(long viagem, long sessao);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="cancelarViagemReturn")]
        int cancelarViagem(long viagem, long sessao);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<int> cancelarViagemAsync(long viagem, long sessao);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="consultarStatusViagemReturn")]
        StatusViagem[] consultarStatusViagem(string rota, string idSolicit, long sessao);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<StatusViagem[]> consultarStatusViagemAsync(string rota, string idSolicit, long sessao);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="reemitirViagemReturn")]
        int reemitirViagem(long viagem, string placa, string pracas, long sessao);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<int> reemitirViagemAsync(long viagem, string placa, string pracas, long sessao);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="listaPracasPedagioReturn")]
        InfoPracaPedagio[] listaPracasPedagio(long sessao);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<InfoPracaPedagio[]> listaPracasPedagioAsync(long sessao);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="roteirizarPracasPedagioReturn")]
        InfoRoteirizacao roteirizarPracasPedagio(PontosParada pontosParada, OpcoesRota opcoesRota, long sessao);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<InfoRoteirizacao> roteirizarPracasPedagioAsync(PontosParada pontosParada, OpcoesRota opcoesRota, long sessao);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="autenticarUsuarioReturn")]
        Identificador autenticarUsuario(string cnpj, string login, string senha);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Identificador> autenticarUsuarioAsync(string cnpj, string login, string senha);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="comprarViagemComObservacoesReturn")]
        Viagem comprarViagemComObservacoes(string rota, string placa, int nEixos, System.DateTime inicioVigencia, System.DateTime fimVigencia, Observacoes observacoes, long sessao);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<Viagem> comprarViagemComObservacoesAsync(string rota, string placa, int nEixos, System.DateTime inicioVigencia, System.DateTime fimVigencia, Observacoes observacoes, long sessao);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="obterExtratoCreditosReturn")]
        ExtratoCredito[] obterExtratoCreditos(System.DateTime inicio, System.DateTime fim, long sessao);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ExtratoCredito[]> obterExtratoCreditosAsync(System.DateTime inicio, System.DateTime fim, long sessao);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="consultarStatusViagemPorChaveExternaReturn")]
        StatusViagem[] consultarStatusViagemPorChaveExterna(string chaveExterna, long sessao);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<StatusViagem[]> consultarStatusViagemPorChaveExternaAsync(string chaveExterna, long sessao);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="obterValoresPracasRotaReturn")]
        ValoresPracasRota obterValoresPracasRota(Rota rota, CategoriaVeiculo categoria, TipoVeiculo tipoVeiculo, long sessao);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ValoresPracasRota> obterValoresPracasRotaAsync(Rota rota, CategoriaVeiculo categoria, TipoVeiculo tipoVeiculo, long sessao);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="obterValoresPracasReturn")]
        ValoresPracas obterValoresPracas(CategoriaVeiculo categoria, TipoVeiculo tipoVeiculo, long sessao);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ValoresPracas> obterValoresPracasAsync(CategoriaVeiculo categoria, TipoVeiculo tipoVeiculo, long sessao);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="ValePedagio")]
    public partial class Identificador {
        
        public int status { get; set; }
        
        public long sessao { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="ValePedagio")]
    public partial class InfoRota {
        
        public int status { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="ValePedagio")]
    public partial class Viagem {
        
        public int status { get; set; }
        
        public long numero { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="ValePedagio")]
    public partial class Recibo {
        
        public int status { get; set; }
        
        public string catVeiculo { get; set; }
        
        public string cnpjEmissor { get; set; }
        
        public string cnpjTransp { get; set; }
        
        public System.DateTime dataCompra { get; set; }
        
        public string dataExp { get; set; }
        
        public System.DateTime dataViagem { get; set; }
        
        public string nomeEmissor { get; set; }
        
        public string nomeRota { get; set; }
        
        public string nomeTransp { get; set; }
        
        public string obs { get; set; }
        
        public int tipo { get; set; }
        
        public string total { get; set; }
        
        public PracaRota[] pracas { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="ValePedagio")]
    public partial class PracaRota {
        
        public string nomeConcessionaria { get; set; }
        
        public string nomePraca { get; set; }
        
        public string nomeRodovia { get; set; }
        
        public string placa { get; set; }
        
        public string tag { get; set; }
        
        public string tarifa { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="ValePedagio")]
    public partial class StatusViagem {
        
        public int status { get; set; }
        
        public int statusViagem { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="ValePedagio")]
    public partial class InfoPracaPedagio {
        
        public int id { get; set; }
        
        public double km { get; set; }
        
        public string praca { get; set; }
        
        public string rodovia { get; set; }
        
        public string concessionaria { get; set; }
        
        public string status { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="ValePedagio")]
    public partial class ExtratoCredito {
        
        public int acao { get; set; }
        
        public string cnpjCpfTransp { get; set; }
        
        public System.DateTime dataCompra { get; set; }
        
        public System.DateTime dataFatura { get; set; }
        
        public System.DateTime dataFimVigencia { get; set; }
        
        public System.DateTime dataInicioVigencia { get; set; }
        
        public System.DateTime dataOperacao { get; set; }
        
        public System.DateTime dataPassagem { get; set; }
        
        public string descricao { get; set; }
        
        public string fatura { get; set; }
        
        public string itemFinanceiro1 { get; set; }
        
        public string itemFinanceiro2 { get; set; }
        
        public string itemFinanceiro3 { get; set; }
        
        public string nomeConcessionaria { get; set; }
        
        public string nomePraca { get; set; }
        
        public string nomeRodovia { get; set; }
        
        public string nomeRota { get; set; }
        
        public string nomeTransp { get; set; }
        
        public int numero { get; set; }
        
        public long numeroViagem { get; set; }
        
        public string placa { get; set; }
        
        public string saldoDia { get; set; }
        
        public string status { get; set; }
        
        public string tag { get; set; }
        
        public string tipoVP { get; set; }
        
        public decimal valorOperacao { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="ValePedagio")]
    public partial class CustoRota {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="ValePedagio")]
    public partial class Veiculo {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="ValePedagio")]
    public partial class InfoRoteirizacao {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="ValePedagio")]
    public partial class PontosParada {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="ValePedagio")]
    public partial class OpcoesRota {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="ValePedagio")]
    public partial class Observacoes {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="ValePedagio")]
    public partial class ValoresPracasRota {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="ValePedagio")]
    public partial class ValoresPracas {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="ValePedagio")]
    public partial class Rota {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="ValePedagio")]
    public partial class CategoriaVeiculo {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="ValePedagio")]
    public partial class TipoVeiculo {
    }
}
