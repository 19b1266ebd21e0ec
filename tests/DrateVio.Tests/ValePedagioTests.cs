/*
 * Drives the toll voucher web service and its business classes against the shared Programa fixture
 * and a real Npgsql database. The database tests delete the rows they use under group or
 * administrator 9208, insert their own rows, and delete them again in finally, so a rerun starts
 * clean. Web calls go through programa.Get and are read as XML in the DrateVio namespace. Outgoing
 * administrator calls point either at a local responder that records what is sent or at a URL that
 * refuses connections. Stored results are then checked directly with SQL.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using BLL = DrateVio.Virtual.BLL;
using DrateVio.Virtual.OpenAccess;
using Npgsql;
using Types = DrateVio.Virtual.Types;
using Xunit;

namespace DrateVio.Tests
{
    /// <summary>The toll voucher web service and its rules; its rows use administrator 9208.</summary>
    [Collection("Programa")]
    public class ValePedagioTests
    {
        /// <summary>
        /// This is the shared fixture of the Programa collection, injected by xUnit; tests in one
        /// collection do not run in parallel with each other.
        /// </summary>
        private readonly Programa programa;

        public ValePedagioTests(Programa pPrograma)
        {
            programa = pPrograma;
        }

        [Fact]
        public void WsdlListaOsMetodos()
        {
            // The comparison is ordered, so Operacoes must return the names in this alphabetical
            // order.
            Assert.Equal(new[] { "BuscarValorValePedagio", "Cancelar", "ConsultarCartao", "ConsultarTagPedagio", "ImportarCidades", "ImportarExtrato",
                                 "ImportarPracaPedagio", "IncluirAtualizarCartao", "Liberar", "PagarPedagio", "Sincronizar", "Transmitir" },
                         programa.Operacoes("ValePedagio"));
        }

        /// <summary>
        /// Pins enum values that the rows in other tests store as plain numbers, such as 172 and
        /// 174 in the configuration and URL tables.
        /// </summary>
        [Fact]
        public void Administradoras_OsNumerosQueOCodigoEscreve()
        {
            // GPS Pamcary's tag and route lookups load administrator 1, Sem Parar's configuration is 172, Target's categories 173, Move Mais's 174.
            Assert.Equal(new[] { 1, 172, 173, 174 }, new[] { Types.PEF.Enums.Adiministradora.GPSPamcary, Types.PEF.Enums.Adiministradora.SemParar,
                                                         Types.PEF.Enums.Adiministradora.Target, Types.PEF.Enums.Adiministradora.MoveMais }.Select(a => (int)a));
        }

        [Fact]
        public void ImportarCidades_SemPararEmpresas_OClienteChegaAoEndereco()
        {
            // The cleanup also runs before the inserts, so rows left behind by an interrupted run
            // cannot clash with the new ones.
            const string lLimpar = "delete from administradorapef_configuracao where grupo = 9208; delete from filial where grupo = 9208; delete from administradorapef_urlwebservice where idadministradorapef = 172 and operacao = 23";
            Programa.Sql(lLimpar);
            Programa.Sql("insert into administradorapef_configuracao (idadministradorapef, grupo, empresa, idwebservice, usuariowebservicevalepedagio, senhawebservicevalepedagio) values (172, 9208, 1, '7', 'u', 's')");
            Programa.Sql("insert into filial (grupo, empresa, codigo, matriz) values (9208, 1, 1, 1)");
            // Nothing answers at the configured URL, so the import fails on connection and the
            // full message returned by the service carries ConnectFailure.
            Programa.Sql("insert into administradorapef_urlwebservice values (172, 23, 'http://127.0.0.1:9/', 'http://127.0.0.1:9/')");
            try
            {
                XNamespace ns = "DrateVio";
                Assert.Contains("ConnectFailure", (string)programa.Get("ValePedagio.asmx/ImportarCidades?pGrupo=9208&pEmpresa=1&pAdministradora=20").Root.Element(ns + "MensagemCompleta"));
            }
            finally
            {
                Programa.Sql(lLimpar);
            }
        }

        [Fact]
        public void Transmitir_MoveMais_EmiteOValorCotado_ProtocoloEmTextoCancela()
        {
            const string lLimpar = "delete from valepedagio where grupo = 9208; delete from valepedagio_pracapedagio where grupo = 9208; delete from administradorapef_configuracao where grupo = 9208; " +
                                   "delete from administradorapef_urlwebservice where idadministradorapef = 174; delete from trajeto where grupo = 9208; delete from trajeto_administradorapef where grupo = 9208; " +
                                   "delete from veiculo where placa = 'VPT9208'; delete from tipoveiculo_eixo where tipoveiculo = 'VPT9208'";
            // The quote reports valorVP as 3230. The emission request must carry 32.3, which is
            // 3230 divided by 100, and that value is also what gets stored.
            const string lCotacao = "{\"status\":{\"code\":0,\"message\":\"OK\"},\"valePedagio\":{\"idProtocolo\":\"MMP7415-2026-12-23\",\"idIntern\":77,\"tag\":\"T1\",\"valorVP\":3230}}";
            var lEnviados = new System.Collections.Generic.List<string>();
            // The responder records each request body and is given three answers in the order the
            // test expects the calls: quote, emission, cancellation. So lEnviados[1] is the
            // emission and lEnviados[2] the cancel request.
            string lUrl = Programa.Responde(r => lEnviados.Add(new System.IO.StreamReader(r.InputStream).ReadToEnd()), lCotacao, lCotacao, "{\"status\":{\"code\":0,\"message\":\"Cancelado\"}}");
            Programa.Sql(lLimpar);
            // The vehicle type gets two axle rows. The route is linked to administrator 174 with
            // an external code, and credentials, the voucher and one toll plaza complete the data
            // set up for transmission.
            Programa.Sql("insert into veiculo (placa, tipoveiculo) values ('VPT9208', 'VPT9208'); insert into tipoveiculo_eixo values ('VPT9208', 1), ('VPT9208', 1); " +
                         "insert into trajeto (grupo, empresa, codigo, descricao) values (9208, 1, 1, 'Campinas-Rio'); " +
                         "insert into trajeto_administradorapef (id, grupo, empresa, trajeto, administradorapef, codigoexterno) values (9208, 9208, 1, 1, 174, '55'); " +
                         "insert into administradorapef_configuracao (idadministradorapef, grupo, empresa, usuariowebservicevalepedagio, senhawebservicevalepedagio) values (174, 9208, 1, 'u', 's'); " +
                         "insert into valepedagio (grupo, empresa, filial, unidade, diferenciadorsequencia, sequencia, administradorapef, veiculo, trajeto, dtvalidade, tiporodagemveiculo) values (9208, 1, 1, 1, 0, 1, 174, 'VPT9208', 1, '2026-12-31', 1); " +
                         "insert into valepedagio_pracapedagio values (9208, 1, 1, 1, 0, 1, 1, 'P1')");
            // The URL is stored without its trailing slash and passed as a parameter, so the
            // responder's address is never spliced into SQL text.
            Programa.Sql("insert into administradorapef_urlwebservice values (174, 1, @url, @url)", new NpgsqlParameter("url", lUrl.TrimEnd('/')));
            try
            {
                XNamespace ns = "DrateVio";
                const string lChave = "?pGrupo=9208&pEmpresa=1&pFilial=1&pUnidade=1&pDiferenciadorSequencia=0&pSequencia=1";
                // The quote (32.3) is read back for the emission in the culture it was printed with.
                Assert.Equal("Emitido", (string)programa.Get("ValePedagio.asmx/Transmitir" + lChave).Root.Element(ns + "SituacaoEnvio"));
                Assert.Contains("\"valorVP\":32.3", lEnviados[1]);
                // The stored protocol is text: the voucher is still read to cancel it.
                Assert.Equal("Emitido", (string)programa.Get("ValePedagio.asmx/Cancelar" + lChave).Root.Element(ns + "SituacaoEnvio"));
                Assert.Contains("\"idProtocolo\":\"MMP7415-2026-12-23\"", lEnviados[2]);
                using (var lBanco = new NpgsqlConnection(Programa.ConnectionString))
                {
                    lBanco.Open();
                    // The stored row joins the receipt number, the administrator value and the
                    // internal situation: the protocol text, 32.3 and 6.
                    Assert.Equal("MMP7415-2026-12-23/32.3/6", new NpgsqlCommand("select numerocomprovante || '/' || valoradministradora || '/' || situacaointerno from valepedagio where grupo = 9208", lBanco).ExecuteScalar());
                }
            }
            finally
            {
                Programa.Sql(lLimpar);
            }
        }

        [Fact]
        public void SituacaoInterna_DaVersaoAntesDeTodasAsVersoes_SemCorrespondenciaFalha()
        {
            Programa.Sql("delete from administradorapef_situacao where administradorapef = 9208");
            // Two Pedagio rows share code 5, one with no version and one for version 2;
            // ContratoFrete has code 1 with no version.
            Programa.Sql("insert into administradorapef_situacao values (9208, 'Pedagio', '5', null, 5), (9208, 'Pedagio', '5', '2', 6), (9208, 'ContratoFrete', '1', null, 2)");
            // No enum member has this value, so the number is cast directly and the lookups read
            // the 9208 rows.
            var lAdministradora = (Types.PEF.Enums.Adiministradora)9208;
            try
            {
                using (var lConexao = new PelvivioConnection("Npgsql", Programa.ConnectionString))
                {
                    // Version 2 matches its own row, giving Cancelado. Version 1 has no row of its
                    // own and falls back to the row with no version, giving Liberado.
                    Assert.Equal(Types.IntegracaoValePedagio.Enums.SituacaoInterno.Cancelado, BLL.PEF.Pedagio.ObterSituacaoInterna(lConexao, "5", lAdministradora, "2"));
                    Assert.Equal(Types.IntegracaoValePedagio.Enums.SituacaoInterno.Liberado, BLL.PEF.Pedagio.ObterSituacaoInterna(lConexao, "5", lAdministradora, "1"));
                    Assert.Equal(Types.PEF.Enums.CodigoSituacaoDrateVio.Integrada, BLL.PEF.ContratoFrete.ObterSituacaoInterna(lConexao, "1", lAdministradora, null));
                    // Code 1 has no Pedagio row for any version, so the lookup throws a plain
                    // Exception.
                    Assert.Throws<Exception>(() => BLL.PEF.Pedagio.ObterSituacaoInterna(lConexao, "1", lAdministradora, "2"));
                }
            }
            finally
            {
                Programa.Sql("delete from administradorapef_situacao where administradorapef = 9208");
            }
        }

        [Fact]
        public void SelectComValidade_UpdatePelaChaveGravaSoOQueMudou()
        {
            Programa.Sql("delete from valepedagio where grupo = 9208");
            // Only sequence 1 has a validity; sequence 2 leaves it null. Both rows start with
            // internal situation 1 and administrator situation x.
            Programa.Sql("insert into valepedagio (grupo, empresa, filial, unidade, diferenciadorsequencia, sequencia, situacaointerno, situacaoadministradora, dtvalidade) values (9208, 1, 1, 1, 0, 1, 1, 'x', '2024-05-01'), (9208, 1, 1, 1, 0, 2, 1, 'x', null)");
            try
            {
                using (var lConexao = new PelvivioConnection("Npgsql", Programa.ConnectionString))
                {
                    Assert.Equal(new DateTime(2024, 5, 1), new BLL.ValePedagio(lConexao).Select(9208, 1, 1, 1, 0, 1).DtValidade);
                    // Update is given only the key and SituacaoInterno. The result 6/x 1/x shows
                    // that situacaoadministradora was kept and that sequence 2 was left untouched.
                    BLL.ValePedagio.Update(lConexao, new Types.ValePedagio { Grupo = 9208, Empresa = 1, Filial = 1, Unidade = 1, DiferenciadorSequencia = 0, Sequencia = 1, SituacaoInterno = 6 });
                }
                using (var lBanco = new NpgsqlConnection(Programa.ConnectionString))
                {
                    lBanco.Open();
                    Assert.Equal("6/x 1/x", new NpgsqlCommand("select string_agg(situacaointerno || '/' || situacaoadministradora, ' ' order by sequencia) from valepedagio where grupo = 9208", lBanco).ExecuteScalar());
                }
            }
            finally
            {
                Programa.Sql("delete from valepedagio where grupo = 9208");
            }
        }

        [Fact]
        public void RotaDaGPSPamcary_ExtremosECaminhoDoVale()
        {
            Programa.Sql("delete from valepedagio where grupo = 9208; delete from trajeto where grupo = 9208");
            Programa.Sql("insert into trajeto (grupo, empresa, codigo, descricao) values (9208, 1, 1, 'Campinas-Rio')");
            Programa.Sql("insert into valepedagio (grupo, empresa, filial, unidade, diferenciadorsequencia, sequencia, trajeto, caminho, uforigem, cidadeorigem, ufdestino, cidadedestino) " +
                         "values (9208, 1, 1, 1, 0, 1, 1, 'BR-116', 'SP', 'CAMPINAS', 'RJ', 'RIO DE JANEIRO')");
            try
            {
                using (var lConexao = new PelvivioConnection("Npgsql", Programa.ConnectionString))
                {
                    // The route name comes from the trajeto description, while origin, destination
                    // and path come from the voucher row.
                    var lRota = new BLL.IntegracaoValePedagio.GPSPamcary(lConexao).GerarRouter(BLL.ValePedagio.SelectValePedagio(lConexao, 9208, 1, 1, 1, 0, 1));
                    Assert.Equal(new[] { "Campinas-Rio", "CAMPINAS", "SP", "RIO DE JANEIRO", "RJ", "BR-116" },
                                 new[] { lRota.RotaNome, lRota.OrigemCidade, lRota.OrigemUf, lRota.DestinoCidade, lRota.DestinoUf, lRota.Caminho });
                }
            }
            finally
            {
                Programa.Sql("delete from valepedagio where grupo = 9208; delete from trajeto where grupo = 9208");
            }
        }

        [Fact]
        public void SincronizarViagem_GravaOQueAAdministradoraInforma_NuloMantem_SemValeFalha()
        {
            Programa.Sql("delete from valepedagio where grupo = 9208");
            // The voucher starts with trip A, situation x and value 10.
            Programa.Sql("insert into valepedagio (grupo, empresa, filial, unidade, diferenciadorsequencia, sequencia, idviagemadministradora, situacaoadministradora, valoradministradora) values (9208, 1, 1, 1, 0, 1, 'A', 'x', 10)");
            try
            {
                using (var lConexao = new PelvivioConnection("Npgsql", Programa.ConnectionString))
                {
                    var lValePedagio = new BLL.ValePedagio(lConexao);
                    // Trip B and value 25.5 are written, and the null situation keeps x. The
                    // second call targets sequence 2, which has no voucher, so it reports Erro.
                    Assert.False(lValePedagio.FncValePedagioProcSincronizar(1, 9208, 1, 1, 1, 0, 1, "B", null, 25.5m).Erro);
                    Assert.True(lValePedagio.FncValePedagioProcSincronizar(1, 9208, 1, 1, 1, 0, 2, "B", "y", null).Erro);
                }
                using (var lBanco = new NpgsqlConnection(Programa.ConnectionString))
                {
                    lBanco.Open();
                    Assert.Equal("B/x/25.5", new NpgsqlCommand("select idviagemadministradora || '/' || situacaoadministradora || '/' || valoradministradora from valepedagio where grupo = 9208", lBanco).ExecuteScalar());
                }
            }
            finally
            {
                Programa.Sql("delete from valepedagio where grupo = 9208");
            }
        }
    }
}
