/*
 * Supplies the typed completion events for the Atlas operations: one handler delegate and one
 * event-args class per operation. Each args object is built from a call's result array, its
 * exception, a cancelled flag and the caller's user state, and is handed to the handler along with
 * the sender. Each Result reads element 0 of that array through the shared Resultados getter,
 * which first rethrows a failure or cancellation. A handler should therefore check Error or
 * Cancelled before touching Result. The constructors are internal, so only code in this assembly
 * creates these args.
 */
namespace DrateVio.Virtual.Services.WS.SolriRa.V2.AtlasConnect {
    
    // The Atlas proxy's Completed event handlers and their event arguments (event-based
    // asynchronous pattern), one per operation: an operation whose reply carries a value hands it
    // on in Result; the others hand on the plain AsyncCompletedEventArgs.
    public delegate void cancelaSmCompletedEventHandler(object sender, cancelaSmCompletedEventArgs e);

    /// <summary>
    /// Each delegate fixes the args type its handler receives, so a getAlvo handler gets
    /// getAlvoCompletedEventArgs and reads an AlvosResponse from Result without casting.
    /// </summary>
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

    // What the event arguments below share: the operation's results, read once any error is raised.
    public abstract class AtlasCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// This is the raw reply array, with the operation's return value at index 0. It is stored
        /// even when the call failed, but it is handed out only after the error and cancellation
        /// check passes.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// exception, cancelled and userState go to AsyncCompletedEventArgs, which exposes them as
        /// Error, Cancelled and UserState. Only the results array is kept here.
        /// </summary>
        internal AtlasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <summary>
        /// Being protected, this getter can be read only by subclasses, and every typed Result
        /// getter below goes through it rather than touching the field.
        /// </summary>
        protected object[] Resultados {
            get {
                // RaiseExceptionIfNecessary throws InvalidOperationException when Cancelled is
                // set, and TargetInvocationException wrapping Error when a failure was recorded.
                // Because of that, Result never reads the array of a failed or cancelled call.
                // Example: reading Result after a SOAP fault throws here, with the fault as
                // InnerException.
                this.RaiseExceptionIfNecessary();
                return this.results;
            }
        }
    }

    public partial class cancelaSmCompletedEventArgs : AtlasCompletedEventArgs {
        /// <summary>
        /// Each subclass constructor forwards its four values unchanged. The only typed part is
        /// Result, so a new operation needs a delegate and a subclass of this same form.
        /// </summary>
        internal cancelaSmCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// The cast gives null for a null element and throws InvalidCastException for a value of
        /// another type. An empty results array makes the index throw IndexOutOfRangeException.
        /// </summary>
        public cancelaSmResponse Result { get { return ((cancelaSmResponse)(this.Resultados[0])); } }
    }

    public partial class getAlvoCompletedEventArgs : AtlasCompletedEventArgs {
        internal getAlvoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Reading Result again repeats the check and the cast on the same stored array, so every
        /// read returns the same object or throws the same exception.
        /// </summary>
        public AlvosResponse Result { get { return ((AlvosResponse)(this.Resultados[0])); } }
    }

    public partial class getCidadeCompletedEventArgs : AtlasCompletedEventArgs {
        internal getCidadeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public CidadesResponse Result { get { return ((CidadesResponse)(this.Resultados[0])); } }
    }

    public partial class getEmbarcadorCompletedEventArgs : AtlasCompletedEventArgs {
        internal getEmbarcadorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public EmbarcadorResponse Result { get { return ((EmbarcadorResponse)(this.Resultados[0])); } }
    }

    public partial class getEmpresaConsultaCompletedEventArgs : AtlasCompletedEventArgs {
        internal getEmpresaConsultaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public EmpresaConsultaResponse Result { get { return ((EmpresaConsultaResponse)(this.Resultados[0])); } }
    }

    public partial class getKMCompletedEventArgs : AtlasCompletedEventArgs {
        internal getKMCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public getKMResponse Result { get { return ((getKMResponse)(this.Resultados[0])); } }
    }

    public partial class getLogradouroCompletedEventArgs : AtlasCompletedEventArgs {
        internal getLogradouroCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public LogradourosResponse Result { get { return ((LogradourosResponse)(this.Resultados[0])); } }
    }

    public partial class getMercadoriaCompletedEventArgs : AtlasCompletedEventArgs {
        internal getMercadoriaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public MercadoriaResponse Result { get { return ((MercadoriaResponse)(this.Resultados[0])); } }
    }

    public partial class getMoedaCompletedEventArgs : AtlasCompletedEventArgs {
        internal getMoedaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public MoedaResponse Result { get { return ((MoedaResponse)(this.Resultados[0])); } }
    }

    public partial class getMotoristaCompletedEventArgs : AtlasCompletedEventArgs {
        internal getMotoristaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public MotoristaResponse Result { get { return ((MotoristaResponse)(this.Resultados[0])); } }
    }

    public partial class getOperacaoCompletedEventArgs : AtlasCompletedEventArgs {
        internal getOperacaoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public OperacaoResponse Result { get { return ((OperacaoResponse)(this.Resultados[0])); } }
    }

    public partial class getPgrCompletedEventArgs : AtlasCompletedEventArgs {
        internal getPgrCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public PgrResponse Result { get { return ((PgrResponse)(this.Resultados[0])); } }
    }

    public partial class getRotasCompletedEventArgs : AtlasCompletedEventArgs {
        internal getRotasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public RotasResponse Result { get { return ((RotasResponse)(this.Resultados[0])); } }
    }

    public partial class getSMCompletedEventArgs : AtlasCompletedEventArgs {
        internal getSMCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public getSMResponse Result { get { return ((getSMResponse)(this.Resultados[0])); } }
    }

    public partial class getVeiculoCompletedEventArgs : AtlasCompletedEventArgs {
        internal getVeiculoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public VeiculoResponse Result { get { return ((VeiculoResponse)(this.Resultados[0])); } }
    }

    public partial class getVeiculoCarroceriaCompletedEventArgs : AtlasCompletedEventArgs {
        internal getVeiculoCarroceriaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public VinculoContratResponse Result { get { return ((VinculoContratResponse)(this.Resultados[0])); } }
    }

    public partial class getVeiculoCorCompletedEventArgs : AtlasCompletedEventArgs {
        internal getVeiculoCorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public VeiculoCorResponse Result { get { return ((VeiculoCorResponse)(this.Resultados[0])); } }
    }

    public partial class getVeiculoMarcaCompletedEventArgs : AtlasCompletedEventArgs {
        internal getVeiculoMarcaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public VeiculoMarcaResponse Result { get { return ((VeiculoMarcaResponse)(this.Resultados[0])); } }
    }

    public partial class getVeiculoModeloCompletedEventArgs : AtlasCompletedEventArgs {
        internal getVeiculoModeloCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public VeiculoModeloResponse Result { get { return ((VeiculoModeloResponse)(this.Resultados[0])); } }
    }

    public partial class getVeiculoTipoCompletedEventArgs : AtlasCompletedEventArgs {
        internal getVeiculoTipoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public VeiculoTipoResponse Result { get { return ((VeiculoTipoResponse)(this.Resultados[0])); } }
    }

    public partial class getVinculoContratCompletedEventArgs : AtlasCompletedEventArgs {
        internal getVinculoContratCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public VinculoContratResponse Result { get { return ((VinculoContratResponse)(this.Resultados[0])); } }
    }

    public partial class sendMotoristaCompletedEventArgs : AtlasCompletedEventArgs {
        internal sendMotoristaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public sendMotoristaResponse Result { get { return ((sendMotoristaResponse)(this.Resultados[0])); } }
    }

    public partial class sendSmCompletedEventArgs : AtlasCompletedEventArgs {
        internal sendSmCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public SendSmResponse Result { get { return ((SendSmResponse)(this.Resultados[0])); } }
    }

    public partial class sendVeiculoCompletedEventArgs : AtlasCompletedEventArgs {
        internal sendVeiculoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public SendVeiculoResponse Result { get { return ((SendVeiculoResponse)(this.Resultados[0])); } }
    }
}
