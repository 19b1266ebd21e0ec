using System.Xml.Serialization;

namespace DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas1
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void AutenticarClienteCompletedEventHandler(object sender, AutenticarClienteCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void CancelarViagemCompletedEventHandler(object sender, CancelarViagemCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void CertificadoViagemCompletedEventHandler(object sender, CertificadoViagemCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void ConsultarAbastecimentosCompletedEventHandler(object sender, ConsultarAbastecimentosCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void ConsultarBoletoCompletedEventHandler(object sender, ConsultarBoletoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void ConsultarCartaoCompletedEventHandler(object sender, ConsultarCartaoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void ConsultarCentroCustoEmpresaCompletedEventHandler(object sender, ConsultarCentroCustoEmpresaCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void ConsultarClassificacaoCombustivelCompletedEventHandler(object sender, ConsultarClassificacaoCombustivelCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void ConsultarClausulasCompletedEventHandler(object sender, ConsultarClausulasCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void ConsultarConsumidorPessoaCompletedEventHandler(object sender, ConsultarConsumidorPessoaCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void ConsultarContestacaoAbastecimentoCompletedEventHandler(object sender, ConsultarContestacaoAbastecimentoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void ConsultarContratoAgregadoCompletedEventHandler(object sender, ConsultarContratoAgregadoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void ConsultarEquipamentoCompletedEventHandler(object sender, ConsultarEquipamentoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void ConsultarEstabelecimentosCompletedEventHandler(object sender, ConsultarEstabelecimentosCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void ConsultarExtratoConsolidadoCompletedEventHandler(object sender, ConsultarExtratoConsolidadoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void ConsultarExtratoDetalhadoCompletedEventHandler(object sender, ConsultarExtratoDetalhadoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void ConsultarLocalImpressaoCompletedEventHandler(object sender, ConsultarLocalImpressaoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void ConsultarLocalidadesCompletedEventHandler(object sender, ConsultarLocalidadesCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void ConsultarRegistroOperacaoCompletedEventHandler(object sender, ConsultarRegistroOperacaoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void ConsultarRegrasAutorizacaoCompletedEventHandler(object sender, ConsultarRegrasAutorizacaoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void ConsultarRotasCompletedEventHandler(object sender, ConsultarRotasCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void ConsultarRotogramaCompletedEventHandler(object sender, ConsultarRotogramaCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void ConsultarTarifasCompletedEventHandler(object sender, ConsultarTarifasCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void ConsultarTransportadorAnttCompletedEventHandler(object sender, ConsultarTransportadorAnttCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void ConsultarViagensCompletedEventHandler(object sender, ConsultarViagensCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void DetalharRotaCompletedEventHandler(object sender, DetalharRotaCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void DetalharViagemCompletedEventHandler(object sender, DetalharViagemCompletedEventArgs e);
}
