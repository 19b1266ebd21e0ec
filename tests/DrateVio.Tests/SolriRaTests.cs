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

        private static object Escalar(string pSql)
        {
            using (var lConexao = new Npgsql.NpgsqlConnection(Programa.ConnectionString))
            using (var lComando = new Npgsql.NpgsqlCommand(pSql, lConexao))
            {
                lConexao.Open();
                return lComando.ExecuteScalar();
            }
        }

        /// <summary>Answers each POST on 127.0.0.1 with the next of the given bodies (the risk manager's JSON replies) and keeps the paths asked.</summary>
        private static string MonisatResponde(System.Collections.Generic.List<string> pCaminhos, params string[] pRespostas)
        {
            var lPorta = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            lPorta.Start();
            string lUrl = "http://127.0.0.1:" + ((System.Net.IPEndPoint)lPorta.LocalEndpoint).Port + "/ws/";
            lPorta.Stop();
            var lServidor = new System.Net.HttpListener();
            lServidor.Prefixes.Add(lUrl);
            lServidor.Start();
            new System.Threading.Thread(() =>
            {
                foreach (string lResposta in pRespostas)
                {
                    var lContexto = lServidor.GetContext();
                    pCaminhos.Add(lContexto.Request.Url.AbsolutePath);
                    byte[] lCorpo = System.Text.Encoding.UTF8.GetBytes(lResposta);
                    lContexto.Response.ContentType = "application/json";
                    lContexto.Response.OutputStream.Write(lCorpo, 0, lCorpo.Length);
                    lContexto.Response.Close();
                }
                lServidor.Close();
            }) { IsBackground = true }.Start();
            return lUrl;
        }

        [Fact]
        public void MonisatImportarLista_LinhasGravadasPeloCodigoDaGerenciadora_RejeicaoComInconformidades()
        {
            const string lLimpar = "delete from gerenciadorarisco_rota where codigorotagerenciadora = '909150'; delete from gerenciadorarisco_tipooperacao where codigotipooperacaogerenciadorarisco = 'T9091OP'";
            Programa.Sql(lLimpar);
            var lCaminhos = new System.Collections.Generic.List<string>();
            string lUrl = MonisatResponde(lCaminhos,
                "{\"status\":\"success\",\"error\":\"\",\"return\":[{\"IDROUTE\":909150,\"NOME\":\"ROTA 9091\"}]}",
                "{\"status\":\"SUCCESS\",\"return\":[{\"ID\":\"T9091OP\",\"NOME\":\"OPERACAO 9091\"}]}",
                "{\"status\":\"success\",\"return\":[{\"IDROUTE\":909150,\"NOME\":\"ROTA 9091 NOVA\"}]}",
                "{\"status\":\"error\",\"return\":\"\",\"error\":{\"msg\":\"login invalido\",\"inconformidade\":[\"usuario\",\"senha\"]}}");
            var lConfiguracao = new Types.SolriRa.Configuracao { LoginWS = new Types.SolriRa.Configuracao_LoginWS { URL = lUrl.TrimEnd('/'), Usuario = "u9091", Senha = "s9091" } };
            try
            {
                var lMonisat = new DrateVio.Virtual.Services.SolriRa.Monisat(Conexao());
                Assert.Equal(Types.SolriRa.Enums.SituacaoEnvio.Sucesso, lMonisat.ImportarLista(lConfiguracao, 9091, 1, "listarRotas").SituacaoEnvio);
                Assert.Equal(Types.SolriRa.Enums.SituacaoEnvio.Sucesso, lMonisat.ImportarLista(lConfiguracao, 9091, 1, "listarOperacao").SituacaoEnvio);
                Assert.Equal(Types.SolriRa.Enums.SituacaoEnvio.Sucesso, lMonisat.ImportarLista(lConfiguracao, 9091, 1, "listarRotas").SituacaoEnvio);
                Assert.Equal("1 ROTA 9091 NOVA", Escalar("select count(*) || ' ' || max(descricao) from gerenciadorarisco_rota where codigorotagerenciadora = '909150' and idgerenciadorarisco = " + (int)Types.SolriRa.Enums.GerenciadoraRisco.Monisat));
                Assert.Equal("OPERACAO 9091", Escalar("select descricao from gerenciadorarisco_tipooperacao where codigotipooperacaogerenciadorarisco = 'T9091OP'"));

                Types.SolriRa.RetornoWSDrateVio lRejeicao = lMonisat.ImportarLista(lConfiguracao, 9091, 1, "listarCidade");
                Assert.Equal(Types.SolriRa.Enums.SituacaoEnvio.Falha, lRejeicao.SituacaoEnvio);
                Assert.Equal("Rejeitado pela gerenciadora de risco: login invalido" + Environment.NewLine + "usuario" + Environment.NewLine + "senha", lRejeicao.Mensagem);
                Assert.Equal(new[] { "/ws/listarRotas.php", "/ws/listarOperacao.php", "/ws/listarRotas.php", "/ws/listarCidade.php" }, lCaminhos);
            }
            finally
            {
                Programa.Sql(lLimpar);
            }
        }
    }
}
