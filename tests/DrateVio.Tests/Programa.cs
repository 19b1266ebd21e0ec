/*
 * Starts the web program with a shell script, waits until its WSDL answers, and stops it again on
 * dispose. xUnit shares one instance across every test in the "Programa" collection. Tests call
 * the program through the shared HttpClient via Get and Operacoes, and they run SQL against the
 * database named in the program's Web.config. They can also open a local HTTP listener that
 * returns given bodies in order. The script, the config and the working directory are all found
 * from Raiz.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Xml.Linq;
using Npgsql;
using Xunit;

namespace DrateVio.Tests
{
    /// <summary>
    /// The web program started as the README starts it (ediws.sh start), once for every test of
    /// the collection, and stopped at the end.
    /// </summary>
    public class Programa : IDisposable
    {
        /// <summary>
        /// Resolved once, when the type is first used; every file path in this class is built from
        /// it.
        /// </summary>
        public static readonly string Raiz = AcharRaiz();
        /// <summary>
        /// Get and Operacoes pass relative paths, which resolve against this fixed loopback base
        /// address.
        /// </summary>
        public readonly HttpClient Http = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:8080/"), Timeout = TimeSpan.FromSeconds(120) };

        public Programa()
        {
            Executar("start");
            // Polls up to 120 times, one second apart. A refused connection surfaces from .Result
            // as an AggregateException and is swallowed, and a non-success status simply waits for
            // the next round.
            for (int i = 0; i < 120; i++)
            {
                try
                {
                    if (Http.GetAsync("Correios.asmx?wsdl").Result.IsSuccessStatusCode)
                        return;
                }
                catch (AggregateException) { }
                Thread.Sleep(1000);
            }
            throw new TimeoutException("the web program did not answer on 127.0.0.1:8080");
        }

        /// <summary>The "default" connection string of the web program's Web.config.</summary>
        public static string ConnectionString
        {
            get
            {
                // The config is read again on every access. It throws if no add element has the
                // name "default".
                return XDocument.Load(Path.Combine(Raiz, "001_DrateVioEDIWS", "Web.config"))
                    .Descendants("add").First(a => (string)a.Attribute("name") == "default")
                    .Attribute("connectionString").Value;
            }
        }

        public static void Sql(string pComando, params NpgsqlParameter[] pParametros)
        {
            using (var lConexao = new NpgsqlConnection(ConnectionString))
            using (var lComando = new NpgsqlCommand(pComando, lConexao))
            {
                // The connection and command are disposed even when the statement throws.
                lComando.Parameters.AddRange(pParametros);
                lConexao.Open();
                lComando.ExecuteNonQuery();
            }
        }

        public XDocument Get(string pCaminho)
        {
            HttpResponseMessage lResposta = Http.GetAsync(pCaminho).Result;
            string lTexto = lResposta.Content.ReadAsStringAsync().Result;
            // The response body serves as the assertion message, so a failure shows what the
            // server sent. A successful body that is not XML makes Parse throw.
            Assert.True(lResposta.IsSuccessStatusCode, lTexto);
            return XDocument.Parse(lTexto);
        }

        /// <summary>The operations that the WSDL of pServico.asmx lists, in name order.</summary>
        public string[] Operacoes(string pServico)
        {
            XNamespace wsdl = "http://schemas.xmlsoap.org/wsdl/";
            // Only the first portType is read. Ordinal sorting lets the result be compared with a
            // fixed expected array whatever order the WSDL uses.
            return Get(pServico + ".asmx?wsdl").Descendants(wsdl + "portType").First().Elements(wsdl + "operation")
                .Select(o => (string)o.Attribute("name")).OrderBy(o => o, StringComparer.Ordinal).ToArray();
        }

        /// <summary>
        /// An outside server's stand-in on 127.0.0.1: answers the requests with the given bodies in turn (XML
        /// as text/xml, else JSON), handing each request to pRecebido first; the address it listens on.
        /// </summary>
        public static string Responde(Action<HttpListenerRequest> pRecebido, params string[] pRespostas)
        {
            // Binding to port 0 lets the OS pick a free port, which is read and then released so
            // HttpListener can take it.
            var lPorta = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            lPorta.Start();
            string lUrl = "http://127.0.0.1:" + ((IPEndPoint)lPorta.LocalEndpoint).Port + "/ws/";
            lPorta.Stop();
            var lServidor = new HttpListener();
            lServidor.Prefixes.Add(lUrl);
            lServidor.Start();
            new Thread(() =>
            {
                // Answers exactly one request per body, in order, then closes the listener. As a
                // background thread, a GetContext still waiting does not hold the test process
                // open.
                foreach (string lResposta in pRespostas)
                {
                    var lContexto = lServidor.GetContext();
                    pRecebido(lContexto.Request);
                    byte[] lCorpo = System.Text.Encoding.UTF8.GetBytes(lResposta);
                    // For example, "<r/>" goes out as text/xml, while "{}" goes out as
                    // application/json.
                    lContexto.Response.ContentType = lResposta.StartsWith("<") ? "text/xml; charset=utf-8" : "application/json";
                    lContexto.Response.ContentLength64 = lCorpo.Length;
                    // The connection closes after each reply, so the next request opens a fresh
                    // one.
                    lContexto.Response.KeepAlive = false;
                    lContexto.Response.OutputStream.Write(lCorpo, 0, lCorpo.Length);
                    lContexto.Response.Close();
                }
                lServidor.Close();
            }) { IsBackground = true }.Start();
            return lUrl;
        }

        public void Dispose()
        {
            // A nonzero exit code from the stop action throws out of Dispose.
            Executar("stop");
        }

        private static void Executar(string pAcao)
        {
            var lInfo = new ProcessStartInfo("bash", "ediws.sh " + pAcao) { WorkingDirectory = Raiz, UseShellExecute = false };
            using (Process lProcesso = Process.Start(lInfo))
            {
                lProcesso.WaitForExit();
                if (lProcesso.ExitCode != 0)
                    throw new InvalidOperationException("ediws.sh " + pAcao + " failed with " + lProcesso.ExitCode);
            }
        }

        private static string AcharRaiz()
        {
            DirectoryInfo lPasta = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Walks up from the test output folder to the first ancestor that holds ediws.sh.
            while (!File.Exists(Path.Combine(lPasta.FullName, "ediws.sh")))
                lPasta = lPasta.Parent;
            return lPasta.FullName;
        }
    }

    /// <summary>
    /// Classes marked [Collection("Programa")] share one Programa, built before their first test
    /// and disposed after their last.
    /// </summary>
    [CollectionDefinition("Programa")]
    public class ProgramaCollection : ICollectionFixture<Programa> { }
}
