/*
 * Declares the completion side of an event-based asynchronous client: a delegate type for each
 * remote operation and, where the reply carries a value, an argument class that holds it. Every
 * argument class declared here derives from one abstract base. That base keeps the raw reply as an
 * object array and releases it only through a protected accessor that first calls
 * RaiseExceptionIfNecessary. Each subclass adds a read-only Result that casts element 0 of that
 * array, so a failed or cancelled call throws on the read instead of returning data. Most Result
 * properties are sgrData; one is string and one is another reply type.
 */
namespace DrateVio.Virtual.Services.WS.SolriRa.OpenTech {
    
    // The sgrOpentech proxy's Completed event handlers and their event arguments (event-based
    // asynchronous pattern), one per operation: an operation whose reply carries a value hands it
    // on in Result; the others hand on the plain AsyncCompletedEventArgs.
    public delegate void sgrRelRotaClienteCompletedEventHandler(object sender, sgrRelRotaClienteCompletedEventArgs e);

    /// <summary>
    /// As with every handler in this namespace, sender is typed object, so a subscriber that needs
    /// the raising instance must cast it; nothing in this signature fixes what that instance is.
    /// </summary>
    public delegate void sgrRelPFClienteCompletedEventHandler(object sender, sgrRelPFClienteCompletedEventArgs e);

    /// <summary>
    /// The arguments for this handler expose a Result whose type is not sgrData, so code that
    /// treats every typed reply here as sgrData will not compile against it.
    /// </summary>
    public delegate void sgrGerarAEWeltaraCompletedEventHandler(object sender, sgrGerarAEWeltaraCompletedEventArgs e);

    /// <summary>
    /// Names beginning with capital Sgr, as in this container group, are separate identifiers from
    /// the lowercase sgr ones; C# is case sensitive, so the two spellings never name the same type.
    /// </summary>
    public delegate void SgrAdicionarContainerCompletedEventHandler(object sender, SgrAdicionarContainerCompletedEventArgs e);

    /// <summary>
    /// A delegate is multicast: when it is invoked directly and one subscriber throws, for example
    /// by reading Result on a failed call, subscribers later in the invocation list do not run.
    /// </summary>
    public delegate void SgrAdicionarLacresContainerCompletedEventHandler(object sender, SgrAdicionarLacresContainerCompletedEventArgs e);

    /// <summary>
    /// Delegate types with identical signatures are still distinct types: an instance of this one
    /// cannot be assigned to a variable of another handler type, though the same method can be
    /// wrapped in a new instance of each.
    /// </summary>
    public delegate void SgrDesvincularContainerCompletedEventHandler(object sender, SgrDesvincularContainerCompletedEventArgs e);

    /// <summary>
    /// The args class passed here derives from AsyncCompletedEventArgs, so C# method-group
    /// conversion lets a method declared as (object, AsyncCompletedEventArgs) be attached to this
    /// handler through parameter contravariance.
    /// </summary>
    public delegate void SgrEditarContainerCompletedEventHandler(object sender, SgrEditarContainerCompletedEventArgs e);

    /// <summary>
    /// Subscribing with += builds a new combined delegate rather than changing the existing one,
    /// because delegate instances are immutable; -= with the same method removes the last matching
    /// entry from the invocation list.
    /// </summary>
    public delegate void SgrEditarVinculoContainerCompletedEventHandler(object sender, SgrEditarVinculoContainerCompletedEventArgs e);

    /// <summary>
    /// Completion alone is signalled here; whether the reply is usable is read from e.Error and
    /// e.Cancelled, and e.Result should be read only when both show success, because its getter
    /// throws otherwise.
    /// </summary>
    public delegate void SgrEmitirAeCompletedEventHandler(object sender, SgrEmitirAeCompletedEventArgs e);

    /// <summary>
    /// Reading e.Result for a call that was cancelled, with no error set, throws
    /// InvalidOperationException from the base class check.
    /// </summary>
    public delegate void SgrLocalizaLacresContainerCompletedEventHandler(object sender, SgrLocalizaLacresContainerCompletedEventArgs e);

    /// <summary>
    /// e.UserState returns whatever object was handed to the args constructor, unchanged, so it can
    /// pair this completion with the call that started it when several calls are in flight.
    /// </summary>
    public delegate void SgrRemoverLacresContainerCompletedEventHandler(object sender, SgrRemoverLacresContainerCompletedEventArgs e);

    /// <summary>
    /// The args for this handler carry an sgrData Result; a null results array with no error
    /// reaches the indexer and throws NullReferenceException there, not at construction.
    /// </summary>
    public delegate void SgrRetornaContainerCompletedEventHandler(object sender, SgrRetornaContainerCompletedEventArgs e);

    /// <summary>
    /// If an error and the cancelled flag are both set, the error wins: the base check tests Error
    /// first and throws TargetInvocationException wrapping it, so the InvalidOperationException for
    /// cancellation is never reached.
    /// </summary>
    public delegate void SgrRetornaNovoContainerCompletedEventHandler(object sender, SgrRetornaNovoContainerCompletedEventArgs e);

    /// <summary>
    /// A handler here can be a lambda such as (s, e) =&gt; { if (e.Error == null &amp;&amp;
    /// !e.Cancelled) Use(e.Result); }, which keeps the getter from throwing.
    /// </summary>
    public delegate void SgrRetornaTipoContainerCompletedEventHandler(object sender, SgrRetornaTipoContainerCompletedEventArgs e);

    /// <summary>
    /// Like the rest of the container group, this handler's args expose only element 0 of the reply
    /// as sgrData; any further reply values stay inside the protected accessor.
    /// </summary>
    public delegate void SgrVincularContainerCompletedEventHandler(object sender, SgrVincularContainerCompletedEventArgs e);

    /// <summary>
    /// Typed with the plain base args: there is no Result, so a subscriber learns only whether the
    /// call failed (Error), was cancelled (Cancelled), and which UserState it was started with.
    /// </summary>
    public delegate void sgrAdicionaDocsAECompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// With the plain AsyncCompletedEventArgs nothing on a read calls RaiseExceptionIfNecessary,
    /// and that method is protected, so a subscriber must test Error and Cancelled itself to detect
    /// failure.
    /// </summary>
    public delegate void sgrAdicionaPFPJDocsAECompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Plain base args again; a subscriber that throws on Error != null must do so itself, since no
    /// property of these args throws.
    /// </summary>
    public delegate void sgrAdicionarDestinatarioProgramacaoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// The args here expose an sgrData Result, unlike the plain-args handlers just above, so a
    /// method written for those cannot read a payload when attached here.
    /// </summary>
    public delegate void sgrAdicionarIscaCompletedEventHandler(object sender, sgrAdicionarIscaCompletedEventArgs e);

    /// <summary>
    /// Typed args with an sgrData Result; reading it on success casts element 0 of the reply array,
    /// and on failure throws before the array is touched.
    /// </summary>
    public delegate void sgrAdicionarMotivoCancelaPedidoCompletedEventHandler(object sender, sgrAdicionarMotivoCancelaPedidoCompletedEventArgs e);

    /// <summary>
    /// The same rule as the other typed handlers holds: e.Result is valid only after e.Error is
    /// null and e.Cancelled is false.
    /// </summary>
    public delegate void sgrAdicionarPedidoCompletedEventHandler(object sender, sgrAdicionarPedidoCompletedEventArgs e);

    /// <summary>
    /// First of a versioned series: the unsuffixed, V2 and V3 handlers each receive their own typed
    /// args with an sgrData Result.
    /// </summary>
    public delegate void sgrAdicionarPessoaFisicaRapidoCompletedEventHandler(object sender, sgrAdicionarPessoaFisicaRapidoCompletedEventArgs e);

