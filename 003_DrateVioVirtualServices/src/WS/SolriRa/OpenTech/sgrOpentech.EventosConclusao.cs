/*
 * Declares the completion events of sgrOpentech, a SOAP client type built on
 * SoapHttpClientProtocol, with one public event per service operation. Each event is typed by its
 * own delegate, whose name is the event name plus "EventHandler". The events hold lists of
 * subscriber callbacks, and no other state is declared here. Outside code can only attach or
 * detach handlers with += and -=, so only members of sgrOpentech can raise these events. Each
 * event starts with no handlers, and a handler attached to one event is never called for another,
 * so a caller must attach to the exact event for the operation it cares about.
 */
namespace DrateVio.Virtual.Services.WS.SolriRa.OpenTech
{
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class sgrOpentech : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// sgrAnexarArquivosPFCompleted is a field-like event, so C# backs it with a private
        /// delegate field. That field is null until the first handler is added and becomes null
        /// again after the last one is removed. Any code in the class that raises the event must
        /// therefore test for null first, or it throws NullReferenceException when nobody has
        /// subscribed.
        /// </summary>
        public event sgrAnexarArquivosPFCompletedEventHandler sgrAnexarArquivosPFCompleted;
        
        /// <summary>
        /// Handlers form a multicast invocation list and run in the order they were added.
        /// Attaching the same method twice makes it run twice per raise, and one -= removes only
        /// the last matching entry. Removing a handler that was never added does nothing and throws
        /// nothing.
        /// </summary>
        public event sgrAnexarArquivosVeicCompletedEventHandler sgrAnexarArquivosVeicCompleted;
        
        /// <summary>
        /// If a handler throws, the remaining handlers in the list are skipped for that raise. The
        /// exception surfaces in whichever member of sgrOpentech raised the event, so one failing
        /// subscriber can stop later subscribers from seeing the completion.
        /// </summary>
        public event sgrIncluirTransportadoraCompletedEventHandler sgrIncluirTransportadoraCompleted;
        
        /// <summary>
        /// Each event has its own delegate type. A method with a fitting signature can be attached
        /// to several of these events. An existing instance of
        /// sgrDownloadDocsPFCompletedEventHandler, however, cannot be assigned to an event of
        /// another delegate type, even when the two signatures look identical.
        /// </summary>
        public event sgrDownloadDocsPFCompletedEventHandler sgrDownloadDocsPFCompleted;
        
        /// <summary>
        /// sgrGerarAEv8Completed and sgrGerarAEv9Completed below keep separate handler lists. A
        /// subscriber on the v8 event receives nothing when the v9 event is raised, so code that
        /// switches between these operations has to switch its subscription as well.
        /// </summary>
        public event sgrGerarAEv8CompletedEventHandler sgrGerarAEv8Completed;
        
        public event sgrGerarAEv9CompletedEventHandler sgrGerarAEv9Completed;
        
        /// <summary>
        /// The invocation list holds a reference to each handler's target object. A subscriber
        /// therefore stays reachable for as long as this client instance is alive and the handler
        /// is still attached. Detach handlers from long-lived clients once the subscriber no longer
        /// needs the notification.
        /// </summary>
        public event sgrListaDominiosCompletedEventHandler sgrListaDominiosCompleted;
        
        public event sgrListaUnidadeMedidaCompletedEventHandler sgrListaUnidadeMedidaCompleted;
        
        /// <summary>
        /// Handlers belong to one instance. Attaching to sgrIniciarControleTemperaturaCompleted on
        /// one sgrOpentech object has no effect on any other object of the class, because every
        /// instance has its own backing delegate field for every event.
        /// </summary>
        public event sgrIniciarControleTemperaturaCompletedEventHandler sgrIniciarControleTemperaturaCompleted;
        
        public event sgrFinalizarControleTemperaturaCompletedEventHandler sgrFinalizarControleTemperaturaCompleted;
        
        /// <summary>
        /// A raise walks the invocation list as it stood at that moment. Adding or removing
        /// handlers from inside a running handler affects only later raises, because combining or
        /// removing delegates builds a new delegate instead of editing the existing one.
        /// </summary>
        public event sgrTrocarNotaCompletedEventHandler sgrTrocarNotaCompleted;
        
        public event sgrRetornaProgramacaoCompletedEventHandler sgrRetornaProgramacaoCompleted;
        
        public event sgrRetornaTrocaVeicCompletedEventHandler sgrRetornaTrocaVeicCompleted;
        
        public event sgrListaTipoServicoCompletedEventHandler sgrListaTipoServicoCompleted;
        
        public event sgrCancelarDocumentoCompletedEventHandler sgrCancelarDocumentoCompleted;
        
        /// <summary>
        /// sgrGerarAEv4SCompleted differs from sgrGerarAEv4Completed further down only by the
        /// trailing S. They are separate events with separate delegate types. C# identifiers must
        /// match exactly, so a subscription written against one never hears the other.
        /// </summary>
        public event sgrGerarAEv4SCompletedEventHandler sgrGerarAEv4SCompleted;
        
        public event sgrAtualizaFotoVeicCompletedEventHandler sgrAtualizaFotoVeicCompleted;
        
        public event sgrRelNaoConformidadesPorViagemCompletedEventHandler sgrRelNaoConformidadesPorViagemCompleted;
        
        public event sgrGerarAEQuavitohocimCompletedEventHandler sgrGerarAEQuavitohocimCompleted;
        
