using System;
using DrateVio.Virtual.OpenAccess;
using BLL = DrateVio.Virtual.BLL;
using Types = DrateVio.Virtual.Types;
using Xunit;

namespace DrateVio.Tests
{
    /// <summary>The risk managers' integrations (SolriRa); their rows use grupo and manager 9091, requests 909100-909199.</summary>
    [Collection("Programa")]
    public class SolriRaTests
    {
        private const string Limpar = "delete from gerenciamentorisco where sequencia between 909100 and 909199; delete from cadastro where codigo = '90910000000191'; " +
            "delete from cidade_parametro where pais = 'T9091'; delete from gerenciadorarisco_cidade where idgerenciadorarisco = 9091; delete from gerenciadorarisco_estado where idgerenciadorarisco = 9091";

        private static PelvivioConnection Conexao()
        {
            return new PelvivioConnection("Npgsql", Programa.ConnectionString);
        }

        [Fact]
        public void SelectGerenciamentoRisco_OrigemEACidadeEOEstadoDaParteDeOrigem()
        {
            Programa.Sql(Limpar);
            Programa.Sql("insert into cadastro (codigo, pais, uf, cidade) values ('90910000000191', 'T9091', 'SC', 'ORIGEM 9091')");
            Programa.Sql("insert into cidade_parametro (pais, uf, cidade, codigoibge) values ('T9091', 'SC', 'ORIGEM 9091', 9091001)");
            Programa.Sql("insert into gerenciadorarisco_cidade (id, idgerenciadorarisco, codigocidade, codigoibge, descricao, uf) values (909101, 9091, 'C9091', 9091001, 'OUTRO NOME', 'SC')");
            Programa.Sql("insert into gerenciadorarisco_estado (id, idgerenciadorarisco, codigoestado, siglauf) values (909101, 9091, 42, 'SC')");
            Programa.Sql("insert into gerenciamentorisco (sequencia, idgerenciadorarisco, origemviagem) values (909101, 9091, '90910000000191')");
            try
            {
                Types.SolriRa.GerenciamentoRiscoSelectRetorno lGR = new BLL.GerenciamentoRisco(Conexao()).SelectGerenciamentoRisco(909101);
                Assert.Equal("C9091", lGR.CodigoExternoOrigemViagem);
                Assert.Equal("42", lGR.CodigoExternoUFOrigemViagem);
                Assert.Equal(9091001, lGR.CodigoIbgeOrigem);
            }
            finally
            {
                Programa.Sql(Limpar);
            }
        }

        [Fact]
        public void ApisulDocumento_NumeroDaSMPGuardadoNaUltimaSolicitacao_CancelamentoSemEnvioRecusado()
        {
            Programa.Sql(Limpar);
            Programa.Sql(@"insert into gerenciamentorisco (sequencia, tipodocumentoorigem, grupodocumentoorigem, empresadocumentoorigem, filialdocumentoorigem, unidadedocumentoorigem,
                           diferenciadornumerodocumentoorigem, seriedocumentoorigem, numerosequenciadocumentoorigem) values (909102, 5, 9091, 1, 1, 1, 0, 1, 9091), (909103, 5, 9091, 1, 1, 1, 0, 1, 9091)");
            try
            {
                var lSolriRa = new BLL.SolriRa.SolriRa(Conexao());
                Assert.Throws<Exception>(() => lSolriRa.CarregaDocCancelamento200(9091, 1, 1, 1, 0, 1, 9091));
                string lArquivo;
                Assert.Single(BLL.SolriRa.SolriRa.GeraArquivoCancelamento(Conexao(), 1, out lArquivo, Types.SolriRa.Enums.GerenciadoraRisco.Apisul, Types.Enums.TipoDocumento.CTe, 9091, 1, 1, 1, 0, 1, 9091, 1).ChildLog);

                BLL.SolriRa.SolriRa.RetornoInsereSMP200(Conexao(), 123, 2026, 9091, 1, 1, 1, 0, 1, 9091);
                Types.SolriRa.Apisul.CancelaSMPModeloIntegracao lCancela = lSolriRa.CarregaDocCancelamento200(9091, 1, 1, 1, 0, 1, 9091);
                Assert.Equal(123, lCancela.NumeroSMP);
                Assert.Equal(2026, lCancela.AnoSMP);
                Assert.Throws<Exception>(() => lSolriRa.CarregaDocCancelamento200(909102));
                Assert.Empty(BLL.SolriRa.SolriRa.GeraArquivoCancelamento(Conexao(), 1, out lArquivo, Types.SolriRa.Enums.GerenciadoraRisco.Apisul, Types.Enums.TipoDocumento.CTe, 9091, 1, 1, 1, 0, 1, 9091, 1).ChildLog);
                Assert.Contains("<NU_SMP>123</NU_SMP>", lArquivo);
                Assert.Throws<Exception>(() => lSolriRa.CarregaDocCancelamento200(9091, 1, 1, 1, 0, 1, 9092));
            }
            finally
            {
                Programa.Sql(Limpar);
            }
        }
    }
}
