using System.Collections.Generic;
using DrateVio.Virtual.Services.WebRPT;
using DrateVio.Virtual.Util.Structs.WebRPT;
using Xunit;

namespace DrateVio.Tests
{
    /// <summary>WebRPT: its WSDL, and a request's reports turned into one PDF per print item.</summary>
    [Collection("Programa")]
    public class WebRPTTests
    {
        private readonly Programa programa;

        public WebRPTTests(Programa pPrograma)
        {
            programa = pPrograma;
        }

        [Fact]
        public void WsdlListaOsMetodos()
        {
            Assert.Equal(new[] { "GerarPDF" }, programa.Operacoes("WebRPT"));
        }

        [Fact]
        public void SolicitarRPT_UmPdfPorImpressaoOuErroSemRelatorio()
        {
            var lItens = new List<ImpItem> {
                new ImpItem { NomePDF = "a.pdf", ParamList = new List<Param> { new Param { Nome = "id", Value = "1" } } },
                new ImpItem { NomePDF = "b.pdf", ParamList = new List<Param> { new Param { Nome = "id", Value = "2" } } } };
            var lRetorno = new ImpRPT().SolicitarRPT(new SolicImp { RptList = new List<Rpt> { new Rpt { Nome = "r.rpt", arquivoRPT = new byte[] { 1 }, ImpList = lItens } } });
            Assert.Equal(Situacaoprocessamento.Sucesso, lRetorno.SituacaoProcessamento);
            Assert.Equal(new[] { "a.pdf", "b.pdf" }, lRetorno.retimplist.ConvertAll(r => r.NomeArquivoGerado).ToArray());
            Assert.StartsWith("%PDF", System.Text.Encoding.ASCII.GetString(lRetorno.retimplist[1].ArquivoGerado, 0, 4));

            var lSemArquivo = new ImpRPT().SolicitarRPT(new SolicImp { RptList = new List<Rpt> { new Rpt { Nome = "x.rpt", caminhoRPT = "/nao/existe.rpt", ImpList = lItens } } });
            Assert.Equal(Situacaoprocessamento.Erro, lSemArquivo.SituacaoProcessamento);
            Assert.Empty(lSemArquivo.retimplist);
        }
    }
}