        /// <summary>
        /// sgrCheckListAnexarDocsCompleted and sgrCheckListListarDocsCompleted spell CheckList with
        /// a capital L. The sgrChecklistDownloadDocsCompleted event just below uses a lowercase l,
        /// so each name must be typed exactly as declared.
        /// </summary>
        public event sgrCheckListAnexarDocsCompletedEventHandler sgrCheckListAnexarDocsCompleted;
        
        public event sgrCheckListListarDocsCompletedEventHandler sgrCheckListListarDocsCompleted;
        
        public event sgrChecklistDownloadDocsCompletedEventHandler sgrChecklistDownloadDocsCompleted;
        
        /// <summary>
        /// From SgrRetornaContainerCompleted through SgrRetornaNovoContainerCompleted, the names
        /// begin with a capital S, unlike most others in the class. C# is case-sensitive, so
        /// writing sgrRetornaContainerCompleted when subscribing will not compile.
        /// </summary>
        public event SgrRetornaContainerCompletedEventHandler SgrRetornaContainerCompleted;
        
        public event SgrRetornaTipoContainerCompletedEventHandler SgrRetornaTipoContainerCompleted;
        
        public event SgrAdicionarContainerCompletedEventHandler SgrAdicionarContainerCompleted;
        
        public event SgrEditarContainerCompletedEventHandler SgrEditarContainerCompleted;
        
        public event SgrVincularContainerCompletedEventHandler SgrVincularContainerCompleted;
        
        public event SgrDesvincularContainerCompletedEventHandler SgrDesvincularContainerCompleted;
        
        public event SgrEditarVinculoContainerCompletedEventHandler SgrEditarVinculoContainerCompleted;
        
        public event SgrLocalizaLacresContainerCompletedEventHandler SgrLocalizaLacresContainerCompleted;
        
        public event SgrAdicionarLacresContainerCompletedEventHandler SgrAdicionarLacresContainerCompleted;
        
        public event SgrRemoverLacresContainerCompletedEventHandler SgrRemoverLacresContainerCompleted;
        
        public event SgrRetornaNovoContainerCompletedEventHandler SgrRetornaNovoContainerCompleted;
        
        /// <summary>
        /// Naming returns to the lowercase sgr prefix here. As everywhere in this class, the
        /// delegate type uses exactly the same casing as the event name, followed by
        /// "EventHandler".
        /// </summary>
        public event sgrAdicionarIscaCompletedEventHandler sgrAdicionarIscaCompleted;
        
        /// <summary>
        /// sgrGerarVeiculoV8Completed is one of eight vehicle generation events. The others are the
        /// unversioned form and V2 to V4 further down, and V5 to V7 near the end. A handler meant
        /// to serve all of them must be attached to each event separately.
        /// </summary>
        public event sgrGerarVeiculoV8CompletedEventHandler sgrGerarVeiculoV8Completed;
        
        public event sgrAdicionarVeiculoRapidoCompV5CompletedEventHandler sgrAdicionarVeiculoRapidoCompV5Completed;
        
        public event sgrSalvaRotaModeloCompletedEventHandler sgrSalvaRotaModeloCompleted;
        
        public event sgrRetornaRotasModeloCompletedEventHandler sgrRetornaRotasModeloCompleted;
        
        public event sgrRetornaPontosRotaCompletedEventHandler sgrRetornaPontosRotaCompleted;
        
        public event sgrGerarRotaCompletedEventHandler sgrGerarRotaCompleted;
        
        public event sgrAtualizaRotaViagemCompletedEventHandler sgrAtualizaRotaViagemCompleted;
        
        /// <summary>
        /// Detaching with -= and a second, textually identical lambda does not remove the first
        /// lambda, because the two are different delegate instances. Keep the delegate in a
        /// variable, or use a named method, when sgrRetornaPedidoCompleted handlers must be
        /// detached later.
        /// </summary>
        public event sgrRetornaPedidoCompletedEventHandler sgrRetornaPedidoCompleted;
        
        public event sgrAdicionarPedidoCompletedEventHandler sgrAdicionarPedidoCompleted;
        
        public event sgrEditarPedidoCompletedEventHandler sgrEditarPedidoCompleted;
        
        public event sgrCancelarPedidoCompletedEventHandler sgrCancelarPedidoCompleted;
        
        public event sgrListaProdutoPedidoCompletedEventHandler sgrListaProdutoPedidoCompleted;
        
        public event sgrAdicionarProdutoPedidoCompletedEventHandler sgrAdicionarProdutoPedidoCompleted;
        
        public event sgrEditarProdutoPedidoCompletedEventHandler sgrEditarProdutoPedidoCompleted;
        
        public event sgrRemoverProdutoPedidoCompletedEventHandler sgrRemoverProdutoPedidoCompleted;
        
        public event sgrListaMotivoCancelaPedidoCompletedEventHandler sgrListaMotivoCancelaPedidoCompleted;
        
        public event sgrAdicionarMotivoCancelaPedidoCompletedEventHandler sgrAdicionarMotivoCancelaPedidoCompleted;
        
        public event sgrEditarMotivoCancelaPedidoCompletedEventHandler sgrEditarMotivoCancelaPedidoCompleted;
        
        public event sgrAlterarControleTemperaturaCompletedEventHandler sgrAlterarControleTemperaturaCompleted;
        
