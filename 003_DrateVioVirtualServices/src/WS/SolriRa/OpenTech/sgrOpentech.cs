namespace DrateVio.Virtual.Services.WS.SolriRa.OpenTech {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="sgrOpentechSoap", Namespace="http://tempuri.org/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Pessoa))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Veiculo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Wslog))]
    public partial class sgrOpentech : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback sgrEdicaoDocumentoV2OperationCompleted;

        private System.Threading.SendOrPostCallback sgrEdicaoDocumentoV3OperationCompleted;

        private System.Threading.SendOrPostCallback sgrListarDocsPFOperationCompleted;

        private System.Threading.SendOrPostCallback sgrExcluirDocsPFOperationCompleted;

        private System.Threading.SendOrPostCallback sgrAnexarDocsPFOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListarDocsVeicOperationCompleted;

        private System.Threading.SendOrPostCallback sgrExcluirDocsVeicOperationCompleted;

        private System.Threading.SendOrPostCallback sgrAnexarDocsVeicOperationCompleted;

        private System.Threading.SendOrPostCallback sgrDownloadDocsVeicOperationCompleted;

        private System.Threading.SendOrPostCallback sgrExcluirArquivosOperationCompleted;

        private System.Threading.SendOrPostCallback sgrAnexarArquivosPFOperationCompleted;

        private System.Threading.SendOrPostCallback sgrAnexarArquivosVeicOperationCompleted;

        private System.Threading.SendOrPostCallback sgrIncluirTransportadoraOperationCompleted;

        private System.Threading.SendOrPostCallback sgrDownloadDocsPFOperationCompleted;

        private System.Threading.SendOrPostCallback sgrGerarAEv8OperationCompleted;

        private System.Threading.SendOrPostCallback sgrGerarAEv9OperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaDominiosOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaUnidadeMedidaOperationCompleted;

        private System.Threading.SendOrPostCallback sgrIniciarControleTemperaturaOperationCompleted;

        private System.Threading.SendOrPostCallback sgrFinalizarControleTemperaturaOperationCompleted;

        private System.Threading.SendOrPostCallback sgrTrocarNotaOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRetornaProgramacaoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRetornaTrocaVeicOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaTipoServicoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrCancelarDocumentoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrGerarAEv4SOperationCompleted;

        private System.Threading.SendOrPostCallback sgrAtualizaFotoVeicOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRelNaoConformidadesPorViagemOperationCompleted;

        private System.Threading.SendOrPostCallback sgrGerarAEQuavitohocimOperationCompleted;

        private System.Threading.SendOrPostCallback sgrCheckListAnexarDocsOperationCompleted;

        private System.Threading.SendOrPostCallback sgrCheckListListarDocsOperationCompleted;

        private System.Threading.SendOrPostCallback sgrChecklistDownloadDocsOperationCompleted;

        private System.Threading.SendOrPostCallback SgrRetornaContainerOperationCompleted;

        private System.Threading.SendOrPostCallback SgrRetornaTipoContainerOperationCompleted;

        private System.Threading.SendOrPostCallback SgrAdicionarContainerOperationCompleted;

        private System.Threading.SendOrPostCallback SgrEditarContainerOperationCompleted;

        private System.Threading.SendOrPostCallback SgrVincularContainerOperationCompleted;

        private System.Threading.SendOrPostCallback SgrDesvincularContainerOperationCompleted;

        private System.Threading.SendOrPostCallback SgrEditarVinculoContainerOperationCompleted;

        private System.Threading.SendOrPostCallback SgrLocalizaLacresContainerOperationCompleted;

        private System.Threading.SendOrPostCallback SgrAdicionarLacresContainerOperationCompleted;

        private System.Threading.SendOrPostCallback SgrRemoverLacresContainerOperationCompleted;

        private System.Threading.SendOrPostCallback SgrRetornaNovoContainerOperationCompleted;

        private System.Threading.SendOrPostCallback sgrAdicionarIscaOperationCompleted;

        private System.Threading.SendOrPostCallback sgrGerarVeiculoV8OperationCompleted;

        private System.Threading.SendOrPostCallback sgrAdicionarVeiculoRapidoCompV5OperationCompleted;

        private System.Threading.SendOrPostCallback sgrSalvaRotaModeloOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRetornaRotasModeloOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRetornaPontosRotaOperationCompleted;

        private System.Threading.SendOrPostCallback sgrGerarRotaOperationCompleted;

        private System.Threading.SendOrPostCallback sgrAtualizaRotaViagemOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRetornaPedidoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrAdicionarPedidoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrEditarPedidoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrCancelarPedidoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaProdutoPedidoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrAdicionarProdutoPedidoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrEditarProdutoPedidoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRemoverProdutoPedidoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaMotivoCancelaPedidoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrAdicionarMotivoCancelaPedidoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrEditarMotivoCancelaPedidoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrAlterarControleTemperaturaOperationCompleted;

        private System.Threading.SendOrPostCallback sgrSuspMotSolicitarLiberacaoEIncluirDocOperationCompleted;

        private System.Threading.SendOrPostCallback sgrSuspMotListarDocumentosEnviadosOperationCompleted;

        private System.Threading.SendOrPostCallback sgrSuspMotDownloadDocumentoEnviadoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrVerificaVeiculosTesteTemperaturaOperationCompleted;

        private System.Threading.SendOrPostCallback SgrEmitirAeOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRetornaUltimaPosicaoVeiculoViagemOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRelHistViagemOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRelInstRastreamentoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRelProgramacaoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRelNaoConformidadesOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaTipoNConfOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRelRotasCliOperationCompleted;

        private System.Threading.SendOrPostCallback sgrSituacaoViagemOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRelSugestoesReclamacoesOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRelDesempenhoViagemOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRelColetaseEntregasOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRelRelacaoAutorizacaoEmbarqueV2OperationCompleted;

        private System.Threading.SendOrPostCallback sgrRelRelacaoAutorizacaoEmbarqueOrdenacaoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRelRelacaoAutorizacaoEmbarqueOperationCompleted;

        private System.Threading.SendOrPostCallback sgrGerarPessoaFisicaOperationCompleted;

        private System.Threading.SendOrPostCallback sgrGerarPessoaFisicaV2OperationCompleted;

        private System.Threading.SendOrPostCallback sgrGerarPessoaFisicaV3OperationCompleted;

        private System.Threading.SendOrPostCallback sgrGerarPessoaFisicaV4OperationCompleted;

        private System.Threading.SendOrPostCallback sgrGerarVeiculoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrGerarVeiculoV2OperationCompleted;

        private System.Threading.SendOrPostCallback sgrGerarVeiculoV3OperationCompleted;

        private System.Threading.SendOrPostCallback sgrGerarVeiculoV4OperationCompleted;

        private System.Threading.SendOrPostCallback sgrAdicionarVeiculoRapidoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrAtualizarOperacaoVeiculoMotoristaOperationCompleted;

        private System.Threading.SendOrPostCallback sgrAtualizarUnidadeRespVeiculoMotoristaOperationCompleted;

        private System.Threading.SendOrPostCallback sgrAdicionarVeiculoRapidoCompOperationCompleted;

        private System.Threading.SendOrPostCallback sgrAdicionarVeiculoRapidoCompV2OperationCompleted;

        private System.Threading.SendOrPostCallback sgrAdicionarVeiculoRapidoCompV3OperationCompleted;

        private System.Threading.SendOrPostCallback sgrAdicionarVeiculoRapidoCompV4OperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaDireitosAcessoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrValidaAcessoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaTipoDocumentoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRetornaPosEntregaOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRelPosVeicOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRelPosicaoVeiculoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRelPosicaoVeiculoV2OperationCompleted;

        private System.Threading.SendOrPostCallback sgrRelColetaEntregaAlertasTemperaturaOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRelColetaEntregaDistanciaPercorridaOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRelColetaEntregaListaEntregasOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRelColetaEntregaHistoricoTemperaturasOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRelColetaEntregaTemperaturasOperationCompleted;

        private System.Threading.SendOrPostCallback sgrAdicionarPessoaFisicaRapidoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrAdicionarPessoaFisicaRapidoV2OperationCompleted;

        private System.Threading.SendOrPostCallback sgrAdicionarPessoaFisicaRapidoV3OperationCompleted;

        private System.Threading.SendOrPostCallback sgrAdicionarPessoaFisicaRapidoV4OperationCompleted;

        private System.Threading.SendOrPostCallback sgrVerificaViagemVeiculoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrConsultaCodigoVeiculoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrConsultaGoogleMapsOperationCompleted;

        private System.Threading.SendOrPostCallback sgrNovaEntregaProdutoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrNovaEntregaProdutoV2OperationCompleted;

        private System.Threading.SendOrPostCallback sgrNovaEntregaProdutoV3OperationCompleted;

        private System.Threading.SendOrPostCallback sgrIncluirDocumentoAEOperationCompleted;

        private System.Threading.SendOrPostCallback sgrIniciarViagemOperationCompleted;

        private System.Threading.SendOrPostCallback sgrFinalizarViagemOperationCompleted;

        private System.Threading.SendOrPostCallback sgrCancelarViagemOperationCompleted;

        private System.Threading.SendOrPostCallback sgrAlteraProdutoAeOperationCompleted;

        private System.Threading.SendOrPostCallback sgrCancelarEntregaOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaTPOperacaoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaModelosGeralOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaPontosApoioClienteOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaVeicViagAtrasoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaAtualizacoesOperationCompleted;

        private System.Threading.SendOrPostCallback sgrGerarAEv2OperationCompleted;

        private System.Threading.SendOrPostCallback sgrGerarAEv3OperationCompleted;

        private System.Threading.SendOrPostCallback sgrGerarAEv4OperationCompleted;

        private System.Threading.SendOrPostCallback sgrGerarAEv5OperationCompleted;

        private System.Threading.SendOrPostCallback sgrGerarAEv6OperationCompleted;

        private System.Threading.SendOrPostCallback sgrGerarAEv7OperationCompleted;

        private System.Threading.SendOrPostCallback sgrCriarAEOperationCompleted;

        private System.Threading.SendOrPostCallback sgrCriarAEv2OperationCompleted;

        private System.Threading.SendOrPostCallback sgrCriarAEv2_1OperationCompleted;

        private System.Threading.SendOrPostCallback sgrCriarAEv3OperationCompleted;

        private System.Threading.SendOrPostCallback sgrCriarAEv4OperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaInformacoesVeiculoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaInformacoesEventosOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaInformacoesEventosV2OperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaAEOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRetornaCodigoCNPJCPFOpenOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRetornaPosicaoFrotaOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRetornaUltAENrControleCargaOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRetornaDestPorCodCliOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRetornaEnderecosLocalEntregaOperationCompleted;

        private System.Threading.SendOrPostCallback sgrTrocarCavaloOperationCompleted;

        private System.Threading.SendOrPostCallback sgrTrocarCavaloAEOperationCompleted;

        private System.Threading.SendOrPostCallback sgrCadastroDestinatariosOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRetornaAtualizacoesMotoristasOperationCompleted;

        private System.Threading.SendOrPostCallback sgrTrocarMotoristaOperationCompleted;

        private System.Threading.SendOrPostCallback sgrTrocarMotoristaAEOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRetornaAtualizacoesVeiculosOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRetornaQuilometragemVeiculoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRetornaDocumentosReferenciaTempoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrTrocarRotaOperationCompleted;

        private System.Threading.SendOrPostCallback sgrProcMonitOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRetornaUltimaPosicaoVeiculoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRetornaPosicaoVeiculoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaAlvosClienteInstrucaoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaEntidadesMOPPOperationCompleted;

        private System.Threading.SendOrPostCallback sgrIncluirDocumentosEntregasOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRetornaDocumentosOperationCompleted;

        private System.Threading.SendOrPostCallback sgrAlterarPrevisaoFimViagemOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaRegistrosTabelasAtualizadosOperationCompleted;

        private System.Threading.SendOrPostCallback sgrAmbevInsereLogErrosAEOperationCompleted;

        private System.Threading.SendOrPostCallback sgrAmbevAtualizarEntregasErrosOperationCompleted;

        private System.Threading.SendOrPostCallback sgrAmbevAtualizarEntregasViagemGeradaOperationCompleted;

        private System.Threading.SendOrPostCallback sgrAmbevRetornarMotoristaOperationCompleted;

        private System.Threading.SendOrPostCallback sgrAmbevRetornarCDDOperationCompleted;

        private System.Threading.SendOrPostCallback sgrAmbevRetornarEntregasOperationCompleted;

        private System.Threading.SendOrPostCallback sgrHabilitarPesquisaExpressaOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRetornaReservasClienteOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRetornaRotasAlteradasOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRetornaRotaClienteOperationCompleted;

        private System.Threading.SendOrPostCallback sgrAtualizarDocumentosEntregasOperationCompleted;

        private System.Threading.SendOrPostCallback sgrTrocarCarretaOperationCompleted;

        private System.Threading.SendOrPostCallback sgrTrocarCarretaAEOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRetornaJornadaMotoristaOperationCompleted;

        private System.Threading.SendOrPostCallback sgrGerarVeiculoV5OperationCompleted;

        private System.Threading.SendOrPostCallback sgrGerarVeiculoV6OperationCompleted;

        private System.Threading.SendOrPostCallback sgrGerarVeiculoV7OperationCompleted;

        private System.Threading.SendOrPostCallback sgrAtualizarDocumentoAEOperationCompleted;

        private System.Threading.SendOrPostCallback sgrGerarHashClienteOperationCompleted;

        private System.Threading.SendOrPostCallback sgrAdicionarProgramacaoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrCancelaProgramacaoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrCancelaAgendaProgramacaoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrBaixarProgramacaoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrBaixaProgrParcialOperationCompleted;

        private System.Threading.SendOrPostCallback sgrAdicionarDestinatarioProgramacaoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrEditarProgramacaoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrEditarDestinatarioProgramacaoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaTipoCargaOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaTipoAcondicionamentoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaTipoProgramacaoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaGrupoTransportadoraOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaTipoOperacaoProgramacaoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaMotivoCancelaAgendaProgOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaMotivoCancelaProgOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaAcessoriosVeiculoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrAgendaProgramacaoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrGeraAeProgramacaoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrLoginOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaLogotiposOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaPASUsuarioOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaEmpresasPASUsuarioOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaClientesPASUsuarioOperationCompleted;

        private System.Threading.SendOrPostCallback sgrVerificaPASOperationCompleted;

        private System.Threading.SendOrPostCallback sgrVerificaCombEscOperationCompleted;

        private System.Threading.SendOrPostCallback sgrVerificaHorarioParaRodarOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaImagensOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRetornaPFOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRetornaUnidadesOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRetornaPJOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaTiposSensoresTemperaturaOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaTiposSensoresTemperaturaClienteOperationCompleted;

        private System.Threading.SendOrPostCallback sgrAtualizaSensoresTemperaturaVeiculoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRetornaVeicOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRetornaVeicV2OperationCompleted;

        private System.Threading.SendOrPostCallback sgrEnviaPesquisaVeicOperationCompleted;

        private System.Threading.SendOrPostCallback sgrEnviaPesquisaVeicV2OperationCompleted;

        private System.Threading.SendOrPostCallback sgrEnviaPesquisaExpressaVeicOperationCompleted;

        private System.Threading.SendOrPostCallback sgrEnviaPesquisaPFOperationCompleted;

        private System.Threading.SendOrPostCallback sgrEnviaPesquisaPFV2OperationCompleted;

        private System.Threading.SendOrPostCallback sgrEnviaPesquisaExpressaPFOperationCompleted;

        private System.Threading.SendOrPostCallback sgrConsultaVeicOperationCompleted;

        private System.Threading.SendOrPostCallback sgrConsultaPFOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaCidadesOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaCidadesClienteOperationCompleted;

        private System.Threading.SendOrPostCallback sgrAdicionaPFPJDocsAEOperationCompleted;

        private System.Threading.SendOrPostCallback sgrAdicionaDocsAEOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaRotasOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaAEporDataOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaPontosRotaOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaTrechosRotaOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaParametrosTemperaturaOperationCompleted;

        private System.Threading.SendOrPostCallback sgrAtualizaParametrosTemperaturaOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaCidadesRotaOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaProdutosOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaPaisOperationCompleted;

        private System.Threading.SendOrPostCallback sgrProcuraPaisOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaCategoriaCNHOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaTransportadorasOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaTransportadorasTotalOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaDestinatariosOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaUnidadesClienteOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaOperacoesClienteOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaBancoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaEmbarcadoresOperationCompleted;

        private System.Threading.SendOrPostCallback sgrProcuraCidadeOperationCompleted;

        private System.Threading.SendOrPostCallback sgrProcuraRotaOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRetornaRotaOriDestOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRetornaRotaOriDestIBGEOperationCompleted;

        private System.Threading.SendOrPostCallback sgrGerarAEOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaOrgaoEmissorRGOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaMarcasOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaModelosOperationCompleted;

        private System.Threading.SendOrPostCallback sgrColetaEntregaReservaContatoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrColetaEntregaLiberaContatoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaUFOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaEstadoCivilOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaTipoRelacionamentoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaNacionalidadeOperationCompleted;

        private System.Threading.SendOrPostCallback sgrColetaEntregaAdicionaContatoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrColetaEntregaListaObservacoesOperationCompleted;

        private System.Threading.SendOrPostCallback sgrColetaEntregaListaReservaContatoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrColetaEntregaListaOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaTiposVeiculosOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRetornaAtualizacoesEntregasOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRetornaAtualizacoesEntregasPorDataOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaCoresOperationCompleted;

        private System.Threading.SendOrPostCallback sgrEdicaoDocumentoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaTiposCarroceriaOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaTiposVeiculosCarroceriasOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaTiposAcessorioOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaTiposAcessorioVeiculosCarroceriasOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaTiposCombustivelOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaProfissaoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaTiposEstadoCivilOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaTiposSituacaoResidenciaOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaTiposRelacionamentoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaTiposOperacaoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaTiposVinculoPFOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaTiposVinculoVeicOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaCamposOrdenacaoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaTipoPessoaFisicaOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaEmpresasRastreamentoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaUltimaAEVeiculoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrListaUltimaAEControleCargaOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRetornaPlacaVeiculoOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRetornaAEOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRetornaAEV2OperationCompleted;

        private System.Threading.SendOrPostCallback sgrRetornaAECompartilhadaOperationCompleted;

        private System.Threading.SendOrPostCallback sgrAdicionaRefPessoaisOperationCompleted;

        private System.Threading.SendOrPostCallback sgrAtualizaFotoPFOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRelColetaEntregaTempoRespostaOperadorOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRelRotaClienteOperationCompleted;

        private System.Threading.SendOrPostCallback sgrRelPFClienteOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public sgrOpentech() {
            this.Url = "http://ws.opentechgr.com.br/sgropenteste2/sgropentech.asmx";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event sgrEdicaoDocumentoV2CompletedEventHandler sgrEdicaoDocumentoV2Completed;
        
        public event sgrEdicaoDocumentoV3CompletedEventHandler sgrEdicaoDocumentoV3Completed;
        
        public event sgrListarDocsPFCompletedEventHandler sgrListarDocsPFCompleted;
        
        public event sgrExcluirDocsPFCompletedEventHandler sgrExcluirDocsPFCompleted;
        
        public event sgrAnexarDocsPFCompletedEventHandler sgrAnexarDocsPFCompleted;
        
        public event sgrListarDocsVeicCompletedEventHandler sgrListarDocsVeicCompleted;
        
        public event sgrExcluirDocsVeicCompletedEventHandler sgrExcluirDocsVeicCompleted;
        
        public event sgrAnexarDocsVeicCompletedEventHandler sgrAnexarDocsVeicCompleted;
        
        public event sgrDownloadDocsVeicCompletedEventHandler sgrDownloadDocsVeicCompleted;
        
        public event sgrExcluirArquivosCompletedEventHandler sgrExcluirArquivosCompleted;
    }
}
