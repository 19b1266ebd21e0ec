/*
 * Holds the handler delegates and completion arguments for asynchronous calls, each arguments
 * object wrapping the reply array that the raiser passes in. Every arguments class derives from
 * WSGEOPECompletedEventArgs, which keeps that array and checks Error and Cancelled before handing
 * it out. Each subclass only casts element 0 to its operation's return type. A handler should
 * therefore check e.Error and e.Cancelled before touching e.Result, or the read throws. All
 * constructors are internal, so only code in this assembly can create these objects.
 */
namespace DrateVio.Virtual.Services.WS.SolriRa.Monytor {
    
    // The WSGEOPE proxy's Completed event handlers and their event arguments (event-based
    // asynchronous pattern), one per operation: an operation whose reply carries a value hands it
    // on in Result; the others hand on the plain AsyncCompletedEventArgs.
    public delegate void AVLCompletedEventHandler(object sender, AVLCompletedEventArgs e);

    /// <summary>
    /// Each delegate here is bound to its own arguments type, so a handler written for one
    /// operation cannot be attached to another's event, even when both results are strings.
    /// </summary>
    public delegate void BaixaNFCompletedEventHandler(object sender, BaixaNFCompletedEventArgs e);

    /// <summary>
    /// CancelaSME, Cars and Drivers handlers receive a string Result, passed on as the reply gave
    /// it.
    /// </summary>
    public delegate void CancelaSMECompletedEventHandler(object sender, CancelaSMECompletedEventArgs e);

    public delegate void CarsCompletedEventHandler(object sender, CarsCompletedEventArgs e);

    public delegate void DriversCompletedEventHandler(object sender, DriversCompletedEventArgs e);

    /// <summary>
    /// FindCar, FindCity, FindClienteEntrega and FindDriver are the handlers whose arguments return
    /// a DataTable.
    /// </summary>
    public delegate void FindCarCompletedEventHandler(object sender, FindCarCompletedEventArgs e);

    public delegate void FindChecklstCompletedEventHandler(object sender, FindChecklstCompletedEventArgs e);

    public delegate void FindCityCompletedEventHandler(object sender, FindCityCompletedEventArgs e);

    public delegate void FindCityByUFCompletedEventHandler(object sender, FindCityByUFCompletedEventArgs e);

    public delegate void FindClienteEntregaCompletedEventHandler(object sender, FindClienteEntregaCompletedEventArgs e);

    public delegate void FindDriverCompletedEventHandler(object sender, FindDriverCompletedEventArgs e);

    public delegate void FindShipperCompletedEventHandler(object sender, FindShipperCompletedEventArgs e);

    public delegate void FindShipperByCNPJCPFCompletedEventHandler(object sender, FindShipperByCNPJCPFCompletedEventArgs e);

    /// <summary>
    /// The GetKmRodado result is a string, so any numeric conversion is left to the handler.
    /// </summary>
    public delegate void GetKmRodadoCompletedEventHandler(object sender, GetKmRodadoCompletedEventArgs e);

    public delegate void GetStatusSMCompletedEventHandler(object sender, GetStatusSMCompletedEventArgs e);

    public delegate void Get_SMsByEmpresaIDCompletedEventHandler(object sender, Get_SMsByEmpresaIDCompletedEventArgs e);

    public delegate void LastPositionCompletedEventHandler(object sender, LastPositionCompletedEventArgs e);

    /// <summary>
    /// ListWork, like AVL, PositionIntervals and TypeCars, hands on an object array as its result.
    /// </summary>
    public delegate void ListWorkCompletedEventHandler(object sender, ListWorkCompletedEventArgs e);

    public delegate void OpenEntregas_APPCompletedEventHandler(object sender, OpenEntregas_APPCompletedEventArgs e);

    /// <summary>
    /// Every OpenSM variant and OpenEntregas_APP gets arguments whose Result is a long.
    /// </summary>
    public delegate void OpenSMCompletedEventHandler(object sender, OpenSMCompletedEventArgs e);

    public delegate void OpenSM_ApoloCompletedEventHandler(object sender, OpenSM_ApoloCompletedEventArgs e);

    public delegate void OpenSM_CNPJDiferentesCompletedEventHandler(object sender, OpenSM_CNPJDiferentesCompletedEventArgs e);

    public delegate void OpenSM_CNPJDiferentesPGRbyCNPJEmbarcadorCompletedEventHandler(object sender, OpenSM_CNPJDiferentesPGRbyCNPJEmbarcadorCompletedEventArgs e);