        public event sgrSuspMotSolicitarLiberacaoEIncluirDocCompletedEventHandler sgrSuspMotSolicitarLiberacaoEIncluirDocCompleted;
        
        public event sgrSuspMotListarDocumentosEnviadosCompletedEventHandler sgrSuspMotListarDocumentosEnviadosCompleted;
        
        public event sgrSuspMotDownloadDocumentoEnviadoCompletedEventHandler sgrSuspMotDownloadDocumentoEnviadoCompleted;
        
        public event sgrVerificaVeiculosTesteTemperaturaCompletedEventHandler sgrVerificaVeiculosTesteTemperaturaCompleted;
        
        /// <summary>
        /// SgrEmitirAeCompleted is another capital-S name among lowercase neighbours. Its delegate
        /// type, SgrEmitirAeCompletedEventHandler, shares that casing, and both must be spelled
        /// exactly that way when subscribing.
        /// </summary>
        public event SgrEmitirAeCompletedEventHandler SgrEmitirAeCompleted;
        
        public event sgrRetornaUltimaPosicaoVeiculoViagemCompletedEventHandler sgrRetornaUltimaPosicaoVeiculoViagemCompleted;
        
        public event sgrRelHistViagemCompletedEventHandler sgrRelHistViagemCompleted;
        
        public event sgrRelInstRastreamentoCompletedEventHandler sgrRelInstRastreamentoCompleted;
        
        public event sgrRelProgramacaoCompletedEventHandler sgrRelProgramacaoCompleted;
        
        public event sgrRelNaoConformidadesCompletedEventHandler sgrRelNaoConformidadesCompleted;
        
        public event sgrListaTipoNConfCompletedEventHandler sgrListaTipoNConfCompleted;
        
        public event sgrRelRotasCliCompletedEventHandler sgrRelRotasCliCompleted;
        
        public event sgrSituacaoViagemCompletedEventHandler sgrSituacaoViagemCompleted;
        
        public event sgrRelSugestoesReclamacoesCompletedEventHandler sgrRelSugestoesReclamacoesCompleted;
        
        public event sgrRelDesempenhoViagemCompletedEventHandler sgrRelDesempenhoViagemCompleted;

        public event sgrRelColetaseEntregasCompletedEventHandler sgrRelColetaseEntregasCompleted;

        public event sgrRelRelacaoAutorizacaoEmbarqueV2CompletedEventHandler sgrRelRelacaoAutorizacaoEmbarqueV2Completed;

        /// <summary>
        /// sgrRelRelacaoAutorizacaoEmbarqueCompleted, its V2 event and its Ordenacao event are
        /// three separate events. Subscribing to the shortest name does not cover the two longer
        /// ones, because the names merely share a prefix.
        /// </summary>
        public event sgrRelRelacaoAutorizacaoEmbarqueOrdenacaoCompletedEventHandler sgrRelRelacaoAutorizacaoEmbarqueOrdenacaoCompleted;
        
        public event sgrRelRelacaoAutorizacaoEmbarqueCompletedEventHandler sgrRelRelacaoAutorizacaoEmbarqueCompleted;
        
        /// <summary>
        /// sgrGerarPessoaFisicaCompleted and its V2, V3 and V4 events below make four independent
        /// events. Raising one never calls handlers attached to the others.
        /// </summary>
        public event sgrGerarPessoaFisicaCompletedEventHandler sgrGerarPessoaFisicaCompleted;
        
        public event sgrGerarPessoaFisicaV2CompletedEventHandler sgrGerarPessoaFisicaV2Completed;
        
        public event sgrGerarPessoaFisicaV3CompletedEventHandler sgrGerarPessoaFisicaV3Completed;
        
        public event sgrGerarPessoaFisicaV4CompletedEventHandler sgrGerarPessoaFisicaV4Completed;
        
        public event sgrGerarVeiculoCompletedEventHandler sgrGerarVeiculoCompleted;
        
        public event sgrGerarVeiculoV2CompletedEventHandler sgrGerarVeiculoV2Completed;
        
        public event sgrGerarVeiculoV3CompletedEventHandler sgrGerarVeiculoV3Completed;
        
        public event sgrGerarVeiculoV4CompletedEventHandler sgrGerarVeiculoV4Completed;
        
        public event sgrAdicionarVeiculoRapidoCompletedEventHandler sgrAdicionarVeiculoRapidoCompleted;
        
        public event sgrAtualizarOperacaoVeiculoMotoristaCompletedEventHandler sgrAtualizarOperacaoVeiculoMotoristaCompleted;
        
        public event sgrAtualizarUnidadeRespVeiculoMotoristaCompletedEventHandler sgrAtualizarUnidadeRespVeiculoMotoristaCompleted;
        
        public event sgrAdicionarVeiculoRapidoCompCompletedEventHandler sgrAdicionarVeiculoRapidoCompCompleted;
        
        public event sgrAdicionarVeiculoRapidoCompV2CompletedEventHandler sgrAdicionarVeiculoRapidoCompV2Completed;
        
        public event sgrAdicionarVeiculoRapidoCompV3CompletedEventHandler sgrAdicionarVeiculoRapidoCompV3Completed;
        
        public event sgrAdicionarVeiculoRapidoCompV4CompletedEventHandler sgrAdicionarVeiculoRapidoCompV4Completed;
        