    public delegate void sgrAdicionarPessoaFisicaRapidoV2CompletedEventHandler(object sender, sgrAdicionarPessoaFisicaRapidoV2CompletedEventArgs e);

    /// <summary>
    /// V3 still receives typed args with an sgrData Result; the V4 handler that follows does not.
    /// </summary>
    public delegate void sgrAdicionarPessoaFisicaRapidoV3CompletedEventHandler(object sender, sgrAdicionarPessoaFisicaRapidoV3CompletedEventArgs e);

    /// <summary>
    /// Unlike the V1 to V3 handlers before it, this V4 handler gets the plain base args, so moving
    /// a caller from V3 to V4 drops the Result it reads and leaves only Error, Cancelled and
    /// UserState.
    /// </summary>
    public delegate void sgrAdicionarPessoaFisicaRapidoV4CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Typed args whose Result is sgrData; a handler bound here is a different delegate type from
    /// the one for the matching edit and remove operations, even though the signatures agree in
    /// shape.
    /// </summary>
    public delegate void sgrAdicionarProdutoPedidoCompletedEventHandler(object sender, sgrAdicionarProdutoPedidoCompletedEventArgs e);

    /// <summary>
    /// Typed args with an sgrData Result; reading it twice repeats the base check and cast each
    /// time, returning the same element while the array is unchanged.
    /// </summary>
    public delegate void sgrAdicionarProgramacaoCompletedEventHandler(object sender, sgrAdicionarProgramacaoCompletedEventArgs e);

    /// <summary>
    /// Start of a second versioned series; the unsuffixed handler and the Comp, CompV2 to CompV5
    /// handlers after it all receive typed args with an sgrData Result.
    /// </summary>
    public delegate void sgrAdicionarVeiculoRapidoCompletedEventHandler(object sender, sgrAdicionarVeiculoRapidoCompletedEventArgs e);

    public delegate void sgrAdicionarVeiculoRapidoCompCompletedEventHandler(object sender, sgrAdicionarVeiculoRapidoCompCompletedEventArgs e);

    public delegate void sgrAdicionarVeiculoRapidoCompV2CompletedEventHandler(object sender, sgrAdicionarVeiculoRapidoCompV2CompletedEventArgs e);

    /// <summary>
    /// CompV3 follows the same rule as its neighbours: typed args, Result cast from element 0 of
    /// the reply.
    /// </summary>
    public delegate void sgrAdicionarVeiculoRapidoCompV3CompletedEventHandler(object sender, sgrAdicionarVeiculoRapidoCompV3CompletedEventArgs e);

    public delegate void sgrAdicionarVeiculoRapidoCompV4CompletedEventHandler(object sender, sgrAdicionarVeiculoRapidoCompV4CompletedEventArgs e);

    /// <summary>
    /// CompV5 closes the series and, unlike the V4 step of the earlier PessoaFisicaRapido series,
    /// still receives typed args with a Result.
    /// </summary>
    public delegate void sgrAdicionarVeiculoRapidoCompV5CompletedEventHandler(object sender, sgrAdicionarVeiculoRapidoCompV5CompletedEventArgs e);

    /// <summary>
    /// Plain base args; the completion carries no reply value in e.
    /// </summary>
    public delegate void sgrAgendaProgramacaoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrAlteraProdutoAeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Typed args with an sgrData Result, matching the finish and start temperature-control
    /// handlers further down.
    /// </summary>
    public delegate void sgrAlterarControleTemperaturaCompletedEventHandler(object sender, sgrAlterarControleTemperaturaCompletedEventArgs e);

    /// <summary>
    /// Plain base args: a subscriber here checks e.Error and e.Cancelled directly, since there is
    /// no Result getter to throw for it.
    /// </summary>
    public delegate void sgrAlterarPrevisaoFimViagemCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Start of a run of handlers that all take the plain base args; none of them exposes a reply
    /// value through e.
    /// </summary>
    public delegate void sgrAmbevAtualizarEntregasErrosCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrAmbevAtualizarEntregasViagemGeradaCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrAmbevInsereLogErrosAECompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrAmbevRetornarCDDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Still plain base args; e.UserState is the only caller-supplied value these args hand back.
    /// </summary>
    public delegate void sgrAmbevRetornarEntregasCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrAmbevRetornarMotoristaCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Plain base args; the attach operations for files receive no payload, unlike the docs
    /// variants that follow with their own args types.
    /// </summary>
    public delegate void sgrAnexarArquivosPFCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrAnexarArquivosVeicCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// This handler takes its own args type rather than the plain base class; a method declared for
    /// AsyncCompletedEventArgs can still be bound here if that type derives from it.
    /// </summary>
    public delegate void sgrAnexarDocsPFCompletedEventHandler(object sender, sgrAnexarDocsPFCompletedEventArgs e);

    public delegate void sgrAnexarDocsVeicCompletedEventHandler(object sender, sgrAnexarDocsVeicCompletedEventArgs e);

    /// <summary>
    /// Typed args with an sgrData Result; an element 0 of another type makes the read throw
    /// InvalidCastException.
    /// </summary>
    public delegate void sgrAtualizaFotoVeicCompletedEventHandler(object sender, sgrAtualizaFotoVeicCompletedEventArgs e);

    /// <summary>
    /// Plain base args: no Result, so nothing here can throw when a subscriber inspects e.
    /// </summary>
    public delegate void sgrAtualizaParametrosTemperaturaCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Typed args with an sgrData Result, read through the base class check.
    /// </summary>
    public delegate void sgrAtualizaRotaViagemCompletedEventHandler(object sender, sgrAtualizaRotaViagemCompletedEventArgs e);

    public delegate void sgrAtualizaSensoresTemperaturaVeiculoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Typed args with an sgrData Result; the plain-args handler for entrega documents below
    /// carries none.
    /// </summary>
    public delegate void sgrAtualizarDocumentoAECompletedEventHandler(object sender, sgrAtualizarDocumentoAECompletedEventArgs e);

    public delegate void sgrAtualizarDocumentosEntregasCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Typed args with an sgrData Result; reading Result in a handler for a failed call surfaces
    /// the failure as TargetInvocationException, whose InnerException is the original error.
    /// </summary>
    public delegate void sgrAtualizarOperacaoVeiculoMotoristaCompletedEventHandler(object sender, sgrAtualizarOperacaoVeiculoMotoristaCompletedEventArgs e);

    /// <summary>
    /// Typed args with an sgrData Result, built the same way as the operacao variant just above.
    /// </summary>
    public delegate void sgrAtualizarUnidadeRespVeiculoMotoristaCompletedEventHandler(object sender, sgrAtualizarUnidadeRespVeiculoMotoristaCompletedEventArgs e);

    /// <summary>
    /// Plain base args for this and the two handlers after it; each gives back only Error,
    /// Cancelled and UserState.
    /// </summary>
    public delegate void sgrBaixaProgrParcialCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrBaixarProgramacaoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrCadastroDestinatariosCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Typed args with an sgrData Result; the cancel-programacao handler that follows has its own,
    /// separate args type with the same shape.
    /// </summary>
    public delegate void sgrCancelaAgendaProgramacaoCompletedEventHandler(object sender, sgrCancelaAgendaProgramacaoCompletedEventArgs e);

    public delegate void sgrCancelaProgramacaoCompletedEventHandler(object sender, sgrCancelaProgramacaoCompletedEventArgs e);

    /// <summary>
    /// Typed args with an sgrData Result; the cancel-entrega and cancel-viagem handlers nearby take
    /// the plain base args instead.
    /// </summary>
    public delegate void sgrCancelarDocumentoCompletedEventHandler(object sender, sgrCancelarDocumentoCompletedEventArgs e);

