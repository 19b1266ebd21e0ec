/*
 * Calls the program's fiscal web services over HTTP, and for several DrateVioVirtual2 flows calls
 * the business classes directly. Each test seeds rows under its own group or id range and deletes
 * them before and again in a finally block. Helpers read single answer elements, run scalar
 * queries on a fresh Npgsql connection, build XmlDocument inputs and gzip text. A local responder
 * returns scripted replies to the program's outbound calls in turn. Tests that sign create a
 * self-signed certificate and put it in the current user's store, where the program finds it by
 * serial; they remove it afterwards.
 */
using System.Net.Http;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace DrateVio.Tests
{
    /// <summary>The fiscal document web services (DMSe, EFDReinf, Gnre, NFSe, DrateVioVirtual2) on the started program.</summary>
    [Collection("Programa")]
    public class FiscalTests
    {
        private readonly Programa programa;

        public FiscalTests(Programa pPrograma)
        {
            programa = pPrograma;
        }

        /// <summary>
        /// The program's answers put their result elements in this namespace, so Descendants
        /// lookups must be qualified with it.
        /// </summary>
        private static readonly XNamespace ns = "DrateVio";

        /// <summary>
        /// Sends lot pNumeroLote of group 9107, company 1, RS and document type 60 with the
        /// fixture's access key. It returns the situation and message; Single throws if either
        /// element is missing or repeated.
        /// </summary>
        private string[] EnviarLoteDMSe(long pNumeroLote)
        {
            XDocument lRetorno = programa.Get("DMSe.asmx/EnviarLoteDMSe?pChaveAcessoWS=chave-9107-1&pGrupo=9107&pEmpresa=1&pUf=RS&pTipodocumento=60&pNumerolote=" + pNumeroLote);
            return new[] { (string)lRetorno.Descendants(ns + "SituacaoLoteDmse").Single(), (string)lRetorno.Descendants(ns + "Mensagem").Single() };
        }

        [Fact]
        public void DMSe_WsdlListaOsMetodos()
        {
            // Operacoes must return exactly these names in this order.
            Assert.Equal(new[] { "ConsultarCriticaLoteDMSe", "ConsultarLoteDMSe", "EnviarLoteDMSe", "SolicitarGuiaLoteDMSe" }, programa.Operacoes("DMSe"));
        }
    
        /// <summary>Answers the requests on 127.0.0.1 with the given SOAP bodies in turn (the outside server's replies) and keeps the requests.</summary>
        private static string Responde(System.Collections.Generic.List<XDocument> pRecebidos, params string[] pRespostas)
        {
            // Each request body is parsed and appended to pRecebidos so tests can inspect what the
            // program sent. Each reply is wrapped in a SOAP 1.1 envelope. The returned string is
            // the address that tests then store as the program's service URL.
            return Programa.Responde(r => pRecebidos.Add(XDocument.Load(r.InputStream)),
                pRespostas.Select(r => "<S:Envelope xmlns:S='http://schemas.xmlsoap.org/soap/envelope/'><S:Body>" + r + "</S:Body></S:Envelope>").ToArray());
        }

        /// <summary>A throwaway certificate (made by openssl) put in the current user's store, where the program finds it by its serial.</summary>
        private static System.Security.Cryptography.X509Certificates.X509Certificate2 Certificado()
        {
            // The certificate is written to a temporary file only so it can be loaded. The private
            // key goes to /dev/null, so the loaded certificate carries only the public part.
            string lCer = System.IO.Path.GetTempFileName();
            // WaitForExit makes the file complete before it is read. If the openssl executable
            // cannot be started, Process.Start throws.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("openssl", "req -x509 -newkey rsa:2048 -nodes -subj /CN=DrateVioTeste -keyout /dev/null -outform der -out " + lCer) { UseShellExecute = false, RedirectStandardError = true }).WaitForExit();
            var lCertificado = new System.Security.Cryptography.X509Certificates.X509Certificate2(lCer);
            System.IO.File.Delete(lCer);
            // After this call the store holds the certificate under its serial, and every caller
            // must remove it in its finally block.
            Repositorio(r => r.Add(lCertificado));
            return lCertificado;
        }

        private static void Repositorio(System.Action<System.Security.Cryptography.X509Certificates.X509Store> pAcao)
        {
            // Opens the current user's personal store read-write, runs the action on it, then
            // closes it.
            var lRepositorio = new System.Security.Cryptography.X509Certificates.X509Store(System.Security.Cryptography.X509Certificates.StoreName.My, System.Security.Cryptography.X509Certificates.StoreLocation.CurrentUser);
            lRepositorio.Open(System.Security.Cryptography.X509Certificates.OpenFlags.ReadWrite);
            pAcao(lRepositorio);
            lRepositorio.Close();
        }

        [Fact]
        public void DMSe_EnviarLote_SoEnviaLotePendenteOuRejeitadoDeLayoutHomologadoEConfigurado()
        {
            // Covers every table the test writes for group 9107. It runs before seeding and again
            // in finally, so a failed assertion leaves nothing for the next run.
            const string lLimpa = "delete from chaveacessows where grupo = 9107; delete from documentoeletronicolote where grupo = 9107; delete from documentoeletronicolote_documento where grupo = 9107; " +
                                  "delete from dmsdeclaracao where grupo = 9107; delete from dmsdeclaracao_xml where grupo = 9107; delete from filial where grupo = 9107; delete from dmse_configuracao where grupo = 9107";
            Programa.Sql(lLimpa);
            Programa.Sql("insert into chaveacessows (grupo, empresa, chave) values (9107, 1, 'chave-9107-1')");
            // Lot 1 has situation 3. Lot 2 has situation 1 but layout 9.99. Lot 3 has situation 4.
            // Lot 4 has situation 1 and layout 1.00; only lot 4 gets a declaration, branch and
            // configuration below.
            Programa.Sql("insert into documentoeletronicolote (grupo, empresa, uf, tipodocumento, numerolote, situacao, versaolayout) values " +
                         "(9107, 1, 'RS', 60, 1, 3, '1.00'), (9107, 1, 'RS', 60, 2, 1, '9.99'), (9107, 1, 'RS', 60, 3, 4, '1.00'), (9107, 1, 'RS', 60, 4, 1, '1.00')");
            // lote 4: its declaration, branch and the city's service (a certificate of the machine's store, found by its serial)
            var lCertificado = Certificado();
            var lRecebidos = new System.Collections.Generic.List<XDocument>();
            // Two replies are answered in order, first to the send and then to the critique query.
            // The first accepts lot 4 under protocol 910704; the second rejects document 10. Both
            // carry their content as escaped XML inside return.
            string lUrl = Responde(lRecebidos,
                "<ns2:enviarLoteDmsResponse xmlns:ns2='http://ws.pc.gif.com.br/'><return>&lt;confirmaLoteDms&gt;&lt;lotesAceitos&gt;&lt;lote&gt;&lt;numeroLote&gt;4&lt;/numeroLote&gt;&lt;protocolo&gt;910704&lt;/protocolo&gt;&lt;/lote&gt;&lt;/lotesAceitos&gt;&lt;/confirmaLoteDms&gt;</return></ns2:enviarLoteDmsResponse>",
                "<ns2:obterCriticaLoteDmsResponse xmlns:ns2='http://ws.pc.gif.com.br/'><return>&lt;retornoCriticaLoteDms&gt;&lt;sit&gt;Processado com rejeicao&lt;/sit&gt;&lt;servicosTomados&gt;&lt;servicoTomado&gt;&lt;documento&gt;10&lt;/documento&gt;" +
                "&lt;sit&gt;Rejeitado&lt;/sit&gt;&lt;mot&gt;CNPJ invalido&lt;/mot&gt;&lt;/servicoTomado&gt;&lt;/servicosTomados&gt;&lt;/retornoCriticaLoteDms&gt;</return></ns2:obterCriticaLoteDmsResponse>");
            // The configuration ties branch 1 to the new certificate's serial and the responder's
            // address, which is what lets lot 4 be sent.
            Programa.Sql("insert into documentoeletronicolote_documento (grupo, empresa, uf, tipodocumento, numerolote, sequencia, filialdocumento, numerosequenciadocumento) values (9107, 1, 'RS', 60, 4, 1, 1, 1); " +
                         "insert into dmsdeclaracao (grupo, empresa, filial, sequencia, anoapuracao, mesapuracao) values (9107, 1, 1, 1, 2020, 1); " +
                         "insert into filial (grupo, empresa, codigo, cnpj, inscricaomunicipal) values (9107, 1, 1, '00000000000191', '12345'); " +
                         "insert into dmse_configuracao (grupo, empresa, filial, serialcertificadodigital, urlwebservice) values (9107, 1, 1, '" + lCertificado.SerialNumber + "', '" + lUrl + "')");
            try
            {
                // Each of lots 1 to 3 stops at a different check. Lot 1 fails the situation check.
                // Lot 2 passes it but fails the layout check. Lot 3 passes both but has no
                // configuration, which is answered Inconsistente rather than Rejeitado.
                Assert.Equal(new[] { "Rejeitado", "Processo Abortado! Numero lote 1 está com a situação diferente de pendente ou rejeitado." }, EnviarLoteDMSe(1));
                Assert.Equal(new[] { "Rejeitado", "Processo Abortado! Numero Lote 2 está com a versão layout 9.99 não homologada" }, EnviarLoteDMSe(2));
                Assert.Equal(new[] { "Inconsistente", "Configuração de DMS-e não encontrada para o lote 3." }, EnviarLoteDMSe(3));

                // the city's JAX-WS port takes and answers its parts unqualified; the critique goes with the protocol received
                Assert.Equal(new[] { "DocumentosInconsistentes", "Documento: 10 Rejeitado: CNPJ invalido" }, EnviarLoteDMSe(4));
                // Skip(1) passes over the send and takes the critique request. Its xml part is
                // parsed to show it carried the protocol returned by the first reply.
                Assert.Equal(new[] { "910704" }, lRecebidos.Skip(1).Select(r => (string)XElement.Parse((string)r.Descendants("xml").Single()).Element("protocolo")));
                // Lot 4 ends with situation 4. The declaration stores the protocol, dmse situation
                // 6 and the critique text, joined into one string for a single comparison.
                Assert.Equal("4|910704 6 Documento: 10 Rejeitado: CNPJ invalido", Valor("select l.situacao || '|' || d.numeroprotocolo || ' ' || d.situacaodmse || ' ' || d.mensagemretorno " +
                    "from documentoeletronicolote l, dmsdeclaracao d where l.grupo = 9107 and l.numerolote = 4 and d.grupo = 9107"));
            }
            finally
            {
                Programa.Sql(lLimpa);
                // The certificate is removed by reference so the user store does not grow across
                // runs.
                Repositorio(r => r.Remove(lCertificado));
            }
        }
            [Fact]
        public void Gnre_WsdlListaOsMetodos()
        {
            Assert.Equal(new[] { "ProcessarLoteGNRE" }, programa.Operacoes("Gnre"));
        }

        private string ProcessarLoteGNRE(long pNumeroLote)
        {
            // Sends a group 9108 lot for MT. The helper suits only failing lots, since it asserts
            // sucesso is false before returning the message.
            XDocument lRetorno = programa.Get("Gnre.asmx/ProcessarLoteGNRE?pChaveAcessoWS=chave-9108-1&pGrupo=9108&pEmpresa=1&pUF=MT&pNumeroLote=" + pNumeroLote);
            Assert.Equal("false", (string)lRetorno.Descendants(ns + "sucesso").Single());
            return (string)lRetorno.Descendants(ns + "mensagem").Single();
        }

        [Fact]
        public void Gnre_ProcessarLote_RecusaLoteImpressoConhecimentoSemIcmsEUfSemParametro()
        {
            const string lLimpa = "delete from chaveacessows where grupo = 9108; delete from documentoeletronicolote where grupo = 9108; " +
                                  "delete from documentoeletronicolote_documento where grupo = 9108; delete from conhecimento where grupo = 9108; " +
                                  "delete from ixlanor.gnre_parametrizacao where id = 9108; delete from ixlanor.gnre_parametrizacao_grupo_empresa where grupo = 9108; " +
                                  "delete from ixlanor.gnre_transmissao where grupo = 9108; delete from empresa_configuracao where grupo = 9108";
            Programa.Sql(lLimpa);
            Programa.Sql("insert into chaveacessows (grupo, empresa, chave) values (9108, 1, 'chave-9108-1')");
            // Lot 1 has situation 6 and lots 2 to 4 have situation 1. Each of lots 2 to 4 holds
            // one document, numbered 21, 22 and 23.
            Programa.Sql("insert into documentoeletronicolote (grupo, empresa, uf, tipodocumento, numerolote, situacao) values " +
                         "(9108, 1, 'MT', 35, 1, 6), (9108, 1, 'MT', 35, 2, 1), (9108, 1, 'MT', 35, 3, 1), (9108, 1, 'MT', 35, 4, 1)");
            Programa.Sql("insert into documentoeletronicolote_documento (grupo, empresa, uf, tipodocumento, numerolote, sequencia, filialdocumento, unidadedocumento, " +
                         "diferenciadornumerodocumento, seriedocumento, numerosequenciadocumento) values (9108, 1, 'MT', 35, 2, 1, 1, 1, 0, 1, 21), (9108, 1, 'MT', 35, 3, 1, 1, 1, 0, 1, 22), (9108, 1, 'MT', 35, 4, 1, 1, 1, 0, 1, 23)");
            // Document 21 has zero ICMS for another state. Document 22 has 12.5 but collection
            // state ZZ. Document 23 has 12.5 with state RJ, the only state given a parameter
            // below.
            Programa.Sql("insert into conhecimento (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, tipodocumento, ufcoleta, paiscoleta, valoricmsoutrauf) values " +
                         "(9108, 1, 1, 1, 0, 1, 21, 6, 'MT', 'BRA', 0), (9108, 1, 1, 1, 0, 1, 22, 6, 'ZZ', 'BRA', 12.5), (9108, 1, 1, 1, 0, 1, 23, 6, 'RJ', 'BRA', 12.5)");
            // RJ's parameter is linked to branch 1, unit 1 of the group. A transmission row for
            // lot 4 already exists with situation 3 and a session id.
            Programa.Sql("insert into ixlanor.gnre_parametrizacao (id, uf, pais, cnpjcpfcodigocredor, versao_gnre) values (9108, 'RJ', 'BRA', '42498600000171', 1); " +
                         "insert into ixlanor.gnre_parametrizacao_grupo_empresa (idparametrizacao, grupo, empresa, filial, unidade, codigohistorico, reduzido) values (9108, 9108, 1, 1, 1, 1, 1); " +
                         "insert into empresa_configuracao (grupo, empresa) values (9108, 1); " +
                         "insert into ixlanor.gnre_transmissao (id, grupo, empresa, uf, tipodocumento, numerolote, situacao, idsessao) values (9108, 9108, 1, 'MT', 35, 4, 3, 'S1')");
            try
            {
                // The three lots stop at successive checks: situation, missing ICMS value, then
                // missing state parameter.
                Assert.Equal("O lote 1 não pode ser transmitido pois sua situação é \"Impresso\"", ProcessarLoteGNRE(1));
                Assert.Equal("O conhecimento 21 não possui Valor de ICMS de Outra UF a ser recolhido.", ProcessarLoteGNRE(2));
                Assert.Equal("Não há parâmetro de emissão de GNRE para o estado ZZ.", ProcessarLoteGNRE(3));
                // a batch whose guide was already processed is reported, not sent again
                XDocument lProcessado = programa.Get("Gnre.asmx/ProcessarLoteGNRE?pChaveAcessoWS=chave-9108-1&pGrupo=9108&pEmpresa=1&pUF=MT&pNumeroLote=4");
                // Lot 4 answers sucesso true with the stored situation in the message. The
                // transmission count stays at one, so no new row was written.
                Assert.Equal(new[] { "true", "A GNRE do lote 4 já foi processada (situação 3)." }, new[] { (string)lProcessado.Descendants(ns + "sucesso").Single(), (string)lProcessado.Descendants(ns + "mensagem").Single() });
                Assert.Equal("1", Valor("select count(*)::text from ixlanor.gnre_transmissao where grupo = 9108"));
                // the limit of tries that a sent batch reads (GnrePE) ships with the schema
                Assert.Equal("2", Valor("select valorparametro from manutencao.gerenciamentoservico_parametro where codigoservico = 14 and nomeparametro = 'TentativasGNRE'"));
            }
            finally
            {
                Programa.Sql(lLimpa);
            }
        }
        [Fact]
        public void NFSe_WsdlListaOsMetodos()
        {
            Assert.Equal(new[] { "BuscarRetornoDiretorio", "Cancelar", "Enviar", "ExportarDANFSe", "GerarDANFSe", "ImportarXMLNFSeTerceiroMigrate",
                                 "PegarXmlEnvioG2KA", "PegarXmlEnvioPrefeitura", "PegarXmlEnvioPrefeituraPorChaveRPS", "ProcessarRetornoNFSe", "Reimprimir" },
                         programa.Operacoes("NFSe"));
        }

        [Fact]
        public void NFSe_EmissaoSoHomologadaNaG2KAEImportacaoPedeRegistroDaFila()
        {
            // Sends note 1 of group 9109 and expects Erro, with a message that begins by naming
            // the Emissao method.
            XDocument lEnvio = programa.Get("NFSe.asmx/Enviar?pGrupo=9109&pEmpresa=1&pFilial=1&pUnidade=1&pDiferenciadorNumero=0&pSerie=1&pNumero=1");
            Assert.Equal("Erro", (string)lEnvio.Descendants(ns + "SituacaoProcessamento").Single());
            Assert.StartsWith("Metodo \"Emissao\" nao homologado para a integracao da NFS-e", (string)lEnvio.Descendants(ns + "Mensagem").Single());

            // Id -9109 matches no import request, so the import aborts with the not-found message.
            XDocument lImportacao = programa.Get("NFSe.asmx/ImportarXMLNFSeTerceiroMigrate?pID=-9109");
            Assert.StartsWith("Processo Abortado! Registro de solicitacao de importacao nao encontrado.", (string)lImportacao.Descendants(ns + "Mensagem").Single());
        }

        [Fact]
        public void NFSe_XmlEnvio_PedeChaveDeComunicacaoDaFilialOuDoVinculo()
        {
            const string lLimpa = "delete from filial where grupo = 9109; delete from unidade_parametro where grupo = 9109; delete from filial_parametro where grupo = 9109; " +
                                  "delete from cadastro_vinculo_parametro where grupo = 9109; delete from notafiscalservico_arquivonfse where grupo = 9109; delete from notafiscalservico where grupo = 9109";
            // Asks for the send XML of note 5 of branch 1, unit 1.
            const string lCaminho = "NFSe.asmx/PegarXmlEnvioG2KA?pGrupo=9109&pEmpresa=1&pFilial=1&pUnidade=1&pDiferenciadorNumero=0&pSerie=1&pNumero=5";
            Programa.Sql(lLimpa);
            // The unit is set for document type 10 with Homologacao, and note 5 has a stored send
            // file. No communication key exists yet for the branch or any vinculo.
            Programa.Sql("insert into filial (grupo, empresa, codigo, cnpj) values (9109, 1, 1, '00000000000191'); " +
                         "insert into unidade_parametro (grupo, empresa, filial, unidade, tipodocumento, emitirdocumentoeletronico) values (9109, 1, 1, 1, 10, 'Homologacao'); " +
                         "insert into notafiscalservico_arquivonfse (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, tipoarquivo, xmlenvio) values (9109, 1, 1, 1, 0, 1, 5, 1, '<EnvioRPS><Numero>5</Numero></EnvioRPS>')");
            try
            {
                // The raw client is used so that the failed status and the body with the error
                // text can both be checked.
                HttpResponseMessage lSemChave = programa.Http.GetAsync(lCaminho).Result;
                Assert.False(lSemChave.IsSuccessStatusCode);
                Assert.Contains("Chave de comunicacao da empresa nao informada", lSemChave.Content.ReadAsStringAsync().Result);

                // A vinculo row with key ck is enough for the same call to return the stored XML
                // as the root element's text.
                Programa.Sql("insert into cadastro_vinculo_parametro (grupo, empresa, cnpjcpfcodigo, vinculo, chavecomunicacaonotafiscaleletronicaservico) values (9109, 1, '06354976000149', 1, 'ck')");
                Assert.Equal("<EnvioRPS><Numero>5</Numero></EnvioRPS>", (string)programa.Get(lCaminho).Root);

                // each note waiting for its return is answered (here each with the failure of the integrator's unset address)
                Programa.Sql("insert into notafiscalservico (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, situacaonfse, emissaoeletronica) values " +
                             "(9109, 1, 1, 1, 0, 1, 7, 2, 1), (9109, 1, 1, 1, 0, 1, 8, 3, 1), (9109, 1, 1, 1, 0, 1, 9, 0, 1)");
                Assert.Equal(2, programa.Get("NFSe.asmx/BuscarRetornoDiretorio?pGrupo=9109&pEmpresa=1&pFilial=1&pUnidade=1&pCodigoUsuario=1").Root.Elements(ns + "RetornoNFSe").Count());
            }
            finally
            {
                Programa.Sql(lLimpa);
            }
        }

        [Fact]
        public void DrateVioVirtual2_WsdlListaOsMetodos()
        {
            Assert.Equal(new[] { "CancelamentoDocumentoEletronico", "ConsultarDocumentoEletronico", "ConsultarDocumentoEletronicoTerceiro", "ConsultarNFeDestinatario",
                                 "ConsultarStatusServico", "ConsultarStatusServicoVirtualContigencia", "DownloadNFeDestinatario", "DownloadNFeDestinatarioSeq",
                                 "DownloadNFeDistribuicaoDFe", "EnviarEventoCCe", "EnviarLoteDocumentoEletronicoLote", "EnviarLoteDocumentoEletronicoLoteCodigoFilial",
                                 "ExportXml", "ExportXmlCancelamento", "ExportXmlDynamic", "GerarQRCodeDocumentoEletronicoLote", "InutilizarDocumento", "InutilizarFaixa",
                                 "InutilizarLote", "RetornoRecepcaoDocumentoEletronicoLote", "SincronizarDocumentoEletronico", "SincronizarDocumentoEletronicoPKDoc",
                                 "SincronizarEventos", "Versao" },
                         programa.Operacoes("DrateVioVirtual2"));
            // Versao answers with the version text as the root element's value.
            Assert.Equal("21.9.6", programa.Get("DrateVioVirtual2.asmx/Versao").Root.Value);
        }

        #region DrateVioVirtual2 (grupo 9860)
        /// <summary>
        /// Both keys are 44 characters long. Tests change the last character to get a key that no
        /// row holds.
        /// </summary>
        private const string ChaveNFe = "35200100000000000191550010000000011000000011", ChaveCTe = "35200100000000000191570010000000011000000011";
        /// <summary>
        /// Shared by the tests in this region, which all use group 9860. Each one runs it before
        /// seeding and in finally.
        /// </summary>
        private const string LimpaDV2 = "delete from documentoeletronicolote where grupo = 9860; delete from documentoeletronicolote_documento where grupo = 9860; " +
                                        "delete from xmldocumentoeletronicolote where grupo = 9860; delete from documentoeletronicoeventoregistrado where grupodocumento = 9860";

        /// <summary>
        /// Returns a new connection on every call, so tests do not share connection or transaction
        /// state.
        /// </summary>
        private static DrateVio.Virtual.OpenAccess.PelvivioConnection ConexaoDV2()
        {
            return new DrateVio.Virtual.OpenAccess.PelvivioConnection("Npgsql", Programa.ConnectionString);
        }

        /// <summary>
        /// Opens and disposes its own Npgsql connection, so it reads outside any PelvivioConnection
        /// transaction. It returns the first column of the first row, or null when no row comes
        /// back.
        /// </summary>
        private static object Valor(string pSql)
        {
            using (var lConexao = new Npgsql.NpgsqlConnection(Programa.ConnectionString))
            {
                lConexao.Open();
                using (var lComando = new Npgsql.NpgsqlCommand(pSql, lConexao))
                    return lComando.ExecuteScalar();
            }
        }

        [Fact]
        public void DrateVioVirtual2_CCe_EnvioSoComCorrecaoValidaERetornoGravaCadaEvento()
        {
            Programa.Sql(LimpaDV2);
            // Lot 1 holds two events: one on ChaveNFe, and one on the same key with its last
            // character changed to 2. Lot 2 holds a single event whose correction text is the
            // five-letter word curta.
            Programa.Sql("insert into documentoeletronicolote (grupo, empresa, uf, tipodocumento, numerolote, situacao) values (9860, 1, 'SP', 1, 1, 2), (9860, 1, 'SP', 1, 2, 2); " +
                         "insert into documentoeletronicoeventoregistrado (sequencia, idevento, grupodocumento, empresadocumento, ufemissordocumento, numerolote, sequenciaevento, ambienteemissao, descricao) values " +
                         "(986001, 'ID110110" + ChaveNFe + "01', 9860, 1, 'SP', 1, 1, 2, 'Endereco do destinatario corrigido'), " +
                         "(986002, 'ID110110" + ChaveNFe.Substring(0, 43) + "2" + "02', 9860, 1, 'SP', 1, 2, 2, 'Peso bruto informado errado'), " +
                         "(986003, 'ID110110" + ChaveNFe + "03', 9860, 1, 'SP', 2, 3, 2, 'curta')");
            try
            {
                string lXml;
                var lConexao = ConexaoDV2();
                // Building lot 1 logs nothing and hands the request XML back through the out
                // parameter.
                Assert.Empty(DrateVio.Virtual.BLL.DrateVioVirtual2.CCe.ArquivoXML.EnvCCe(lConexao, out lXml, 9860, 1, "SP", 1, "1.00").ChildLog);
                XDocument lEnvio = XDocument.Parse(lXml);
                XNamespace lNfe = "http://www.portalfiscal.inf.br/nfe";
                Assert.Equal("1", (string)lEnvio.Root.Element(lNfe + "idLote"));
                // Both events of lot 1 appear, in order, with their stored ids as the Id
                // attribute.
                Assert.Equal(new[] { "ID110110" + ChaveNFe + "01", "ID110110" + ChaveNFe.Substring(0, 43) + "202" }, lEnvio.Descendants(lNfe + "infEvento").Select(e => (string)e.Attribute("Id")));
                // The first event's organ code, environment, issuer CNPJ and correction text are
                // joined into one string for a single comparison.
                Assert.Equal(new[] { "35|2|00000000000191|Endereco do destinatario corrigido" }, lEnvio.Descendants(lNfe + "infEvento").Take(1)
                    .Select(e => string.Join("|", (string)e.Element(lNfe + "cOrgao"), (string)e.Element(lNfe + "tpAmb"), (string)e.Element(lNfe + "CNPJ"), (string)e.Descendants(lNfe + "xCorrecao").Single())));
                // Lot 2, whose only correction is the short text, yields one log entry and a null
                // XML instead of a request.
                Assert.Single(DrateVio.Virtual.BLL.DrateVioVirtual2.CCe.ArquivoXML.EnvCCe(lConexao, out lXml, 9860, 1, "SP", 2, "1.00").ChildLog);
                Assert.Null(lXml);

                var lRetorno = new DrateVio.Virtual.BLL.DrateVioVirtual2.CCe.Retorno(lConexao);
                // The reply has lot status 128. It carries one event at 135 with a protocol and
                // registration time, and one at 573 with neither.
                var lProcessado = lRetorno.ProcessarRetEnvCCe(9860, 1, "SP", 1, Xml("<retEnvEvento xmlns='http://www.portalfiscal.inf.br/nfe'><cStat>128</cStat><xMotivo>Lote processado</xMotivo>" +
                    "<retEvento><infEvento><cStat>135</cStat><xMotivo>Evento registrado</xMotivo><chNFe>" + ChaveNFe + "</chNFe><tpEvento>110110</tpEvento><nSeqEvento>1</nSeqEvento>" +
                    "<dhRegEvento>2020-01-02T10:00:00-03:00</dhRegEvento><nProt>135200000000001</nProt></infEvento></retEvento>" +
                    "<retEvento><infEvento><cStat>573</cStat><xMotivo>Duplicidade de evento</xMotivo><chNFe>" + ChaveNFe.Substring(0, 43) + "2</chNFe><tpEvento>110110</tpEvento><nSeqEvento>2</nSeqEvento></infEvento></retEvento></retEnvEvento>"), "1.00");
                // A single rejected event makes the whole result ProcessadoComErro, while the lot
                // still stores situation 3 and code 128.
                Assert.Equal(DrateVio.Virtual.Types.DrateVioVirtual2.Enums.SituacaoProcessamento.ProcessadoComErro, lProcessado.SituacaoProcessamento);
                Assert.Equal("3 128", Valor("select situacao || ' ' || codigostatusresposta from documentoeletronicolote where grupo = 9860 and numerolote = 1"));
                // Event 986001 gets situation 3, status 135, the protocol and the time. Event
                // 986002 gets situation 4 and status 573; its empty protocol and time come from
                // the coalesce calls, hence the trailing spaces.
                Assert.Equal("986001 3 135 135200000000001 2020-01-02 10:00:00,986002 4 573  ", Valor("select string_agg(sequencia || ' ' || situacaoevento || ' ' || codigostatusresposta || ' ' || " +
                    "coalesce(numeroprotocolo::text, '') || ' ' || coalesce(dhregistroevento::text, ''), ',' order by sequencia) from documentoeletronicoeventoregistrado where grupodocumento = 9860 and numerolote = 1"));

                // A lot-level rejection with no retEvento gives RetornoErro. Both the lot and its
                // only event take situation 4 and status 215.
                var lRejeitado = lRetorno.ProcessarRetEnvCCe(9860, 1, "SP", 2, Xml("<retEnvEvento xmlns='http://www.portalfiscal.inf.br/nfe'><cStat>215</cStat><xMotivo>Falha no schema</xMotivo></retEnvEvento>"), "1.00");
                Assert.Equal(DrateVio.Virtual.Types.DrateVioVirtual2.Enums.SituacaoProcessamento.RetornoErro, lRejeitado.SituacaoProcessamento);
                Assert.Equal("4 215|4 215", Valor("select l.situacao || ' ' || l.codigostatusresposta || '|' || e.situacaoevento || ' ' || e.codigostatusresposta from documentoeletronicolote l " +
                    "join documentoeletronicoeventoregistrado e on e.grupodocumento = l.grupo and e.numerolote = l.numerolote where l.grupo = 9860 and l.numerolote = 2"));
            }
            finally
            {
                Programa.Sql(LimpaDV2);
            }
        }

        /// <summary>
        /// A minimal IConfiguracao for the Retorno constructors. Nothing sets its properties, so
        /// AmbienteEmissao keeps the enum's default and the strings stay null.
        /// </summary>
        private class ConfiguracaoTeste : DrateVio.Virtual.Types.DrateVioVirtual2.IConfiguracao
        {
            public DrateVio.Virtual.Types.Enums.Ambiente AmbienteEmissao { get; set; }
            public string UrlWebService { get; set; }
            public string Versao { get; set; }
            public string SerialCertificadoDigital { get; set; }
        }

        [Fact]
        public void DrateVioVirtual2_CTe_ConsultaReciboGravaProtocolosERejeicoesQueOTratadorNaoCancela()
        {
            const string lChave1 = "35200100000000000191570010000000011000000011", lChave2 = "35200100000000000191570010000000021000000021";
            Programa.Sql(LimpaDV2 + "; delete from empresa_configuracao where grupo = 9860");
            // All three lots have situation 2 and their documents have situation 9, against a
            // company setting of 2. Lots 1 and 2 were sent at the current time and lot 3 three
            // hours earlier.
            Programa.Sql("insert into empresa_configuracao (grupo, empresa, prazocteaguardandoprocessarchaveacesso) values (9860, 1, '2'); " +
                         "insert into documentoeletronicolote (grupo, empresa, uf, tipodocumento, numerolote, situacao, dtenvio) values " +
                         "(9860, 1, 'SP', 6, 1, 2, localtimestamp), (9860, 1, 'SP', 6, 2, 2, localtimestamp), (9860, 1, 'SP', 6, 3, 2, localtimestamp - interval '3 hours'); " +
                         "insert into documentoeletronicolote_documento (grupo, empresa, uf, tipodocumento, numerolote, sequencia, chaveacesso, situacao) values " +
                         "(9860, 1, 'SP', 6, 1, 1, '" + lChave1 + "', 9), (9860, 1, 'SP', 6, 1, 2, '" + lChave2 + "', 9), (9860, 1, 'SP', 6, 2, 1, '" + lChave1 + "', 9)");
            try
            {
                var lRejeicoes = new System.Collections.Generic.List<string>();
                var lRetorno = new DrateVio.Virtual.BLL.DrateVioVirtual2.CTe.Retorno(ConexaoDV2(), new ConfiguracaoTeste());
                // Records each rejection as lot, place, status and key. It cancels the situation
                // update only for status 539, so that document keeps what it had.
                lRetorno.DocumentoRejeitado += (o, e) =>
                {
                    lRejeicoes.Add(e.NumeroLote + " " + e.LocalRejeicao + " " + e.CodigoStatus + " " + e.ChaveAcesso);
                    e.CancelarUpdateSituacao = e.CodigoStatus == 539;
                };

                // The reply authorises the first key with a protocol and rejects the second with
                // 539.
                var lProcessado = lRetorno.ConsultaRecibo(9860, 1, "SP", 1, Xml("<retConsReciCTe xmlns='http://www.portalfiscal.inf.br/cte'><cStat>104</cStat><xMotivo>Lote processado</xMotivo>" +
                    "<protCTe><infProt><chCTe>" + lChave1 + "</chCTe><cStat>100</cStat><xMotivo>Autorizado o uso do CT-e</xMotivo><nProt>135200000000011</nProt></infProt></protCTe>" +
                    "<protCTe><infProt><chCTe>" + lChave2 + "</chCTe><cStat>539</cStat><xMotivo>Duplicidade com diferenca na chave</xMotivo></infProt></protCTe></retConsReciCTe>"));
                Assert.Equal(DrateVio.Virtual.Types.DrateVioVirtual2.Enums.SituacaoProcessamento.ProcessadoComErro, lProcessado.SituacaoProcessamento);
                // The lot takes 3 and 104. The first document takes 3, 100 and its protocol. The
                // second stays at 9 with no status or protocol, because the handler cancelled its
                // update.
                Assert.Equal("3 104|3 100 135200000000011|9  ", Valor("select (select situacao || ' ' || codigostatusresposta from documentoeletronicolote where grupo = 9860 and numerolote = 1) || '|' || " +
                    "string_agg(situacao || ' ' || coalesce(codigostatusresposta::text, '') || ' ' || coalesce(numeroprotocolo::text, ''), '|' order by sequencia) from documentoeletronicolote_documento where grupo = 9860 and numerolote = 1"));

                // This reply has no namespace. The receipt number in brackets inside xMotivo
                // becomes NumeroReciboEntregaOriginal and is stored on the lot, which takes
                // situation 4 while its document takes 11.
                var lDuplicado = lRetorno.ConsultaRecibo(9860, 1, "SP", 2, Xml("<retConsReciCTe><cStat>204</cStat><xMotivo>Duplicidade de lote [nRec:351000000000123]</xMotivo></retConsReciCTe>"));
                Assert.Equal(351000000000123L, lDuplicado.NumeroReciboEntregaOriginal);
                Assert.Equal("4 204 351000000000123|11 204", Valor("select l.situacao || ' ' || l.codigostatusresposta || ' ' || l.numeroreciboentrega || '|' || d.situacao || ' ' || d.codigostatusresposta " +
                    "from documentoeletronicolote l join documentoeletronicolote_documento d using (grupo, empresa, uf, tipodocumento, numerolote) where l.grupo = 9860 and l.numerolote = 2"));

                string lEmProcessamento = "<retConsReciCTe><cStat>105</cStat><xMotivo>Lote em processamento</xMotivo></retConsReciCTe>";
                // The same in-progress reply leaves lot 1 Pendente. Lot 3, sent three hours
                // earlier, instead gets RetornoErro.
                Assert.Equal(DrateVio.Virtual.Types.DrateVioVirtual2.Enums.SituacaoProcessamento.Pendente, lRetorno.ConsultaRecibo(9860, 1, "SP", 1, Xml(lEmProcessamento)).SituacaoProcessamento);
                Assert.Equal(DrateVio.Virtual.Types.DrateVioVirtual2.Enums.SituacaoProcessamento.RetornoErro, lRetorno.ConsultaRecibo(9860, 1, "SP", 3, Xml(lEmProcessamento)).SituacaoProcessamento);
                // Rejections arrive in call order: lot 1's document, then lot-level ones for lots
                // 2 and 3 with no key. Lot 1's 105 raised none.
                Assert.Equal(new[] { "1 Documento 539 " + lChave2, "2 Lote 204 ", "3 Lote 105 " }, lRejeicoes);
            }
            finally
            {
                Programa.Sql(LimpaDV2 + "; delete from empresa_configuracao where grupo = 9860");
            }
        }

        [Fact]
        public void DrateVioVirtual2_MDe_ConsultaGravaAsNFeDestinadasEContinuaDoUltimoNSU()
        {
            const string lLimpa = "delete from filial where grupo = 9860; delete from filial_parametro where grupo = 9860; delete from manifestacaodestinatario where grupo = 9860";
            Programa.Sql(lLimpa);
            // Branch 1 has parameter 29 with manifestation emission set to 2. Branch 2 has no
            // parameter row.
            Programa.Sql("insert into filial (grupo, empresa, codigo, cnpj, uf) values (9860, 1, 1, '00000000000191', 'SP'), (9860, 1, 2, '00000000000272', 'SP'); " +
                         "insert into filial_parametro (grupo, empresa, filial, parametro, emitirmanifestacaodestinatario) values (9860, 1, 1, 29, 2)");
            try
            {
                var lConexao = ConexaoDV2();
                string lXml;
                // Building the query for branch 1 from NSU 0 logs nothing. Its root carries
                // environment 2, the branch's CNPJ and ultNSU 0.
                Assert.Empty(DrateVio.Virtual.BLL.DrateVioVirtual2.MDe.ArquivoXML.ConsultaMDe(lConexao, out lXml, 9860, 1, 1, "1.01", "0").ChildLog);
                XNamespace lNfe = "http://www.portalfiscal.inf.br/nfe";
                Assert.Equal("2|00000000000191|0", string.Join("|", XDocument.Parse(lXml).Root.Elements().Where(e => new[] { "tpAmb", "CNPJ", "ultNSU" }.Contains(e.Name.LocalName)).Select(e => e.Value)));
                // Branch 2, without the parameter, yields one log entry.
                Assert.Single(DrateVio.Virtual.BLL.DrateVioVirtual2.MDe.ArquivoXML.ConsultaMDe(lConexao, out lXml, 9860, 1, 2, "1.01", "0").ChildLog);

                var lRetorno = new DrateVio.Virtual.BLL.DrateVioVirtual2.MDe.Retorno(lConexao);
                // The reply holds a summary at NSU 14 and a cancellation at NSU 15 for the same
                // key, with indCont 1 and ultNSU 15.
                var lConsulta = lRetorno.ProcessarRetconsNFeDest(9860, 1, 1, 1, Xml("<retConsNFeDest xmlns='http://www.portalfiscal.inf.br/nfe'><cStat>138</cStat><xMotivo>Documento localizado</xMotivo>" +
                    "<indCont>1</indCont><ultNSU>15</ultNSU><ret><resNFe NSU='14'><chNFe>" + ChaveNFe + "</chNFe><CNPJ>11111111000191</CNPJ><xNome>Emitente</xNome><dEmi>2020-01-02</dEmi>" +
                    "<tpNF>1</tpNF><vNF>150.25</vNF><cSitNFe>1</cSitNFe><cSitConf>0</cSitConf></resNFe></ret><ret><resCanc NSU='15'><chNFe>" + ChaveNFe + "</chNFe><cSitNFe>3</cSitNFe></resCanc></ret></retConsNFeDest>"), "1.01");
                Assert.True(lConsulta.Sucesso);
                // indCont 1 and ultNSU 15 from the reply are kept on the Retorno object for the
                // next query.
                Assert.True(lRetorno.indicadorContinuacao);
                Assert.Equal("15", lRetorno.ultNSU);
                // The row read back holds NSU 15 and situation 3 from the cancellation, together
                // with the emitter and value from the summary.
                Assert.Equal("15 11111111000191 150.25 3 0", Valor("select nsu || ' ' || cnpjcpfemitente || ' ' || valornf || ' ' || situacaonfe || ' ' || situacaomanifestacao from manifestacaodestinatario where grupo = 9860"));
                // MaximoNSU reads 15 back from the stored rows.
                Assert.Equal("15", new DrateVio.Virtual.BLL.ManifestacaoDestinatario(lConexao).MaximoNSU(9860, 1, 1));

                // Status 656 is not a success, and it clears indicadorContinuacao even though the
                // reply sets indCont 1.
                Assert.False(lRetorno.ProcessarRetconsNFeDest(9860, 1, 1, 1, Xml("<retConsNFeDest><cStat>656</cStat><xMotivo>Consumo indevido</xMotivo><indCont>1</indCont></retConsNFeDest>"), "1.01").Sucesso);
                Assert.False(lRetorno.indicadorContinuacao);
            }
            finally
            {
                Programa.Sql(lLimpa);
            }
        }

        [Fact]
        public void DrateVioVirtual2_CTe_ConsultaSituacaoAutorizaODocumentoECriaOsEventosQueFaltam()
        {
            const string lChave = "35200100000000000191570010000000011000000011";
            Programa.Sql(LimpaDV2);
            // The key is in lot 1 with situation 11 and in lot 2 with situation 9. Event 110110
            // sequence 1 is already registered under lot 3; event 110111 is not.
            Programa.Sql("insert into documentoeletronicolote_documento (grupo, empresa, uf, tipodocumento, numerolote, sequencia, chaveacesso, situacao, filialdocumento, unidadedocumento, " +
                         "diferenciadornumerodocumento, seriedocumento, numerosequenciadocumento) values (9860, 1, 'SP', 6, 1, 1, '" + lChave + "', 11, 1, 1, 0, 1, 1), " +
                         "(9860, 1, 'SP', 6, 2, 1, '" + lChave + "', 9, 1, 1, 0, 1, 1); " +
                         "insert into documentoeletronicoeventoregistrado (sequencia, idevento, grupodocumento, empresadocumento, numerolote) values (986011, 'ID110110" + lChave + "01', 9860, 1, 3)");
            try
            {
                // One processed event, where {0} is the event type and {1} the sequence. Both go
                // into the id and the fields, and {1} is also the last digit of the protocol.
                string lEvento = "<procEventoCTe><eventoCTe><infEvento Id='ID{0}" + lChave + "0{1}'><cOrgao>35</cOrgao><tpAmb>2</tpAmb><tpEvento>{0}</tpEvento><nSeqEvento>{1}</nSeqEvento></infEvento></eventoCTe>" +
                                 "<retEventoCTe><infEvento><cStat>135</cStat><xMotivo>Evento registrado</xMotivo><nProt>13520000000000{1}</nProt></infEvento></retEventoCTe></procEventoCTe>";
                var lRetorno = new DrateVio.Virtual.BLL.DrateVioVirtual2.CTe.Retorno(ConexaoDV2(), new ConfiguracaoTeste());
                var lSituacao = lRetorno.ConsultaSituacao(9860, 1, 1, 1, null, null, 0, 1, 1, Xml("<retConsSitCTe xmlns='http://www.portalfiscal.inf.br/cte'><cStat>100</cStat><xMotivo>Autorizado o uso do CT-e</xMotivo>" +
                    string.Format(lEvento, "110110", 1) + string.Format(lEvento, "110111", 2) + "</retConsSitCTe>"));
                // Sucesso and the status code with its reason are joined into one string for a
                // single comparison.
                Assert.Equal("True 100 - Autorizado o uso do CT-e", lSituacao.Sucesso + " " + lSituacao.DescricaoRetorno);
                // Only lot 2's document moves to situation 3; lot 1's stays at 11.
                Assert.Equal("1 11,2 3", Valor("select string_agg(numerolote || ' ' || situacao, ',' order by numerolote) from documentoeletronicolote_documento where grupo = 9860"));
                // Both events end at situation 3 with their protocols. The pre-existing one keeps
                // a null documentoeletronicoevento, and the created one has 1.
                Assert.Equal("ID110110" + lChave + "01 3 135200000000001 ,ID110111" + lChave + "02 3 135200000000002 1", Valor("select string_agg(idevento || ' ' || situacaoevento || ' ' || numeroprotocolo || ' ' || " +
                    "coalesce(documentoeletronicoevento::text, ''), ',' order by idevento) " +
                    "from documentoeletronicoeventoregistrado where grupodocumento = 9860"));
            }
            finally
            {
                Programa.Sql(LimpaDV2);
            }
        }

        /// <summary>
        /// Compresses the UTF-8 text and returns it base64-encoded. The GZipStream is disposed
        /// before ToArray so that the gzip trailer is flushed into the memory stream.
        /// </summary>
        private static string Gzip(string pTexto)
        {
            using (var lSaida = new System.IO.MemoryStream())
            {
                using (var lGzip = new System.IO.Compression.GZipStream(lSaida, System.IO.Compression.CompressionMode.Compress))
                {
                    byte[] lBytes = System.Text.Encoding.UTF8.GetBytes(pTexto);
                    lGzip.Write(lBytes, 0, lBytes.Length);
                }
                return System.Convert.ToBase64String(lSaida.ToArray());
            }
        }

        [Fact]
        public void DrateVioVirtual2_DFe_DownloadGravaSoANFeCompleta()
        {
            Programa.Sql("delete from xmldocumentoeletronico where grupo = 9860");
            try
            {
                string lProc = "<nfeProc xmlns=\"http://www.portalfiscal.inf.br/nfe\"><NFe><infNFe Id=\"NFe" + ChaveNFe + "\"/></NFe></nfeProc>";
                var lRetorno = new DrateVio.Virtual.BLL.DrateVioVirtual2.DFe.Retorno(ConexaoDV2(), new ConfiguracaoTeste());
                // NSU 1 is a summary and NSU 2 a full processed NF-e, each gzipped and
                // base64-encoded as docZip content.
                var lBaixado = lRetorno.DownloadNFe(9860, 1, 1, Xml("<retDistDFeInt xmlns='http://www.portalfiscal.inf.br/nfe'><cStat>138</cStat><xMotivo>Documento localizado</xMotivo><loteDistDFeInt>" +
                    "<docZip NSU='1' schema='resNFe_v1.01.xsd'>" + Gzip("<resNFe/>") + "</docZip><docZip NSU='2' schema='procNFe_v4.00.xsd'>" + Gzip(lProc) + "</docZip></loteDistDFeInt></retDistDFeInt>"));
                Assert.True(lBaixado.Sucesso);
                // Only the full NF-e is stored, under its key with origin 3 and file name
                // NSU2.xml.
                Assert.Equal(ChaveNFe + " 3 NSU2.xml", Valor("select string_agg(chaveacesso || ' ' || origem || ' ' || nomearquivo, ',') from xmldocumentoeletronico where grupo = 9860"));
                // Status 137 with no documents makes Sucesso false.
                Assert.False(lRetorno.DownloadNFe(9860, 1, 1, Xml("<retDistDFeInt><cStat>137</cStat><xMotivo>Nenhum documento localizado</xMotivo></retDistDFeInt>")).Sucesso);
            }
            finally
            {
                Programa.Sql("delete from xmldocumentoeletronico where grupo = 9860");
            }
        }

        /// <summary>
        /// Loads the text into an XmlDocument; malformed text throws XmlException.
        /// </summary>
        private static System.Xml.XmlDocument Xml(string pXml)
        {
            var lXml = new System.Xml.XmlDocument();
            lXml.LoadXml(pXml);
            return lXml;
        }

        [Fact]
        public void DrateVioVirtual2_CTe_ExportaOCTeDoLoteQueTrouxeOProtocolo()
        {
            const string lChave = "35200100000000000191570010000000011000000011";
            const string lCTe = "<CTe xmlns=\"http://www.portalfiscal.inf.br/cte\"><infCte Id=\"CTe" + lChave + "\" versao=\"3.00\"/></CTe>";
            Programa.Sql(LimpaDV2);
            // The key is in lots 1 and 2. Lot 1 has no processing reply yet, and lot 2's reply
            // rejects with 215.
            Programa.Sql("insert into documentoeletronicolote_documento (grupo, empresa, uf, tipodocumento, numerolote, sequencia, chaveacesso) values (9860, 1, 'SP', 6, 1, 1, '" + lChave + "'), (9860, 1, 'SP', 6, 2, 1, '" + lChave + "'); " +
                         "insert into xmldocumentoeletronicolote (grupo, empresa, uf, tipodocumento, numerolote, xmlenvio, xmlretornoprocessamento, dtinc) values " +
                         "(9860, 1, 'SP', 6, 1, '<enviCTe>" + lCTe + "</enviCTe>', null, '2020-01-01'), " +
                         "(9860, 1, 'SP', 6, 2, '<enviCTe>" + lCTe + "</enviCTe>', '<retConsReciCTe><cStat>215</cStat></retConsReciCTe>', '2020-01-02')");
            try
            {
                // The receipt's answer is written as ConsultaReciboBase writes it: the key and the answer only, the batch's XML kept.
                new DrateVio.Virtual.BLL.XmlDocumentoEletronicoLote(ConexaoDV2()).Update(new DrateVio.Virtual.Types.XmlDocumentoEletronicoLote { Grupo = 9860, Empresa = 1, TipoDocumento = 6, Uf = "SP", NumeroLote = 1,
                    XmlRetornoProcessamento = "<retConsReciCTe versao=\"3.00\"><protCTe versao=\"3.00\"><infProt><chCTe>" + lChave + "</chCTe><cStat>100</cStat></infProt></protCTe></retConsReciCTe>" });
                // Once lot 1 holds a protCTe for the key, the export builds a proc from that lot:
                // its root carries versao 3.00, with a namespaced CTe child followed by an
                // unqualified protCTe. A key that no lot protocols gives an empty string. The
                // using block disposes the exporter.
                using (var lArquivo = new DrateVio.Virtual.BLL.DrateVioVirtual2.CTe.ArquivoXml(ConexaoDV2()))
                {
                    XDocument lProc = XDocument.Parse(lArquivo.ExportarCTeProc(lChave));
                    XNamespace lCte = "http://www.portalfiscal.inf.br/cte";
                    Assert.Equal(new[] { lCte + "CTe", (XName)"protCTe" }, lProc.Root.Elements().Select(e => e.Name));
                    Assert.Equal("3.00", (string)lProc.Root.Attribute("versao"));
                    Assert.Equal("", lArquivo.ExportarCTeProc(lChave.Substring(0, 43) + "2"));
                }
            }
            finally
            {
                Programa.Sql(LimpaDV2);
            }
        }

        [Fact]
        public void DrateVioVirtual2_NFe_ConsultaReciboSituacaoDoLoteEDosDocumentosPeloCStat()
        {
            const string lLimpa = "delete from documentoeletronicolote where grupo = 9271; delete from documentoeletronicolote_documento where grupo = 9271";
            const string lChaveA = "35111111111111111111111111111111111111111111", lChaveB = "35222222222222222222222222222222222222222222";
            // Wraps a body in retConsReciNFe with the NF-e namespace and version 4.00.
            System.Func<string, System.Xml.XmlDocument> lRetConsReci = pTexto => Xml("<retConsReciNFe xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"4.00\">" + pTexto + "</retConsReciNFe>");
            // Builds one protNFe from key, status, reason and protocol; the format indexes put the
            // protocol before the status.
            System.Func<string, int, string, string, string> lProtocolo = (pChave, pStatus, pMotivo, pProtocolo) => string.Format(
                "<protNFe versao=\"4.00\"><infProt><chNFe>{0}</chNFe><nProt>{3}</nProt><cStat>{1}</cStat><xMotivo>{2}</xMotivo></infProt></protNFe>", pChave, pStatus, pMotivo, pProtocolo);
            // Appended to a column list to read the single lot of group 9271.
            const string lLote = " from documentoeletronicolote where grupo = 9271";
            var lConexao = ConexaoDV2();
            Programa.Sql(lLimpa);
            // One lot in situation 2 with receipt 351000000000009, and two documents, both in
            // situation 2.
            Programa.Sql("insert into documentoeletronicolote (grupo, empresa, uf, tipodocumento, numerolote, situacao, numeroreciboentrega) values (9271, 1, 'SP', 12, 1, 2, 351000000000009); " +
                         "insert into documentoeletronicolote_documento (grupo, empresa, uf, tipodocumento, numerolote, sequencia, chaveacesso, situacao) values " +
                         "(9271, 1, 'SP', 12, 1, 1, '" + lChaveA + "', 2), (9271, 1, 'SP', 12, 1, 2, '" + lChaveB + "', 2)");
            try
            {
                var lRejeicoes = new System.Collections.Generic.List<DrateVio.Virtual.BLL.DrateVioVirtual2.DocumentoEletronicoRejeicaoEventArgs>();
                // A new Retorno per block, so the second block's handler does not join the
                // first's. Each is disposed at the end of its block.
                using (var lRetorno = new DrateVio.Virtual.BLL.DrateVioVirtual2.NFe.Retorno(lConexao, new DrateVio.Virtual.Services.DrateVioVirtual2.Configuracao(lConexao)))
                {
                    lRetorno.DocumentoRejeitado += (s, e) => lRejeicoes.Add(e);

                    // 105: still being processed, nothing written.
                    Assert.Equal(DrateVio.Virtual.Types.DrateVioVirtual2.Enums.SituacaoProcessamento.Pendente, lRetorno.ConsultaRecibo(9271, 1, "SP", 1, lRetConsReci("<cStat>105</cStat><xMotivo>Lote em processamento</xMotivo>")).SituacaoProcessamento);
                    // The lot keeps situation 2 after status 105.
                    Assert.Equal("2", Valor("select situacao::text" + lLote));

                    // 104: each document by its protNFe; a duplicate points to the earlier delivery's receipt.
                    var lProcessado = lRetorno.ConsultaRecibo(9271, 1, "SP", 1, lRetConsReci("<cStat>104</cStat><xMotivo>Lote processado</xMotivo>" +
                        lProtocolo(lChaveA, 100, "Autorizado o uso da NF-e", "135000000000001") + lProtocolo(lChaveB, 204, "Duplicidade de NF-e [nRec:351000000000001]", "")));
                    // One document rejected out of two makes the whole result ProcessadoComErro.
                    Assert.Equal(DrateVio.Virtual.Types.DrateVioVirtual2.Enums.SituacaoProcessamento.ProcessadoComErro, lProcessado.SituacaoProcessamento);
                    // The receipt in the 204 document's message becomes
                    // NumeroReciboEntregaOriginal and, as the final lot query shows, replaces the
                    // lot's numeroreciboentrega.
                    Assert.Equal(351000000000001, lProcessado.NumeroReciboEntregaOriginal);
                    Assert.Equal("Documento|" + lChaveB + "|204", string.Join(";", lRejeicoes.ConvertAll(r => r.LocalRejeicao + "|" + r.ChaveAcesso + "|" + r.CodigoStatus)));
                    // Document 1 gets 3, 100 and its protocol. Document 2 gets 4 and 204 with no
                    // protocol, because its nProt was empty.
                    Assert.Equal("1|3|100|135000000000001;2|4|204|", Valor("select string_agg(sequencia || '|' || situacao || '|' || codigostatusresposta || '|' || coalesce(numeroprotocolo::text, ''), ';' order by sequencia) " +
                        "from documentoeletronicolote_documento where grupo = 9271"));
                    Assert.Equal("3|104|351000000000001", Valor("select situacao || '|' || codigostatusresposta || '|' || numeroreciboentrega" + lLote));
                }

                // Any other status refuses the batch, unless the handler recovers it.
                using (var lRetorno = new DrateVio.Virtual.BLL.DrateVioVirtual2.NFe.Retorno(lConexao, new DrateVio.Virtual.Services.DrateVioVirtual2.Configuracao(lConexao)))
                {
                    // For any status this handler asks for reprocessing as Pendente with the
                    // message consultado, but it cancels the update only for 106.
                    lRetorno.DocumentoRejeitado += (s, e) => { e.CancelarUpdateSituacao = e.CodigoStatus == 106; e.SituacaoReprocessamento = DrateVio.Virtual.Types.DrateVioVirtual2.Enums.SituacaoProcessamento.Pendente; e.MensagemReprocessamento = "consultado"; };
                    // For 106 the handler's message is returned, and the lot keeps the situation 3
                    // written by the previous block.
                    Assert.Equal("consultado", lRetorno.ConsultaRecibo(9271, 1, "SP", 1, lRetConsReci("<cStat>106</cStat><xMotivo>Lote não localizado</xMotivo>")).Mensagem);
                    Assert.Equal("3", Valor("select situacao::text" + lLote));
                    // For 248 the update is not cancelled, so the lot takes 4 and 248 and the
                    // result is RejeitadoProcessamento.
                    Assert.Equal(DrateVio.Virtual.Types.DrateVioVirtual2.Enums.SituacaoProcessamento.RejeitadoProcessamento, lRetorno.ConsultaRecibo(9271, 1, "SP", 1, lRetConsReci("<cStat>248</cStat><xMotivo>UF do Recibo diverge</xMotivo>")).SituacaoProcessamento);
                    Assert.Equal("4|248", Valor("select situacao || '|' || codigostatusresposta" + lLote));
                }
            }
            finally
            {
                Programa.Sql(lLimpa);
            }
        }

        [Fact]
        public void DrateVioVirtual2_InutilizarDocumento_OCodigoDoTipoLevaAoServicoDoDocumento()
        {
            // The web method takes the stored code: 6 reaches the CT-e voiding, 12 the NF-e one (both look the key up); MDF-e (142) has none.
            const string lCTe = "35200100000000000191570010000098601000000011", lNFe = "35200100000000000191550010000098601000000011";
            Assert.Equal("Documento de chave de acesso " + lCTe + " não localizado.", Inutilizar(6, lCTe));
            Assert.Equal("Documento de chave de acesso " + lNFe + " não localizado.", Inutilizar(12, lNFe));
            Assert.StartsWith("Tipo de documento ", Inutilizar(142, lCTe));
        }

        /// <summary>
        /// Calls InutilizarDocumento with key x and justification teste. DescricaoRetorno is found
        /// by local name, whatever its namespace.
        /// </summary>
        private string Inutilizar(int pTipoDocumento, string pChave)
        {
            XDocument lRetorno = programa.Get("DrateVioVirtual2.asmx/InutilizarDocumento?pChaveAcessoWS=x&pTipoDocumento=" + pTipoDocumento + "&pChaveAcesso=" + pChave + "&pJustificativa=teste");
            return lRetorno.Descendants().Single(e => e.Name.LocalName == "DescricaoRetorno").Value;
        }

        private string Campo(string pCaminho, string pCampo)
        {
            // Single throws unless exactly one element of the answer has that local name.
            return programa.Get("DrateVioVirtual2.asmx/" + pCaminho).Descendants().Single(e => e.Name.LocalName == pCampo).Value;
        }

        [Fact]
        public void DrateVioVirtual2_GerarQRCode_GravaOQRCodeDoCTeAutorizado()
        {
            // Answers that leave AmbienteEmissao unset (0) come back, and the setting GerarQRCodeBD ships on.
            const string lChave = "35200100000000000191570010000000011000000011", lLimpa = LimpaDV2 + "; delete from documentoeletronicolote_documentoqrcode where grupo = 9860; delete from conhecimento where grupo = 9860";
            Programa.Sql(lLimpa);
            // An authorised type 6 lot holds one document whose conhecimento row already carries a
            // QR code text.
            Programa.Sql("insert into documentoeletronicolote (grupo, empresa, uf, tipodocumento, numerolote, situacao) values (9860, 1, 'SP', 6, 1, 3); " +
                         "insert into documentoeletronicolote_documento (grupo, empresa, uf, tipodocumento, numerolote, sequencia, chaveacesso, situacao, filialdocumento, unidadedocumento, " +
                         "diferenciadornumerodocumento, seriedocumento, numerosequenciadocumento) values (9860, 1, 'SP', 6, 1, 1, '" + lChave + "', 3, 1, 1, 0, 1, 1); " +
                         "insert into conhecimento (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, tipodocumento, qrcodecte) values (9860, 1, 1, 1, 0, 1, 1, 6, 'https://cte/qrCode?chCTe=" + lChave + "')");
            try
            {
                // Generation succeeds and leaves one row with a non-null qrcode.
                Assert.Equal("Sucesso", Campo("GerarQRCodeDocumentoEletronicoLote?pChaveAcessoWS=x&pGrupo=9860&pEmpresa=1&pUF=SP&pTipoDocumento=6&pNumeroLote=1&pForcarGeracao=false", "SituacaoProcessamento"));
                Assert.Equal(1L, Valor("select count(*) from documentoeletronicolote_documentoqrcode where grupo = 9860 and qrcode is not null"));
                // Branch 77 has no filial row, so sending by branch code aborts when resolving the
                // state.
                Assert.StartsWith("Processo Abortado! Não foi possível definir a UF", Campo("EnviarLoteDocumentoEletronicoLoteCodigoFilial?pChaveAcessoWS=x&pGrupo=9860&pEmpresa=1&pFilial=77&pTipoDocumento=6&pNumeroLote=1", "Mensagem"));
            }
            finally
            {
                Programa.Sql(lLimpa);
            }
        }

        [Fact]
        public void DrateVioVirtual2_RetornoRecepcao_LeOLoteDoReciboEVaiATransmissao()
        {
            const string lLimpa = LimpaDV2 + "; delete from empresa_configuracao where grupo = 9860; delete from unidade_parametro where grupo = 9860; delete from filial where grupo = 9860; " +
                                  "delete from estado_parametrodocumentoeletronico where empresa = 9860";
            Programa.Sql(lLimpa);
            // The SP state row is added only when missing, since nothing here deletes it. Service
            // 15 starts at an address the later update replaces. The company serial 9860 belongs
            // to no certificate in the store.
            Programa.Sql("insert into estado (pais, uf, nome, codigoibge) select 'BRA', 'SP', 'São Paulo', 35 where not exists (select 1 from estado where pais = 'BRA' and uf = 'SP'); " +
                         "insert into estado_parametrodocumentoeletronico (pais, uf, empresa, tipodocumento, servicodocumentoeletronico, versaolayout, urlwebservicedocumentoeletronicohomologacao) " +
                         "values ('BRA', 'SP', 9860, 6, 15, '3.00', 'http://127.0.0.1:9/'); insert into empresa_configuracao (grupo, empresa, numeroserialcertificadodigital) values (9860, 1, '9860'); " +
                         "insert into unidade_parametro (grupo, empresa, filial, unidade, tipodocumento, emitirdocumentoeletronico) values (9860, 1, 1, 1, 6, '2'); " +
                         "insert into filial (grupo, empresa, codigo, cnpj, uf) values (9860, 1, 1, '00000000000191', 'SP'); " +
                         "insert into documentoeletronicolote (grupo, empresa, uf, tipodocumento, numerolote, filial, unidade, situacao, ambienteemissao, numeroreciboentrega) values (9860, 1, 'SP', 6, 1, 1, 1, 2, 2, 351000000009860); " +
                         "insert into documentoeletronicolote_documento (grupo, empresa, uf, tipodocumento, numerolote, sequencia, chaveacesso, situacao, filialdocumento, unidadedocumento, " +
                         "diferenciadornumerodocumento, seriedocumento, numerosequenciadocumento) values (9860, 1, 'SP', 6, 1, 1, '" + ChaveCTe + "', 2, 1, 1, 0, 1, 1)");
            // Declared outside the try, so finally removes the certificate only when it was
            // created.
            System.Security.Cryptography.X509Certificates.X509Certificate2 lCertificado = null;
            try
            {
                const string lRecibo = "RetornoRecepcaoDocumentoEletronicoLote?pChaveAcessoWS=x&pTipoDocumento=6&pGrupo=9860&pEmpresa=1&pFilial=1&pUnidade=1&pNumeroRecibo=351000000009860";
                // Past the batch's columns, only the certificate (not installed here) stops it.
                Assert.StartsWith("Ocorreu um erro na transmissão do arquivo\tCertificado digital de número de série 9860", Campo(lRecibo, "Mensagem"));

                // With it, a batch the authority no longer has (106) is read from each document's situation, within the receipt's transaction.
                lCertificado = Certificado();
                // A SOAP 1.2 body where {0} is the operation, {1} the WSDL service, {2} the result
                // element, {3} cStat, {4} xMotivo and {5} extra content.
                const string lSoap12 = "<soap12:Envelope xmlns:soap12='http://www.w3.org/2003/05/soap-envelope'><soap12:Body><{0}Result xmlns='http://www.portalfiscal.inf.br/cte/wsdl/{1}'>" +
                                       "<{2} xmlns='http://www.portalfiscal.inf.br/cte' versao='3.00'><tpAmb>2</tpAmb><cStat>{3}</cStat><xMotivo>{4}</xMotivo>{5}</{2}></{0}Result></soap12:Body></soap12:Envelope>";
                // Replies in order: the receipt query answers 106, and the situation query then
                // authorises the key with a protocol.
                string lUrl = Programa.Responde(r => { }, string.Format(lSoap12, "cteRetRecepcao", "CteRetRecepcao", "retConsReciCTe", 106, "Lote nao localizado", ""),
                    string.Format(lSoap12, "cteConsultaCT", "CteConsulta", "retConsSitCTe", 100, "Autorizado o uso do CT-e", "<protCTe versao='3.00'><infProt><chCTe>" + ChaveCTe +
                        "</chCTe><nProt>135200000000021</nProt><cStat>100</cStat><xMotivo>Autorizado o uso do CT-e</xMotivo></infProt></protCTe>"));
                // Sets the real serial, points service 15 at the responder and adds service 14 at
                // the same address. The values go in as Npgsql parameters.
                Programa.Sql("update empresa_configuracao set numeroserialcertificadodigital = @serial where grupo = 9860; " +
                             "update estado_parametrodocumentoeletronico set urlwebservicedocumentoeletronicohomologacao = @url where empresa = 9860; " +
                             "insert into estado_parametrodocumentoeletronico (pais, uf, empresa, tipodocumento, servicodocumentoeletronico, versaolayout, urlwebservicedocumentoeletronicohomologacao) " +
                             "values ('BRA', 'SP', 9860, 6, 14, '3.00', @url)", new Npgsql.NpgsqlParameter("serial", lCertificado.SerialNumber), new Npgsql.NpgsqlParameter("url", lUrl));
                // The message reports the lot as not found. The document still ends at situation 3
                // with status 100 from the situation query.
                Assert.StartsWith("O lote não foi localizado no SEFAZ", Campo(lRecibo, "Mensagem"));
                Assert.Equal("3 100", Valor("select situacao || ' ' || codigostatusresposta from documentoeletronicolote_documento where grupo = 9860"));
            }
            finally
            {
                Programa.Sql(lLimpa);
                if (lCertificado != null)
                    Repositorio(r => r.Remove(lCertificado));
            }
        }

        [Fact]
        public void DrateVioVirtual2_CancelamentoNFe_RegistraOEventoDaNFeDoLote()
        {
            const string lLimpa = LimpaDV2 + "; delete from notafiscalsaida where grupo = 9860";
            Programa.Sql(lLimpa);
            // One NF-e lot document with a protocol, plus the output note it refers to.
            Programa.Sql("insert into documentoeletronicolote_documento (grupo, empresa, uf, tipodocumento, numerolote, sequencia, chaveacesso, filialdocumento, unidadedocumento, cnpjcpfcodigoemissordocumento, " +
                         "diferenciadornumerodocumento, seriedocumento, numerosequenciadocumento, numeroprotocolo) values (9860, 1, 'SP', 12, 1, 1, '" + ChaveNFe + "', 1, 1, '00000000000191', 0, 1, 1, 135200000000001); " +
                         "insert into notafiscalsaida (grupo, empresa, filial, unidade, cnpjcpfcodigoemissor, diferenciadornumero, serie, numero) values (9860, 1, 1, 1, '00000000000191', 0, 1, 1)");
            try
            {
                // The assertion only requires that the note was found for cancellation.
                Assert.NotEqual("Documento de Numero 1 não localizado para cancelamento.", Campo("CancelamentoDocumentoEletronico?pChaveAcessoWs=x&pTipoDocumento=12&pGrupo=9860&pEmpresa=1&pFilial=1&pUnidade=1" +
                    "&pCnpjCpfCodigoEmissorDocumento=00000000000191&pDiferenciadorNumero=0&pSerie=1&pNumero=1&pCodigoUsuario=1&pJustificativa=Cancelamento%20de%20teste", "DescricaoRetorno"));
                // Afterwards an event row with id ID110111 plus the key plus 01 must exist with
                // document type 12.
                Assert.Equal("12", Valor("select string_agg(tipodocumento::text, ',') from documentoeletronicoeventoregistrado where grupodocumento = 9860 and idevento = 'ID110111" + ChaveNFe + "01'"));
            }
            finally
            {
                Programa.Sql(lLimpa);
            }
        }

        [Fact]
        public void DrateVioVirtual2_NFe_ConsultaSituacaoGravaOProtocoloESincronizarEventosCriaOEventoQueFalta()
        {
            Programa.Sql(LimpaDV2);
            // Only the SP state row and one lot document in situation 2 are seeded.
            Programa.Sql("insert into estado (pais, uf, nome, codigoibge) select 'BRA', 'SP', 'São Paulo', 35 where not exists (select 1 from estado where pais = 'BRA' and uf = 'SP'); " +
                         "insert into documentoeletronicolote_documento (grupo, empresa, uf, tipodocumento, numerolote, sequencia, chaveacesso, situacao, filialdocumento, unidadedocumento, " +
                         "diferenciadornumerodocumento, seriedocumento, numerosequenciadocumento) values (9860, 1, 'SP', 12, 1, 1, '" + ChaveNFe + "', 2, 1, 1, 0, 1, 1)");
            try
            {
                var lConexao = ConexaoDV2();
                using (var lRetorno = new DrateVio.Virtual.BLL.DrateVioVirtual2.NFe.Retorno(lConexao, new DrateVio.Virtual.Services.DrateVioVirtual2.Configuracao(lConexao)))
                {
                    lRetorno.ConsultaSituacao(9860, 1, 1, 1, null, null, 0, 1, 1, Xml("<retConsSitNFe xmlns='http://www.portalfiscal.inf.br/nfe'><cStat>100</cStat><xMotivo>Autorizado o uso da NF-e</xMotivo>" +
                        "<protNFe><infProt><chNFe>" + ChaveNFe + "</chNFe><nProt>135200000000001</nProt><cStat>100</cStat></infProt></protNFe></retConsSitNFe>"));
                    // The situation query moves the document to 3 with status 100 and the
                    // protocol.
                    Assert.Equal("3 100 135200000000001", Valor("select situacao || ' ' || codigostatusresposta || ' ' || coalesce(numeroprotocolo::text, '') from documentoeletronicolote_documento where grupo = 9860"));
                    // The method named SincronizacapEventos creates the event missing from the
                    // table out of procEventoNFe and reports one synchronized.
                    Assert.Equal("1 evento(s) sincronizado(s).", lRetorno.SincronizacapEventos(9860, 1, 1, 1, null, null, 0, 1, 1, Xml("<retConsSitNFe xmlns='http://www.portalfiscal.inf.br/nfe'><cStat>101</cStat>" +
                        "<procEventoNFe><retEvento><infEvento><cStat>135</cStat><xMotivo>Evento registrado</xMotivo><chNFe>" + ChaveNFe + "</chNFe><tpEvento>110111</tpEvento><nSeqEvento>1</nSeqEvento>" +
                        "<nProt>135200000000009</nProt></infEvento></retEvento></procEventoNFe></retConsSitNFe>")).DescricaoRetorno);
                }
                // The new event row has type 12, status 135, its protocol,
                // documentoeletronicoevento 1, situation 3 and issuer state SP.
                Assert.Equal("12 135 135200000000009 1 3 SP", Valor("select tipodocumento || ' ' || codigostatusresposta || ' ' || numeroprotocolo || ' ' || documentoeletronicoevento || ' ' || situacaoevento || ' ' || ufemissordocumento " +
                    "from documentoeletronicoeventoregistrado where grupodocumento = 9860"));
            }
            finally
            {
                Programa.Sql(LimpaDV2);
            }
        }

        [Fact]
        public void DrateVioVirtual2_CTe_RetornoDoEventoSemLoteGravaOEventoPeloId()
        {
            const string lChave = "35200100000000000191570010000000011000000011";
            Programa.Sql(LimpaDV2);
            // An event row holding only sequence, id, group and company, with no lot.
            Programa.Sql("insert into documentoeletronicoeventoregistrado (sequencia, idevento, grupodocumento, empresadocumento) values (986021, 'ID110111" + lChave + "01', 9860, 1)");
            try
            {
                var lRetorno = new DrateVio.Virtual.BLL.DrateVioVirtual2.CTe.Retorno(ConexaoDV2(), new ConfiguracaoTeste());
                // The reply is written to that row through its event id, giving situation 3 and
                // the protocol.
                lRetorno.RecepcaoEvento(new DrateVio.Virtual.Types.DrateVioVirtual2.ArgumentContainter(9860, 1, DrateVio.Virtual.Types.Enums.TipoDocumento.CTe), Xml("<retEventoCTe xmlns='http://www.portalfiscal.inf.br/cte'>" +
                    "<infEvento><cStat>135</cStat><xMotivo>Evento registrado</xMotivo><chCTe>" + lChave + "</chCTe><tpEvento>110111</tpEvento><nSeqEvento>1</nSeqEvento><nProt>135200000000008</nProt></infEvento></retEventoCTe>"));
                Assert.Equal("3 135200000000008", Valor("select situacaoevento || ' ' || numeroprotocolo from documentoeletronicoeventoregistrado where sequencia = 986021"));
                // A direct cancellation keeps its XML in xmldocumentoeletronicocancelamento, where the export finds it.
                Programa.Sql("insert into xmldocumentoeletronicocancelamento (idevento, xmlenvio, xmlretorno) values ('" + lChave + "', " +
                    "'<eventoCTe xmlns=\"http://www.portalfiscal.inf.br/cte\" versao=\"3.00\"><infEvento><chCTe>" + lChave + "</chCTe></infEvento></eventoCTe>', '<retEventoCTe xmlns=\"http://www.portalfiscal.inf.br/cte\"/>')");
                // The export wraps the stored request and reply into a procEventoCTe.
                Assert.StartsWith("<procEventoCTe", (string)programa.Get("DrateVioVirtual2.asmx/ExportXmlCancelamento?pChaveAcessoWS=x&pTipoDocumento=6&pChaveAcessoDocumento=" + lChave).Root);
            }
            finally
            {
                // The cancellation row is keyed by the access key, so it is deleted by that key
                // along with the group rows.
                Programa.Sql(LimpaDV2 + "; delete from xmldocumentoeletronicocancelamento where idevento = '" + lChave + "'");
            }
        }
        #endregion

        [Fact]
        public void EFDReinf_WsdlListaOsMetodos()
        {
            Assert.Equal(new[] { "ConsultaRetornoFechamento", "ProcessaDeclaracaoReinf", "ProcessaLoteReinf" }, programa.Operacoes("EFDReinf"));
        }

        /// <summary>
        /// Clears group 9170, ids 917001 to 917099, and the company 168 rows of services 63 and 78
        /// that the tests add.
        /// </summary>
        private const string LimpaReinf = "delete from chaveacessows where grupo = 9170; " +
            "delete from estado_parametrodocumentoeletronico where pais = 'BRA' and uf = 'RS' and empresa = 168 and servicodocumentoeletronico = 63; " +
            "delete from ixlanor.reinf_declaracao where idreinfdeclaracao between 917001 and 917099; " +
            "delete from ixlanor.reinf_declaracao_evento where idreinfdeclaracaoevento between 917001 and 917099; " +
            "delete from ixlanor.reinf_declaracao_evento_r2099 where idreinfdeclaracaoeventor2099 between 917001 and 917099; " +
            "delete from estado_parametrodocumentoeletronico where empresa = 168 and servicodocumentoeletronico = 78; delete from empresa_configuracao where grupo = 9170; " +
            "delete from documentoeletronicolote where grupo = 9170; delete from documentoeletronicolote_documento where grupo = 9170; delete from documentoeletronicolote_documento_ocorrencia where grupo = 9170";

        /// <summary>The layout version Services.EFDReinf reads (the fixed RS row of service 63), and the access key of group 9170.</summary>
        private static void PreparaReinf(string pVersao)
        {
            // Clears everything first, so calls inside a loop replace the version row instead of
            // adding another.
            Programa.Sql(LimpaReinf);
            Programa.Sql("insert into chaveacessows (grupo, empresa, chave) values (9170, 1, 'chave-9170-1')");
            Programa.Sql("insert into estado_parametrodocumentoeletronico (pais, uf, empresa, servicodocumentoeletronico, versaolayout) values ('BRA', 'RS', 168, 63, @versao)",
                new Npgsql.NpgsqlParameter("versao", pVersao));
        }

        private string[] ConsultaRetornoFechamento(long pIdDeclaracao)
        {
            XDocument lRetorno = programa.Get("EFDReinf.asmx/ConsultaRetornoFechamento?chaveAcessoWS=chave-9170-1&grupo=9170&empresa=1&codigoUsuario=1&idDeclaracao=" + pIdDeclaracao);
            // SingleOrDefault gives null when the answer carries no mensagem element.
            return new[] { (string)lRetorno.Descendants(ns + "sucesso").Single(), (string)lRetorno.Descendants(ns + "mensagem").SingleOrDefault() };
        }

        [Fact]
        public void EFDReinf_ProcessaDeclaracao_UmLoteQueFalhaNaoSeEscondeAtrasDoSeguinte()
        {
            try
            {
                PreparaReinf("1.04.00");
                // Declaration 917001 has events R-1070 and R-1000. They sit in lots 917021 with
                // situation 1 and 917022 with situation 3.
                Programa.Sql("insert into empresa_configuracao (grupo, empresa) values (9170, 1); " +
                             "insert into ixlanor.reinf_declaracao (idreinfdeclaracao, grupo, empresa) values (917001, 9170, 1); " +
                             "insert into ixlanor.reinf_declaracao_evento (idreinfdeclaracaoevento, idreinfdeclaracao, tipoevento) values (917002, 917001, 'R-1070'), (917003, 917001, 'R-1000'); " +
                             "insert into documentoeletronicolote (grupo, empresa, uf, tipodocumento, numerolote, situacao) values (9170, 1, 'RS', 168, 917021, 1), (9170, 1, 'RS', 168, 917022, 3); " +
                             "insert into documentoeletronicolote_documento (grupo, empresa, uf, tipodocumento, numerolote, sequencia, idreinfdeclaracaoevento) values " +
                             "(9170, 1, 'RS', 168, 917021, 1, 917002), (9170, 1, 'RS', 168, 917022, 1, 917003)");
                // the first batch fails; the second, already sent, succeeds without sending
                XDocument lRetorno = programa.Get("EFDReinf.asmx/ProcessaDeclaracaoReinf?chaveAcessoWS=chave-9170-1&grupo=9170&empresa=1&codigoUsuario=1&idDeclaracao=917001");
                // The answer is false with the first lot's error, even though the second lot
                // succeeds after it.
                Assert.Equal(new[] { "false", "Evento R-1070 não implementado." }, new[] { (string)lRetorno.Descendants(ns + "sucesso").Single(), (string)lRetorno.Descendants(ns + "mensagem").SingleOrDefault() });
            }
            finally
            {
                Programa.Sql(LimpaReinf);
            }
        }

        [Fact]
        public void EFDReinf_GetReinf_SoAceitaVersaoDeLayoutHomologada()
        {
            try
            {
                // Both versions pass the version check and then fail on the missing R-2099 event,
                // while 1.04 is refused at the check itself.
                foreach (string lVersao in new[] { "1.03.02", "1.05.01" })
                {
                    PreparaReinf(lVersao);
                    Assert.Equal(new[] { "false", "Não foi possível localizar um evento do tipo R-2099 na declaração 917001." }, ConsultaRetornoFechamento(917001));
                }
                PreparaReinf("1.04");
                Assert.Equal(new[] { "false", "Versão 1.04 não homologada." }, ConsultaRetornoFechamento(917001));
            }
            finally
            {
                Programa.Sql(LimpaReinf);
            }
        }

        [Fact]
        public void EFDReinf_ConsultaRetornoFechamento_TomaOFechamentoDaPropriaDeclaracao()
        {
            PreparaReinf("1.04.00");
            System.Security.Cryptography.X509Certificates.X509Certificate2 lCertificado = null;
            // Declaration 917011 has R-2010 and R-2099 events; 917012 has only R-2010.
            Programa.Sql("insert into ixlanor.reinf_declaracao (idreinfdeclaracao, grupo, empresa) values (917011, 9170, 1), (917012, 9170, 1); " +
                         "insert into ixlanor.reinf_declaracao_evento (idreinfdeclaracaoevento, idreinfdeclaracao, tipoevento) values " +
                         "(917011, 917011, 'R-2010'), (917012, 917011, 'R-2099'), (917013, 917012, 'R-2010')");
            try
            {
                // 917012 has no R-2099 of its own. 917011 has one, but nothing in the r2099 table
                // is linked to it.
                Assert.Equal(new[] { "false", "Não foi possível localizar um evento do tipo R-2099 na declaração 917012." }, ConsultaRetornoFechamento(917012));
                Assert.Equal(new[] { "false", "Não foi possível localizar um evento do tipo R-2099 vinculado ao evento 917012." }, ConsultaRetornoFechamento(917011));

                // Linking event 917012 in the r2099 table is enough for a true answer while no lot
                // holds that event.
                Programa.Sql("insert into ixlanor.reinf_declaracao_evento_r2099 (idreinfdeclaracaoeventor2099, idreinfdeclaracaoevento) values (917011, 917012)");
                Assert.Equal("true", ConsultaRetornoFechamento(917011)[0]);

                // sent in a batch: the totals of the closing, whose occurrences are stored under the batch's state and document type
                lCertificado = Certificado();
                // The responder returns totals carrying two warnings. The requests it receives are
                // not checked.
                string lUrl = Responde(new System.Collections.Generic.List<XDocument>(), "<ConsultaInformacoesConsolidadasResponse xmlns='http://sped.fazenda.gov.br/'><ConsultaInformacoesConsolidadasResult>" +
                    "<Reinf xmlns='http://www.reinf.esocial.gov.br/schemas/evtTotalContrib/v1_04_00'><evtTotalContrib><ideRecRetorno><ideStatus><cdRetorno>0</cdRetorno><descRetorno>SUCESSO</descRetorno>" +
                    "<regOcorrs><tpOcorr>2</tpOcorr><localErroAviso>R-2099</localErroAviso><codResp>MS0001</codResp><dscResp>Aviso 1</dscResp></regOcorrs>" +
                    "<regOcorrs><tpOcorr>2</tpOcorr><localErroAviso>R-2099</localErroAviso><codResp>MS0002</codResp><dscResp>Aviso 2</dscResp></regOcorrs>" +
                    "</ideStatus></ideRecRetorno><infoTotalContrib/></evtTotalContrib></Reinf></ConsultaInformacoesConsolidadasResult></ConsultaInformacoesConsolidadasResponse>");
                // Gives event 917012 the fields the query needs and puts it in lot 917011 with
                // situation 2. Service 78 is pointed at the responder, and the company gets the
                // certificate's serial.
                Programa.Sql("update ixlanor.reinf_declaracao_evento set tipoambiente = 2, tpinsc = '1', nrinsccontribuinte = '00000000000191', nrreciboevento = '1-00-1' where idreinfdeclaracaoevento = 917012; " +
                             "insert into documentoeletronicolote (grupo, empresa, uf, tipodocumento, numerolote, situacao) values (9170, 1, 'RS', 168, 917011, 2); " +
                             "insert into documentoeletronicolote_documento (grupo, empresa, uf, tipodocumento, numerolote, sequencia, idreinfdeclaracaoevento) values (9170, 1, 'RS', 168, 917011, 1, 917012); " +
                             "insert into empresa_configuracao (grupo, empresa, utilizarcertificadodigitalsimconsulta, numeroserialcertificadodigital) values (9170, 1, 0, '" + lCertificado.SerialNumber + "'); " +
                             "insert into estado_parametrodocumentoeletronico (pais, uf, empresa, servicodocumentoeletronico, versaolayout, urlwebservicedocumentoeletronicohomologacao) values ('BRA', 'RS', 168, 78, '1.04.00', '" + lUrl + "')");
                // The answer is true with no message. The event then has situation 3, and both
                // warnings are stored as occurrences under the lot's RS state and type 168.
                Assert.Equal(new[] { "true", null }, ConsultaRetornoFechamento(917011));
                Assert.Equal("3|MS0001 Aviso 1,MS0002 Aviso 2", Valor("select (select situacaoevento from ixlanor.reinf_declaracao_evento where idreinfdeclaracaoevento = 917012) || '|' || " +
                    "string_agg(codigoretorno || ' ' || descricaoretorno, ',' order by codigoretorno) from documentoeletronicolote_documento_ocorrencia where grupo = 9170 and uf = 'RS' and tipodocumento = 168 and numerolote = 917011"));
            }
            finally
            {
                Programa.Sql(LimpaReinf);
                if (lCertificado != null)
                    Repositorio(r => r.Remove(lCertificado));
            }
        }
    }
}