        /// <summary>
        /// Every event here is public, so every name is part of the type's surface. Deleting or
        /// renaming one breaks compilation of any code that subscribes to it by name. Adding a new
        /// event leaves existing subscriptions untouched.
        /// </summary>
        public event sgrListaDireitosAcessoCompletedEventHandler sgrListaDireitosAcessoCompleted;
        
        public event sgrValidaAcessoCompletedEventHandler sgrValidaAcessoCompleted;
        
        public event sgrListaTipoDocumentoCompletedEventHandler sgrListaTipoDocumentoCompleted;
        
        public event sgrRetornaPosEntregaCompletedEventHandler sgrRetornaPosEntregaCompleted;
        
        public event sgrRelPosVeicCompletedEventHandler sgrRelPosVeicCompleted;
        
        /// <summary>
        /// sgrRelPosicaoVeiculoCompleted and sgrRelPosicaoVeiculoV2Completed are separate events.
        /// Both are also distinct from sgrRelPosVeicCompleted just above, despite the overlap in
        /// their names.
        /// </summary>
        public event sgrRelPosicaoVeiculoCompletedEventHandler sgrRelPosicaoVeiculoCompleted;
        
        public event sgrRelPosicaoVeiculoV2CompletedEventHandler sgrRelPosicaoVeiculoV2Completed;
        
        public event sgrRelColetaEntregaAlertasTemperaturaCompletedEventHandler sgrRelColetaEntregaAlertasTemperaturaCompleted;
        
        public event sgrRelColetaEntregaDistanciaPercorridaCompletedEventHandler sgrRelColetaEntregaDistanciaPercorridaCompleted;
        
        public event sgrRelColetaEntregaListaEntregasCompletedEventHandler sgrRelColetaEntregaListaEntregasCompleted;
        
        public event sgrRelColetaEntregaHistoricoTemperaturasCompletedEventHandler sgrRelColetaEntregaHistoricoTemperaturasCompleted;
        
        public event sgrRelColetaEntregaTemperaturasCompletedEventHandler sgrRelColetaEntregaTemperaturasCompleted;
        
        /// <summary>
        /// The four sgrAdicionarPessoaFisicaRapido events, from the unversioned one to V4, each
        /// carry their own delegate type. A single method can still serve all four if its signature
        /// fits each delegate.
        /// </summary>
        public event sgrAdicionarPessoaFisicaRapidoCompletedEventHandler sgrAdicionarPessoaFisicaRapidoCompleted;
        
        public event sgrAdicionarPessoaFisicaRapidoV2CompletedEventHandler sgrAdicionarPessoaFisicaRapidoV2Completed;
        
        public event sgrAdicionarPessoaFisicaRapidoV3CompletedEventHandler sgrAdicionarPessoaFisicaRapidoV3Completed;
        
        public event sgrAdicionarPessoaFisicaRapidoV4CompletedEventHandler sgrAdicionarPessoaFisicaRapidoV4Completed;
        
        public event sgrVerificaViagemVeiculoCompletedEventHandler sgrVerificaViagemVeiculoCompleted;
        
        public event sgrConsultaCodigoVeiculoCompletedEventHandler sgrConsultaCodigoVeiculoCompleted;
        
        public event sgrConsultaGoogleMapsCompletedEventHandler sgrConsultaGoogleMapsCompleted;
        
        public event sgrNovaEntregaProdutoCompletedEventHandler sgrNovaEntregaProdutoCompleted;
        
        public event sgrNovaEntregaProdutoV2CompletedEventHandler sgrNovaEntregaProdutoV2Completed;
        
        public event sgrNovaEntregaProdutoV3CompletedEventHandler sgrNovaEntregaProdutoV3Completed;
        
        public event sgrIncluirDocumentoAECompletedEventHandler sgrIncluirDocumentoAECompleted;
        
        /// <summary>
        /// Declaration order has no effect: handlers are not called in file order, and nothing here
        /// links one event to another. sgrIniciarViagemCompleted, sgrFinalizarViagemCompleted and
        /// sgrCancelarViagemCompleted can be reordered freely.
        /// </summary>
        public event sgrIniciarViagemCompletedEventHandler sgrIniciarViagemCompleted;
        
        public event sgrFinalizarViagemCompletedEventHandler sgrFinalizarViagemCompleted;
        
        public event sgrCancelarViagemCompletedEventHandler sgrCancelarViagemCompleted;
        
        public event sgrAlteraProdutoAeCompletedEventHandler sgrAlteraProdutoAeCompleted;
        
        public event sgrCancelarEntregaCompletedEventHandler sgrCancelarEntregaCompleted;
        
        public event sgrListaTPOperacaoCompletedEventHandler sgrListaTPOperacaoCompleted;
        
        public event sgrListaModelosGeralCompletedEventHandler sgrListaModelosGeralCompleted;
        
        public event sgrListaPontosApoioClienteCompletedEventHandler sgrListaPontosApoioClienteCompleted;
        
        public event sgrListaVeicViagAtrasoCompletedEventHandler sgrListaVeicViagAtrasoCompleted;
        
        public event sgrListaAtualizacoesCompletedEventHandler sgrListaAtualizacoesCompleted;
        
        public event sgrGerarAEv2CompletedEventHandler sgrGerarAEv2Completed;
        
        public event sgrGerarAEv3CompletedEventHandler sgrGerarAEv3Completed;
        
        public event sgrGerarAEv4CompletedEventHandler sgrGerarAEv4Completed;
        