    public delegate void sgrCancelarEntregaCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Typed args with an sgrData Result, distinct from the plain args received by the
    /// cancel-entrega handler just above.
    /// </summary>
    public delegate void sgrCancelarPedidoCompletedEventHandler(object sender, sgrCancelarPedidoCompletedEventArgs e);

    public delegate void sgrCancelarViagemCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// First of three checklist handlers, each with typed args and an sgrData Result; the spelling
    /// CheckList versus Checklist differs between them and must be matched exactly.
    /// </summary>
    public delegate void sgrCheckListAnexarDocsCompletedEventHandler(object sender, sgrCheckListAnexarDocsCompletedEventArgs e);

    public delegate void sgrCheckListListarDocsCompletedEventHandler(object sender, sgrCheckListListarDocsCompletedEventArgs e);

    /// <summary>
    /// Lowercase l in Checklist, unlike the two handlers before it; C# treats the spellings as
    /// different names.
    /// </summary>
    public delegate void sgrChecklistDownloadDocsCompletedEventHandler(object sender, sgrChecklistDownloadDocsCompletedEventArgs e);

    /// <summary>
    /// Start of a run of plain-args handlers; the coleta-entrega operations here report completion
    /// without a reply value in e.
    /// </summary>
    public delegate void sgrColetaEntregaAdicionaContatoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrColetaEntregaLiberaContatoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrColetaEntregaListaCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrColetaEntregaListaObservacoesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrColetaEntregaListaReservaContatoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrColetaEntregaReservaContatoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Plain base args; the consulta handlers in this run give back no reply value through e.
    /// </summary>
    public delegate void sgrConsultaCodigoVeiculoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrConsultaGoogleMapsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrConsultaPFCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrConsultaVeicCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// CriarAE and CriarAEv2 receive typed args with an sgrData Result.
    /// </summary>
    public delegate void sgrCriarAECompletedEventHandler(object sender, sgrCriarAECompletedEventArgs e);

    public delegate void sgrCriarAEv2CompletedEventHandler(object sender, sgrCriarAEv2CompletedEventArgs e);

    /// <summary>
    /// Unlike CriarAE and CriarAEv2, this v2_1 handler and the v3 and v4 ones after it take the
    /// plain base args, so a handler moved to them loses access to any Result.
    /// </summary>
    public delegate void sgrCriarAEv2_1CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrCriarAEv3CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrCriarAEv4CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Plain base args; the download handlers expose no reply value through e.
    /// </summary>
    public delegate void sgrDownloadDocsPFCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrDownloadDocsVeicCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Plain base args here, while the V2 and V3 handlers that follow take dedicated args types;
    /// the three handler types are not interchangeable.
    /// </summary>
    public delegate void sgrEdicaoDocumentoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrEdicaoDocumentoV2CompletedEventHandler(object sender, sgrEdicaoDocumentoV2CompletedEventArgs e);

    public delegate void sgrEdicaoDocumentoV3CompletedEventHandler(object sender, sgrEdicaoDocumentoV3CompletedEventArgs e);

    /// <summary>
    /// Plain base args; only the add, edit and cancel operations for pedido motives and products in
    /// this group receive typed args.
    /// </summary>
    public delegate void sgrEditarDestinatarioProgramacaoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Typed args with an sgrData Result, shaped like the add and list handlers for the same
    /// motive.
    /// </summary>
    public delegate void sgrEditarMotivoCancelaPedidoCompletedEventHandler(object sender, sgrEditarMotivoCancelaPedidoCompletedEventArgs e);

    public delegate void sgrEditarPedidoCompletedEventHandler(object sender, sgrEditarPedidoCompletedEventArgs e);

    public delegate void sgrEditarProdutoPedidoCompletedEventHandler(object sender, sgrEditarProdutoPedidoCompletedEventArgs e);

    /// <summary>
    /// Plain base args; the programacao add handler above receives typed args, but this edit one
    /// does not.
    /// </summary>
    public delegate void sgrEditarProgramacaoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Start of a run of pesquisa handlers, all with the plain base args, including the V2
    /// variants.
    /// </summary>
    public delegate void sgrEnviaPesquisaExpressaPFCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrEnviaPesquisaExpressaVeicCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrEnviaPesquisaPFCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrEnviaPesquisaPFV2CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrEnviaPesquisaVeicCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrEnviaPesquisaVeicV2CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Plain base args; the per-PF and per-Veic exclusion handlers that follow take their own args
    /// types.
    /// </summary>
    public delegate void sgrExcluirArquivosCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrExcluirDocsPFCompletedEventHandler(object sender, sgrExcluirDocsPFCompletedEventArgs e);

    public delegate void sgrExcluirDocsVeicCompletedEventHandler(object sender, sgrExcluirDocsVeicCompletedEventArgs e);

    /// <summary>
    /// Typed args with an sgrData Result; pairs with the start and alter temperature-control
    /// handlers elsewhere in this namespace.
    /// </summary>
    public delegate void sgrFinalizarControleTemperaturaCompletedEventHandler(object sender, sgrFinalizarControleTemperaturaCompletedEventArgs e);

    /// <summary>
    /// Plain base args for finishing a viagem, unlike the typed finish for temperature control
    /// above.
    /// </summary>
    public delegate void sgrFinalizarViagemCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrGeraAeProgramacaoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// GerarAE itself gets the plain base args; the v2 to v9 and v4S handlers that follow get typed
    /// args with an sgrData Result.
    /// </summary>
    public delegate void sgrGerarAECompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrGerarAEQuavitohocimCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// From v2 on, each GerarAE version has its own args class; all share the same Result type, but
    /// the delegate types cannot stand in for each other.
    /// </summary>
    public delegate void sgrGerarAEv2CompletedEventHandler(object sender, sgrGerarAEv2CompletedEventArgs e);

    public delegate void sgrGerarAEv3CompletedEventHandler(object sender, sgrGerarAEv3CompletedEventArgs e);

    public delegate void sgrGerarAEv4CompletedEventHandler(object sender, sgrGerarAEv4CompletedEventArgs e);

    /// <summary>
    /// The S suffix makes this a separate type from v4; both have an sgrData Result but neither
    /// handler can be assigned to the other.
    /// </summary>
    public delegate void sgrGerarAEv4SCompletedEventHandler(object sender, sgrGerarAEv4SCompletedEventArgs e);

    public delegate void sgrGerarAEv5CompletedEventHandler(object sender, sgrGerarAEv5CompletedEventArgs e);

    public delegate void sgrGerarAEv6CompletedEventHandler(object sender, sgrGerarAEv6CompletedEventArgs e);

    public delegate void sgrGerarAEv7CompletedEventHandler(object sender, sgrGerarAEv7CompletedEventArgs e);

    public delegate void sgrGerarAEv8CompletedEventHandler(object sender, sgrGerarAEv8CompletedEventArgs e);

    /// <summary>
    /// v9 ends the series; like v2 to v8 it receives typed args with an sgrData Result.
    /// </summary>
    public delegate void sgrGerarAEv9CompletedEventHandler(object sender, sgrGerarAEv9CompletedEventArgs e);

    /// <summary>
    /// Its args are the only ones here whose Result is string; a null element 0 comes back as null
    /// rather than throwing, because casting a null reference to string succeeds.
    /// </summary>
    public delegate void sgrGerarHashClienteCompletedEventHandler(object sender, sgrGerarHashClienteCompletedEventArgs e);

    /// <summary>
    /// Start of a versioned series in which the unsuffixed and V2 to V4 handlers all receive typed
    /// args with an sgrData Result.
    /// </summary>
    public delegate void sgrGerarPessoaFisicaCompletedEventHandler(object sender, sgrGerarPessoaFisicaCompletedEventArgs e);

