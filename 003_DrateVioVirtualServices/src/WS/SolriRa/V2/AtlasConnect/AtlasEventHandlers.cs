namespace DrateVio.Virtual.Services.WS.SolriRa.V2.AtlasConnect {
    
    // The Atlas proxy's Completed event handlers and their event arguments (event-based
    // asynchronous pattern), one per operation: an operation whose reply carries a value hands it
    // on in Result; the others hand on the plain AsyncCompletedEventArgs.
    public delegate void cancelaSmCompletedEventHandler(object sender, cancelaSmCompletedEventArgs e);

    public delegate void getAlvoCompletedEventHandler(object sender, getAlvoCompletedEventArgs e);

    public delegate void getCidadeCompletedEventHandler(object sender, getCidadeCompletedEventArgs e);

    public delegate void getEmbarcadorCompletedEventHandler(object sender, getEmbarcadorCompletedEventArgs e);

    public delegate void getEmpresaConsultaCompletedEventHandler(object sender, getEmpresaConsultaCompletedEventArgs e);

    public delegate void getKMCompletedEventHandler(object sender, getKMCompletedEventArgs e);

    public delegate void getLogradouroCompletedEventHandler(object sender, getLogradouroCompletedEventArgs e);

    public delegate void getMercadoriaCompletedEventHandler(object sender, getMercadoriaCompletedEventArgs e);

    public delegate void getMoedaCompletedEventHandler(object sender, getMoedaCompletedEventArgs e);

    public delegate void getMotoristaCompletedEventHandler(object sender, getMotoristaCompletedEventArgs e);

    public delegate void getOperacaoCompletedEventHandler(object sender, getOperacaoCompletedEventArgs e);

    public delegate void getPgrCompletedEventHandler(object sender, getPgrCompletedEventArgs e);

    public delegate void getRotasCompletedEventHandler(object sender, getRotasCompletedEventArgs e);

    public delegate void getSMCompletedEventHandler(object sender, getSMCompletedEventArgs e);

    public delegate void getVeiculoCompletedEventHandler(object sender, getVeiculoCompletedEventArgs e);

    public delegate void getVeiculoCarroceriaCompletedEventHandler(object sender, getVeiculoCarroceriaCompletedEventArgs e);

    public delegate void getVeiculoCorCompletedEventHandler(object sender, getVeiculoCorCompletedEventArgs e);

    public delegate void getVeiculoMarcaCompletedEventHandler(object sender, getVeiculoMarcaCompletedEventArgs e);

    public delegate void getVeiculoModeloCompletedEventHandler(object sender, getVeiculoModeloCompletedEventArgs e);

    public delegate void getVeiculoTipoCompletedEventHandler(object sender, getVeiculoTipoCompletedEventArgs e);

    public delegate void getVinculoContratCompletedEventHandler(object sender, getVinculoContratCompletedEventArgs e);

    public delegate void sendMotoristaCompletedEventHandler(object sender, sendMotoristaCompletedEventArgs e);

    public delegate void sendSmCompletedEventHandler(object sender, sendSmCompletedEventArgs e);

    public delegate void sendVeiculoCompletedEventHandler(object sender, sendVeiculoCompletedEventArgs e);

    public partial class cancelaSmCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal cancelaSmCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public cancelaSmResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((cancelaSmResponse)(this.results[0]));
            }
        }
    }

    public partial class getAlvoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getAlvoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public AlvosResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((AlvosResponse)(this.results[0]));
            }
        }
    }

    public partial class getCidadeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getCidadeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public CidadesResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CidadesResponse)(this.results[0]));
            }
        }
    }

    public partial class getEmbarcadorCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getEmbarcadorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public EmbarcadorResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((EmbarcadorResponse)(this.results[0]));
            }
        }
    }

    public partial class getEmpresaConsultaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getEmpresaConsultaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public EmpresaConsultaResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((EmpresaConsultaResponse)(this.results[0]));
            }
        }
    }

    public partial class getKMCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getKMCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public getKMResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((getKMResponse)(this.results[0]));
            }
        }
    }

    public partial class getLogradouroCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getLogradouroCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public LogradourosResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((LogradourosResponse)(this.results[0]));
            }
        }
    }

    public partial class getMercadoriaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getMercadoriaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public MercadoriaResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((MercadoriaResponse)(this.results[0]));
            }
        }
    }

    public partial class getMoedaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getMoedaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public MoedaResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((MoedaResponse)(this.results[0]));
            }
        }
    }

    public partial class getMotoristaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getMotoristaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public MotoristaResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((MotoristaResponse)(this.results[0]));
            }
        }
    }

    public partial class getOperacaoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getOperacaoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public OperacaoResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((OperacaoResponse)(this.results[0]));
            }
        }
    }

    public partial class getPgrCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getPgrCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public PgrResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PgrResponse)(this.results[0]));
            }
        }
    }

    public partial class getRotasCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getRotasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public RotasResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RotasResponse)(this.results[0]));
            }
        }
    }

    public partial class getSMCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getSMCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public getSMResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((getSMResponse)(this.results[0]));
            }
        }
    }

    public partial class getVeiculoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getVeiculoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public VeiculoResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((VeiculoResponse)(this.results[0]));
            }
        }
    }

    public partial class getVeiculoCarroceriaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getVeiculoCarroceriaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public VinculoContratResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((VinculoContratResponse)(this.results[0]));
            }
        }
    }

    public partial class getVeiculoCorCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getVeiculoCorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public VeiculoCorResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((VeiculoCorResponse)(this.results[0]));
            }
        }
    }

    public partial class getVeiculoMarcaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getVeiculoMarcaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public VeiculoMarcaResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((VeiculoMarcaResponse)(this.results[0]));
            }
        }
    }

    public partial class getVeiculoModeloCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getVeiculoModeloCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public VeiculoModeloResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((VeiculoModeloResponse)(this.results[0]));
            }
        }
    }

    public partial class getVeiculoTipoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getVeiculoTipoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public VeiculoTipoResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((VeiculoTipoResponse)(this.results[0]));
            }
        }
    }

    public partial class getVinculoContratCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal getVinculoContratCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public VinculoContratResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((VinculoContratResponse)(this.results[0]));
            }
        }
    }

    public partial class sendMotoristaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal sendMotoristaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public sendMotoristaResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((sendMotoristaResponse)(this.results[0]));
            }
        }
    }

    public partial class sendSmCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal sendSmCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public SendSmResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SendSmResponse)(this.results[0]));
            }
        }
    }

    public partial class sendVeiculoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal sendVeiculoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public SendVeiculoResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SendVeiculoResponse)(this.results[0]));
            }
        }
    }
}