        public event sgrGerarAEv5CompletedEventHandler sgrGerarAEv5Completed;
        
        public event sgrGerarAEv6CompletedEventHandler sgrGerarAEv6Completed;
        
        public event sgrGerarAEv7CompletedEventHandler sgrGerarAEv7Completed;
        
        /// <summary>
        /// sgrCriarAECompleted, sgrCriarAEv2Completed, sgrCriarAEv2_1Completed,
        /// sgrCriarAEv3Completed and sgrCriarAEv4Completed are five distinct events. The underscore
        /// in v2_1 is part of the identifier and must be written as declared.
        /// </summary>
        public event sgrCriarAECompletedEventHandler sgrCriarAECompleted;
        
        public event sgrCriarAEv2CompletedEventHandler sgrCriarAEv2Completed;
        
        public event sgrCriarAEv2_1CompletedEventHandler sgrCriarAEv2_1Completed;
        
        public event sgrCriarAEv3CompletedEventHandler sgrCriarAEv3Completed;
        
        public event sgrCriarAEv4CompletedEventHandler sgrCriarAEv4Completed;
        
        public event sgrListaInformacoesVeiculoCompletedEventHandler sgrListaInformacoesVeiculoCompleted;
        
        public event sgrListaInformacoesEventosCompletedEventHandler sgrListaInformacoesEventosCompleted;
        
        public event sgrListaInformacoesEventosV2CompletedEventHandler sgrListaInformacoesEventosV2Completed;
        
        public event sgrListaAECompletedEventHandler sgrListaAECompleted;
        
        public event sgrRetornaCodigoCNPJCPFOpenCompletedEventHandler sgrRetornaCodigoCNPJCPFOpenCompleted;
        
        public event sgrRetornaPosicaoFrotaCompletedEventHandler sgrRetornaPosicaoFrotaCompleted;
        
        public event sgrRetornaUltAENrControleCargaCompletedEventHandler sgrRetornaUltAENrControleCargaCompleted;
        
        public event sgrRetornaDestPorCodCliCompletedEventHandler sgrRetornaDestPorCodCliCompleted;
        
        public event sgrRetornaEnderecosLocalEntregaCompletedEventHandler sgrRetornaEnderecosLocalEntregaCompleted;
        
        /// <summary>
        /// sgrTrocarCavaloCompleted and the sgrTrocarCavaloAECompleted event below are unrelated as
        /// far as this code goes. The same holds for the sgrTrocarMotorista and sgrTrocarCarreta
        /// pairs further down, where the AE suffix marks a separate event.
        /// </summary>
        public event sgrTrocarCavaloCompletedEventHandler sgrTrocarCavaloCompleted;
        
        public event sgrTrocarCavaloAECompletedEventHandler sgrTrocarCavaloAECompleted;
        
        public event sgrCadastroDestinatariosCompletedEventHandler sgrCadastroDestinatariosCompleted;
        
        public event sgrRetornaAtualizacoesMotoristasCompletedEventHandler sgrRetornaAtualizacoesMotoristasCompleted;
        
        public event sgrTrocarMotoristaCompletedEventHandler sgrTrocarMotoristaCompleted;
        
        public event sgrTrocarMotoristaAECompletedEventHandler sgrTrocarMotoristaAECompleted;
        
        public event sgrRetornaAtualizacoesVeiculosCompletedEventHandler sgrRetornaAtualizacoesVeiculosCompleted;
        
        public event sgrRetornaQuilometragemVeiculoCompletedEventHandler sgrRetornaQuilometragemVeiculoCompleted;
        
        public event sgrRetornaDocumentosReferenciaTempoCompletedEventHandler sgrRetornaDocumentosReferenciaTempoCompleted;
        
        public event sgrTrocarRotaCompletedEventHandler sgrTrocarRotaCompleted;
        
        public event sgrProcMonitCompletedEventHandler sgrProcMonitCompleted;
        
        public event sgrRetornaUltimaPosicaoVeiculoCompletedEventHandler sgrRetornaUltimaPosicaoVeiculoCompleted;
        
        public event sgrRetornaPosicaoVeiculoCompletedEventHandler sgrRetornaPosicaoVeiculoCompleted;
        
        public event sgrListaAlvosClienteInstrucaoCompletedEventHandler sgrListaAlvosClienteInstrucaoCompleted;
        
        public event sgrListaEntidadesMOPPCompletedEventHandler sgrListaEntidadesMOPPCompleted;
        
        public event sgrIncluirDocumentosEntregasCompletedEventHandler sgrIncluirDocumentosEntregasCompleted;
        
        public event sgrRetornaDocumentosCompletedEventHandler sgrRetornaDocumentosCompleted;
        
        public event sgrAlterarPrevisaoFimViagemCompletedEventHandler sgrAlterarPrevisaoFimViagemCompleted;
        
        public event sgrListaRegistrosTabelasAtualizadosCompletedEventHandler sgrListaRegistrosTabelasAtualizadosCompleted;
        
        public event sgrAmbevInsereLogErrosAECompletedEventHandler sgrAmbevInsereLogErrosAECompleted;
        
        public event sgrAmbevAtualizarEntregasErrosCompletedEventHandler sgrAmbevAtualizarEntregasErrosCompleted;
        
        public event sgrAmbevAtualizarEntregasViagemGeradaCompletedEventHandler sgrAmbevAtualizarEntregasViagemGeradaCompleted;
        