    public delegate void sgrGerarPessoaFisicaV2CompletedEventHandler(object sender, sgrGerarPessoaFisicaV2CompletedEventArgs e);

    public delegate void sgrGerarPessoaFisicaV3CompletedEventHandler(object sender, sgrGerarPessoaFisicaV3CompletedEventArgs e);

    public delegate void sgrGerarPessoaFisicaV4CompletedEventHandler(object sender, sgrGerarPessoaFisicaV4CompletedEventArgs e);

    /// <summary>
    /// Typed args with an sgrData Result; the rota list and search handlers further down take the
    /// plain base args.
    /// </summary>
    public delegate void sgrGerarRotaCompletedEventHandler(object sender, sgrGerarRotaCompletedEventArgs e);

    /// <summary>
    /// Start of a versioned series; the unsuffixed and V2 to V4, V6 to V8 handlers receive typed
    /// args with an sgrData Result.
    /// </summary>
    public delegate void sgrGerarVeiculoCompletedEventHandler(object sender, sgrGerarVeiculoCompletedEventArgs e);

    public delegate void sgrGerarVeiculoV2CompletedEventHandler(object sender, sgrGerarVeiculoV2CompletedEventArgs e);

    public delegate void sgrGerarVeiculoV3CompletedEventHandler(object sender, sgrGerarVeiculoV3CompletedEventArgs e);

    public delegate void sgrGerarVeiculoV4CompletedEventHandler(object sender, sgrGerarVeiculoV4CompletedEventArgs e);

    /// <summary>
    /// Between the typed V4 and V6 handlers, this V5 one receives the plain base args, so a handler
    /// written for V4 or V6 cannot read a Result when moved here.
    /// </summary>
    public delegate void sgrGerarVeiculoV5CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrGerarVeiculoV6CompletedEventHandler(object sender, sgrGerarVeiculoV6CompletedEventArgs e);

    public delegate void sgrGerarVeiculoV7CompletedEventHandler(object sender, sgrGerarVeiculoV7CompletedEventArgs e);

    /// <summary>
    /// V8 ends the series with typed args and an sgrData Result.
    /// </summary>
    public delegate void sgrGerarVeiculoV8CompletedEventHandler(object sender, sgrGerarVeiculoV8CompletedEventArgs e);

    /// <summary>
    /// Plain base args; enabling pesquisa reports completion only.
    /// </summary>
    public delegate void sgrHabilitarPesquisaExpressaCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrIncluirDocumentoAECompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrIncluirDocumentosEntregasCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrIncluirTransportadoraCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Typed args with an sgrData Result; the viagem start handler right after it takes the plain
    /// base args.
    /// </summary>
    public delegate void sgrIniciarControleTemperaturaCompletedEventHandler(object sender, sgrIniciarControleTemperaturaCompletedEventArgs e);

    public delegate void sgrIniciarViagemCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Start of a long run of list handlers with the plain base args; only the few list handlers
    /// with their own args types expose a Result.
    /// </summary>
    public delegate void sgrListaAECompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaAEporDataCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaAcessoriosVeiculoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaAlvosClienteInstrucaoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Typed args with an sgrData Result, one of the few list handlers that expose a reply value.
    /// </summary>
    public delegate void sgrListaAtualizacoesCompletedEventHandler(object sender, sgrListaAtualizacoesCompletedEventArgs e);

    public delegate void sgrListaBancoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaCamposOrdenacaoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaCategoriaCNHCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaCidadesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaCidadesClienteCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaCidadesRotaCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaClientesPASUsuarioCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaCoresCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaDestinatariosCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Typed args with an sgrData Result, as for the dominios handler right after it.
    /// </summary>
    public delegate void sgrListaDireitosAcessoCompletedEventHandler(object sender, sgrListaDireitosAcessoCompletedEventArgs e);

    public delegate void sgrListaDominiosCompletedEventHandler(object sender, sgrListaDominiosCompletedEventArgs e);

    public delegate void sgrListaEmbarcadoresCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaEmpresasPASUsuarioCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaEntidadesMOPPCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaEstadoCivilCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaGrupoTransportadoraCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaImagensCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaInformacoesEventosCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaInformacoesEventosV2CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaInformacoesVeiculoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaLogotiposCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaMarcasCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaModelosCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Typed args with an sgrData Result, while the plain Modelos handler above carries none.
    /// </summary>
    public delegate void sgrListaModelosGeralCompletedEventHandler(object sender, sgrListaModelosGeralCompletedEventArgs e);

    public delegate void sgrListaMotivoCancelaAgendaProgCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Typed args with an sgrData Result; the two other motive-list handlers nearby take the plain
    /// base args.
    /// </summary>
    public delegate void sgrListaMotivoCancelaPedidoCompletedEventHandler(object sender, sgrListaMotivoCancelaPedidoCompletedEventArgs e);

    public delegate void sgrListaMotivoCancelaProgCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaNacionalidadeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaOperacoesClienteCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaOrgaoEmissorRGCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaPASUsuarioCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaPaisCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaParametrosTemperaturaCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Typed args with an sgrData Result, unlike the rota points handler just after it.
    /// </summary>
    public delegate void sgrListaPontosApoioClienteCompletedEventHandler(object sender, sgrListaPontosApoioClienteCompletedEventArgs e);

    public delegate void sgrListaPontosRotaCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Typed args with an sgrData Result; the general product list handler after it takes the plain
    /// base args.
    /// </summary>
    public delegate void sgrListaProdutoPedidoCompletedEventHandler(object sender, sgrListaProdutoPedidoCompletedEventArgs e);

    public delegate void sgrListaProdutosCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaProfissaoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaRegistrosTabelasAtualizadosCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaRotasCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaTPOperacaoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaTipoAcondicionamentoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaTipoCargaCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Typed args with an sgrData Result, as for the NConf handler that follows.
    /// </summary>
    public delegate void sgrListaTipoDocumentoCompletedEventHandler(object sender, sgrListaTipoDocumentoCompletedEventArgs e);

    public delegate void sgrListaTipoNConfCompletedEventHandler(object sender, sgrListaTipoNConfCompletedEventArgs e);

    public delegate void sgrListaTipoOperacaoProgramacaoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaTipoPessoaFisicaCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaTipoProgramacaoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaTipoRelacionamentoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Typed args with an sgrData Result, amid many plain-args list handlers.
    /// </summary>
    public delegate void sgrListaTipoServicoCompletedEventHandler(object sender, sgrListaTipoServicoCompletedEventArgs e);

    public delegate void sgrListaTiposAcessorioCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaTiposAcessorioVeiculosCarroceriasCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaTiposCarroceriaCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaTiposCombustivelCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaTiposEstadoCivilCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaTiposOperacaoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaTiposRelacionamentoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Plain base args, like the per-cliente variant that follows.
    /// </summary>
    public delegate void sgrListaTiposSensoresTemperaturaCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaTiposSensoresTemperaturaClienteCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaTiposSituacaoResidenciaCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaTiposVeiculosCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaTiposVeiculosCarroceriasCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaTiposVinculoPFCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaTiposVinculoVeicCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaTransportadorasCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaTransportadorasTotalCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaTrechosRotaCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrListaUFCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Typed args with an sgrData Result; the cliente units handler after it takes the plain base
    /// args.
    /// </summary>
    public delegate void sgrListaUnidadeMedidaCompletedEventHandler(object sender, sgrListaUnidadeMedidaCompletedEventArgs e);

    public delegate void sgrListaUnidadesClienteCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Typed args with an sgrData Result.
    /// </summary>
    public delegate void sgrListaVeicViagAtrasoCompletedEventHandler(object sender, sgrListaVeicViagAtrasoCompletedEventArgs e);

