/*
 * Runs the program's address lookup web service over HTTP against two fixture rows whose postal
 * codes start with 999. Both rows share one street: the first covers numbers 1 to 99, and the
 * second starts at 100 with no upper end. The constructor clears and reinserts those rows for each
 * test, because xUnit builds a new instance per test. Every answer is read by its CEP elements in
 * the DrateVio namespace.
 */
using System.Linq;
using System.Xml.Linq;
using Npgsql;
using Xunit;

namespace DrateVio.Tests
{
    /// <summary>The Correios web service, called over HTTP on the started program.</summary>
    [Collection("Programa")]
    public class CorreiosTests
    {
        private static readonly XNamespace ns = "DrateVio";
        private readonly Programa programa;

        public CorreiosTests(Programa pPrograma)
        {
            programa = pPrograma;
            // Deleting by the 999 prefix removes what an earlier run left, so the insert below
            // does not collide with existing codes.
            Programa.Sql("delete from correios.endereco where cep like '999%'");
            Programa.Sql("insert into correios.endereco (cep, logradouro, numeroinicial, numerofinal, bairro, cidade, uf) values " +
                         "('99900100', 'Rua Teste Correios', 1, 99, 'Centro', 'Testelandia', 'TS'), " +
                         "('99900200', 'Rua Teste Correios', 100, null, 'Centro', 'Testelandia', 'TS')");
        }

        private static string[] Ceps(XDocument pResposta)
        {
            // Returns the CEP values in document order, which is the order the assertions compare.
            return pResposta.Descendants(ns + "CEP").Select(c => c.Value).ToArray();
        }

        [Fact]
        public void WsdlListaOsMetodos()
        {
            Assert.Equal(new[] { "ProcurarEnderecoOuCEP", "ProcurarPorCEP", "ProcurarPorEndereco" }, programa.Operacoes("Correios"));
        }

        [Fact]
        public void ProcurarEnderecoOuCEP_DecideEntreCepELogradouro()
        {
            // A hyphenated code is taken as a code and finds one row. Free text matches the street
            // name and returns both rows in that order.
            Assert.Equal(new[] { "99900100" }, Ceps(programa.Get("Correios.asmx/ProcurarEnderecoOuCEP?pEnderecoOuCEP=99900-100")));
            Assert.Equal(new[] { "99900100", "99900200" }, Ceps(programa.Get("Correios.asmx/ProcurarEnderecoOuCEP?pEnderecoOuCEP=teste%20correios")));
        }

        [Fact]
        public void ProcurarPorEndereco_NumeroEscolheAFaixa()
        {
            // Number 150 falls only in the range that starts at 100 and has a null upper bound, so
            // only the second code comes back.
            Assert.Equal(new[] { "99900200" }, Ceps(programa.Get("Correios.asmx/ProcurarPorEndereco?pUF=ts&pCidade=testelandia&pBairro=&pEndereco=teste&pNumeroEndereco=150")));
        }

        [Fact]
        public void ProcurarPorCEP_CepInexistenteNaoRetornaEndereco()
        {
            Assert.Equal(new[] { "99900100" }, Ceps(programa.Get("Correios.asmx/ProcurarPorCEP?pCEP=99900100")));
            // An unknown code still yields a parseable answer, but with no CEP elements.
            XDocument lResposta = programa.Get("Correios.asmx/ProcurarPorCEP?pCEP=99999999");
            Assert.Empty(Ceps(lResposta));
        }
    }
}
