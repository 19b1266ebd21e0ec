/*
 * Routes the outcome of each asynchronous call to typed handlers. An arguments object is built
 * from the raw reply array, the exception if any, the cancelled flag and the caller's token, and
 * is passed as e to that operation's delegate; every constructor is internal, so only this
 * assembly can build one. Every arguments class here derives from one shared base that holds the
 * array and releases it only after a failure check, so reading Result after an error or a
 * cancellation throws rather than returning null. Each Result reads slot 0 of the array and casts
 * it to the operation's return type.
 */
namespace DrateVio.Virtual.Services.WS.SolriRa.AngelLira {
    
    // The WSImport proxy's Completed event handlers and their event arguments (event-based
    // asynchronous pattern), one per operation: an operation whose reply carries a value hands it
    // on in Result; the others hand on the plain AsyncCompletedEventArgs.
    public delegate void AdicionarVeiculoIntegracaoCompletedEventHandler(object sender, AdicionarVeiculoIntegracaoCompletedEventArgs e);

    /// <summary>
    /// Each delegate fixes the type of e, so a subscriber reads Result already typed: an
    /// AgendarViagem handler gets RetornoViagem[] directly, and a handler of another delegate type
    /// cannot be attached to an event declared with this one.
    /// </summary>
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

    // What the event arguments below share: the operation's results, read once any error is raised.
    public abstract class WSImportCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The raw values of the reply, in the order the call returned them; the subclasses read
        /// only slot 0. Private, so derived classes reach it solely through Resultados and its
        /// failure check.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// exception, cancelled and userState go straight to AsyncCompletedEventArgs, which exposes
        /// them as Error, Cancelled and UserState; only the array is kept here.
        /// </summary>
        internal WSImportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            // The reference is kept, not copied, so later changes to the caller's array show
            // through Result; a null array is accepted here and fails only when a subclass indexes
            // it.
            this.results = results;
        }
        
        /// <summary>
        /// Protected, so only the derived classes see the untyped array; outside code gets the
        /// reply only through each subclass's typed Result.
        /// </summary>
        protected object[] Resultados {
            get {
                // AsyncCompletedEventArgs throws a TargetInvocationException wrapping Error when
                // Error is set, otherwise an InvalidOperationException when Cancelled is true;
                // either way the array is never handed out for a call that did not end normally.
                this.RaiseExceptionIfNecessary();
                // Reached only when Error is null and Cancelled is false; an empty array then
                // makes the subclasses' read of slot 0 throw IndexOutOfRangeException.
                return this.results;
            }
        }
    }

    public partial class AdicionarVeiculoIntegracaoCompletedEventArgs : WSImportCompletedEventArgs {
        internal AdicionarVeiculoIntegracaoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Every read goes through Resultados, so the failure check repeats on each access; the
        /// cast passes a null slot through as null and throws InvalidCastException if the slot
        /// holds anything other than RetornoVeiculo[].
        /// </summary>
        public RetornoVeiculo[] Result { get { return ((RetornoVeiculo[])(this.Resultados[0])); } }
    }

    public partial class AgendarViagemCompletedEventArgs : WSImportCompletedEventArgs {
        internal AgendarViagemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// An array: several RetornoViagem items can come back, each with its own status, motivo
        /// and codigo inherited from Retorno.
        /// </summary>
        public RetornoViagem[] Result { get { return ((RetornoViagem[])(this.Resultados[0])); } }
    }

    public partial class AtualizarRotaViagemCompletedEventArgs : WSImportCompletedEventArgs {
        internal AtualizarRotaViagemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// One RetornoCadTrechoRota, not an array, so a handler checks a single status.
        /// </summary>
        public RetornoCadTrechoRota Result { get { return ((RetornoCadTrechoRota)(this.Resultados[0])); } }
    }

    public partial class CadastrarAlocacaoDeCustoCompletedEventArgs : WSImportCompletedEventArgs {
        internal CadastrarAlocacaoDeCustoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// RetornoInclusao is shared with CadastrarTipoOcorrencia and CadastrarUnidadePagadora, and
        /// each of the three gets a single item.
        /// </summary>
        public RetornoInclusao Result { get { return ((RetornoInclusao)(this.Resultados[0])); } }
    }

    public partial class CadastrarClienteCompletedEventArgs : WSImportCompletedEventArgs {
        internal CadastrarClienteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public RetornoCliente[] Result { get { return ((RetornoCliente[])(this.Resultados[0])); } }
    }

    public partial class CadastrarConsumidorCompletedEventArgs : WSImportCompletedEventArgs {
        internal CadastrarConsumidorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// The same RetornoCliente[] type as CadastrarCliente, so one routine reading the items can
        /// serve both handlers.
        /// </summary>
        public RetornoCliente[] Result { get { return ((RetornoCliente[])(this.Resultados[0])); } }
    }

    public partial class CadastrarMotoristaCompletedEventArgs : WSImportCompletedEventArgs {
        internal CadastrarMotoristaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public RetornoMotorista[] Result { get { return ((RetornoMotorista[])(this.Resultados[0])); } }
    }

    public partial class CadastrarProdutoCompletedEventArgs : WSImportCompletedEventArgs {
        internal CadastrarProdutoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public RetornoCadProduto[] Result { get { return ((RetornoCadProduto[])(this.Resultados[0])); } }
    }

    public partial class CadastrarTipoOcorrenciaCompletedEventArgs : WSImportCompletedEventArgs {
        internal CadastrarTipoOcorrenciaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public RetornoInclusao Result { get { return ((RetornoInclusao)(this.Resultados[0])); } }
    }

    public partial class CadastrarUnidadePagadoraCompletedEventArgs : WSImportCompletedEventArgs {
        internal CadastrarUnidadePagadoraCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public RetornoInclusao Result { get { return ((RetornoInclusao)(this.Resultados[0])); } }
    }

    public partial class CancelarEntregaCompletedEventArgs : WSImportCompletedEventArgs {
        internal CancelarEntregaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public RetornoEntrega[] Result { get { return ((RetornoEntrega[])(this.Resultados[0])); } }
    }

    public partial class CancelarViagemCompletedEventArgs : WSImportCompletedEventArgs {
        internal CancelarViagemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public RetornoViagem[] Result { get { return ((RetornoViagem[])(this.Resultados[0])); } }
    }

    public partial class FinalizarViagemCompletedEventArgs : WSImportCompletedEventArgs {
        internal FinalizarViagemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// A single RetornoViagem, as for IniciarViagem, while AgendarViagem and CancelarViagem
        /// yield RetornoViagem[]; code shared between these handlers must accept both shapes.
        /// </summary>
        public RetornoViagem Result { get { return ((RetornoViagem)(this.Resultados[0])); } }
    }

    public partial class GetDispositivoAssociadoCompletedEventArgs : WSImportCompletedEventArgs {
        internal GetDispositivoAssociadoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public UsuarioMobile[] Result { get { return ((UsuarioMobile[])(this.Resultados[0])); } }
    }

    public partial class GetFaixaTemperaturaCompletedEventArgs : WSImportCompletedEventArgs {
        internal GetFaixaTemperaturaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public RetornoItem[] Result { get { return ((RetornoItem[])(this.Resultados[0])); } }
    }

    public partial class GetProcedimentoEmbarqueCompletedEventArgs : WSImportCompletedEventArgs {
        internal GetProcedimentoEmbarqueCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public RetornoItem[] Result { get { return ((RetornoItem[])(this.Resultados[0])); } }
    }

    public partial class GetRotaCompletedEventArgs : WSImportCompletedEventArgs {
        internal GetRotaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// GetRota, like GetRotas, yields RetornoRota[], so even the singular query arrives as an
        /// array to be indexed.
        /// </summary>
        public RetornoRota[] Result { get { return ((RetornoRota[])(this.Resultados[0])); } }
    }

    public partial class GetRotasCompletedEventArgs : WSImportCompletedEventArgs {
        internal GetRotasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public RetornoRota[] Result { get { return ((RetornoRota[])(this.Resultados[0])); } }
    }

    public partial class GetVeiculoIntegracaoCompletedEventArgs : WSImportCompletedEventArgs {
        internal GetVeiculoIntegracaoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Plain strings, not a Retorno type: no status or codigo comes with them, so failure shows
        /// only through Error and Cancelled.
        /// </summary>
        public string[] Result { get { return ((string[])(this.Resultados[0])); } }
    }

    public partial class IniciarViagemCompletedEventArgs : WSImportCompletedEventArgs {
        internal IniciarViagemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public RetornoViagem Result { get { return ((RetornoViagem)(this.Resultados[0])); } }
    }

    public partial class ListaTCAFranquiaCompletedEventArgs : WSImportCompletedEventArgs {
        internal ListaTCAFranquiaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Plain strings as well, with the same reliance on Error and Cancelled to signal failure.
        /// </summary>
        public string[] Result { get { return ((string[])(this.Resultados[0])); } }
    }

    public partial class RemoverVeiculoIntegracaoCompletedEventArgs : WSImportCompletedEventArgs {
        internal RemoverVeiculoIntegracaoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public RetornoVeiculo[] Result { get { return ((RetornoVeiculo[])(this.Resultados[0])); } }
    }

    public partial class SequenciarEntregasCompletedEventArgs : WSImportCompletedEventArgs {
        internal SequenciarEntregasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// WayPoint[] rather than a Retorno type, so the entries carry no status of their own.
        /// </summary>
        public WayPoint[] Result { get { return ((WayPoint[])(this.Resultados[0])); } }
    }

    public partial class SolicitarCadastroVeiculoCompletedEventArgs : WSImportCompletedEventArgs {
        internal SolicitarCadastroVeiculoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// RetornoCadVeiculo[], a type distinct from the RetornoVeiculo[] that
        /// AdicionarVeiculoIntegracao and RemoverVeiculoIntegracao return, though both derive from
        /// Retorno.
        /// </summary>
        public RetornoCadVeiculo[] Result { get { return ((RetornoCadVeiculo[])(this.Resultados[0])); } }
    }
}
