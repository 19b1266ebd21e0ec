using Xunit;

namespace DrateVio.Tests
{
    /// <summary>The fiscal document web services (DMSe, EFDReinf, Gnre, NFSe, DrateVioVirtual2) on the started program.</summary>
    [Collection("Programa")]
    public class FiscalTests
    {
        private readonly Programa programa;

        public FiscalTests(Programa pPrograma)
        {
            programa = pPrograma;
        }

        [Fact]
        public void DMSe_WsdlListaOsMetodos()
        {
            Assert.Equal(new[] { "ConsultarCriticaLoteDMSe", "ConsultarLoteDMSe", "EnviarLoteDMSe", "SolicitarGuiaLoteDMSe" }, programa.Operacoes("DMSe"));
        }
    }
}
