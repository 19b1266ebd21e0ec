/*
 * Each test copies the service's web root, minus paths starting with src or obj, into its own
 * temporary directory, runs Mono's installutil on the copy with database options, and then
 * inspects the files it produced. The success test checks the rewritten connection settings, then
 * restarts the service on the copy and looks up a seeded postal code through it. The refusal test
 * checks that leaving out the database name changes nothing. xUnit builds one instance per test,
 * so the constructor copies and Dispose deletes a fresh root every time.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace DrateVio.Tests
{
    /// <summary>ProjectInstaller run by Mono's installutil on a copy of the web root.</summary>
    [Collection("Programa")]
    public class ProjectInstallerTests : IDisposable
    {
        private readonly Programa programa;
        /// <summary>
        /// A GUID in the name keeps each test's copy separate from the others.
        /// </summary>
        private readonly string webRoot = Path.Combine(Path.GetTempPath(), "ediws-install-" + Guid.NewGuid().ToString("N"));

        public ProjectInstallerTests(Programa pPrograma)
        {
            programa = pPrograma;
            string lOrigem = Path.Combine(Programa.Raiz, "001_DrateVioEDIWS");
            foreach (string lArquivo in Directory.GetFiles(lOrigem, "*", SearchOption.AllDirectories))
            {
                // The +1 drops the separator after the source path, so
                // ".../001_DrateVioEDIWS/bin/x.dll" becomes "bin/x.dll".
                string lRelativo = lArquivo.Substring(lOrigem.Length + 1);
                if (lRelativo.StartsWith("src") || lRelativo.StartsWith("obj"))
                    continue;
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(webRoot, lRelativo)));
                File.Copy(lArquivo, Path.Combine(webRoot, lRelativo));
            }
        }

        /// <summary>installutil takes an argument that starts with "/" for an option: the assembly goes relative.</summary>
        private void Instalar(string pParametros)
        {
            var lInfo = new ProcessStartInfo("mono", "/usr/lib/mono/4.5/installutil.exe bin/DrateVio.EDIWS.dll " + pParametros)
            { WorkingDirectory = webRoot, UseShellExecute = false, RedirectStandardOutput = true };
            using (Process lProcesso = Process.Start(lInfo))
            {
                // Reading the output before WaitForExit keeps a full redirected pipe from blocking
                // the child process.
                lProcesso.StandardOutput.ReadToEnd();
                lProcesso.WaitForExit();
            }
        }

        private static void Executar(string pComando)
        {
            using (Process lProcesso = Process.Start(new ProcessStartInfo("bash", "-c \"" + pComando + "\"") { WorkingDirectory = Programa.Raiz, UseShellExecute = false }))
                lProcesso.WaitForExit();
        }

        [Fact]
        public void Instalar_GravaConexaoCifradaQueACopiaInstaladaLe()
        {
            // Deleting first lets the insert succeed when the test is rerun.
            Programa.Sql("delete from correios.endereco where cep = '99800100'");
            Programa.Sql("insert into correios.endereco (cep, logradouro, cidade, uf) values ('99800100', 'Rua Instalada', 'Testelandia', 'TS')");

            Instalar("/DbHost=127.0.0.1 /DbPort=5432 /DbName=dratevio /DbUser=dratevio /DbPassword=dratevio");

            XElement lDefault = XDocument.Load(Path.Combine(webRoot, "Web.config")).Descendants("add").First(a => (string)a.Attribute("name") == "default");
            Assert.DoesNotContain("Host=", (string)lDefault.Attribute("connectionString"));
            Assert.Contains("Database=dratevio;User Id=dratevio;Password=dratevio;", File.ReadAllText(Path.Combine(webRoot, "QuickParametroConfig", "EDIWS.exe.config")));

            try
            {
                // EDIWS_WEBROOT makes the restarted service run from the installed copy, so the
                // lookup reads the installer's settings.
                Executar("./ediws.sh stop; EDIWS_WEBROOT=" + webRoot + " ./ediws.sh start");
                Assert.Contains("Rua Instalada", programa.Get("Correios.asmx/ProcurarPorCEP?pCEP=99800100").ToString());
            }
            finally
            {
                // The finally block restarts the service on its normal root even if the lookup
                // assertion fails.
                Executar("./ediws.sh stop; ./ediws.sh start");
                Npgsql.NpgsqlConnection.ClearAllPools();
            }
        }

        [Fact]
        public void Instalar_SemNomeDoBancoRecusa()
        {
            string lAntes = File.ReadAllText(Path.Combine(webRoot, "Web.config"));

            Instalar("/DbHost=127.0.0.1 /DbPort=5432");

            // Comparing the whole text shows the installer left Web.config untouched.
            Assert.Equal(lAntes, File.ReadAllText(Path.Combine(webRoot, "Web.config")));
            Assert.False(Directory.Exists(Path.Combine(webRoot, "QuickParametroConfig")));
        }

        public void Dispose()
        {
            Directory.Delete(webRoot, true);
        }
    }
}
