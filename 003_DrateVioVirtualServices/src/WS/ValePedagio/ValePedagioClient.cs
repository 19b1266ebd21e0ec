namespace DrateVio.Virtual.Services.WS.VALEPEDAGIO {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ValePedagioClient : System.ServiceModel.ClientBase<ValePedagio>, ValePedagio {
        
        public ValePedagioClient() {
        }
        
        public ValePedagioClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ValePedagioClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ValePedagioClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ValePedagioClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public InfoRota cadastrarRotaTemporaria(int[] pracas, string nome, long sessao) {
            return base.Channel.cadastrarRotaTemporaria(pracas, nome, sessao);
        }
        
        public System.Threading.Tasks.Task<InfoRota> cadastrarRotaTemporariaAsync(int[] pracas, string nome, long sessao) {
            return base.Channel.cadastrarRotaTemporariaAsync(pracas, nome, sessao);
        }
        
        public InfoRota[] listarRotas(long sessao) {
            return base.Channel.listarRotas(sessao);
        }
        
        public System.Threading.Tasks.Task<InfoRota[]> listarRotasAsync(long sessao) {
            return base.Channel.listarRotasAsync(sessao);
        }
        
        public CustoRota obterCustoRota(string nomeRota, string placa, int nEixos, System.DateTime inicioVigencia, System.DateTime fimVigencia, long sessao) {
            return base.Channel.obterCustoRota(nomeRota, placa, nEixos, inicioVigencia, fimVigencia, sessao);
        }
        
        public System.Threading.Tasks.Task<CustoRota> obterCustoRotaAsync(string nomeRota, string placa, int nEixos, System.DateTime inicioVigencia, System.DateTime fimVigencia, long sessao) {
            return base.Channel.obterCustoRotaAsync(nomeRota, placa, nEixos, inicioVigencia, fimVigencia, sessao);
        }
        
        public Veiculo[] obterStatusVeiculo(string placa, long sessao) {
            return base.Channel.obterStatusVeiculo(placa, sessao);
        }
        
        public System.Threading.Tasks.Task<Veiculo[]> obterStatusVeiculoAsync(string placa, long sessao) {
            return base.Channel.obterStatusVeiculoAsync(placa, sessao);
        }
        
        public Viagem comprarViagem(string rota, string placa, int nEixos, System.DateTime inicioVigencia, System.DateTime fimVigencia, string itemFin1, string itemFin2, string itemFin3, long sessao) {
            return base.Channel.comprarViagem(rota, placa, nEixos, inicioVigencia, fimVigencia, itemFin1, itemFin2, itemFin3, sessao);
        }
        
        public System.Threading.Tasks.Task<Viagem> comprarViagemAsync(string rota, string placa, int nEixos, System.DateTime inicioVigencia, System.DateTime fimVigencia, string itemFin1, string itemFin2, string itemFin3, long sessao) {
            return base.Channel.comprarViagemAsync(rota, placa, nEixos, inicioVigencia, fimVigencia, itemFin1, itemFin2, itemFin3, sessao);
        }
        
        public Recibo obterReciboViagem(long viagem, long sessao) {
            return base.Channel.obterReciboViagem(viagem, sessao);
        }
        
        public System.Threading.Tasks.Task<Recibo> obterReciboViagemAsync(long viagem, long sessao) {
            return base.Channel.obterReciboViagemAsync(viagem, sessao);
        }
        
        public int cancelarViagem(long viagem, long sessao) {
            return base.Channel.cancelarViagem(viagem, sessao);
        }
        
        public System.Threading.Tasks.Task<int> cancelarViagemAsync(long viagem, long sessao) {
            return base.Channel.cancelarViagemAsync(viagem, sessao);
        }
        
        public StatusViagem[] consultarStatusViagem(string rota, string idSolicit, long sessao) {
            return base.Channel.consultarStatusViagem(rota, idSolicit, sessao);
        }
        
        public System.Threading.Tasks.Task<StatusViagem[]> consultarStatusViagemAsync(string rota, string idSolicit, long sessao) {
            return base.Channel.consultarStatusViagemAsync(rota, idSolicit, sessao);
        }
        
        public int reemitirViagem(long viagem, string placa, string pracas, long sessao) {
            return base.Channel.reemitirViagem(viagem, placa, pracas, sessao);
        }
        
        public System.Threading.Tasks.Task<int> reemitirViagemAsync(long viagem, string placa, string pracas, long sessao) {
            return base.Channel.reemitirViagemAsync(viagem, placa, pracas, sessao);
        }
        
        public InfoPracaPedagio[] listaPracasPedagio(long sessao) {
            return base.Channel.listaPracasPedagio(sessao);
        }
        
        public System.Threading.Tasks.Task<InfoPracaPedagio[]> listaPracasPedagioAsync(long sessao) {
            return base.Channel.listaPracasPedagioAsync(sessao);
        }
        
        public InfoRoteirizacao roteirizarPracasPedagio(PontosParada pontosParada, OpcoesRota opcoesRota, long sessao) {
            return base.Channel.roteirizarPracasPedagio(pontosParada, opcoesRota, sessao);
        }
        
        public System.Threading.Tasks.Task<InfoRoteirizacao> roteirizarPracasPedagioAsync(PontosParada pontosParada, OpcoesRota opcoesRota, long sessao) {
            return base.Channel.roteirizarPracasPedagioAsync(pontosParada, opcoesRota, sessao);
        }
        
        public Identificador autenticarUsuario(string cnpj, string login, string senha) {
            return base.Channel.autenticarUsuario(cnpj, login, senha);
        }
        
        public System.Threading.Tasks.Task<Identificador> autenticarUsuarioAsync(string cnpj, string login, string senha) {
            return base.Channel.autenticarUsuarioAsync(cnpj, login, senha);
        }
        
        public Viagem comprarViagemComObservacoes(string rota, string placa, int nEixos, System.DateTime inicioVigencia, System.DateTime fimVigencia, Observacoes observacoes, long sessao) {
            return base.Channel.comprarViagemComObservacoes(rota, placa, nEixos, inicioVigencia, fimVigencia, observacoes, sessao);
        }
        
        public System.Threading.Tasks.Task<Viagem> comprarViagemComObservacoesAsync(string rota, string placa, int nEixos, System.DateTime inicioVigencia, System.DateTime fimVigencia, Observacoes observacoes, long sessao) {
            return base.Channel.comprarViagemComObservacoesAsync(rota, placa, nEixos, inicioVigencia, fimVigencia, observacoes, sessao);
        }
        
        public ExtratoCredito[] obterExtratoCreditos(System.DateTime inicio, System.DateTime fim, long sessao) {
            return base.Channel.obterExtratoCreditos(inicio, fim, sessao);
        }
        
        public System.Threading.Tasks.Task<ExtratoCredito[]> obterExtratoCreditosAsync(System.DateTime inicio, System.DateTime fim, long sessao) {
            return base.Channel.obterExtratoCreditosAsync(inicio, fim, sessao);
        }
        
        public StatusViagem[] consultarStatusViagemPorChaveExterna(string chaveExterna, long sessao) {
            return base.Channel.consultarStatusViagemPorChaveExterna(chaveExterna, sessao);
        }
        
        public System.Threading.Tasks.Task<StatusViagem[]> consultarStatusViagemPorChaveExternaAsync(string chaveExterna, long sessao) {
            return base.Channel.consultarStatusViagemPorChaveExternaAsync(chaveExterna, sessao);
        }
        
        public ValoresPracasRota obterValoresPracasRota(Rota rota, CategoriaVeiculo categoria, TipoVeiculo tipoVeiculo, long sessao) {
            return base.Channel.obterValoresPracasRota(rota, categoria, tipoVeiculo, sessao);
        }
        
        public System.Threading.Tasks.Task<ValoresPracasRota> obterValoresPracasRotaAsync(Rota rota, CategoriaVeiculo categoria, TipoVeiculo tipoVeiculo, long sessao) {
            return base.Channel.obterValoresPracasRotaAsync(rota, categoria, tipoVeiculo, sessao);
        }
        
        public ValoresPracas obterValoresPracas(CategoriaVeiculo categoria, TipoVeiculo tipoVeiculo, long sessao) {
            return base.Channel.obterValoresPracas(categoria, tipoVeiculo, sessao);
        }
        
        public System.Threading.Tasks.Task<ValoresPracas> obterValoresPracasAsync(CategoriaVeiculo categoria, TipoVeiculo tipoVeiculo, long sessao) {
            return base.Channel.obterValoresPracasAsync(categoria, tipoVeiculo, sessao);
        }
    }
}