    /// <summary>
    /// Takes its own args type, as does the Veic variant after it; neither is interchangeable with
    /// the plain-args handlers around them.
    /// </summary>
    public delegate void sgrListarDocsPFCompletedEventHandler(object sender, sgrListarDocsPFCompletedEventArgs e);

    public delegate void sgrListarDocsVeicCompletedEventHandler(object sender, sgrListarDocsVeicCompletedEventArgs e);

    /// <summary>
    /// Plain base args: e exposes no value from the reply, only Error, Cancelled and UserState.
    /// </summary>
    public delegate void sgrLoginCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Plain base args for this and its V2 and V3 variants; none exposes a Result.
    /// </summary>
    public delegate void sgrNovaEntregaProdutoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrNovaEntregaProdutoV2CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrNovaEntregaProdutoV3CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Plain base args; so do the three procura handlers after it.
    /// </summary>
    public delegate void sgrProcMonitCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrProcuraCidadeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrProcuraPaisCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrProcuraRotaCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Start of a run of report handlers, each with its own typed args and an sgrData Result.
    /// </summary>
    public delegate void sgrRelColetaEntregaAlertasTemperaturaCompletedEventHandler(object sender, sgrRelColetaEntregaAlertasTemperaturaCompletedEventArgs e);

    public delegate void sgrRelColetaEntregaDistanciaPercorridaCompletedEventHandler(object sender, sgrRelColetaEntregaDistanciaPercorridaCompletedEventArgs e);

    public delegate void sgrRelColetaEntregaHistoricoTemperaturasCompletedEventHandler(object sender, sgrRelColetaEntregaHistoricoTemperaturasCompletedEventArgs e);

    public delegate void sgrRelColetaEntregaListaEntregasCompletedEventHandler(object sender, sgrRelColetaEntregaListaEntregasCompletedEventArgs e);

    public delegate void sgrRelColetaEntregaTemperaturasCompletedEventHandler(object sender, sgrRelColetaEntregaTemperaturasCompletedEventArgs e);

    /// <summary>
    /// Typed args with an sgrData Result; note the lowercase e in Coletase, which must be matched
    /// exactly.
    /// </summary>
    public delegate void sgrRelColetaseEntregasCompletedEventHandler(object sender, sgrRelColetaseEntregasCompletedEventArgs e);

    public delegate void sgrRelDesempenhoViagemCompletedEventHandler(object sender, sgrRelDesempenhoViagemCompletedEventArgs e);

    public delegate void sgrRelHistViagemCompletedEventHandler(object sender, sgrRelHistViagemCompletedEventArgs e);

    /// <summary>
    /// Typed args with an sgrData Result.
    /// </summary>
    public delegate void sgrRelInstRastreamentoCompletedEventHandler(object sender, sgrRelInstRastreamentoCompletedEventArgs e);

    public delegate void sgrRelNaoConformidadesCompletedEventHandler(object sender, sgrRelNaoConformidadesCompletedEventArgs e);

    /// <summary>
    /// A separate type from the unsuffixed conformidades handler above, though both expose an
    /// sgrData Result.
    /// </summary>
    public delegate void sgrRelNaoConformidadesPorViagemCompletedEventHandler(object sender, sgrRelNaoConformidadesPorViagemCompletedEventArgs e);

    public delegate void sgrRelPosVeicCompletedEventHandler(object sender, sgrRelPosVeicCompletedEventArgs e);

    public delegate void sgrRelPosicaoVeiculoCompletedEventHandler(object sender, sgrRelPosicaoVeiculoCompletedEventArgs e);

    /// <summary>
    /// The V2 handler is its own delegate type; a handler bound to the unsuffixed version must be
    /// wrapped again to subscribe here.
    /// </summary>
    public delegate void sgrRelPosicaoVeiculoV2CompletedEventHandler(object sender, sgrRelPosicaoVeiculoV2CompletedEventArgs e);

    public delegate void sgrRelProgramacaoCompletedEventHandler(object sender, sgrRelProgramacaoCompletedEventArgs e);

    public delegate void sgrRelRelacaoAutorizacaoEmbarqueCompletedEventHandler(object sender, sgrRelRelacaoAutorizacaoEmbarqueCompletedEventArgs e);

    /// <summary>
    /// Typed args with an sgrData Result, separate from the unsuffixed and V2 variants on either
    /// side.
    /// </summary>
    public delegate void sgrRelRelacaoAutorizacaoEmbarqueOrdenacaoCompletedEventHandler(object sender, sgrRelRelacaoAutorizacaoEmbarqueOrdenacaoCompletedEventArgs e);

    public delegate void sgrRelRelacaoAutorizacaoEmbarqueV2CompletedEventHandler(object sender, sgrRelRelacaoAutorizacaoEmbarqueV2CompletedEventArgs e);

    /// <summary>
    /// Typed args with an sgrData Result; distinct from the RelRotaCliente handler near the top of
    /// this namespace.
    /// </summary>
    public delegate void sgrRelRotasCliCompletedEventHandler(object sender, sgrRelRotasCliCompletedEventArgs e);

    public delegate void sgrRelSugestoesReclamacoesCompletedEventHandler(object sender, sgrRelSugestoesReclamacoesCompletedEventArgs e);

    /// <summary>
    /// Typed args with an sgrData Result, completing the add, edit, list and remove set for pedido
    /// products.
    /// </summary>
    public delegate void sgrRemoverProdutoPedidoCompletedEventHandler(object sender, sgrRemoverProdutoPedidoCompletedEventArgs e);

    /// <summary>
    /// Start of a run of retorna handlers with the plain base args; only the pedido, pontos,
    /// pos-entrega, programacao and a few later ones have typed args.
    /// </summary>
    public delegate void sgrRetornaAtualizacoesEntregasCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrRetornaAtualizacoesEntregasPorDataCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrRetornaAtualizacoesMotoristasCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrRetornaAtualizacoesVeiculosCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrRetornaCodigoCNPJCPFOpenCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrRetornaDestPorCodCliCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrRetornaDocumentosCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrRetornaDocumentosReferenciaTempoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrRetornaEnderecosLocalEntregaCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrRetornaJornadaMotoristaCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrRetornaPFCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrRetornaPJCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Typed args with an sgrData Result, as for the next two handlers.
    /// </summary>
    public delegate void sgrRetornaPedidoCompletedEventHandler(object sender, sgrRetornaPedidoCompletedEventArgs e);

    public delegate void sgrRetornaPontosRotaCompletedEventHandler(object sender, sgrRetornaPontosRotaCompletedEventArgs e);

    public delegate void sgrRetornaPosEntregaCompletedEventHandler(object sender, sgrRetornaPosEntregaCompletedEventArgs e);

    public delegate void sgrRetornaPosicaoFrotaCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrRetornaPosicaoVeiculoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Typed args with an sgrData Result.
    /// </summary>
    public delegate void sgrRetornaProgramacaoCompletedEventHandler(object sender, sgrRetornaProgramacaoCompletedEventArgs e);

    public delegate void sgrRetornaQuilometragemVeiculoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrRetornaReservasClienteCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Plain base args; the Rel variant near the top of this namespace receives typed args instead.
    /// </summary>
    public delegate void sgrRetornaRotaClienteCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrRetornaRotaOriDestCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrRetornaRotaOriDestIBGECompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrRetornaRotasAlteradasCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Typed args with an sgrData Result, as for the troca handler after it.
    /// </summary>
    public delegate void sgrRetornaRotasModeloCompletedEventHandler(object sender, sgrRetornaRotasModeloCompletedEventArgs e);

    public delegate void sgrRetornaTrocaVeicCompletedEventHandler(object sender, sgrRetornaTrocaVeicCompletedEventArgs e);

