/*
 * Integration tests call the running program's web services over HTTP and check each service's
 * WSDL operation list and the rows it writes to a PostgreSQL database, read back through Npgsql.
 * ServidorLocal stands in for each outside endpoint: a test stores its Url in a configuration row,
 * calls the service, then checks what the server recorded in Recebidos. Each class seeds rows
 * under grupo 9720 or ids near 972000 and deletes them before or after use, so a run can be
 * repeated on the same database. All classes share the xUnit collection "Programa", so they never
 * run in parallel with each other, and each gets a Programa through its constructor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System.Xml.Linq;
using Xunit;

namespace DrateVio.Tests
{
    /// <summary>A server on this machine that answers each request with pResposta and keeps what it was sent.</summary>
    internal sealed class ServidorLocal : IDisposable
    {
        /// <summary>
        /// Listens only on the loopback prefix built in the constructor, so every request comes
        /// from the program under test on this machine.
        /// </summary>
        private readonly HttpListener ouvinte = new HttpListener();
        /// <summary>
        /// Each entry is "METHOD path?query body", which lets tests compare the whole request as
        /// one string. The background loop adds to it, so the add is done under a lock on the list.
        /// </summary>
        public readonly List<string> Recebidos = new List<string>();
        public readonly string Url;

        public ServidorLocal(int pPorta, string pResposta)
        {
            // The trailing slash is required by HttpListener prefixes; tests append a path such as
            // "gcte" to this Url when they configure the program.
            Url = "http://127.0.0.1:" + pPorta + "/";
            ouvinte.Prefixes.Add(Url);
            ouvinte.Start();
            // The accept loop runs on a pool thread so the constructor returns at once and the
            // test can call the service while requests are served.
            Task.Run(() =>
            {
                while (ouvinte.IsListening)
                {
                    HttpListenerContext lContexto;
                    // GetContext throws once Dispose closes the listener; returning here is how
                    // the loop ends.
                    try { lContexto = ouvinte.GetContext(); } catch { return; }
                    // The request body is read to the end before answering, so the recorded entry
                    // is complete by the time the caller gets its response.
                    using (var lLeitor = new StreamReader(lContexto.Request.InputStream))
                        lock (Recebidos) Recebidos.Add(lContexto.Request.HttpMethod + " " + lContexto.Request.Url.PathAndQuery + " " + lLeitor.ReadToEnd());
                    // Every request gets the same body, whatever its path or method.
                    byte[] lCorpo = System.Text.Encoding.UTF8.GetBytes(pResposta);
                    lContexto.Response.OutputStream.Write(lCorpo, 0, lCorpo.Length);
                    lContexto.Response.Close();
                }
            });
        }

        public void Dispose()
        {
            // Closing the listener stops IsListening and unblocks GetContext, ending the
            // background loop.
            ouvinte.Close();
        }
    }

    /// <summary>PointSystem and BelreRen: their WSDL, and the CT-e of a period sent only for the client's CNPJ and never cancelled unless asked.</summary>
    [Collection("Programa")]
    public class ExportacaoClienteTests
    {
        private readonly Programa programa;

        /// <summary>
        /// xUnit builds a new instance for each test, so this cleanup runs before every fact and
        /// each starts with no rows of grupo 9720.
        /// </summary>
        public ExportacaoClienteTests(Programa pPrograma)
        {
            programa = pPrograma;
            Programa.Sql("delete from conhecimento where grupo = 9720");
            Programa.Sql("delete from xmldocumentoeletronico where grupo = 9720");
            Programa.Sql("delete from integracaocliente_configuracao where grupo = 9720");
        }

        [Fact]
        public void WsdlListaOsMetodos()
        {
            // Each service must expose exactly the listed operations, no more.
            Assert.Equal(new[] { "EnviarCTe" }, programa.Operacoes("PointSystem"));
            Assert.Equal(new[] { "EnviarCTRC" }, programa.Operacoes("BelreRen"));
        }

        [Fact]
        public void EnviarCTe_SoOsDoCnpjDoPeriodoSemCancelados()
        {
            using (var lServidor = new ServidorLocal(18721, "ok"))
            {
                // The Gcte configuration points the company's web service at the local server, so
                // every CT-e the service sends arrives as a POST to /gcte.
                Programa.Sql("insert into integracaocliente_configuracao (sistema, grupo, empresa, urlwebservice) values ('Gcte', 9720, 1, '" + lServidor.Url + "gcte')");
                string lInsert = "insert into conhecimento (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, tipodocumento, chaveacessocte, destinatario, dtemissao, cancelado) " +
                                 "values (9720, 1, 1, 1, 0, 1, {0}, 57, 'k{0}', '{1}', '{2}', {3})";
                Programa.Sql(string.Format(lInsert, 1, "111", "2020-01-10 10:00", "false"));
                Programa.Sql(string.Format(lInsert, 2, "222", "2020-01-10 11:00", "false"));
                Programa.Sql(string.Format(lInsert, 3, "111", "2020-01-11 23:00", "true"));
                Programa.Sql(string.Format(lInsert, 4, "111", "2020-01-12 00:00", "false"));
                Programa.Sql(string.Format(lInsert, 5, "111", "2020-01-11 12:00", "false"));
                // XML is stored for every seeded CT-e except number 5, so the service finds number
                // 5 but cannot send it.
                Programa.Sql("insert into xmldocumentoeletronico (grupo, empresa, filial, chaveacesso, conteudoxml, origem) select 9720, 1, 1, chaveacessocte, '<cte n=\"' || numero || '\"/>', 1 from conhecimento where grupo = 9720 and numero <> 5");

                // The period runs from 2020-01-10 to 2020-01-11 for destinatário CNPJ 111; only
                // pListarCancelados changes between the two calls.
                string Enviar(bool pCancelados) => programa.Get("PointSystem.asmx/EnviarCTe?pGrupo=9720&pEmpresa=1&pFilial=1&pUnidade=1&pDataInicial=2020-01-10&pDataFinal=2020-01-11" +
                                                                "&pCnpjCliente=111&pFiltro=Destinatario&pSequencia=0&pListarCancelados=" + pCancelados.ToString().ToLower()).Root.Value;

                // Without cancelled ones, number 2 fails the CNPJ, 3 is cancelled and 4 falls on
                // the 12th, leaving 1 and 5; 5 has no XML, giving "1 de 2" and a line naming it.
                Assert.Equal("1 de 2 CT-e enviado(s) ao sistema Gcte.\nCT-e 1/5: XML não encontrado.", Enviar(false).Replace("\r", ""));
                // The body of the POST is exactly the stored XML of CT-e 1.
                Assert.Equal(new[] { "POST /gcte <cte n=\"1\"/>" }, lServidor.Recebidos.ToArray());
                // With cancelled ones, number 3 (23:00 on the 11th, so the final day counts whole)
                // joins 1 and 5, giving "2 de 3".
                Assert.StartsWith("2 de 3", Enviar(true));
                Assert.Equal("POST /gcte <cte n=\"3\"/>", lServidor.Recebidos.Last());
            }
        }
    }

    /// <summary>PelvivioImportacao: its WSDL, and a supplier's supplies written under its origin from the last instant imported.</summary>
    [Collection("Programa")]
    public class PelvivioImportacaoTests
    {
        private readonly Programa programa;

        public PelvivioImportacaoTests(Programa pPrograma)
        {
            programa = pPrograma;
        }

        [Fact]
        public void WsdlListaOsMetodos()
        {
            Assert.Equal(new[] { "ExecutaImportacao" }, programa.Operacoes("PelvivioImportacao"));
        }

        [Fact]
        public void ExecutaImportacao_GravaOsAbastecimentosDoFornecedor()
        {
            // One supply whose vehicle has a hyphen and whose IdIntegracao ties the stored row
            // back to this test.
            const string lJson = "[{\"CodigoProduto\":\"D10\",\"DescricaoProduto\":\"Diesel\",\"TipoProduto\":\"1\",\"CnpjPosto\":\"9720\",\"DataSituacao\":\"2020-01-10T10:00:00\"," +
                                 "\"Veiculo\":\"ABC-1234\",\"CpfMotorista\":\"1\",\"Marcador\":5,\"IdIntegracao\":972001,\"DataIntegracao\":\"2020-01-10T10:00:00\",\"PrecoLitro\":5.5,\"QtdeLitros\":10,\"ValorOperacao\":55}]";
            Programa.Sql("delete from notafiscalsimples_temporaria where idintegracao = 972001");
            Programa.Sql("delete from importacao where id = 972001");
            using (var lServidor = new ServidorLocal(18722, lJson))
            {
                // Origin 12 and the last import instant are read from this row; the service must
                // use them when it calls the supplier and writes the supply.
                Programa.Sql("insert into importacao (id, origem, urlwebservice, dtultimaimportacao) values (972001, 12, '" + lServidor.Url + "abastecimentos', '2020-01-09 08:00')");
                Assert.True(programa.Http.GetAsync("PelvivioImportacao.asmx/ExecutaImportacao?idImportacao=972001").Result.IsSuccessStatusCode);
                // The query is unescaped because the colons of the dates may arrive
                // percent-encoded; the last import 2020-01-09 08:00 becomes
                // dataInicial=2020-01-09T08:00:00.
                Assert.StartsWith("GET /abastecimentos?dataInicial=2020-01-09T08:00:00&dataFinal=", Uri.UnescapeDataString(lServidor.Recebidos.Single()));
            }
            using (var lConexao = new Npgsql.NpgsqlConnection(Programa.ConnectionString))
            {
                lConexao.Open();
                using (var lComando = new Npgsql.NpgsqlCommand("select origem || ' ' || veiculo || ' ' || qtdelitros from notafiscalsimples_temporaria where idintegracao = 972001", lConexao))
                    Assert.Equal("12 ABC1234 10.00", lComando.ExecuteScalar());
                using (var lComando = new Npgsql.NpgsqlCommand("select dtultimaimportacao > '2020-01-09 08:00' from importacao where id = 972001", lConexao))
                    Assert.Equal(true, lComando.ExecuteScalar());
            }
            Programa.Sql("delete from notafiscalsimples_temporaria where idintegracao = 972001");
            Programa.Sql("delete from importacao where id = 972001");
        }

        [Fact]
        public void ExecutaImportacao_AbastecimentoNaoGravadoNaoAvancaAImportacao()
        {
            // Dom Pedro's product type goes into a JSON argument that its quote breaks, so the import function fails
            const string lJson = "[{\"CodigoProduto\":\"D10\",\"TipoProduto\":\"Diesel 5\\\"\",\"Veiculo\":\"ABC-1234\",\"Marcador\":5,\"IdIntegracao\":972002,\"QtdeLitros\":10,\"ValorOperacao\":55}]";
            // If a supply cannot be written, the service still answers with success, stores no row
            // and leaves dtultimaimportacao where it was, so the next run asks for the same period
            // again.
            Programa.Sql("delete from importacao where id = 972002");
            using (var lServidor = new ServidorLocal(18723, lJson))
            {
                Programa.Sql("insert into importacao (id, origem, urlwebservice, dtultimaimportacao) values (972002, 9, '" + lServidor.Url + "abastecimentos', '2020-01-09 08:00')");
                Assert.True(programa.Http.GetAsync("PelvivioImportacao.asmx/ExecutaImportacao?idImportacao=972002").Result.IsSuccessStatusCode);
                // The supplier is called once; the failure does not trigger a second request.
                Assert.Single(lServidor.Recebidos);
            }
            using (var lConexao = new Npgsql.NpgsqlConnection(Programa.ConnectionString))
            {
                lConexao.Open();
                using (var lComando = new Npgsql.NpgsqlCommand("select count(*) from notafiscalsimples_temporaria where idintegracao = 972002", lConexao))
                    Assert.Equal(0L, lComando.ExecuteScalar());
                using (var lComando = new Npgsql.NpgsqlCommand("select dtultimaimportacao = '2020-01-09 08:00' from importacao where id = 972002", lConexao))
                    Assert.Equal(true, lComando.ExecuteScalar());
            }
            Programa.Sql("delete from importacao where id = 972002");
        }
    }
}

namespace DrateVio.Tests
{
    /// <summary>Interno: its WSDL, the country codes of the shipped EDI file loaded and applied, the machine's TrustedPeople certificates.</summary>
    [Collection("Programa")]
    public class InternoTests
    {
        private readonly Programa programa;

        public InternoTests(Programa pPrograma)
        {
            programa = pPrograma;
        }

        [Fact]
        public void WsdlListaOsMetodos()
        {
            Assert.Equal(new[] { "GetCertificados", "ImportarCidades", "ImportarCorrecoes", "ImportarEstados", "ImportarPaises", "ValidarDimeSC" }, programa.Operacoes("Interno"));
        }

        [Fact]
        public void ImportarPaises_AplicaOsCodigosDoArquivo()
        {
            // The table is emptied first so the count in the response covers every country in the
            // shipped file.
            Programa.Sql("delete from pais");
            Assert.Equal("6 país(es) importado(s).", programa.Get("Interno.asmx/ImportarPaises").Root.Value);
            using (var lConexao = new Npgsql.NpgsqlConnection(Programa.ConnectionString))
            {
                lConexao.Open();
                // Codes 1058 and 8451 must map to these abbreviations and names, ordered by
                // codigo.
                using (var lComando = new Npgsql.NpgsqlCommand("select string_agg(sigla || ' ' || nome, ',' order by codigo) from pais where codigo in (1058, 8451)", lConexao))
                    Assert.Equal("BR Brasil,UY Uruguai", lComando.ExecuteScalar());
                // No row of EDI type 50 may remain in pelvivioedi_importacao once the countries
                // are applied.
                using (var lComando = new Npgsql.NpgsqlCommand("select count(*) from pelvivioedi_importacao where codigoeditipo = 50", lConexao))
                    Assert.Equal(0L, lComando.ExecuteScalar());
            }
        }

        [Fact]
        public void GetCertificados_ListaOsDoRepositorio()
        {
            string lArquivo = Path.GetTempFileName();
            // Builds a self-signed certificate valid for two days with openssl, keeping only its
            // DER form in the temp file; the key goes to /dev/null because the store needs only
            // the public certificate. openssl must be on the PATH.
            using (var lOpenssl = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("openssl", "req -x509 -newkey rsa:2048 -nodes -days 2 -subj /CN=InternoTeste -keyout /dev/null -outform DER -out " + lArquivo) { UseShellExecute = false, RedirectStandardError = true }))
                lOpenssl.WaitForExit();
            var lCertificado = new X509Certificate2(lArquivo);
            // Writing to the LocalMachine store needs rights to that store on the machine running
            // the tests.
            var lRepositorio = new X509Store(StoreName.TrustedPeople, StoreLocation.LocalMachine);
            lRepositorio.Open(OpenFlags.ReadWrite);
            lRepositorio.Add(lCertificado);
            try
            {
                // The service's listing must include the added certificate, found by its serial
                // number.
                Assert.Contains(lCertificado.SerialNumber, programa.Get("Interno.asmx/GetCertificados").ToString());
            }
            finally
            {
                // Runs even when the assertion fails, so the machine store and temp folder are
                // left as they were.
                lRepositorio.Remove(lCertificado);
                File.Delete(lArquivo);
            }
        }
    }
}

namespace DrateVio.Tests
{
    /// <summary>Fusion: its WSDL, and a delivery sent only while pending and for a company with its configuration.</summary>
    [Collection("Programa")]
    public class FusionTests
    {
        /// <summary>
        /// Response elements live in the "DrateVio" XML namespace, so Element lookups need this
        /// prefix.
        /// </summary>
        private static readonly XNamespace ns = "DrateVio";
        private readonly Programa programa;

        public FusionTests(Programa pPrograma)
        {
            programa = pPrograma;
            Programa.Sql("delete from manutencao.integracaofusion_entrega where id between 972000 and 972099");
            // 972001 is in situation 3 and 972002 in situation 1 (pending); grupo 9720 has no
            // Fusion configuration.
            Programa.Sql("insert into manutencao.integracaofusion_entrega (id, grupo, empresa, situacaointegracao) values (972001, 9720, 1, 3), (972002, 9720, 1, 1)");
        }

        [Fact]
        public void WsdlListaOsMetodos()
        {
            Assert.Equal(new[] { "BuscarCargas", "ConfirmarUtilizacaoCarga", "EnviarCliente", "EnviarEntrega", "EnviarMotorista", "EnviarVeiculo" }, programa.Operacoes("Fusion"));
        }

        [Fact]
        public void EnviarEntrega_SoPendenteEExistente()
        {
            // Only the mensagem element of the response is checked.
            string Enviar(long pID) => (string)programa.Get("Fusion.asmx/EnviarEntrega?pID=" + pID).Root.Element(ns + "mensagem");
            // The checks come in this order: the delivery must exist, then be pending, then its
            // group and company must have a configuration.
            Assert.Equal("Processo Abortado! Entrega de ID 972099 não encontrada.", Enviar(972099));
            Assert.Equal("Processo Abortado! Registro encontra-se em situação diferente de pendente.", Enviar(972001));
            Assert.Equal("Processo Abortado! Não foi encontrada configuração de integração para o grupo 9720 e empresa 1.", Enviar(972002));
        }

        [Fact]
        public void ConfirmarUtilizacaoCarga_SoUmOKConfirmaACarga()
        {
            Programa.Sql("delete from manutencao.integracaofusion_carga where id = 972050; " +
                         "insert into manutencao.integracaofusion_carga (id, grupo, empresa, situacao, codigoexternocarga, tipocargafusion) values (972050, 9720, 1, 1, '77', 'T10_ROMANEIO_ROTEIRIZADO')");
            // The service class is built straight on a database connection, so its handling of the
            // portal's reply can be tested without an HTTP call.
            var lConexao = new DrateVio.Virtual.OpenAccess.PelvivioConnection("Npgsql", Programa.ConnectionString);
            var lFusion = new DrateVio.Virtual.Services.Fusion.Fusion(lConexao);
            string Situacao() => Convert.ToString(new DrateVio.Virtual.BLL.Manutencao.Integracaofusion_Carga(lConexao).Select(972050L).SituacaoConfirmacaoFusion);
            // "TOKEN" holds the letters OK, but a refused token does not confirm the load.
            Assert.True(lFusion.ProcessarRetornoConfirmarUtilizacaoCarga(9720, 1, 972050, "Token inválido", null).erro);
            // A refused reply sets erro and leaves the load's confirmation situation at 0.
            Assert.Equal("0", Situacao());
            Assert.False(lFusion.ProcessarRetornoConfirmarUtilizacaoCarga(9720, 1, 972050, "OK", null).erro);
            // A plain "OK" clears erro and moves the situation to 2.
            Assert.Equal("2", Situacao());
            // Not in a finally block; the delete at the start of the test removes any row an
            // earlier failed run left behind.
            Programa.Sql("delete from manutencao.integracaofusion_carga where id = 972050");
        }
    }
}
