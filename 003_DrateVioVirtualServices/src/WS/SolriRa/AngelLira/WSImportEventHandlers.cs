namespace DrateVio.Virtual.Services.WS.SolriRa.AngelLira {
    
    // The WSImport proxy's Completed event handlers and their event arguments (event-based
    // asynchronous pattern), one per operation: an operation whose reply carries a value hands it
    // on in Result; the others hand on the plain AsyncCompletedEventArgs.
    public delegate void AdicionarVeiculoIntegracaoCompletedEventHandler(object sender, AdicionarVeiculoIntegracaoCompletedEventArgs e);

    public delegate void AgendarViagemCompletedEventHandler(object sender, AgendarViagemCompletedEventArgs e);

    public delegate void AtualizarRotaViagemCompletedEventHandler(object sender, AtualizarRotaViagemCompletedEventArgs e);

    public delegate void CadastrarAlocacaoDeCustoCompletedEventHandler(object sender, CadastrarAlocacaoDeCustoCompletedEventArgs e);

    public delegate void CadastrarClienteCompletedEventHandler(object sender, CadastrarClienteCompletedEventArgs e);

    public delegate void CadastrarConsumidorCompletedEventHandler(object sender, CadastrarConsumidorCompletedEventArgs e);

    public delegate void CadastrarMotoristaCompletedEventHandler(object sender, CadastrarMotoristaCompletedEventArgs e);

    public delegate void CadastrarProdutoCompletedEventHandler(object sender, CadastrarProdutoCompletedEventArgs e);

    public delegate void CadastrarTipoOcorrenciaCompletedEventHandler(object sender, CadastrarTipoOcorrenciaCompletedEventArgs e);

    public delegate void CadastrarUnidadePagadoraCompletedEventHandler(object sender, CadastrarUnidadePagadoraCompletedEventArgs e);

    public delegate void CancelarEntregaCompletedEventHandler(object sender, CancelarEntregaCompletedEventArgs e);

    public delegate void CancelarViagemCompletedEventHandler(object sender, CancelarViagemCompletedEventArgs e);

    public delegate void FinalizarViagemCompletedEventHandler(object sender, FinalizarViagemCompletedEventArgs e);

    public delegate void GetDispositivoAssociadoCompletedEventHandler(object sender, GetDispositivoAssociadoCompletedEventArgs e);

    public delegate void GetFaixaTemperaturaCompletedEventHandler(object sender, GetFaixaTemperaturaCompletedEventArgs e);

    public delegate void GetProcedimentoEmbarqueCompletedEventHandler(object sender, GetProcedimentoEmbarqueCompletedEventArgs e);

    public delegate void GetRotaCompletedEventHandler(object sender, GetRotaCompletedEventArgs e);

    public delegate void GetRotasCompletedEventHandler(object sender, GetRotasCompletedEventArgs e);

    public delegate void GetVeiculoIntegracaoCompletedEventHandler(object sender, GetVeiculoIntegracaoCompletedEventArgs e);

    public delegate void IniciarViagemCompletedEventHandler(object sender, IniciarViagemCompletedEventArgs e);

    public delegate void ListaTCAFranquiaCompletedEventHandler(object sender, ListaTCAFranquiaCompletedEventArgs e);

    public delegate void RemoverVeiculoIntegracaoCompletedEventHandler(object sender, RemoverVeiculoIntegracaoCompletedEventArgs e);

    public delegate void SequenciarEntregasCompletedEventHandler(object sender, SequenciarEntregasCompletedEventArgs e);

    public delegate void SolicitarCadastroVeiculoCompletedEventHandler(object sender, SolicitarCadastroVeiculoCompletedEventArgs e);

    public partial class AdicionarVeiculoIntegracaoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AdicionarVeiculoIntegracaoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public RetornoVeiculo[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RetornoVeiculo[])(this.results[0]));
            }
        }
    }

    public partial class AgendarViagemCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AgendarViagemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public RetornoViagem[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RetornoViagem[])(this.results[0]));
            }
        }
    }

    public partial class AtualizarRotaViagemCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AtualizarRotaViagemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public RetornoCadTrechoRota Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RetornoCadTrechoRota)(this.results[0]));
            }
        }
    }

    public partial class CadastrarAlocacaoDeCustoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CadastrarAlocacaoDeCustoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public RetornoInclusao Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RetornoInclusao)(this.results[0]));
            }
        }
    }

    public partial class CadastrarClienteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CadastrarClienteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public RetornoCliente[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RetornoCliente[])(this.results[0]));
            }
        }
    }

    public partial class CadastrarConsumidorCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CadastrarConsumidorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public RetornoCliente[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RetornoCliente[])(this.results[0]));
            }
        }
    }

    public partial class CadastrarMotoristaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CadastrarMotoristaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public RetornoMotorista[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RetornoMotorista[])(this.results[0]));
            }
        }
    }

    public partial class CadastrarProdutoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CadastrarProdutoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public RetornoCadProduto[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RetornoCadProduto[])(this.results[0]));
            }
        }
    }

    public partial class CadastrarTipoOcorrenciaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CadastrarTipoOcorrenciaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public RetornoInclusao Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RetornoInclusao)(this.results[0]));
            }
        }
    }

    public partial class CadastrarUnidadePagadoraCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CadastrarUnidadePagadoraCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public RetornoInclusao Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RetornoInclusao)(this.results[0]));
            }
        }
    }

    public partial class CancelarEntregaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CancelarEntregaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public RetornoEntrega[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RetornoEntrega[])(this.results[0]));
            }
        }
    }

    public partial class CancelarViagemCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CancelarViagemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public RetornoViagem[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RetornoViagem[])(this.results[0]));
            }
        }
    }

    public partial class FinalizarViagemCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal FinalizarViagemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public RetornoViagem Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RetornoViagem)(this.results[0]));
            }
        }
    }

    public partial class GetDispositivoAssociadoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetDispositivoAssociadoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public UsuarioMobile[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((UsuarioMobile[])(this.results[0]));
            }
        }
    }

    public partial class GetFaixaTemperaturaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetFaixaTemperaturaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public RetornoItem[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RetornoItem[])(this.results[0]));
            }
        }
    }

    public partial class GetProcedimentoEmbarqueCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetProcedimentoEmbarqueCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public RetornoItem[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RetornoItem[])(this.results[0]));
            }
        }
    }

    public partial class GetRotaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetRotaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public RetornoRota[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RetornoRota[])(this.results[0]));
            }
        }
    }

    public partial class GetRotasCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetRotasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public RetornoRota[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RetornoRota[])(this.results[0]));
            }
        }
    }

    public partial class GetVeiculoIntegracaoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetVeiculoIntegracaoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[0]));
            }
        }
    }

    public partial class IniciarViagemCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal IniciarViagemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public RetornoViagem Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RetornoViagem)(this.results[0]));
            }
        }
    }

    public partial class ListaTCAFranquiaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ListaTCAFranquiaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[0]));
            }
        }
    }

    public partial class RemoverVeiculoIntegracaoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RemoverVeiculoIntegracaoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public RetornoVeiculo[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RetornoVeiculo[])(this.results[0]));
            }
        }
    }

    public partial class SequenciarEntregasCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SequenciarEntregasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public WayPoint[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((WayPoint[])(this.results[0]));
            }
        }
    }

    public partial class SolicitarCadastroVeiculoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SolicitarCadastroVeiculoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public RetornoCadVeiculo[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RetornoCadVeiculo[])(this.results[0]));
            }
        }
    }
}