    public delegate void sgrRetornaUltAENrControleCargaCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrRetornaUltimaPosicaoVeiculoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Typed args with an sgrData Result; the plain per-vehicle handler just above carries none.
    /// </summary>
    public delegate void sgrRetornaUltimaPosicaoVeiculoViagemCompletedEventHandler(object sender, sgrRetornaUltimaPosicaoVeiculoViagemCompletedEventArgs e);

    public delegate void sgrRetornaUnidadesCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrRetornaVeicCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrRetornaVeicV2CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Typed args with an sgrData Result, as are the situacao and three SuspMot handlers after it.
    /// </summary>
    public delegate void sgrSalvaRotaModeloCompletedEventHandler(object sender, sgrSalvaRotaModeloCompletedEventArgs e);

    public delegate void sgrSituacaoViagemCompletedEventHandler(object sender, sgrSituacaoViagemCompletedEventArgs e);

    public delegate void sgrSuspMotDownloadDocumentoEnviadoCompletedEventHandler(object sender, sgrSuspMotDownloadDocumentoEnviadoCompletedEventArgs e);

    public delegate void sgrSuspMotListarDocumentosEnviadosCompletedEventHandler(object sender, sgrSuspMotListarDocumentosEnviadosCompletedEventArgs e);

    public delegate void sgrSuspMotSolicitarLiberacaoEIncluirDocCompletedEventHandler(object sender, sgrSuspMotSolicitarLiberacaoEIncluirDocCompletedEventArgs e);

    /// <summary>
    /// Start of a run of troca handlers with the plain base args; only the nota variant below
    /// receives typed args.
    /// </summary>
    public delegate void sgrTrocarCarretaCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrTrocarCarretaAECompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrTrocarCavaloCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrTrocarCavaloAECompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrTrocarMotoristaCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrTrocarMotoristaAECompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Typed args with an sgrData Result, unlike the other troca handlers around it.
    /// </summary>
    public delegate void sgrTrocarNotaCompletedEventHandler(object sender, sgrTrocarNotaCompletedEventArgs e);

    public delegate void sgrTrocarRotaCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Typed args with an sgrData Result; a handler should check Error before reading it like any
    /// other.
    /// </summary>
    public delegate void sgrValidaAcessoCompletedEventHandler(object sender, sgrValidaAcessoCompletedEventArgs e);

    public delegate void sgrVerificaCombEscCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrVerificaHorarioParaRodarCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    public delegate void sgrVerificaPASCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <summary>
    /// Typed args with an sgrData Result; the verifica handlers on either side take the plain base
    /// args.
    /// </summary>
    public delegate void sgrVerificaVeiculosTesteTemperaturaCompletedEventHandler(object sender, sgrVerificaVeiculosTesteTemperaturaCompletedEventArgs e);