    public delegate void OpenSM_CNPJEnderecosDiferentesCompletedEventHandler(object sender, OpenSM_CNPJEnderecosDiferentesCompletedEventArgs e);

    public delegate void OpenSM_NFCompletedEventHandler(object sender, OpenSM_NFCompletedEventArgs e);

    public delegate void OpenSM_NFRIGONOSSOCompletedEventHandler(object sender, OpenSM_NFRIGONOSSOCompletedEventArgs e);

    public delegate void OpenSM_NT_APPEntregasCompletedEventHandler(object sender, OpenSM_NT_APPEntregasCompletedEventArgs e);

    public delegate void OpenSM_QualityCompletedEventHandler(object sender, OpenSM_QualityCompletedEventArgs e);

    public delegate void PedidosByClienteCompletedEventHandler(object sender, PedidosByClienteCompletedEventArgs e);

    public delegate void PositionIntervalsCompletedEventHandler(object sender, PositionIntervalsCompletedEventArgs e);

    public delegate void ReturnsShippingCompletedEventHandler(object sender, ReturnsShippingCompletedEventArgs e);

    /// <summary>
    /// SaveCar and SavePeople report an int result, as BaixaNF does.
    /// </summary>
    public delegate void SaveCarCompletedEventHandler(object sender, SaveCarCompletedEventArgs e);

    public delegate void SavePeopleCompletedEventHandler(object sender, SavePeopleCompletedEventArgs e);

    /// <summary>
    /// The ShowDateTime result is a string, not a DateTime, so any parsing is the handler's job.
    /// </summary>
    public delegate void ShowDateTimeCompletedEventHandler(object sender, ShowDateTimeCompletedEventArgs e);

    /// <summary>
    /// TravelExist and VerifyAccess deliver bool results; on a failed call, reading them throws
    /// instead of returning false.
    /// </summary>
    public delegate void TravelExistCompletedEventHandler(object sender, TravelExistCompletedEventArgs e);

    public delegate void TypeCarsCompletedEventHandler(object sender, TypeCarsCompletedEventArgs e);

    public delegate void VerifyAccessCompletedEventHandler(object sender, VerifyAccessCompletedEventArgs e);

