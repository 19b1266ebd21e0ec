/*
 * Seeds two services (9701 and 9702), their parameters and their list values in the constructor,
 * and deletes them again in Dispose, so each test starts from the same rows. Each test then uses
 * the QuickConfigParametro repositories on the shared connection string. Reads go through GetAll,
 * Get or Find, and writes go through Atualizar, Adicionar or Excluir followed by SaveAll. A second
 * repository is then opened to confirm the change reached the database and was not only held in
 * the first instance.
 */
using System;
using System.Linq;
using Npgsql;
using QuickConfigParametro.Entidades;
using QuickConfigParametro.Repositorios;
using Xunit;

namespace DrateVio.Tests
{
    /// <summary>
    /// QuickConfigParametro's repositories over the EF6 provider stand-in, called as its forms call
    /// them. Services 9701 and 9702.
    /// </summary>
    [Collection("Programa")]
    public class QuickConfigParametroTests : IDisposable
    {
        /// <summary>
        /// Read once for the class; every repository in these tests is built from this same
        /// connection string.
        /// </summary>
        private static readonly string cs = Programa.ConnectionString;

        public QuickConfigParametroTests(Programa pPrograma)
        {
            // xUnit builds a new instance for each test, so this runs before every test; deleting
            // first clears rows left by an interrupted run that would otherwise clash with the
            // inserts below.
            Dispose();
            // 9702 is inserted before 9701, so the A-then-B order asserted later comes from the
            // test's OrderBy, not from insertion order.
            Programa.Sql("insert into manutencao.gerenciamentoservico values (9702, 'Teste B', null), (9701, 'Teste A', 'primeiro')");
            // The tuples are positional: codigoservico, nomeparametro, descricaoparametro,
            // formatoparametro, valorparametro, visivel, lista (compare the Tempo row with the
            // assertion in ValorEditadoESalvo); 'Oculto' has visivel 0.
            Programa.Sql("insert into manutencao.gerenciamentoservico_parametro values " +
                         "(9701, 'Tempo', 'segundos', 1, '30', 1, 2), (9701, 'Ambiente', null, 2, 'h', 1, 1), " +
                         "(9701, 'Oculto', null, 2, 'x', 0, 2), (9702, 'Cidade', null, 2, 'Curitiba', 1, 2)");
            Programa.Sql("insert into manutencao.gerenciamentoservico_parametro_lista values " +
                         "(9701, 'Ambiente', 'producao'), (9701, 'Ambiente', 'homologacao'), (9702, 'Cidade', 'Curitiba')");
        }

        /// <summary>
        /// Deletes list values first, then parameters, then services, so rows that point at a
        /// service are gone before the service itself.
        /// </summary>
        public void Dispose()
        {
            Programa.Sql("delete from manutencao.gerenciamentoservico_parametro_lista where codigoservico in (9701, 9702)");
            Programa.Sql("delete from manutencao.gerenciamentoservico_parametro where codigoservico in (9701, 9702)");
            Programa.Sql("delete from manutencao.gerenciamentoservico where codigoservico in (9701, 9702)");
        }

        [Fact]
        public void ServicosEParametrosVisiveisEmOrdem()
        {
            // GetAll is ordered and materialised before the filter to 9701–9702, so other services
            // already in the database cannot change the expected list.
            using (var lServicos = new gerenciamentoservicoRepositorio(cs))
                Assert.Equal(new[] { "Teste A", "Teste B" }, lServicos.GetAll().OrderBy(x => x.codigoservico)
                    .ToList().Where(x => x.codigoservico >= 9701 && x.codigoservico <= 9702).Select(x => x.nome));

            short lCodigo = 9701;
            using (var lParametros = new gerenciamentoservico_parametroRepositorio(cs))
                Assert.Equal(new[] { "Ambiente", "Tempo" }, lParametros.Get(x => x.codigoservico == lCodigo && x.visivel == 1)
                    .OrderBy(x => x.nomeparametro).ToList().Select(x => x.nomeparametro));
        }

        [Fact]
        public void ValorEditadoESalvo()
        {
            using (var lParametros = new gerenciamentoservico_parametroRepositorio(cs))
            {
                // Find takes the composite key: service code, then parameter name.
                gerenciamentoservico_parametro lParametro = lParametros.Find(9701, "Tempo");
                lParametro.valorparametro = "45";
                // Atualizar alone does not write; the SaveAll after it persists the change before
                // the repository is disposed.
                lParametros.Atualizar(lParametro);
                lParametros.SaveAll();
            }
            // A fresh repository reads from the database, so the assertion cannot be satisfied by
            // the entity still tracked by the first one.
            using (var lParametros = new gerenciamentoservico_parametroRepositorio(cs))
            {
                gerenciamentoservico_parametro lLido = lParametros.Find(9701, "Tempo");
                // Only valorparametro was edited; the other columns must keep their seeded values,
                // and Ambiente's 'h' shows no other row of 9701 was touched.
                Assert.Equal(new object[] { "45", "segundos", 1, 1, 2 },
                             new object[] { lLido.valorparametro, lLido.descricaoparametro, lLido.formatoparametro, lLido.visivel, lLido.lista });
                Assert.Equal("h", lParametros.Find(9701, "Ambiente").valorparametro);
            }
        }

        [Fact]
        public void ValoresDoParametroLista_IncluiEExclui()
        {
            int lCodigo = 9701;
            string lNome = "Ambiente";
            using (var lLista = new gerenciamentoservico_parametro_listaRepositorio(cs))
            {
                // Starts from the two seeded values of Ambiente.
                Assert.Equal(new[] { "homologacao", "producao" }, lLista.Get(x => x.codigoservico == lCodigo && x.nomeparametro == lNome)
                    .OrderBy(x => x.valorparametro).ToList().Select(x => x.valorparametro));

                string lNovo = "teste";
                // Confirms 'teste' is absent first, so the later lookup proves the insert rather
                // than a leftover row.
                Assert.Null(lLista.Get(x => x.codigoservico == lCodigo && x.nomeparametro == lNome && x.valorparametro == lNovo.ToString()).FirstOrDefault());
                lLista.Adicionar(new gerenciamentoservico_parametro_lista { codigoservico = lCodigo, nomeparametro = lNome, valorparametro = lNovo });
                lLista.SaveAll();
                Assert.Equal(lNovo, lLista.Get(x => x.codigoservico == lCodigo && x.nomeparametro == lNome && x.valorparametro == lNovo.ToString()).FirstOrDefault().valorparametro);
                string lValor = "producao";
                // Excluir takes a predicate; it removes only the 'producao' row of this parameter,
                // and SaveAll commits it.
                lLista.Excluir(x => x.codigoservico == lCodigo && x.nomeparametro == lNome && x.valorparametro == lValor);
                lLista.SaveAll();
            }
            // After reopening, the list holds the surviving seed value plus the new one.
            using (var lLista = new gerenciamentoservico_parametro_listaRepositorio(cs))
                Assert.Equal(new[] { "homologacao", "teste" }, lLista.Get(x => x.codigoservico == lCodigo && x.nomeparametro == lNome)
                    .OrderBy(x => x.valorparametro).ToList().Select(x => x.valorparametro));
        }
    }
}
