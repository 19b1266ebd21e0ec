/*
 * Drives the SolriRa risk-manager code (its BLL, DAL and Services classes) against the shared
 * database. Each test seeds rows in its own reserved key range, calls the code as the program
 * does, and deletes those rows in a finally block (usually also beforehand) so reruns start clean.
 * Tests that talk to a risk manager point the configured URL at a local responder from
 * MonisatResponde, which returns canned JSON, XML or SOAP bodies in order and records each path
 * asked. Stored results are then read back with Valor or the BLL selects. SolriRaWebServiceTests
 * works one level higher: it calls the published SolriRa.asmx operations over HTTP through the
 * Programa fixture and reads the Mensagem element of each reply.
 */
using System;
using System.Linq;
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
        /// <summary>
        /// Covers everything the first tests seed: requests 909100–909199, the origin cadastro, the
        /// cidade_parametro rows of country T9091, and manager 9091's city and state mappings.
        /// </summary>
        private const string Limpar = "delete from gerenciamentorisco where sequencia between 909100 and 909199; delete from cadastro where codigo = '90910000000191'; " +
            "delete from cidade_parametro where pais = 'T9091'; delete from gerenciadorarisco_cidade where idgerenciadorarisco = 9091; delete from gerenciadorarisco_estado where idgerenciadorarisco = 9091";

        /// <summary>
        /// Each call opens a new PelvivioConnection with the "Npgsql" provider name; the tests give
        /// every BLL, DAL or service object its own connection.
        /// </summary>
        private static PelvivioConnection Conexao()
        {
            return new PelvivioConnection("Npgsql", Programa.ConnectionString);
        }

        /// <summary>
        /// Reads a single value with a plain Npgsql connection, independent of the code under test;
        /// Convert.ToString turns a null or DBNull result into an empty string, so a missing row
        /// fails an Equal as "" rather than throwing.
        /// </summary>
        internal static string Valor(string pSql)
        {
            using (var lConexao = new Npgsql.NpgsqlConnection(Programa.ConnectionString))
            {
                lConexao.Open();
                using (var lComando = new Npgsql.NpgsqlCommand(pSql, lConexao))
                    return Convert.ToString(lComando.ExecuteScalar());
            }
        }

        [Fact]
        public void SelectGerenciamentoRisco_OrigemEACidadeEOEstadoDaParteDeOrigem()
        {
            // Cleans before seeding so keys left by an interrupted run do not collide with these
            // inserts.
            Programa.Sql(Limpar);
            Programa.Sql("insert into cadastro (codigo, pais, uf, cidade) values ('90910000000191', 'T9091', 'SC', 'ORIGEM 9091')");
            Programa.Sql("insert into cidade_parametro (pais, uf, cidade, codigoibge) values ('T9091', 'SC', 'ORIGEM 9091', 9091001)");
            // The mapping's description 'OUTRO NOME' differs from the cadastro city name; what it
            // shares with cidade_parametro is the IBGE code 9091001.
            Programa.Sql("insert into gerenciadorarisco_cidade (id, idgerenciadorarisco, codigocidade, codigoibge, descricao, uf) values (909101, 9091, 'C9091', 9091001, 'OUTRO NOME', 'SC')");
            // State SC maps to codigoestado 42, which the select is expected to return as the
            // string "42".
            Programa.Sql("insert into gerenciadorarisco_estado (id, idgerenciadorarisco, codigoestado, siglauf) values (909101, 9091, 42, 'SC')");
            // origemviagem holds the cadastro code, linking the request to the origin party seeded
            // above.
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
        public void SelectGerenciamentoRiscoTrajeto_TrajetoDaEmpresaSemSolicitacao()
        {
            // Deletes and inserts in one call; no gerenciamentorisco row is seeded, so the
            // description can come only from this trajeto row.
            Programa.Sql("delete from trajeto where grupo = 9091; insert into trajeto (grupo, empresa, codigo, descricao) values (9091, 1, 909101, 'TRAJETO 9091')");
            try
            {
                Assert.Equal("TRAJETO 9091", new BLL.GerenciamentoRisco(Conexao()).SelectGerenciamentoRiscoTrajeto(9091, 1, 1, 909101, 2, 0).Descricao);
            }
            finally
            {
                Programa.Sql("delete from trajeto where grupo = 9091");
            }
        }

        [Fact]
        public void ApisulDocumento_NumeroDaSMPGuardadoNaUltimaSolicitacao_CancelamentoSemEnvioRecusado()
        {
            Programa.Sql(Limpar);
            // Two requests, 909102 and 909103, point at the same origin document (type 6, grupo
            // 9091, number 9091); 909103 is the later one.
            Programa.Sql(@"insert into gerenciamentorisco (sequencia, tipodocumentoorigem, grupodocumentoorigem, empresadocumentoorigem, filialdocumentoorigem, unidadedocumentoorigem,
                           diferenciadornumerodocumentoorigem, seriedocumentoorigem, numerosequenciadocumentoorigem) values (909102, 6, 9091, 1, 1, 1, 0, 1, 9091), (909103, 6, 9091, 1, 1, 1, 0, 1, 9091)");
            try
            {
                var lSolriRa = new BLL.SolriRa.SolriRa(Conexao());
                // With no SMP number recorded yet, loading the cancellation for the document
                // throws.
                Assert.Throws<Exception>(() => lSolriRa.CarregaDocCancelamento200(9091, 1, 1, 1, 0, 1, 9091));
                string lArquivo;
                // The refusal appears as exactly one child log entry; lArquivo is an out parameter
                // filled by the call.
                Assert.Single(BLL.SolriRa.SolriRa.GeraArquivoCancelamento(Conexao(), 1, out lArquivo, Types.SolriRa.Enums.GerenciadoraRisco.Apisul, Types.Enums.TipoDocumento.CTe, 9091, 1, 1, 1, 0, 1, 9091, 1).ChildLog);

                // Records SMP number 123 and year 2026 for the document; after this the same
                // document loads.
                BLL.SolriRa.SolriRa.RetornoInsereSMP200(Conexao(), 123, 2026, 9091, 1, 1, 1, 0, 1, 9091);
                Types.SolriRa.Apisul.CancelaSMPModeloIntegracao lCancela = lSolriRa.CarregaDocCancelamento200(9091, 1, 1, 1, 0, 1, 9091);
                Assert.Equal(123, lCancela.NumeroSMP);
                Assert.Equal(2026, lCancela.AnoSMP);
                // Loading by sequence still throws for the older request 909102, while the
                // document lookup above succeeded, consistent with the number being kept on the
                // latest request.
                Assert.Throws<Exception>(() => lSolriRa.CarregaDocCancelamento200(909102));
                // Once the SMP is known, the cancellation produces no child log entry and the
                // generated file carries the number in NU_SMP.
                Assert.Empty(BLL.SolriRa.SolriRa.GeraArquivoCancelamento(Conexao(), 1, out lArquivo, Types.SolriRa.Enums.GerenciadoraRisco.Apisul, Types.Enums.TipoDocumento.CTe, 9091, 1, 1, 1, 0, 1, 9091, 1).ChildLog);
                Assert.Contains("<NU_SMP>123</NU_SMP>", lArquivo);
                // Same document with number 9092 has no request at all, so it throws.
                Assert.Throws<Exception>(() => lSolriRa.CarregaDocCancelamento200(9091, 1, 1, 1, 0, 1, 9092));
            }
            finally
            {
                Programa.Sql(Limpar);
            }
        }

        /// <summary>Answers each POST on 127.0.0.1 with the next of the given bodies (the risk manager's JSON replies, or its SOAP ones) and keeps the paths asked.</summary>
        internal static string MonisatResponde(System.Collections.Generic.List<string> pCaminhos, params string[] pRespostas)
        {
            // The callback runs for each request and appends its URL path, letting a test check
            // which endpoints were called and in what order; the returned string is the
            // responder's base URL, which tests trim of a trailing slash or store as is.
            return Programa.Responde(r => pCaminhos.Add(r.Url.AbsolutePath), pRespostas);
        }

        [Fact]
        public void MonisatImportarLista_LinhasGravadasPeloCodigoDaGerenciadora_RejeicaoComInconformidades()
        {
            // Rows are keyed by the manager's route and operation codes from the canned replies.
            const string lLimpar = "delete from gerenciadorarisco_rota where codigorotagerenciadora = '909150'; delete from gerenciadorarisco_tipooperacao where codigotipooperacaogerenciadorarisco = 'T9091OP'";
            Programa.Sql(lLimpar);
            var lCaminhos = new System.Collections.Generic.List<string>();
            // Replies are consumed in call order: routes, operations, routes again with the same
            // IDROUTE and a new name, then an error with an inconformidade array. The status is
            // "success" in one reply and "SUCCESS" in another.
            string lUrl = MonisatResponde(lCaminhos,
                "{\"status\":\"success\",\"error\":\"\",\"return\":[{\"IDROUTE\":909150,\"NOME\":\"ROTA 9091\"}]}",
                "{\"status\":\"SUCCESS\",\"return\":[{\"ID\":\"T9091OP\",\"NOME\":\"OPERACAO 9091\"}]}",
                "{\"status\":\"success\",\"return\":[{\"IDROUTE\":909150,\"NOME\":\"ROTA 9091 NOVA\"}]}",
                "{\"status\":\"error\",\"return\":\"\",\"error\":{\"msg\":\"login invalido\",\"inconformidade\":[\"usuario\",\"senha\"]}}");
            // Only the URL and credentials are set; the recorded paths show the code appending
            // "/ws/<list>.php" to this URL.
            var lConfiguracao = new Types.SolriRa.Configuracao { LoginWS = new Types.SolriRa.Configuracao_LoginWS { URL = lUrl.TrimEnd('/'), Usuario = "u9091", Senha = "s9091" } };
            try
            {
                var lMonisat = new DrateVio.Virtual.Services.SolriRa.Monisat(Conexao());
                Assert.Equal(Types.SolriRa.Enums.SituacaoEnvio.Sucesso, lMonisat.ImportarLista(lConfiguracao, 9091, 1, "listarRotas").SituacaoEnvio);
                Assert.Equal(Types.SolriRa.Enums.SituacaoEnvio.Sucesso, lMonisat.ImportarLista(lConfiguracao, 9091, 1, "listarOperacao").SituacaoEnvio);
                // The second route import reuses IDROUTE 909150.
                Assert.Equal(Types.SolriRa.Enums.SituacaoEnvio.Sucesso, lMonisat.ImportarLista(lConfiguracao, 9091, 1, "listarRotas").SituacaoEnvio);
                // Count 1 with the new description shows the repeated import updated the existing
                // route instead of adding one. The filter uses the Monisat enum value, not the
                // 9091 passed in.
                Assert.Equal("1 ROTA 9091 NOVA", Valor("select count(*) || ' ' || max(descricao) from gerenciadorarisco_rota where codigorotagerenciadora = '909150' and idgerenciadorarisco = " + (int)Types.SolriRa.Enums.GerenciadoraRisco.Monisat));
                Assert.Equal("OPERACAO 9091", Valor("select descricao from gerenciadorarisco_tipooperacao where codigotipooperacaogerenciadorarisco = 'T9091OP'"));

                Types.SolriRa.RetornoWSDrateVio lRejeicao = lMonisat.ImportarLista(lConfiguracao, 9091, 1, "listarCidade");
                Assert.Equal(Types.SolriRa.Enums.SituacaoEnvio.Falha, lRejeicao.SituacaoEnvio);
                // The rejection message is the prefix plus error.msg, then each inconformidade
                // entry on its own line.
                Assert.Equal("Rejeitado pela gerenciadora de risco: login invalido" + Environment.NewLine + "usuario" + Environment.NewLine + "senha", lRejeicao.Mensagem);
                // One path per ImportarLista call, named after the list argument.
                Assert.Equal(new[] { "/ws/listarRotas.php", "/ws/listarOperacao.php", "/ws/listarRotas.php", "/ws/listarCidade.php" }, lCaminhos);
            }
            finally
            {
                Programa.Sql(lLimpar);
            }
        }

        [Fact]
        public void RasterImportarRota_SucessoComAsRotasGravadas()
        {
            const string lLimpar = "delete from gerenciadorarisco_rota where codigorotagerenciadora = '909160'";
            Programa.Sql(lLimpar);
            // The route sits in a Rota element nested inside another Rota inside Rotas.
            string lUrl = MonisatResponde(new System.Collections.Generic.List<string>(),
                "<retRotas><CodErro>0</CodErro><Rotas><Rota><Rota><Codigo>909160</Codigo><Descricao>ROTA 9091</Descricao></Rota></Rota></Rotas></retRotas>");
            var lConfiguracao = new Types.SolriRa.Configuracao { LoginWS = new Types.SolriRa.Configuracao_LoginWS { URL = lUrl.TrimEnd('/'), Usuario = "u9091", Senha = "s9091" } };
            try
            {
                var lRaster = new DrateVio.Virtual.Services.SolriRa.Raster(Conexao());
                Assert.Equal(Types.SolriRa.Enums.SituacaoEnvio.Sucesso, lRaster.ImportarRota(lConfiguracao, 9091, 1).SituacaoEnvio);
                // The route is expected under idgerenciadorarisco 4, not under the 9091 passed to
                // ImportarRota.
                Assert.Equal("ROTA 9091", Valor("select descricao from gerenciadorarisco_rota where codigorotagerenciadora = '909160' and idgerenciadorarisco = 4"));
            }
            finally
            {
                Programa.Sql(lLimpar);
            }
        }

        /// <summary>
        /// Range 909200–909299 and grupo 9092 cover the manifest, configuration and web-service
        /// tests.
        /// </summary>
        private const string LimparRisco = "delete from gerenciamentorisco where sequencia between 909200 and 909299; delete from manifesto where grupo = 9092; " +
            "delete from gerenciadorarisco_configuracao where id between 909200 and 909299; delete from manutencao.gerardocumentoautomatico_pregerenciamentorisco where id between 909200 and 909299";

        [Fact]
        public void Manifestos_MarcadosDoUsuarioComAUltimaSolicitacaoDoDUV_GerenciadoraELayoutDaConfiguracao()
        {
            Programa.Sql(LimparRisco);
            // The configuration for grupo 9092, empresa 1 and manager id 1 is where the asserted
            // manager and layout are read from.
            Programa.Sql("insert into gerenciadorarisco_configuracao (id, grupo, empresa, idgerenciadorarisco, versaolayout) values (909201, 9092, 1, 1, 1)");
            // Manifests 1 and 3 are marked by user 77; manifest 2 is marked by user 78.
            Programa.Sql("insert into manifesto (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, usuariomark) values " +
                "(9092, 1, 1, 1, 0, 1, 1, 77), (9092, 1, 1, 1, 0, 1, 2, 78), (9092, 1, 1, 1, 0, 1, 3, 77)");
            // Manifest 1 has two type-8 requests (909201 with situacao 6, 909202 with 0), manifest
            // 2 has 909203, and number 3 has only a type-6 request (909204).
            Programa.Sql(@"insert into gerenciamentorisco (sequencia, tipodocumentoorigem, grupodocumentoorigem, empresadocumentoorigem, filialdocumentoorigem, unidadedocumentoorigem,
                           diferenciadornumerodocumentoorigem, seriedocumentoorigem, numerosequenciadocumentoorigem, idgerenciadorarisco, situacao) values
                           (909201, 8, 9092, 1, 1, 1, 0, 1, 1, 1, 6), (909202, 8, 9092, 1, 1, 1, 0, 1, 1, 1, 0), (909203, 8, 9092, 1, 1, 1, 0, 1, 2, 1, 0), (909204, 6, 9092, 1, 1, 1, 0, 1, 3, 1, 0)");
            try
            {
                var lSolriRa = new BLL.SolriRa.SolriRa(Conexao());
                // Only manifest 1 comes back for user 77: manifest 3 is marked too, but its only
                // request has the other document type. For manifest 1, the later 909202 is chosen
                // over 909201.
                Types.SolriRa.DUVResumido lMarcado = Assert.Single(lSolriRa.CarregaManifestosMarcadosPK(9092, 1, 1, 1, 77));
                Assert.Equal(909202, lMarcado.SequenciaGR);
                Assert.Equal(1, lMarcado.NumeroSequencia);
                Assert.Equal(Types.SolriRa.Enums.GerenciadoraRisco.Apisul, lMarcado.GerenciadoraRisco);
                Assert.Equal(Types.SolriRa.Enums.VersaoLayout.v2_00, lMarcado.VersaoLayout);
                // Looking up manifest 2 directly ignores the marking user and returns its request
                // 909203.
                Assert.Equal(909203, Assert.Single(lSolriRa.CarregaManifestoPK(9092, 1, 1, 1, 0, 1, 2)).SequenciaGR);
                Assert.Empty(lSolriRa.CarregaManifestoPK(9092, 1, 1, 1, 0, 1, 3));
                // Loading by sequence yields the same manager and layout as the manifest lookup.
                Types.SolriRa.DUVResumido lSolicitacao = lSolriRa.CarregarGerenciamentoRisco(909203);
                Assert.Equal(Types.SolriRa.Enums.GerenciadoraRisco.Apisul, lSolicitacao.GerenciadoraRisco);
                Assert.Equal(Types.SolriRa.Enums.VersaoLayout.v2_00, lSolicitacao.VersaoLayout);

                Types.SolriRa.Configuracao lConfiguracao = new DrateVio.Virtual.DAL.SolriRa.SolriRa(Conexao()).ObterConfiguracaoByGerenciadora(9092, 1, 1);
                Assert.Equal(Types.SolriRa.Enums.GerenciadoraRisco.Apisul, lConfiguracao.GerenciadoraRisco);
                // No configuration exists for manager id 4 in this grupo and empresa, so the DAL
                // returns null rather than throwing.
                Assert.Null(new DrateVio.Virtual.DAL.SolriRa.SolriRa(Conexao()).ObterConfiguracaoByGerenciadora(9092, 1, 4));
            }
            finally
            {
                Programa.Sql(LimparRisco);
            }
        }

        [Fact]
        public void TrafegusViagem_AceitaGravaOCodigo_RejeicaoEmListaOuValorGravaOMotivo()
        {
            Programa.Sql(LimparRisco);
            // Only sequencia and situacao are seeded; the reply processing updates this row.
            Programa.Sql("insert into gerenciamentorisco (sequencia, situacao) values (909205, 0)");
            try
            {
                var lTrafegus = new DrateVio.Virtual.Services.SolriRa.Trafegus(Conexao());
                // Only the sequence is set, and it is enough for the processing to locate the row.
                var lGR = new Types.SolriRa.GerenciamentoRiscoSelectRetorno { Sequencia = 909205 };
                // A "sucesso" array stores cod_viagem as numerogerenciamentorisco; the check
                // filters on situacao 5, so the row must have been moved to that value or Valor
                // returns "".
                var lRetorno = lTrafegus.ProcessarRetornoEnviarViagem(new DrateVio.Virtual.Services.SolriRa.Trafegus.retornoWSTrafegus { xmlRetorno = "{\"sucesso\":[{\"status\":\"OK\",\"cod_viagem\":\"TV-1\"}]}" }, lGR, new System.Collections.Generic.List<string>());
                Assert.Equal(Types.SolriRa.Enums.SituacaoEnvio.Sucesso, lRetorno.SituacaoEnvio);
                Assert.Equal("TV-1", Valor("select numerogerenciamentorisco from gerenciamentorisco where sequencia = 909205 and situacao = 5"));

                // An "error" array is a rejection: the returned message carries the error's text
                // plus the messages already gathered in the list passed in, and the stored message
                // mentions the field, with situacao 6.
                lRetorno = lTrafegus.ProcessarRetornoEnviarViagem(new DrateVio.Virtual.Services.SolriRa.Trafegus.retornoWSTrafegus { xmlRetorno = "{\"error\":[{\"cod\":\"12\",\"campo\":\"placa\",\"valor\":\"X\",\"mensagem\":\"invalida\"}]}" }, lGR, new System.Collections.Generic.List<string> { "[CADASTRO MOTORISTA]: m" });
                Assert.Equal(Types.SolriRa.Enums.SituacaoEnvio.Falha, lRetorno.SituacaoEnvio);
                Assert.Contains("invalida", lRetorno.Mensagem);
                Assert.Contains("[CADASTRO MOTORISTA]: m", lRetorno.Mensagem);
                Assert.Contains("placa", Valor("select mensagemretornogerenciadorarisco from gerenciamentorisco where sequencia = 909205 and situacao = 6"));

                // "error" may also be a plain string, which still reaches the message.
                lRetorno = lTrafegus.ProcessarRetornoEnviarViagem(new DrateVio.Virtual.Services.SolriRa.Trafegus.retornoWSTrafegus { xmlRetorno = "{\"error\":\"Token expirado\"}" }, lGR, new System.Collections.Generic.List<string>());
                Assert.Contains("Token expirado", lRetorno.Mensagem);
            }
            finally
            {
                Programa.Sql(LimparRisco);
            }
        }

        #region OpenTech e Raster (gerenciadora 9095, solicitações e pré-solicitações 909500-909599)
        /// <summary>
        /// Clears every table the OpenTech and Raster tests touch, by the 9095 id range or by the
        /// '9095…' code prefix.
        /// </summary>
        private const string LimparOpenTechRaster = "delete from gerenciamentorisco where sequencia between 909500 and 909599; delete from gerenciamentorisco_entrega where sequencia between 909500 and 909599; " +
            "delete from gerenciamentorisco_produto where sequencia between 909500 and 909599; delete from gerenciadorarisco_produto where id between 909500 and 909599; " +
            "delete from gerenciadorarisco_pais where id between 909500 and 909599; delete from cadastro where codigo like '9095000000%'; " +
            "delete from manutencao.gerardocumentoautomatico_pregerenciamentorisco where id between 909500 and 909599; " +
            "delete from manutencao.gerardocumentoautomatico_pregerenciamentorisco_aviso where idpregerenciamentorisco between 909500 and 909599; " +
            "delete from gerenciadorarisco_alerta where codigoexterno like '9095%'; delete from cadastro_contato where codigo like '9095000000%'; " +
            "delete from gerenciadorarisco_tiporelacionamento where id between 909500 and 909599";

        [Fact]
        public void OpenTechAutorizacaoEmbarque_ProdutosSomadosPorCodigo_UmDocumentoPorEntregaComSuasNotas_ProdutoSemCodigoRecusado()
        {
            Programa.Sql(LimparOpenTechRaster);
            Programa.Sql("insert into gerenciadorarisco_pais (id, idgerenciadorarisco, codigopaisgerenciadora, siglapaisgerenciadora, descricao) values (909501, 9095, '1', 'BR', 'BRASIL')");
            // Product ids 909501 and 909502 map to the manager's product codes 31 and 32.
            Programa.Sql("insert into gerenciadorarisco_produto (id, idgerenciadorarisco, codigoprodutogerenciadora) values (909501, 9095, '31'), (909502, 9095, '32')");
            Programa.Sql("insert into cadastro (codigo, razaosocial) values ('90950000000101', 'CLIENTE UM'), ('90950000000102', 'CLIENTE DOIS')");
            Programa.Sql("insert into gerenciamentorisco (sequencia, idgerenciadorarisco, veiculo) values (909501, 9095, 'TST9095')");
            // Two deliveries, one per client, in item order.
            Programa.Sql("insert into gerenciamentorisco_entrega (sequencia, item, cnpjcpfcodigocliente, valortotalmercadoria) values (909501, 1, '90950000000101', 100), (909501, 2, '90950000000102', 50)");
            // Delivery 1 has two items of product 909501 on notes 11 and 12 (60 + 40); delivery 2
            // has one item of 909502 on note 13 (50).
            Programa.Sql(@"insert into gerenciamentorisco_produto (sequencia, item, itementrega, cnpjcpfcodigocliente, numeronotafiscal, idproduto, valorproduto) values
                           (909501, 1, 1, '90950000000101', 11, 909501, 60), (909501, 2, 1, '90950000000101', 12, 909501, 40), (909501, 3, 2, '90950000000102', 13, 909502, 50)");
            try
            {
                var lConfiguracao = new Types.SolriRa.Configuracao { LoginWS = new Types.SolriRa.Configuracao_LoginWS { ChaveOpenTech = "K9095", CodigoPasOpentech = 7, CodigoClienteOpentech = 8 } };
                var lBuilder = new BLL.SolriRa.OpenTech.AutorizacaoEmbarque(Conexao());
                Types.SolriRa.OpenTech.AutorizacaoEmbarque lAE = lBuilder.GerarAutorizacaoEmbarque(lConfiguracao, new BLL.GerenciamentoRisco(Conexao()).SelectGerenciamentoRisco(909501));
                Assert.Equal("K9095", lAE.ChaveAcesso);
                Assert.Equal(1, lAE.CdPaisOrigemCavalo);
                // Product values are summed per manager code across deliveries: 31 gets 60 + 40 =
                // 100, 32 gets 50.
                Assert.Equal(new[] { "31:100", "32:50" }, lAE.produtos.Select(p => p.cdprod + ":" + p.valor.ToString("0")).OrderBy(x => x).ToArray());
                Assert.Equal(new[] { "CLIENTE UM", "CLIENTE DOIS" }, lAE.documentos.Select(d => d.dsNome).ToArray());
                // Each document carries its delivery's notes; the first has 11 and 12, yet its two
                // items collapse into a single product 31.
                Assert.Equal(new[] { "11", "12" }, lAE.documentos[0].nfs.Select(n => n.dsNF).ToArray());
                Assert.Equal(31, lAE.documentos[0].produtos.Single().cdprod);
                // The second delivery's product hangs under its single note 13.
                Assert.Equal(32, lAE.documentos[1].nfs.Single().produtos.Single().cdprod);

                // Product 909509 has no gerenciadorarisco_produto mapping, so the next build
                // throws.
                Programa.Sql("insert into gerenciamentorisco_produto (sequencia, item, itementrega, cnpjcpfcodigocliente, numeronotafiscal, idproduto, valorproduto) values (909501, 4, 2, '90950000000102', 13, 909509, 5)");
                Assert.Throws<Exception>(() => lBuilder.GerarAutorizacaoEmbarque(lConfiguracao, new BLL.GerenciamentoRisco(Conexao()).SelectGerenciamentoRisco(909501)));
            }
            finally
            {
                Programa.Sql(LimparOpenTechRaster);
            }
        }

        [Fact]
        public void OpenTechCadastroMotorista_ContatosDoCadastroSaoAsReferencias_SemContatoNenhuma()
        {
            Programa.Sql(LimparOpenTechRaster);
            Programa.Sql("insert into cadastro (codigo, razaosocial) values ('90950000000201', 'MOTORISTA 9095'), ('90950000000202', 'MOTORISTA SEM CONTATO')");
            Programa.Sql("insert into gerenciadorarisco_tiporelacionamento (id, idgerenciadorarisco, codigotiporelacionamento, descricao) values (909501, 9095, '3', 'IRMAO')");
            // Contacts are inserted with item 2 first. 'irmao' is lower case while the mapping
            // says 'IRMAO', and 'AMIGO' has no mapping.
            Programa.Sql("insert into cadastro_contato (codigo, item, nome, relacionamento, dddfone, fonesemddd) values ('90950000000201', 2, 'SEGUNDO', 'AMIGO', '48', '2222'), ('90950000000201', 1, 'PRIMEIRO', 'irmao', '47', '1111')");
            try
            {
                var lConfiguracao = new Types.SolriRa.Configuracao { LoginWS = new Types.SolriRa.Configuracao_LoginWS { ChaveOpenTech = "K9095" } };
                var lBuilder = new BLL.SolriRa.OpenTech.CadastroMotorista(Conexao());
                Types.SolriRa.OpenTech.CadastroMotoristaCompleto lCadastro = lBuilder.GerarCadastroMotorista(lConfiguracao, 9095, 1, 9095, "90950000000201");
                Assert.Equal("MOTORISTA 9095", lCadastro.cadastroMotRapido.StrDpNome);
                // References come out in item order; 'irmao' maps to 3 despite the case
                // difference, the unmapped 'AMIGO' gets 0, and DDD and phone are concatenated,
                // e.g. "47" + "1111".
                Assert.Equal(new[] { "PRIMEIRO 3 471111", "SEGUNDO 0 482222" }, lCadastro.Referencias.Select(r => r.strNome + " " + r.numTpRelacionamento + " " + r.strDDD1 + r.strFone1).ToArray());
                // A driver without contacts gets a null Referencias, not an empty list.
                Assert.Null(lBuilder.GerarCadastroMotorista(lConfiguracao, 9095, 1, 9095, "90950000000202").Referencias);
                // A cadastro code with no row throws.
                Assert.Throws<Exception>(() => lBuilder.GerarCadastroMotorista(lConfiguracao, 9095, 1, 9095, "90950000000299"));
            }
            finally
            {
                Programa.Sql(LimparOpenTechRaster);
            }
        }

        [Fact]
        public void RasterRetornoPreSM_AlertaBloqueanteDecideASituacao_AvisosDoUltimoRetorno_RecusaLimpaONumero()
        {
            Programa.Sql(LimparOpenTechRaster);
            Programa.Sql("insert into manutencao.gerardocumentoautomatico_pregerenciamentorisco (id, grupo, empresa, idgerenciadorarisco, veiculo) values (909501, 9095, 1, 4, 'TST9095')");
            // Alert 90951 is already known with acaopregerenciamentorisco 1; 90952 is not in the
            // table yet.
            Programa.Sql("insert into gerenciadorarisco_alerta (id, idgerenciadorarisco, codigoexterno, descricao, acaopregerenciamentorisco, dtinc) values (909501, 4, '90951', 'BLOQUEIA', 1, now())");
            // {0} in the first template receives one or more alerts built from the second.
            const string lAlertas = "<retPreSM><CodErro>0</CodErro><PreSM><Codigo>777</Codigo><Inconsistencias><Inconsistencia>{0}</Inconsistencia></Inconsistencias></PreSM></retPreSM>";
            const string lAlerta = "<SetPreSMInconsistencia><CodAlerta>{0}</CodAlerta><Descricao>ALERTA {0}</Descricao></SetPreSMInconsistencia>";
            try
            {
                var lRaster = new DrateVio.Virtual.Services.SolriRa.Raster(Conexao());
                var lPreGR = new BLL.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco(Conexao());
                Types.SolriRa.PreGerenciamentoRiscoSelectRetorno lSelect = lPreGR.SelectPreGerenciamentoRisco(909501);
                // Every call reuses the same select result, an empty configuration and a fresh
                // message list; only the reply XML varies.
                Func<string, Types.SolriRa.RetornoWSDrateVio> lProcessar = x => lRaster.ProcessarRetornoPreGerenciamentoRisco(new Types.SolriRa.Configuracao(),
                    new DrateVio.Virtual.Services.SolriRa.Raster.retornoWSRaster { xmlRetorno = x }, lSelect, new System.Collections.Generic.List<string>());

                // With the known alert 90951 present, situacao becomes 5 and Codigo 777 is saved
                // as the pre-request number; the unknown 90952 is registered with action 2.
                lProcessar(string.Format(lAlertas, string.Format(lAlerta, 90951) + string.Format(lAlerta, 90952)));
                Assert.Equal(5, lPreGR.Select(909501).Situacao);
                Assert.Equal("777", lPreGR.Select(909501).NumeroPreGerenciamentoRisco);
                Assert.Equal(2, new BLL.GerenciadoraRisco_Alerta(Conexao()).Select("90952", 4).AcaoPreGerenciamentoRisco);

                // A reply with only 90952 gives situacao 3, and a single aviso remains, the one
                // from this latest reply.
                lProcessar(string.Format(lAlertas, string.Format(lAlerta, 90952)));
                Assert.Equal(3, lPreGR.Select(909501).Situacao);
                Assert.Single(new BLL.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco_Aviso(Conexao()).SelectByPreGerenciamentoRisco(909501));

                // CodErro 139 moves the row to situacao 1 and clears the saved number.
                lProcessar("<retPreSM><CodErro>139</CodErro><MsgErro>JA EXISTE</MsgErro></retPreSM>");
                Assert.Equal(1, lPreGR.Select(909501).Situacao);
                Assert.Null(lPreGR.Select(909501).NumeroPreGerenciamentoRisco);
                // An id with no row yields a result flagged Erro instead of an exception.
                Assert.True(lPreGR.SelectPreGerenciamentoRisco(909599).Erro);
            }
            finally
            {
                Programa.Sql(LimparOpenTechRaster);
            }
        }
        #endregion
    }

    /// <summary>The SolriRa web service (001 SolriRa.cs) as the started program publishes it.</summary>
    [Collection("Programa")]
    public class SolriRaWebServiceTests
    {
        /// <summary>
        /// The fixture instance is kept for its HTTP helpers Get and Operacoes; Sql and
        /// ConnectionString are static.
        /// </summary>
        private readonly Programa programa;

        public SolriRaWebServiceTests(Programa pPrograma)
        {
            programa = pPrograma;
        }

        private string Mensagem(string pCaminho)
        {
            // Reads the Mensagem element in the "DrateVio" namespace; a reply without it makes
            // Element return null and .Value throw.
            return programa.Get("SolriRa.asmx/" + pCaminho).Root.Element(System.Xml.Linq.XName.Get("Mensagem", "DrateVio")).Value;
        }

        [Fact]
        public void PreGerenciamentoRiscoInexistenteOuCanceladoRecusado_ValidoSegueParaAGerenciadoraDaConfiguracao()
        {
            const string lLimpar = "delete from manutencao.gerardocumentoautomatico_pregerenciamentorisco where id between 909200 and 909299; delete from gerenciadorarisco_configuracao where id = 909211";
            Programa.Sql(lLimpar);
            // The configuration is for grupo 9092, empresa 2, manager id 1; id 909211 is reused in
            // the pre-request table, which is a separate key.
            Programa.Sql("insert into gerenciadorarisco_configuracao (id, grupo, empresa, idgerenciadorarisco) values (909211, 9092, 2, 1)");
            // 909211 is cancelled (dtcancelamento set) and 909212 is not.
            Programa.Sql("insert into manutencao.gerardocumentoautomatico_pregerenciamentorisco (id, grupo, empresa, idgerenciadorarisco, dtcancelamento) values " +
                "(909211, 9092, 2, 1, now()), (909212, 9092, 2, 1, null)");
            try
            {
                // 909299 was never inserted.
                Assert.Equal("Pré-Gerenciamento de Risco não encontrado.", Mensagem("EnviarPreGerenciamentoRisco?pID=909299"));
                Assert.Equal("Pré-Gerenciamento de Risco cancelado/rejeitado não pode ser enviado.", Mensagem("EnviarPreGerenciamentoRisco?pID=909211"));
                // The valid pre-request passes both checks and reaches the manager from its
                // configuration, whose answer is the not-homologated message.
                Assert.Equal("Gerenciadora não homologada.", Mensagem("EnviarPreGerenciamentoRisco?pID=909212"));
            }
            finally
            {
                Programa.Sql(lLimpar);
            }
        }

        [Fact]
        public void RasterDaConfiguracao_CidadesImportadasComId_XmlDaImpressaoGuardado_ResultadoDaPesquisaDoVeiculoLido()
        {
            const string lLimpar = "delete from gerenciadorarisco_configuracao where id = 909221; delete from gerenciadorarisco_urlwebservice where id = 909221; " +
                "delete from gerenciamentorisco where sequencia = 909221; delete from gerenciamentorisco_xml where sequencia = 909221; delete from gerenciadorarisco_cidade where codigocidade like 'R9092%'";
            Programa.Sql(lLimpar);
            // Replies in call order: the city table, two print replies, then the vehicle research
            // result.
            string lUrl = SolriRaTests.MonisatResponde(new System.Collections.Generic.List<string>(),
                "<retTabela><Linhas><Linha><retTabelaLinha><Codigo>R9092A</Codigo><Descricao>A</Descricao></retTabelaLinha><retTabelaLinha><Codigo>R9092B</Codigo><Descricao>B</Descricao></retTabelaLinha></Linha></Linhas></retTabela>",
                "<retImpressaoSM><CodErro>0</CodErro><URL>http://127.0.0.1/sm.pdf</URL></retImpressaoSM>", "<retImpressaoSM><CodErro>0</CodErro><URL>http://127.0.0.1/sm2.pdf</URL></retImpressaoSM>",
                "<retResultadoPesquisaConsulta><CodErro>0</CodErro><Situacao>AD</Situacao></retResultadoPesquisaConsulta>");
            // The configuration for grupo 9092, empresa 3 uses manager id 4, whose responder URL
            // is stored below as urlhomologacao.
            Programa.Sql("insert into gerenciadorarisco_configuracao (id, grupo, empresa, idgerenciadorarisco, ambienteintegracao) values (909221, 9092, 3, 4, 2)");
            Programa.Sql("insert into gerenciadorarisco_urlwebservice (id, idgerenciadorarisco, urlhomologacao) values (909221, 4, '" + lUrl.TrimEnd('/') + "')");
            // A request already with situacao 5 and number '1' exists for the print downloads.
            Programa.Sql("insert into gerenciamentorisco (sequencia, grupodocumentoorigem, empresadocumentoorigem, idgerenciadorarisco, situacao, numerogerenciamentorisco) values (909221, 9092, 3, 4, 5, '1')");
            try
            {
                Assert.Equal("Sucesso", Mensagem("ImportarCidades?pGrupo=9092&pEmpresa=3&pIdGerenciadoraRisco=4"));
                // Two distinct ids show each imported city received its own id.
                Assert.Equal("2", SolriRaTests.Valor("select count(distinct id) from gerenciadorarisco_cidade where codigocidade like 'R9092%'"));
                programa.Get("SolriRa.asmx/DownloadImpressaoGerenciamentoRisco?pSequenciaGR=909221");
                // The first download stores the raw reply XML for the request.
                Assert.Equal("<retImpressaoSM><CodErro>0</CodErro><URL>http://127.0.0.1/sm.pdf</URL></retImpressaoSM>", SolriRaTests.Valor("select xmlretorno from gerenciamentorisco_xml where sequencia = 909221"));
                programa.Get("SolriRa.asmx/DownloadImpressaoGerenciamentoRisco?pSequenciaGR=909221");
                // string_agg joins every stored row, so the check holds whether the second reply
                // replaced the first or was added beside it.
                Assert.Contains("sm2.pdf", SolriRaTests.Valor("select string_agg(xmlretorno, ' ') from gerenciamentorisco_xml where sequencia = 909221"));
                // The situation code AD is expanded to "AD - Adequado ao Risco" at the end of the
                // message.
                Assert.EndsWith("AD - Adequado ao Risco", Mensagem("ConsultarResultadoPesquisaVeiculo?pGrupo=9092&pEmpresa=3&pIdGR=4&pPlaca=TST9092&pCodigoUsuario=1"));
            }
            finally
            {
                Programa.Sql(lLimpar);
            }
        }

        [Fact]
        public void AtlasConnectDaConfiguracao_ImportarTipoEndereco_RespostaCodificadaLidaEGravada()
        {
            const string lLimpar = "delete from gerenciadorarisco_configuracao where id = 909222; delete from gerenciadorarisco_urlwebservice where id = 909222; " +
                "delete from gerenciadorarisco_tipoendereco where codigoexterno = 'T9092'";
            Programa.Sql(lLimpar);
            // An RPC-encoded SOAP envelope whose dados array holds one Logradouro with codigo
            // T9092.
            string lUrl = SolriRaTests.MonisatResponde(new System.Collections.Generic.List<string>(), "<?xml version=\"1.0\"?><E:Envelope xmlns:E=\"http://schemas.xmlsoap.org/soap/envelope/\" " +
                "xmlns:C=\"http://schemas.xmlsoap.org/soap/encoding/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:a=\"http://connect.atlasgr.com.br/soap/Atlas\" E:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\">" +
                "<E:Body><r:getLogradouroResponse xmlns:r=\"http://connect.atlasgr.com.br/portalatlas/ui/V2/atlas.php\"><return xsi:type=\"a:LogradourosResponse\"><responseCode>200</responseCode>" +
                "<dados xsi:type=\"C:Array\" C:arrayType=\"a:Logradouro[1]\"><item xsi:type=\"a:Logradouro\"><codigo>T9092</codigo><nome>RUA 9092</nome></item></dados></return></r:getLogradouroResponse></E:Body></E:Envelope>");
            Programa.Sql("insert into gerenciadorarisco_configuracao (id, grupo, empresa, idgerenciadorarisco, ambienteintegracao, usuariogerenciadorarisco, codigocliente) values (909222, 9092, 3, 7, 2, '2', 1)");
            // The URL is stored untrimmed here, unlike the Raster test.
            Programa.Sql("insert into gerenciadorarisco_urlwebservice (id, idgerenciadorarisco, urlhomologacao) values (909222, 7, '" + lUrl + "')");
            try
            {
                // This operation answers "Sucesso!" with an exclamation mark, unlike
                // ImportarCidades' "Sucesso".
                Assert.Equal("Sucesso!", Mensagem("ImportarTipoEndereco?pGrupo=9092&pEmpresa=3&pIdGerenciadoraRIsco=7"));
                Assert.Equal("RUA 9092", SolriRaTests.Valor("select descricao from gerenciadorarisco_tipoendereco where codigoexterno = 'T9092' and idgerenciadorarisco = 7"));
            }
            finally
            {
                Programa.Sql(lLimpar);
            }
        }

        [Fact]
        public void MonytorConsultarStatus_SituacaoDaRespostaLidaEGravada()
        {
            const string lLimpar = "delete from gerenciadorarisco_configuracao where id = 909223; delete from gerenciadorarisco_urlwebservice where id = 909223; delete from gerenciamentorisco where sequencia = 909223";
            Programa.Sql(lLimpar);
            // GetStatusSMResult carries an escaped inner XML document, which has to be unescaped
            // and parsed to reach situacao.
            string lUrl = SolriRaTests.MonisatResponde(new System.Collections.Generic.List<string>(), "<?xml version=\"1.0\"?><E:Envelope xmlns:E=\"http://schemas.xmlsoap.org/soap/envelope/\"><E:Body>" +
                "<GetStatusSMResponse xmlns=\"http://webservices.monytor.com.br/WSGeope/\"><GetStatusSMResult>&lt;r&gt;&lt;situacaoid&gt;4&lt;/situacaoid&gt;&lt;situacao&gt;EM VIAGEM&lt;/situacao&gt;&lt;/r&gt;</GetStatusSMResult></GetStatusSMResponse></E:Body></E:Envelope>");
            Programa.Sql("insert into gerenciadorarisco_configuracao (id, grupo, empresa, idgerenciadorarisco, ambienteintegracao, usuariogerenciadorarisco) values (909223, 9092, 4, 10, 2, '3')");
            Programa.Sql("insert into gerenciadorarisco_urlwebservice (id, idgerenciadorarisco, urlhomologacao) values (909223, 10, '" + lUrl + "')");
            // The request starts at situacao 1 with number '777'.
            Programa.Sql("insert into gerenciamentorisco (sequencia, grupodocumentoorigem, empresadocumentoorigem, idgerenciadorarisco, situacao, numerogerenciamentorisco) values (909223, 9092, 4, 10, 1, '777')");
            try
            {
                Assert.EndsWith("Status GR: EM VIAGEM.", Mensagem("ConsultarStatusGerenciamentoRisco?pSequenciaGR=909223"));
                // Reading the status moves the stored situacao from 1 to 5.
                Assert.Equal("5", SolriRaTests.Valor("select situacao from gerenciamentorisco where sequencia = 909223"));
            }
            finally
            {
                Programa.Sql(lLimpar);
            }
        }

        [Fact]
        public void WsdlListaOsMetodos()
        {
            // The expected names are in alphabetical order; adding, removing or renaming a web
            // method means changing this list.
            Assert.Equal(new[] {
                "CadastrarMotorista", "CadastrarRota", "CadastrarVeiculo", "CancelarGerenciamentoRisco", "CancelarPreGerenciamentoRisco",
                "ConsultarResultadoPesquisaMotorista", "ConsultarResultadoPesquisaVeiculo", "ConsultarStatusGerenciamentoRisco",
                "DownloadImpressaoDocumentoPesquisa", "DownloadImpressaoGerenciamentoRisco", "EnviarGerenciamentoRisco", "EnviarPreGerenciamentoRisco",
                "ImportarApolice", "ImportarCidades", "ImportarCores", "ImportarEmpresasRastreamento", "ImportarEmpresasRastreamentoModelo", "ImportarEstadoCivil",
                "ImportarFiliais", "ImportarMarcas", "ImportarModelos", "ImportarMoeda", "ImportarOrgaoEmissorRG", "ImportarPaises", "ImportarPerfilSeguranca",
                "ImportarProdutos", "ImportarRotas", "ImportarTipoCarroceria", "ImportarTipoEndereco", "ImportarTipoOperacao", "ImportarTipoRelacionamento",
                "ImportarTipoSituacaoResidencia", "ImportarTiposVeiculos", "ImportarUF", "PesquisarMotorista", "PesquisarVeiculo" }, programa.Operacoes("SolriRa"));
        }
    }
}