    // What the event arguments below share: the operation's results, read once any error is raised.
    public abstract class WSGEOPECompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The whole reply array as the raiser handed it over; the subclasses here read only
        /// element 0.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Exception, cancellation flag and user state go to AsyncCompletedEventArgs, which exposes
        /// them as Error, Cancelled and UserState.
        /// </summary>
        internal WSGEOPECompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            // The reference is stored as given, without copying the array.
            this.results = results;
        }
        
        /// <summary>
        /// Protected, so only subclasses reach the raw array, and each of them exposes a typed
        /// Result instead.
        /// </summary>
        protected object[] Resultados {
            get {
                // Throws a TargetInvocationException that wraps Error when the call failed, or an
                // InvalidOperationException when it was cancelled, so no result from a failed or
                // cancelled call is ever returned.
                this.RaiseExceptionIfNecessary();
                return this.results;
            }
        }
    }

    public partial class AVLCompletedEventArgs : WSGEOPECompletedEventArgs {
        /// <summary>
        /// Like every constructor below, it adds nothing to the base; being internal, handlers
        /// receive these objects but cannot build them outside this assembly.
        /// </summary>
        internal AVLCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 is itself an object array. A null element yields null, and the types of its
        /// items are whatever the reply held.
        /// </summary>
        public object[] Result { get { return ((object[])(this.Resultados[0])); } }
    }

    public partial class BaixaNFCompletedEventArgs : WSGEOPECompletedEventArgs {
        internal BaixaNFCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Unboxed from element 0, so a null element throws NullReferenceException, and a boxed
        /// value of another type, such as a long, throws InvalidCastException.
        /// </summary>
        public int Result { get { return ((int)(this.Resultados[0])); } }
    }

    public partial class CancelaSMECompletedEventArgs : WSGEOPECompletedEventArgs {
        internal CancelaSMECompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// A string result: a null element gives null, while an element of another type throws
        /// InvalidCastException.
        /// </summary>
        public string Result { get { return ((string)(this.Resultados[0])); } }
    }

    public partial class CarsCompletedEventArgs : WSGEOPECompletedEventArgs {
        internal CarsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Handed over exactly as received; trimming or parsing is left to the handler.
        /// </summary>
        public string Result { get { return ((string)(this.Resultados[0])); } }
    }

    public partial class DriversCompletedEventArgs : WSGEOPECompletedEventArgs {
        internal DriversCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public string Result { get { return ((string)(this.Resultados[0])); } }
    }

    public partial class FindCarCompletedEventArgs : WSGEOPECompletedEventArgs {
        internal FindCarCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// The cast returns the same DataTable instance, not a copy, so changes one handler makes
        /// are seen by any other reader of these arguments.
        /// </summary>
        public System.Data.DataTable Result { get { return ((System.Data.DataTable)(this.Resultados[0])); } }
    }

    public partial class FindChecklstCompletedEventArgs : WSGEOPECompletedEventArgs {
        internal FindChecklstCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public string Result { get { return ((string)(this.Resultados[0])); } }
    }

    public partial class FindCityCompletedEventArgs : WSGEOPECompletedEventArgs {
        internal FindCityCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// FindCity yields a DataTable here, while FindCityByUF below yields a string.
        /// </summary>
        public System.Data.DataTable Result { get { return ((System.Data.DataTable)(this.Resultados[0])); } }
    }

    public partial class FindCityByUFCompletedEventArgs : WSGEOPECompletedEventArgs {
        internal FindCityByUFCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// A string, unlike the FindCity result, so rows are not split out for the handler.
        /// </summary>
        public string Result { get { return ((string)(this.Resultados[0])); } }
    }

    public partial class FindClienteEntregaCompletedEventArgs : WSGEOPECompletedEventArgs {
        internal FindClienteEntregaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// A DataTable, read by the same cast and with the same sharing as FindCar's.
        /// </summary>
        public System.Data.DataTable Result { get { return ((System.Data.DataTable)(this.Resultados[0])); } }
    }

    public partial class FindDriverCompletedEventArgs : WSGEOPECompletedEventArgs {
        internal FindDriverCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// A null element gives a null table, so handlers should not assume rows exist.
        /// </summary>
        public System.Data.DataTable Result { get { return ((System.Data.DataTable)(this.Resultados[0])); } }
    }

    public partial class FindShipperCompletedEventArgs : WSGEOPECompletedEventArgs {
        internal FindShipperCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// FindShipper and FindShipperByCNPJCPF both return strings.
        /// </summary>
        public string Result { get { return ((string)(this.Resultados[0])); } }
    }

    public partial class FindShipperByCNPJCPFCompletedEventArgs : WSGEOPECompletedEventArgs {
        internal FindShipperByCNPJCPFCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public string Result { get { return ((string)(this.Resultados[0])); } }
    }

    public partial class GetKmRodadoCompletedEventArgs : WSGEOPECompletedEventArgs {
        internal GetKmRodadoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Each read repeats the error check in Resultados and the cast, but returns the same
        /// string every time.
        /// </summary>
        public string Result { get { return ((string)(this.Resultados[0])); } }
    }

    public partial class GetStatusSMCompletedEventArgs : WSGEOPECompletedEventArgs {
        internal GetStatusSMCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public string Result { get { return ((string)(this.Resultados[0])); } }
    }

    public partial class Get_SMsByEmpresaIDCompletedEventArgs : WSGEOPECompletedEventArgs {
        internal Get_SMsByEmpresaIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// A string result; a failed call throws here rather than yielding null.
        /// </summary>
        public string Result { get { return ((string)(this.Resultados[0])); } }
    }

    public partial class LastPositionCompletedEventArgs : WSGEOPECompletedEventArgs {
        internal LastPositionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// A null element gives null, which is distinct from a failed call, since a failure throws
        /// before the cast.
        /// </summary>
        public string Result { get { return ((string)(this.Resultados[0])); } }
    }

    public partial class ListWorkCompletedEventArgs : WSGEOPECompletedEventArgs {
        internal ListWorkCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// An object array, so a handler has to cast each item itself.
        /// </summary>
        public object[] Result { get { return ((object[])(this.Resultados[0])); } }
    }

    public partial class OpenEntregas_APPCompletedEventArgs : WSGEOPECompletedEventArgs {
        internal OpenEntregas_APPCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// A long unboxed from element 0; a boxed int would throw InvalidCastException rather than
        /// widen.
        /// </summary>
        public long Result { get { return ((long)(this.Resultados[0])); } }
    }

    public partial class OpenSMCompletedEventArgs : WSGEOPECompletedEventArgs {
        internal OpenSMCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Each OpenSM variant below reads its long the same way, and the variants differ only in
        /// their type names.
        /// </summary>
        public long Result { get { return ((long)(this.Resultados[0])); } }
    }

    public partial class OpenSM_ApoloCompletedEventArgs : WSGEOPECompletedEventArgs {
        internal OpenSM_ApoloCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public long Result { get { return ((long)(this.Resultados[0])); } }
    }

    public partial class OpenSM_CNPJDiferentesCompletedEventArgs : WSGEOPECompletedEventArgs {
        internal OpenSM_CNPJDiferentesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Unboxed, so a missing value throws instead of reading as 0.
        /// </summary>
        public long Result { get { return ((long)(this.Resultados[0])); } }
    }

    public partial class OpenSM_CNPJDiferentesPGRbyCNPJEmbarcadorCompletedEventArgs : WSGEOPECompletedEventArgs {
        internal OpenSM_CNPJDiferentesPGRbyCNPJEmbarcadorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public long Result { get { return ((long)(this.Resultados[0])); } }
    }

    public partial class OpenSM_CNPJEnderecosDiferentesCompletedEventArgs : WSGEOPECompletedEventArgs {
        internal OpenSM_CNPJEnderecosDiferentesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public long Result { get { return ((long)(this.Resultados[0])); } }
    }

    public partial class OpenSM_NFCompletedEventArgs : WSGEOPECompletedEventArgs {
        internal OpenSM_NFCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public long Result { get { return ((long)(this.Resultados[0])); } }
    }

    public partial class OpenSM_NFRIGONOSSOCompletedEventArgs : WSGEOPECompletedEventArgs {
        internal OpenSM_NFRIGONOSSOCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// The same long unboxing as the other OpenSM arguments.
        /// </summary>
        public long Result { get { return ((long)(this.Resultados[0])); } }
    }

    public partial class OpenSM_NT_APPEntregasCompletedEventArgs : WSGEOPECompletedEventArgs {
        internal OpenSM_NT_APPEntregasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public long Result { get { return ((long)(this.Resultados[0])); } }
    }

    public partial class OpenSM_QualityCompletedEventArgs : WSGEOPECompletedEventArgs {
        internal OpenSM_QualityCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// The last of the long results; all of them share the unboxing rules described for
        /// OpenEntregas_APP.
        /// </summary>
        public long Result { get { return ((long)(this.Resultados[0])); } }
    }

    public partial class PedidosByClienteCompletedEventArgs : WSGEOPECompletedEventArgs {
        internal PedidosByClienteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// A string result, passed on unchanged.
        /// </summary>
        public string Result { get { return ((string)(this.Resultados[0])); } }
    }

    public partial class PositionIntervalsCompletedEventArgs : WSGEOPECompletedEventArgs {
        internal PositionIntervalsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// The cast also accepts any reference-type array, such as a string array, through array
        /// covariance, so the items may be more specific than object.
        /// </summary>
        public object[] Result { get { return ((object[])(this.Resultados[0])); } }
    }

    public partial class ReturnsShippingCompletedEventArgs : WSGEOPECompletedEventArgs {
        internal ReturnsShippingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// A string result; a cancelled call throws InvalidOperationException here.
        /// </summary>
        public string Result { get { return ((string)(this.Resultados[0])); } }
    }

    public partial class SaveCarCompletedEventArgs : WSGEOPECompletedEventArgs {
        internal SaveCarCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// An int unboxed like the BaixaNF result, with the same exceptions for null or other
        /// types.
        /// </summary>
        public int Result { get { return ((int)(this.Resultados[0])); } }
    }

    public partial class SavePeopleCompletedEventArgs : WSGEOPECompletedEventArgs {
        internal SavePeopleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Read through Resultados, so a failed save throws before any number is returned.
        /// </summary>
        public int Result { get { return ((int)(this.Resultados[0])); } }
    }

    public partial class ShowDateTimeCompletedEventArgs : WSGEOPECompletedEventArgs {
        internal ShowDateTimeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        public string Result { get { return ((string)(this.Resultados[0])); } }
    }

    public partial class TravelExistCompletedEventArgs : WSGEOPECompletedEventArgs {
        internal TravelExistCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// A bool unboxed from element 0; a failure never shows up as a default false, because
        /// Resultados throws first.
        /// </summary>
        public bool Result { get { return ((bool)(this.Resultados[0])); } }
    }

    public partial class TypeCarsCompletedEventArgs : WSGEOPECompletedEventArgs {
        internal TypeCarsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// An object array, read the same way as the AVL and ListWork results.
        /// </summary>
        public object[] Result { get { return ((object[])(this.Resultados[0])); } }
    }

    public partial class VerifyAccessCompletedEventArgs : WSGEOPECompletedEventArgs {
        internal VerifyAccessCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// A bool result; check e.Error before reading it, since a failed call throws here.
        /// </summary>
        public bool Result { get { return ((bool)(this.Resultados[0])); } }
    }
}