        public event sgrAmbevRetornarMotoristaCompletedEventHandler sgrAmbevRetornarMotoristaCompleted;
        
        public event sgrAmbevRetornarCDDCompletedEventHandler sgrAmbevRetornarCDDCompleted;
        
        public event sgrAmbevRetornarEntregasCompletedEventHandler sgrAmbevRetornarEntregasCompleted;
        
        public event sgrHabilitarPesquisaExpressaCompletedEventHandler sgrHabilitarPesquisaExpressaCompleted;
        
        public event sgrRetornaReservasClienteCompletedEventHandler sgrRetornaReservasClienteCompleted;
        
        public event sgrRetornaRotasAlteradasCompletedEventHandler sgrRetornaRotasAlteradasCompleted;
        
        public event sgrRetornaRotaClienteCompletedEventHandler sgrRetornaRotaClienteCompleted;
        
        public event sgrAtualizarDocumentosEntregasCompletedEventHandler sgrAtualizarDocumentosEntregasCompleted;
        
        public event sgrTrocarCarretaCompletedEventHandler sgrTrocarCarretaCompleted;
        
        public event sgrTrocarCarretaAECompletedEventHandler sgrTrocarCarretaAECompleted;
        
        public event sgrRetornaJornadaMotoristaCompletedEventHandler sgrRetornaJornadaMotoristaCompleted;
        
        /// <summary>
        /// sgrGerarVeiculoV5Completed, V6 and V7 complete the vehicle generation family described
        /// earlier. Each has its own backing field, so its handlers are counted and run
        /// independently of the rest.
        /// </summary>
        public event sgrGerarVeiculoV5CompletedEventHandler sgrGerarVeiculoV5Completed;
        
        public event sgrGerarVeiculoV6CompletedEventHandler sgrGerarVeiculoV6Completed;
        
        public event sgrGerarVeiculoV7CompletedEventHandler sgrGerarVeiculoV7Completed;
        
        public event sgrAtualizarDocumentoAECompletedEventHandler sgrAtualizarDocumentoAECompleted;

        public event sgrGerarHashClienteCompletedEventHandler sgrGerarHashClienteCompleted;
        
        public event sgrAdicionarProgramacaoCompletedEventHandler sgrAdicionarProgramacaoCompleted;
        
        public event sgrCancelaProgramacaoCompletedEventHandler sgrCancelaProgramacaoCompleted;
        
        public event sgrCancelaAgendaProgramacaoCompletedEventHandler sgrCancelaAgendaProgramacaoCompleted;
        
        /// <summary>
        /// sgrBaixarProgramacaoCompleted and sgrBaixaProgrParcialCompleted below are spelled
        /// differently (Baixar vs Baixa, Programacao vs Progr). Their names must be copied exactly,
        /// not inferred from one another.
        /// </summary>
        public event sgrBaixarProgramacaoCompletedEventHandler sgrBaixarProgramacaoCompleted;
        
        public event sgrBaixaProgrParcialCompletedEventHandler sgrBaixaProgrParcialCompleted;
        
        public event sgrAdicionarDestinatarioProgramacaoCompletedEventHandler sgrAdicionarDestinatarioProgramacaoCompleted;
        
        public event sgrEditarProgramacaoCompletedEventHandler sgrEditarProgramacaoCompleted;
        
        public event sgrEditarDestinatarioProgramacaoCompletedEventHandler sgrEditarDestinatarioProgramacaoCompleted;
        
        public event sgrListaTipoCargaCompletedEventHandler sgrListaTipoCargaCompleted;
        
        public event sgrListaTipoAcondicionamentoCompletedEventHandler sgrListaTipoAcondicionamentoCompleted;
        
        public event sgrListaTipoProgramacaoCompletedEventHandler sgrListaTipoProgramacaoCompleted;
        
        public event sgrListaGrupoTransportadoraCompletedEventHandler sgrListaGrupoTransportadoraCompleted;
        
        public event sgrListaTipoOperacaoProgramacaoCompletedEventHandler sgrListaTipoOperacaoProgramacaoCompleted;
        
        public event sgrListaMotivoCancelaAgendaProgCompletedEventHandler sgrListaMotivoCancelaAgendaProgCompleted;
        
        public event sgrListaMotivoCancelaProgCompletedEventHandler sgrListaMotivoCancelaProgCompleted;
        
        public event sgrListaAcessoriosVeiculoCompletedEventHandler sgrListaAcessoriosVeiculoCompleted;
        
        public event sgrAgendaProgramacaoCompletedEventHandler sgrAgendaProgramacaoCompleted;
        
        public event sgrGeraAeProgramacaoCompletedEventHandler sgrGeraAeProgramacaoCompleted;
        
        /// <summary>
        /// Handlers run synchronously on whatever thread raises sgrLoginCompleted. A slow handler
        /// delays the raiser and every handler queued after it in the invocation list.
        /// </summary>
        public event sgrLoginCompletedEventHandler sgrLoginCompleted;
        
        public event sgrListaLogotiposCompletedEventHandler sgrListaLogotiposCompleted;
        
        public event sgrListaPASUsuarioCompletedEventHandler sgrListaPASUsuarioCompleted;
        
        public event sgrListaEmpresasPASUsuarioCompletedEventHandler sgrListaEmpresasPASUsuarioCompleted;
        
        public event sgrListaClientesPASUsuarioCompletedEventHandler sgrListaClientesPASUsuarioCompleted;
        
