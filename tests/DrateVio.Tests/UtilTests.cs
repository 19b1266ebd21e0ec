/*
 * Exercises the Util helpers against real files, processes and certificates. Each test gets its
 * own temporary folder, created in the constructor and deleted recursively in Dispose. The signing
 * tests build a fresh self-signed certificate through the openssl command line, and their
 * signatures are checked independently with SignedXml. File modes are read back with stat, so
 * these tests need openssl and stat on the path. The remaining tests round-trip serialization,
 * parse a connection string and check where and how files are written.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;
using DrateVio.Helpers;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Enums;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.Util.Structs.WebRPT;
using Xunit;

namespace DrateVio.Tests
{
    /// <summary>The Util helpers: XML signing, serialization, files, connection strings, permissions.</summary>
    public class UtilTests : IDisposable
    {
        /// <summary>
        /// The name is unique per instance, and xUnit builds a new instance for every test, so no
        /// two tests share files.
        /// </summary>
        private readonly string pasta = Path.Combine(Path.GetTempPath(), "dratevio-util-" + Guid.NewGuid().ToString("N"));

        public UtilTests()
        {
            Directory.CreateDirectory(pasta);
        }

        public void Dispose()
        {
            Directory.Delete(pasta, true);
        }

        /// <summary>A self-signed certificate with its key, made by openssl (Mono has no CertificateRequest).</summary>
        private X509Certificate2 Certificado()
        {
            // The key and certificate go to two PEM files in the test folder. openssl then packs
            // them into a PKCS#12 file protected by the same password that is later given to
            // X509Certificate2.
            string lPfx = Path.Combine(pasta, "cert.pfx"), lPem = Path.Combine(pasta, "cert.pem");
            Executa("openssl", "req -x509 -newkey rsa:2048 -nodes -days 2 -subj /CN=DrateVioTeste -keyout \"" + lPem + "\" -out \"" + lPem + ".crt\"");
            Executa("openssl", "pkcs12 -export -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1 -passout pass:t -inkey \"" + lPem + "\" -in \"" + lPem + ".crt\" -out \"" + lPfx + "\"");
            // The certificate is loaded together with its private key, which the signing calls
            // need.
            return new X509Certificate2(lPfx, "t", X509KeyStorageFlags.Exportable);
        }

        private static string Executa(string pPrograma, string pArgumentos)
        {
            using (Process lProcesso = Process.Start(new ProcessStartInfo(pPrograma, pArgumentos) { RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false }))
            {
                // Standard error is read to the end and dropped. Only the trimmed standard output
                // is returned, which lets Modo compare a bare mode string such as 700.
                string lSaida = lProcesso.StandardOutput.ReadToEnd().Trim();
                lProcesso.StandardError.ReadToEnd();
                lProcesso.WaitForExit();
                return lSaida;
            }
        }

        private static bool Verifica(XmlDocument pXml, XmlElement pAssinatura, X509Certificate2 pCertificado)
        {
            var lSignedXml = new SignedXml(pXml);
            lSignedXml.LoadXml(pAssinatura);
            // Passing true checks only the signature and skips certificate chain validation, which
            // this self-signed certificate would fail.
            return lSignedXml.CheckSignature(pCertificado, true);
        }

        [Fact]
        public void AssinaturaEnvelopadaVerificaEQuebraComAlteracao()
        {
            X509Certificate2 lCertificado = Certificado();
            // PreserveWhitespace keeps the text exactly as loaded, so the verification below
            // digests the same content that was signed.
            var lXml = new XmlDocument { PreserveWhitespace = true };
            lXml.LoadXml("<enviNFe><NFe><infNFe Id=\"NFe1\"><vNF>10.00</vNF></infNFe></NFe><NFe><infNFe Id=\"NFe2\"><vNF>20.00</vNF></infNFe></NFe></enviNFe>");

            using (var lAssinatura = new AssinaturaDigital())
                lAssinatura.AssinaDocumento(lCertificado, "NFe", lXml, TipoAssinatura.Envelopada);

            XmlNodeList lAssinaturas = lXml.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl);
            Assert.Equal(2, lAssinaturas.Count);
            var lPrimeira = (XmlElement)lAssinaturas[0];
            Assert.Equal("NFe", lPrimeira.ParentNode.Name);
            Assert.Equal("#NFe1", lPrimeira.GetElementsByTagName("Reference", SignedXml.XmlDsigNamespaceUrl)[0].Attributes["URI"].Value);
            Assert.True(Verifica(lXml, lPrimeira, lCertificado));

            // Changing a signed value changes the reference digest, so the same signature must now
            // fail.
            lXml.GetElementsByTagName("vNF")[0].InnerText = "99.00";
            Assert.False(Verifica(lXml, lPrimeira, lCertificado));
        }

        [Fact]
        public void AssinaturaForaDaTagSoNaPrimeiraERejeitaTagAusente()
        {
            X509Certificate2 lCertificado = Certificado();
            var lXml = new XmlDocument();
            lXml.LoadXml("<Envio><Lote Id=\"L1\"><Item>a</Item></Lote><Lote Id=\"L2\"><Item>b</Item></Lote></Envio>");
            var lAssinatura = new AssinaturaDigital();

            // In this mode only the first Lote is signed. The assertions show that the Signature
            // is placed after that Lote as a sibling inside Envio, not inside the tag.
            lAssinatura.AssinaDocumento(lCertificado, "Lote", lXml, TipoAssinatura.EntreColetchetesSemElemento, false, "Id", TipoAlgoritmoAssinatura.Sha1, false);

            XmlNodeList lAssinaturas = lXml.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl);
            Assert.Equal(1, lAssinaturas.Count);
            Assert.Equal("Envio", lAssinaturas[0].ParentNode.Name);
            Assert.Equal("Lote", lAssinaturas[0].PreviousSibling.Name);
            Assert.True(Verifica(lXml, (XmlElement)lAssinaturas[0], lCertificado));

            // Signing a tag that does not occur must throw, and a blank certificate name is
            // rejected with ArgumentException.
            Assert.ThrowsAny<Exception>(() => lAssinatura.AssinaDocumento(lCertificado, "NaoExiste", lXml, TipoAssinatura.Envelopada));
            Assert.Throws<ArgumentException>(() => CertificadoDigital.GetCertificado(" "));
        }

        [Fact]
        public void SerializacaoVaiEVoltaComInformacoesAdicionais()
        {
            var lSolicitacao = new SolicImp
            {
                Versao = "1.00",
                RptList = new List<Rpt> { new Rpt { Nome = "cte.rpt", arquivoRPT = new byte[] { 1, 2, 3 }, conexaoBD = new ConexaoBD { Servidor = "127.0.0.1", Porta = "5432" },
                    ImpList = new List<ImpItem> { new ImpItem { NomePDF = "a.pdf", ParamList = new List<Param> { new Param { Nome = "Grupo", Value = "1" } } } } } }
            };

            // The second argument is written as an XML comment at document level, which is where
            // the assertion looks for it.
            XmlDocument lXml = Serializacao.Serialize(lSolicitacao, "URL Web Service: http://127.0.0.1/ws");
            Assert.Equal("URL Web Service: http://127.0.0.1/ws", lXml.ChildNodes.OfType<XmlComment>().Single().Value);

            SolicImp lVolta = Serializacao.DeSerialize<SolicImp>(lXml);
            Rpt lRpt = lVolta.RptList.Single();
            // The byte array and the nested lists must survive the round trip unchanged.
            Assert.Equal(new byte[] { 1, 2, 3 }, lRpt.arquivoRPT);
            Assert.Equal("5432", lRpt.conexaoBD.Porta);
            Assert.Equal("1", lRpt.ImpList.Single().ParamList.Single().Value);
            // Default namespace declarations are removed whether they are quoted with double or
            // single quotes.
            Assert.Equal("<a><b>1</b></a>", Xml.RemoveDefaultNamespaces("<a xmlns=\"urn:x\"><b xmlns='urn:y'>1</b></a>"));
        }

        [Fact]
        public void ArquivosGravadosNoLugarCertoSemSobrescreverSemPedir()
        {
            string lArquivo = Path.Combine(pasta, "sub", "envio.xml");
            // The missing sub folder is created. A second save to the same path without the
            // overwrite flag throws IOException, and passing true replaces the content.
            Xml.SaveAtFileSystem("<a/>", lArquivo);
            Assert.Throws<IOException>(() => Xml.SaveAtFileSystem("<b/>", lArquivo));
            Xml.SaveAtFileSystem("<b/>", lArquivo, true);
            Assert.Equal("<b/>", File.ReadAllText(lArquivo));

            // A random service name gives a directory that no other run shares; the finally block
            // deletes it even if an assertion fails.
            string lServico = "UtilTests" + Guid.NewGuid().ToString("N");
            string lBase = Path.Combine(Path.GetTempPath(), "DrateVio", "Xml", lServico);
            try
            {
                // With YearMonthDay the folder is base, partner, year, month, day, then partner
                // service. SaveXml writes one sent file and one returned file, both named with the
                // key 123.
                using (var lHelper = new FileSystemHelper { DirectoryStyle = DirectoryStyle.YearMonthDay, ServiceName = lServico, PartnerName = "Parceiro", PartnerServiceName = "Operacao" })
                    lHelper.SaveXml("123", "<envio/>", "{\"ok\":true}");
                DateTime lHoje = DateTime.Now;
                string lDiretorio = Path.Combine(lBase, "Parceiro", lHoje.ToString("yyyy"), lHoje.ToString("MM"), lHoje.ToString("dd"), "Operacao");
                // File names are sorted so that Envio comes before Retorno, which fixes the index
                // each check reads.
                string[] lGravados = Directory.GetFiles(lDiretorio).Select(Path.GetFileName).OrderBy(n => n).ToArray();
                Assert.Equal(2, lGravados.Length);
                Assert.EndsWith("_123_Envio.xml", lGravados[0]);
                Assert.EndsWith("_123_Retorno.json", lGravados[1]);
            }
            finally
            {
                if (Directory.Exists(lBase))
                    Directory.Delete(lBase, true);
            }
        }

        [Fact]
        public void ConnectionStringSeparadaEmPartes()
        {
            // Host, port, database, user, password and search path each map to their own property;
            // the leftover Pooling=false comes back lower-cased in ParametrosAdicionais.
            var lConexao = new hConnectionString("Npgsql", "Host=db1;Port=5433;Database=dratevio;Username=u1;Password=s1;Search Path=pef;Pooling=false");
            Assert.Equal("db1", lConexao.Servidor);
            Assert.Equal(5433, lConexao.Porta);
            Assert.Equal("dratevio", lConexao.NomeBanco);
            Assert.Equal("u1", lConexao.Usuario);
            Assert.Equal("s1", lConexao.Senha);
            Assert.Equal("pef", lConexao.Schema);
            Assert.Equal("pooling=false", lConexao.ParametrosAdicionais);
        }

        private static string Modo(string pCaminho)
        {
            // stat -c %a prints the permission bits in octal.
            return Executa("stat", "-c %a \"" + pCaminho + "\"");
        }

        [Fact]
        public void InstaladorGravaWebConfigEAbrePermissoes()
        {
            string lWebConfig = Path.Combine(pasta, "Web.config");
            File.WriteAllText(lWebConfig, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><connectionStrings /></configuration>");
            // The configuration is opened from the file path, and Save writes the added connection
            // string back into that same file.
            System.Configuration.Configuration lConfig = ConfigurationHelper.OpenWebConfigFile(lWebConfig);
            lConfig.ConnectionStrings.ConnectionStrings.Add(new System.Configuration.ConnectionStringSettings("default", "Host=h", "Npgsql"));
            lConfig.Save();
            Assert.Contains("name=\"default\"", File.ReadAllText(lWebConfig));

            // After RemoveAll the file is at 700, owner only. Granting everyone full control then
            // shows as 777 on both the folder and the file inside it.
            SecurityHelper.RemoveAll(pasta);
            Assert.Equal("700", Modo(lWebConfig));
            SecurityHelper.SetDirectorySecurityForEveryone(pasta, FileSystemRights.FullControl);
            Assert.Equal("777", Modo(pasta));
            Assert.Equal("777", Modo(lWebConfig));
            // A folder that does not exist is not created; the call raises
            // DirectoryNotFoundException instead.
            Assert.Throws<DirectoryNotFoundException>(() => SecurityHelper.RemoveAll(Path.Combine(pasta, "nao-existe")));
        }
    }
}