    /// <summary>
    /// Plain base args; the last handler type, it exposes only Error, Cancelled and UserState.
    /// </summary>
    public delegate void sgrVerificaViagemVeiculoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    // What the event arguments below share: the operation's results, read once any error is raised.
    public abstract class sgrOpentechCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Raw reply values in the order the args were built with; private, so subclasses reach
        /// them only through Resultados and cannot skip its check. The classes in this file read
        /// only element 0.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Internal, so only code in the same assembly can create these args. No argument is
        /// validated: a null or empty results array is accepted here and only fails later, when a
        /// Result getter indexes it.
        /// </summary>
        internal sgrOpentechCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            // Stores the array reference passed in, not a copy; writes later made to that array
            // through another reference show up in every Result read.
            this.results = results;
        }
        
        /// <summary>
        /// Protected, so only subclasses read replies, and only through this getter. There is no
        /// caching: the check runs on every read, so reading Result twice on a failed call throws
        /// twice.
        /// </summary>
        protected object[] Resultados {
            get {
                // Throws TargetInvocationException with Error as inner exception when Error is
                // set, else InvalidOperationException when Cancelled is true. Example: exception
                // null, cancelled false, results {x} returns {x}; exception set and cancelled true
                // throws TargetInvocationException.
                this.RaiseExceptionIfNecessary();
                // Hands out the stored array itself, so a subclass that writes into it changes
                // what later reads return.
                return this.results;
            }
        }
    }

    public partial class SgrAdicionarContainerCompletedEventArgs : sgrOpentechCompletedEventArgs {
        /// <summary>
        /// Every constructor in this file passes its four arguments straight to the shared base;
        /// the args object only records the outcome and never fails to construct, whatever the
        /// array holds.
        /// </summary>
        internal SgrAdicionarContainerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Reads through Resultados, so the check runs first; on success it casts element 0 to
        /// sgrData. Example: results {d} with no error gives d; results {} throws
        /// IndexOutOfRangeException.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class SgrAdicionarLacresContainerCompletedEventArgs : sgrOpentechCompletedEventArgs {
        /// <summary>
        /// Internal like the others: a subscriber receives this object through its handler and
        /// cannot build one from outside the assembly without reflection.
        /// </summary>
        internal SgrAdicionarLacresContainerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 only; if the reply array held more values, they are not exposed here and stay
        /// reachable only from a subclass through Resultados.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class SgrDesvincularContainerCompletedEventArgs : sgrOpentechCompletedEventArgs {
        /// <summary>
        /// Declared partial, so another declaration of this class in the same assembly may add
        /// members; this one adds only this constructor and Result.
        /// </summary>
        internal SgrDesvincularContainerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// If element 0 holds an object of another type, the cast throws InvalidCastException at
        /// this read, not when the args were constructed.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class SgrEditarContainerCompletedEventArgs : sgrOpentechCompletedEventArgs {
        /// <summary>
        /// userState is forwarded unchanged and comes back as UserState; it plays no part in the
        /// error check.
        /// </summary>
        internal SgrEditarContainerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// A null results array with no error and no cancellation passes the check and then throws
        /// NullReferenceException when indexed here.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class SgrEditarVinculoContainerCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal SgrEditarVinculoContainerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Read-only: there is no setter, so a handler can read the reply but cannot replace it for
        /// later subscribers.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class SgrEmitirAeCompletedEventArgs : sgrOpentechCompletedEventArgs {
        /// <summary>
        /// The exception passed here becomes Error; a non-null value makes every Result read throw,
        /// whatever the results array holds.
        /// </summary>
        internal SgrEmitirAeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Each read repeats the check and the cast; store the value in a local if a handler uses
        /// it several times.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class SgrLocalizaLacresContainerCompletedEventArgs : sgrOpentechCompletedEventArgs {
        /// <summary>
        /// cancelled true with a null exception makes Result throw InvalidOperationException; a
        /// results array passed alongside is never read.
        /// </summary>
        internal SgrLocalizaLacresContainerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// A handler that first tests e.Error == null and !e.Cancelled reads this without the check
        /// throwing; otherwise the exception raised here propagates out of the handler.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class SgrRemoverLacresContainerCompletedEventArgs : sgrOpentechCompletedEventArgs {
        /// <summary>
        /// Same four-argument shape as every constructor here; the argument order is results,
        /// exception, cancelled, userState.
        /// </summary>
        internal SgrRemoverLacresContainerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Example: results {d, e} with no error gives d; e is never exposed through this property.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class SgrRetornaContainerCompletedEventArgs : sgrOpentechCompletedEventArgs {
        /// <summary>
        /// No work beyond forwarding to the base; the array is stored by reference, not copied.
        /// </summary>
        internal SgrRetornaContainerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Cast through the base accessor; a failed call surfaces as TargetInvocationException
        /// whose InnerException is the original Error.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class SgrRetornaNovoContainerCompletedEventArgs : sgrOpentechCompletedEventArgs {
        /// <summary>
        /// Forwards all four values to the base; nothing here inspects results before it is stored.
        /// </summary>
        internal SgrRetornaNovoContainerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Same rule as the other container args: element 0 cast to sgrData after the check.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class SgrRetornaTipoContainerCompletedEventArgs : sgrOpentechCompletedEventArgs {
        /// <summary>
        /// Internal constructor; outside the assembly these args come only through the handler.
        /// </summary>
        internal SgrRetornaTipoContainerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Example: exception set and cancelled false gives TargetInvocationException on read;
        /// exception null and cancelled true gives InvalidOperationException.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class SgrVincularContainerCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal SgrVincularContainerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Reading Result is the only way this class adds to the base; Error, Cancelled and
        /// UserState come from AsyncCompletedEventArgs unchanged.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrAdicionarIscaCompletedEventArgs : sgrOpentechCompletedEventArgs {
        /// <summary>
        /// Forwards to the shared base; from here on the lowercase sgr classes follow the same
        /// pattern as the capitalised container ones above.
        /// </summary>
        internal sgrAdicionarIscaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 cast to sgrData after the check; an empty results array throws
        /// IndexOutOfRangeException here.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrAdicionarMotivoCancelaPedidoCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrAdicionarMotivoCancelaPedidoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Returns the same element on each read while the stored array is unchanged, since nothing
        /// is cached or cloned.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrAdicionarPedidoCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrAdicionarPedidoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Check first, cast second: a call that was cancelled never reaches the cast, however the
        /// results array is filled.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrAdicionarPessoaFisicaRapidoCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrAdicionarPessoaFisicaRapidoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// First of the typed PessoaFisicaRapido args; V2 and V3 below are separate classes with
        /// the same Result type.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrAdicionarPessoaFisicaRapidoV2CompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrAdicionarPessoaFisicaRapidoV2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Same shape as the unsuffixed version; an instance of one cannot be passed where the
        /// other is expected.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrAdicionarPessoaFisicaRapidoV3CompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrAdicionarPessoaFisicaRapidoV3CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// V3 is the last of this series with a Result; the V4 handler receives the plain base
        /// args.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrAdicionarProdutoPedidoCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrAdicionarProdutoPedidoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// sgrData from element 0 after the check; a mismatched element type throws
        /// InvalidCastException here.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrAdicionarProgramacaoCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrAdicionarProgramacaoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Example: results {p} with no error or cancellation gives p.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrAdicionarVeiculoRapidoCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrAdicionarVeiculoRapidoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// First of the VeiculoRapido args classes; each of the Comp variants below is its own
        /// class with the same sgrData Result.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrAdicionarVeiculoRapidoCompCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrAdicionarVeiculoRapidoCompCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 cast to sgrData after the check, as for the unsuffixed version.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrAdicionarVeiculoRapidoCompV2CompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrAdicionarVeiculoRapidoCompV2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Separate type from the Comp version, though both read element 0 as sgrData.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrAdicionarVeiculoRapidoCompV3CompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrAdicionarVeiculoRapidoCompV3CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// A null array with a clean completion throws NullReferenceException on this read.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrAdicionarVeiculoRapidoCompV4CompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrAdicionarVeiculoRapidoCompV4CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Same check-then-cast rule; a handler that reads this for a failed call ends with
        /// TargetInvocationException.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrAdicionarVeiculoRapidoCompV5CompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrAdicionarVeiculoRapidoCompV5CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Last of the Comp series; Result is still the sgrData in element 0.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrAlterarControleTemperaturaCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrAlterarControleTemperaturaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Reads element 0 as sgrData after the check; the finish and start temperature-control
        /// args below work the same way.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrAtualizaFotoVeicCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrAtualizaFotoVeicCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 cast to sgrData; a second read repeats the check and returns the same element.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrAtualizaRotaViagemCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrAtualizaRotaViagemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// sgrData from element 0, gated by the error and cancellation check.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrAtualizarDocumentoAECompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrAtualizarDocumentoAECompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Example: results {r} and exception null, cancelled false gives r; cancelled true gives
        /// InvalidOperationException instead.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrAtualizarOperacaoVeiculoMotoristaCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrAtualizarOperacaoVeiculoMotoristaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 cast to sgrData after the check, as for the unidade variant below.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrAtualizarUnidadeRespVeiculoMotoristaCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrAtualizarUnidadeRespVeiculoMotoristaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Same check-then-cast rule as the operacao variant above.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrCancelaAgendaProgramacaoCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrCancelaAgendaProgramacaoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// sgrData from element 0; cancellation of the call, shown by Cancelled, makes this throw
        /// InvalidOperationException.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrCancelaProgramacaoCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrCancelaProgramacaoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 cast to sgrData after the check.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrCancelarDocumentoCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrCancelarDocumentoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// A mismatched element 0 throws InvalidCastException here, not at construction.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrCancelarPedidoCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrCancelarPedidoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 cast to sgrData after the check; further elements stay unexposed.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrCheckListAnexarDocsCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrCheckListAnexarDocsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// First of three checklist args classes, each reading element 0 as sgrData.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrCheckListListarDocsCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrCheckListListarDocsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Same Result shape as the attach args above.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrChecklistDownloadDocsCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrChecklistDownloadDocsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Class name uses Checklist with a lowercase l; Result is still element 0 as sgrData.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrCriarAECompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrCriarAECompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 cast to sgrData; the v2 args below have the same shape.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrCriarAEv2CompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrCriarAEv2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// A separate class from the unsuffixed one, with the same check-then-cast Result.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrEditarMotivoCancelaPedidoCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrEditarMotivoCancelaPedidoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 cast to sgrData after the check.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrEditarPedidoCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrEditarPedidoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// A null results array with a clean completion throws NullReferenceException here.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrEditarProdutoPedidoCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrEditarProdutoPedidoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Example: results {q} with no error gives q; results {} throws IndexOutOfRangeException.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrFinalizarControleTemperaturaCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrFinalizarControleTemperaturaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// sgrData from element 0, gated by the base check like the start and alter variants.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrGerarAEWeltaraCompletedEventArgs : sgrOpentechCompletedEventArgs {
        /// <summary>
        /// Built like every other args class here; only the Result type below differs.
        /// </summary>
        internal sgrGerarAEWeltaraCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Unlike most classes here, Result is not sgrData: element 0 is cast to the type shown,
        /// and an sgrData in that slot throws InvalidCastException.
        /// </summary>
        public sgrRetornoWsQuavito Result { get { return ((sgrRetornoWsQuavito)(this.Resultados[0])); } }
    }

    public partial class sgrGerarAEv2CompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrGerarAEv2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// First of the GerarAE versions with an args class; v3 to v9 and v4S follow with the same
        /// sgrData Result.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrGerarAEv3CompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrGerarAEv3CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 cast to sgrData after the check.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrGerarAEv4CompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrGerarAEv4CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Same shape as v4S below, but a separate class.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrGerarAEv4SCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrGerarAEv4SCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 as sgrData; the S suffix gives a distinct type, not a different reading rule.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrGerarAEv5CompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrGerarAEv5CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Check-then-cast as for the other versions.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrGerarAEv6CompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrGerarAEv6CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// A failed call makes this throw TargetInvocationException wrapping Error.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrGerarAEv7CompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrGerarAEv7CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 cast to sgrData after the check.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrGerarAEv8CompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrGerarAEv8CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// A cancelled call makes this throw InvalidOperationException when no error is set.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrGerarAEv9CompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrGerarAEv9CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Last of the series; Result is element 0 as sgrData.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrGerarHashClienteCompletedEventArgs : sgrOpentechCompletedEventArgs {
        /// <summary>
        /// Built like the rest; what differs is only the Result type below.
        /// </summary>
        internal sgrGerarHashClienteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// String result: element 0 cast to string after the check; a non-string element throws
        /// InvalidCastException, while a null element returns null.
        /// </summary>
        public string Result { get { return ((string)(this.Resultados[0])); } }
    }

    public partial class sgrGerarPessoaFisicaCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrGerarPessoaFisicaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// First of the GerarPessoaFisica args; V2 to V4 below read element 0 as sgrData in the
        /// same way.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrGerarPessoaFisicaV2CompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrGerarPessoaFisicaV2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 cast to sgrData after the check.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrGerarPessoaFisicaV3CompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrGerarPessoaFisicaV3CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Same rule as its neighbours; a distinct class, not interchangeable with V2 or V4.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrGerarPessoaFisicaV4CompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrGerarPessoaFisicaV4CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 cast to sgrData after the check.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrGerarRotaCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrGerarRotaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Example: results {r} with no error gives r.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrGerarVeiculoCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrGerarVeiculoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// First of the GerarVeiculo args; V2 to V4 and V6 to V8 follow with the same Result.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrGerarVeiculoV2CompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrGerarVeiculoV2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 cast to sgrData after the check.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrGerarVeiculoV3CompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrGerarVeiculoV3CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Same rule as the other versions.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrGerarVeiculoV4CompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrGerarVeiculoV4CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Last before V6; the V5 handler receives the plain base args.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrGerarVeiculoV6CompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrGerarVeiculoV6CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 cast to sgrData after the check, as for V4.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrGerarVeiculoV7CompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrGerarVeiculoV7CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// A mismatched element 0 throws InvalidCastException here.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrGerarVeiculoV8CompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrGerarVeiculoV8CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Last of the series; Result is element 0 as sgrData.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrIniciarControleTemperaturaCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrIniciarControleTemperaturaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 cast to sgrData after the check.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrListaAtualizacoesCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrListaAtualizacoesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// A clean completion with a null array throws NullReferenceException on this read.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrListaDireitosAcessoCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrListaDireitosAcessoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 cast to sgrData after the check.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrListaDominiosCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrListaDominiosCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Same check-then-cast rule.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrListaModelosGeralCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrListaModelosGeralCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 cast to sgrData; further reply values are not exposed.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrListaMotivoCancelaPedidoCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrListaMotivoCancelaPedidoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 cast to sgrData after the check.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrListaPontosApoioClienteCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrListaPontosApoioClienteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Example: exception set gives TargetInvocationException; exception null and cancelled
        /// false gives element 0.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrListaProdutoPedidoCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrListaProdutoPedidoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 cast to sgrData after the check.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrListaTipoDocumentoCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrListaTipoDocumentoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Same rule; an empty array throws IndexOutOfRangeException here.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrListaTipoNConfCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrListaTipoNConfCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 cast to sgrData after the check.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrListaTipoServicoCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrListaTipoServicoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Same check-then-cast rule as the other list args.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrListaUnidadeMedidaCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrListaUnidadeMedidaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 cast to sgrData after the check.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrListaVeicViagAtrasoCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrListaVeicViagAtrasoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Each read repeats the check and cast; a handler can keep the value in a local.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrRelColetaEntregaAlertasTemperaturaCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrRelColetaEntregaAlertasTemperaturaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// First of the coleta-entrega report args; each reads element 0 as sgrData.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrRelColetaEntregaDistanciaPercorridaCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrRelColetaEntregaDistanciaPercorridaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 cast to sgrData after the check.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrRelColetaEntregaHistoricoTemperaturasCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrRelColetaEntregaHistoricoTemperaturasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Same rule as its neighbours.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrRelColetaEntregaListaEntregasCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrRelColetaEntregaListaEntregasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 cast to sgrData after the check.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrRelColetaEntregaTemperaturasCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrRelColetaEntregaTemperaturasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// A cancelled call throws InvalidOperationException here.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrRelColetaseEntregasCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrRelColetaseEntregasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 cast to sgrData; note the lowercase e in the class name.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrRelDesempenhoViagemCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrRelDesempenhoViagemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 cast to sgrData after the check.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrRelHistViagemCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrRelHistViagemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Same check-then-cast rule.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrRelInstRastreamentoCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrRelInstRastreamentoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 cast to sgrData after the check.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrRelNaoConformidadesCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrRelNaoConformidadesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 cast to sgrData; the PorViagem class below has the same shape.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrRelNaoConformidadesPorViagemCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrRelNaoConformidadesPorViagemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// A distinct class from the unsuffixed one, with the same Result rule.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrRelPFClienteCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrRelPFClienteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 cast to sgrData after the check.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrRelPosVeicCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrRelPosVeicCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Same rule; a mismatched element throws InvalidCastException.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrRelPosicaoVeiculoCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrRelPosicaoVeiculoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 cast to sgrData after the check.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrRelPosicaoVeiculoV2CompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrRelPosicaoVeiculoV2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// The V2 class has the same Result rule as the unsuffixed one.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrRelProgramacaoCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrRelProgramacaoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 cast to sgrData after the check.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrRelRelacaoAutorizacaoEmbarqueCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrRelRelacaoAutorizacaoEmbarqueCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// First of three autorizacao report args, each reading element 0 as sgrData.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrRelRelacaoAutorizacaoEmbarqueOrdenacaoCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrRelRelacaoAutorizacaoEmbarqueOrdenacaoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Same rule as its neighbours.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrRelRelacaoAutorizacaoEmbarqueV2CompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrRelRelacaoAutorizacaoEmbarqueV2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 cast to sgrData after the check.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrRelRotaClienteCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrRelRotaClienteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 cast to sgrData; distinct from the RotasCli class below.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrRelRotasCliCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrRelRotasCliCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Same check-then-cast rule.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrRelSugestoesReclamacoesCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrRelSugestoesReclamacoesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 cast to sgrData after the check.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrRemoverProdutoPedidoCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrRemoverProdutoPedidoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 cast to sgrData after the check.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrRetornaPedidoCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrRetornaPedidoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Example: results {p} with no error gives p.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrRetornaPontosRotaCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrRetornaPontosRotaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 cast to sgrData after the check.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrRetornaPosEntregaCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrRetornaPosEntregaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Same rule; an empty array throws IndexOutOfRangeException.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrRetornaProgramacaoCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrRetornaProgramacaoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 cast to sgrData after the check.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrRetornaRotasModeloCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrRetornaRotasModeloCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 cast to sgrData after the check.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrRetornaTrocaVeicCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrRetornaTrocaVeicCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Same check-then-cast rule.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrRetornaUltimaPosicaoVeiculoViagemCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrRetornaUltimaPosicaoVeiculoViagemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 cast to sgrData after the check.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrSalvaRotaModeloCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrSalvaRotaModeloCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 cast to sgrData after the check.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrSituacaoViagemCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrSituacaoViagemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// A failed call throws TargetInvocationException here.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrSuspMotDownloadDocumentoEnviadoCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrSuspMotDownloadDocumentoEnviadoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// First of three SuspMot args, each reading element 0 as sgrData.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrSuspMotListarDocumentosEnviadosCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrSuspMotListarDocumentosEnviadosCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Same rule as its neighbours.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrSuspMotSolicitarLiberacaoEIncluirDocCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrSuspMotSolicitarLiberacaoEIncluirDocCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 cast to sgrData after the check.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrTrocarNotaCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrTrocarNotaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 cast to sgrData after the check.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrValidaAcessoCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrValidaAcessoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Same check-then-cast rule; a handler should test Error first.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }

    public partial class sgrVerificaVeiculosTesteTemperaturaCompletedEventArgs : sgrOpentechCompletedEventArgs {
        internal sgrVerificaVeiculosTesteTemperaturaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(results, exception, cancelled, userState) { }
        /// <summary>
        /// Element 0 cast to sgrData after the check, like every sgrData Result in this file.
        /// </summary>
        public sgrData Result { get { return ((sgrData)(this.Resultados[0])); } }
    }
}