        public event sgrVerificaPASCompletedEventHandler sgrVerificaPASCompleted;
        
        public event sgrVerificaCombEscCompletedEventHandler sgrVerificaCombEscCompleted;
        
        public event sgrVerificaHorarioParaRodarCompletedEventHandler sgrVerificaHorarioParaRodarCompleted;
        
        public event sgrListaImagensCompletedEventHandler sgrListaImagensCompleted;
        
        public event sgrRetornaPFCompletedEventHandler sgrRetornaPFCompleted;
        
        public event sgrRetornaUnidadesCompletedEventHandler sgrRetornaUnidadesCompleted;
        
        public event sgrRetornaPJCompletedEventHandler sgrRetornaPJCompleted;
        
        public event sgrListaTiposSensoresTemperaturaCompletedEventHandler sgrListaTiposSensoresTemperaturaCompleted;
        
        public event sgrListaTiposSensoresTemperaturaClienteCompletedEventHandler sgrListaTiposSensoresTemperaturaClienteCompleted;
        
        public event sgrAtualizaSensoresTemperaturaVeiculoCompletedEventHandler sgrAtualizaSensoresTemperaturaVeiculoCompleted;
        
        /// <summary>
        /// sgrRetornaVeicCompleted and sgrRetornaVeicV2Completed are two events with two handler
        /// lists. Code that uses both operations needs a subscription on each.
        /// </summary>
        public event sgrRetornaVeicCompletedEventHandler sgrRetornaVeicCompleted;
        
        public event sgrRetornaVeicV2CompletedEventHandler sgrRetornaVeicV2Completed;
        
        /// <summary>
        /// sgrEnviaPesquisaVeicCompleted, its V2 event and sgrEnviaPesquisaExpressaVeicCompleted
        /// are three separate events. The PF events that follow repeat the same three-way split.
        /// </summary>
        public event sgrEnviaPesquisaVeicCompletedEventHandler sgrEnviaPesquisaVeicCompleted;
        
        public event sgrEnviaPesquisaVeicV2CompletedEventHandler sgrEnviaPesquisaVeicV2Completed;
        
        public event sgrEnviaPesquisaExpressaVeicCompletedEventHandler sgrEnviaPesquisaExpressaVeicCompleted;
        
        public event sgrEnviaPesquisaPFCompletedEventHandler sgrEnviaPesquisaPFCompleted;
        
        public event sgrEnviaPesquisaPFV2CompletedEventHandler sgrEnviaPesquisaPFV2Completed;
        
        public event sgrEnviaPesquisaExpressaPFCompletedEventHandler sgrEnviaPesquisaExpressaPFCompleted;
        
        public event sgrConsultaVeicCompletedEventHandler sgrConsultaVeicCompleted;
        
        public event sgrConsultaPFCompletedEventHandler sgrConsultaPFCompleted;
        
        /// <summary>
        /// sgrListaCidadesCompleted, sgrListaCidadesClienteCompleted and
        /// sgrListaCidadesRotaCompleted further down only share a prefix. No event here forwards to
        /// or includes another.
        /// </summary>
        public event sgrListaCidadesCompletedEventHandler sgrListaCidadesCompleted;
        
        public event sgrListaCidadesClienteCompletedEventHandler sgrListaCidadesClienteCompleted;
        
        public event sgrAdicionaPFPJDocsAECompletedEventHandler sgrAdicionaPFPJDocsAECompleted;
        
        public event sgrAdicionaDocsAECompletedEventHandler sgrAdicionaDocsAECompleted;
        
        public event sgrListaRotasCompletedEventHandler sgrListaRotasCompleted;
        
        public event sgrListaAEporDataCompletedEventHandler sgrListaAEporDataCompleted;
        
        public event sgrListaPontosRotaCompletedEventHandler sgrListaPontosRotaCompleted;
        
        public event sgrListaTrechosRotaCompletedEventHandler sgrListaTrechosRotaCompleted;
        
        public event sgrListaParametrosTemperaturaCompletedEventHandler sgrListaParametrosTemperaturaCompleted;
        
        public event sgrAtualizaParametrosTemperaturaCompletedEventHandler sgrAtualizaParametrosTemperaturaCompleted;
        
        public event sgrListaCidadesRotaCompletedEventHandler sgrListaCidadesRotaCompleted;
        
        public event sgrListaProdutosCompletedEventHandler sgrListaProdutosCompleted;
        
        public event sgrListaPaisCompletedEventHandler sgrListaPaisCompleted;
        
        public event sgrProcuraPaisCompletedEventHandler sgrProcuraPaisCompleted;
        
        public event sgrListaCategoriaCNHCompletedEventHandler sgrListaCategoriaCNHCompleted;
        
        public event sgrListaTransportadorasCompletedEventHandler sgrListaTransportadorasCompleted;
        
        public event sgrListaTransportadorasTotalCompletedEventHandler sgrListaTransportadorasTotalCompleted;
        
        public event sgrListaDestinatariosCompletedEventHandler sgrListaDestinatariosCompleted;
        
        public event sgrListaUnidadesClienteCompletedEventHandler sgrListaUnidadesClienteCompleted;
        
        public event sgrListaOperacoesClienteCompletedEventHandler sgrListaOperacoesClienteCompleted;
        
        public event sgrListaBancoCompletedEventHandler sgrListaBancoCompleted;
        
        public event sgrListaEmbarcadoresCompletedEventHandler sgrListaEmbarcadoresCompleted;
        
        public event sgrProcuraCidadeCompletedEventHandler sgrProcuraCidadeCompleted;
        
        public event sgrProcuraRotaCompletedEventHandler sgrProcuraRotaCompleted;
        
        public event sgrRetornaRotaOriDestCompletedEventHandler sgrRetornaRotaOriDestCompleted;
        
        public event sgrRetornaRotaOriDestIBGECompletedEventHandler sgrRetornaRotaOriDestIBGECompleted;
        
        /// <summary>
        /// sgrGerarAECompleted is the unversioned member of the GerarAE events. Its v2 to v9 and
        /// v4S relatives are declared higher up, each with its own handler list.
        /// </summary>
        public event sgrGerarAECompletedEventHandler sgrGerarAECompleted;
        
        public event sgrListaOrgaoEmissorRGCompletedEventHandler sgrListaOrgaoEmissorRGCompleted;
        
        public event sgrListaMarcasCompletedEventHandler sgrListaMarcasCompleted;
        
        public event sgrListaModelosCompletedEventHandler sgrListaModelosCompleted;
        
        public event sgrColetaEntregaReservaContatoCompletedEventHandler sgrColetaEntregaReservaContatoCompleted;
        
        public event sgrColetaEntregaLiberaContatoCompletedEventHandler sgrColetaEntregaLiberaContatoCompleted;
        
        public event sgrListaUFCompletedEventHandler sgrListaUFCompleted;
        
        public event sgrListaEstadoCivilCompletedEventHandler sgrListaEstadoCivilCompleted;
        
        public event sgrListaTipoRelacionamentoCompletedEventHandler sgrListaTipoRelacionamentoCompleted;
        
        public event sgrListaNacionalidadeCompletedEventHandler sgrListaNacionalidadeCompleted;
        
        public event sgrColetaEntregaAdicionaContatoCompletedEventHandler sgrColetaEntregaAdicionaContatoCompleted;
        
        public event sgrColetaEntregaListaObservacoesCompletedEventHandler sgrColetaEntregaListaObservacoesCompleted;
        
        public event sgrColetaEntregaListaReservaContatoCompletedEventHandler sgrColetaEntregaListaReservaContatoCompleted;
        
        public event sgrColetaEntregaListaCompletedEventHandler sgrColetaEntregaListaCompleted;
        
        public event sgrListaTiposVeiculosCompletedEventHandler sgrListaTiposVeiculosCompleted;
        
        public event sgrRetornaAtualizacoesEntregasCompletedEventHandler sgrRetornaAtualizacoesEntregasCompleted;
        
        public event sgrRetornaAtualizacoesEntregasPorDataCompletedEventHandler sgrRetornaAtualizacoesEntregasPorDataCompleted;
        
        public event sgrListaCoresCompletedEventHandler sgrListaCoresCompleted;
        
        public event sgrEdicaoDocumentoCompletedEventHandler sgrEdicaoDocumentoCompleted;
        
        public event sgrListaTiposCarroceriaCompletedEventHandler sgrListaTiposCarroceriaCompleted;
        
        public event sgrListaTiposVeiculosCarroceriasCompletedEventHandler sgrListaTiposVeiculosCarroceriasCompleted;
        
        public event sgrListaTiposAcessorioCompletedEventHandler sgrListaTiposAcessorioCompleted;
        
        public event sgrListaTiposAcessorioVeiculosCarroceriasCompletedEventHandler sgrListaTiposAcessorioVeiculosCarroceriasCompleted;
        
        public event sgrListaTiposCombustivelCompletedEventHandler sgrListaTiposCombustivelCompleted;
        
        public event sgrListaProfissaoCompletedEventHandler sgrListaProfissaoCompleted;
        
        /// <summary>
        /// sgrListaTiposEstadoCivilCompleted is distinct from sgrListaEstadoCivilCompleted above.
        /// Likewise, sgrListaTiposRelacionamentoCompleted (Tipos, plural) is distinct from
        /// sgrListaTipoRelacionamentoCompleted (Tipo, singular). Each pair differs by a single word
        /// or letter.
        /// </summary>
        public event sgrListaTiposEstadoCivilCompletedEventHandler sgrListaTiposEstadoCivilCompleted;
        
        public event sgrListaTiposSituacaoResidenciaCompletedEventHandler sgrListaTiposSituacaoResidenciaCompleted;
        
        public event sgrListaTiposRelacionamentoCompletedEventHandler sgrListaTiposRelacionamentoCompleted;
        
        public event sgrListaTiposOperacaoCompletedEventHandler sgrListaTiposOperacaoCompleted;
        
        public event sgrListaTiposVinculoPFCompletedEventHandler sgrListaTiposVinculoPFCompleted;
        
        public event sgrListaTiposVinculoVeicCompletedEventHandler sgrListaTiposVinculoVeicCompleted;
        
        public event sgrListaCamposOrdenacaoCompletedEventHandler sgrListaCamposOrdenacaoCompleted;
        
        /// <summary>
        /// sgrListaTipoPessoaFisicaCompleted ends the list. Any event added here should follow the
        /// same rule: a public event whose delegate type is named after it with "EventHandler"
        /// appended.
        /// </summary>
        public event sgrListaTipoPessoaFisicaCompletedEventHandler sgrListaTipoPessoaFisicaCompleted;
    }
}
