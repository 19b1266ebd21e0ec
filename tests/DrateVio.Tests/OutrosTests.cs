/*
 * Runs several of the program's web services and service classes against its database and checks
 * their answers. Every class joins the shared "Programa" collection. Each seeds its own rows under
 * keys no other class uses, in its constructor, and xUnit builds a new instance for every test, so
 * the seeding runs before each one. The IDisposable classes clean again after each test. Calls go
 * either through programa.Get to an .asmx endpoint, whose XML answer is read in the class's
 * namespace, or straight to a service class over a PelvivioConnection. Answers are mostly folded
 * into one short string so that a single Assert.Equal checks several elements at once.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DrateVio.Virtual.Services.WebRPT;
using DrateVio.Virtual.Util.Structs.WebRPT;
using Xunit;

namespace DrateVio.Tests
{
    /// <summary>WebRPT: its WSDL, and a request's reports turned into one PDF per print item.</summary>
    [Collection("Programa")]
    public class WebRPTTests
    {
        /// <summary>
        /// The collection's shared fixture, handed in by xUnit; here it serves only the WSDL
        /// operation list.
        /// </summary>
        private readonly Programa programa;

        public WebRPTTests(Programa pPrograma)
        {
            programa = pPrograma;
        }

        [Fact]
        public void WsdlListaOsMetodos()
        {
            // Assert.Equal compares the two sequences element by element, so the operation names
            // must come back in exactly this order.
            Assert.Equal(new[] { "GerarPDF" }, programa.Operacoes("WebRPT"));
        }

        [Fact]
        public void SolicitarRPT_UmPdfPorImpressaoOuErroSemRelatorio()
        {
            // Two print items for the same report, each with its own output name and an id
            // parameter; the expected result keeps their order, a.pdf then b.pdf.
            var lItens = new List<ImpItem> {
                new ImpItem { NomePDF = "a.pdf", ParamList = new List<Param> { new Param { Nome = "id", Value = "1" } } },
                new ImpItem { NomePDF = "b.pdf", ParamList = new List<Param> { new Param { Nome = "id", Value = "2" } } } };
            // The report is given inline as a one-byte arquivoRPT rather than by path; the test
            // expects that to be enough for one output per print item.
            var lRetorno = new ImpRPT().SolicitarRPT(new SolicImp { RptList = new List<Rpt> { new Rpt { Nome = "r.rpt", arquivoRPT = new byte[] { 1 }, ImpList = lItens } } });
            Assert.Equal(Situacaoprocessamento.Sucesso, lRetorno.SituacaoProcessamento);
            Assert.Equal(new[] { "a.pdf", "b.pdf" }, lRetorno.retimplist.ConvertAll(r => r.NomeArquivoGerado).ToArray());
            // Reads the first four bytes of the second item's output, which must be the %PDF
            // signature that every PDF file starts with.
            Assert.StartsWith("%PDF", System.Text.Encoding.ASCII.GetString(lRetorno.retimplist[1].ArquivoGerado, 0, 4));

            // The same items, but the report is looked up through caminhoRPT, a path with no file;
            // the whole request then reports Erro and returns no items at all, not a failure per
            // item.
            var lSemArquivo = new ImpRPT().SolicitarRPT(new SolicImp { RptList = new List<Rpt> { new Rpt { Nome = "x.rpt", caminhoRPT = "/nao/existe.rpt", ImpList = lItens } } });
            Assert.Equal(Situacaoprocessamento.Erro, lSemArquivo.SituacaoProcessamento);
            Assert.Empty(lSemArquivo.retimplist);
        }
    }

    /// <summary>SimConsulta: its WSDL, and an NF-e's XML answered from the database before the provider is asked.</summary>
    [Collection("Programa")]
    public class SimConsultaTests
    {
        /// <summary>
        /// Namespace of the service's answer elements; looking them up without it makes Element
        /// return null.
        /// </summary>
        private static readonly XNamespace ns = "DrateVio";
        /// <summary>
        /// Access key of the row seeded in the constructor, so a query with it finds stored XML.
        /// </summary>
        private const string Chave = "97100000000000000000000000000000000000000001";
        private readonly Programa programa;

        public SimConsultaTests(Programa pPrograma)
        {
            programa = pPrograma;
            // Delete before insert leaves exactly one row for grupo 9710 with this key before
            // every test, whatever an earlier run left behind.
            Programa.Sql("delete from xmldocumentoeletronico where grupo = 9710");
            Programa.Sql("insert into xmldocumentoeletronico (grupo, empresa, filial, chaveacesso, conteudoxml, origem) values (9710, 1, 1, '" + Chave + "', '<nfeProc/>', 3)");
        }

        private string Consultar(string pChave, bool pForcar)
        {
            // pForcar is lowered because bool.ToString gives "True"/"False" and the query string
            // is sent "true"/"false".
            XDocument lResposta = programa.Get("SimConsulta.asmx/ConsultaSimNFeCompleta?pGrupo=9710&pEmpresa=1&pFilial=1&pChaveAcesso=" + pChave + "&pForcarDownload=" + pForcar.ToString().ToLower());
            // A missing element casts to a null string, which concatenation treats as empty; a
            // refusal with no conteudoxml therefore reads as the message followed by a bare "|".
            return (string)lResposta.Root.Element(ns + "mensagem") + "|" + (string)lResposta.Root.Element(ns + "conteudoxml");
        }

        [Fact]
        public void WsdlListaOsMetodos()
        {
            Assert.Equal(new[] { "ConsultaANTT", "ConsultaSimNFeCompleta", "ConsultaSimNFeResumida", "ConsultaSimSeguroDesemprego", "ConsultaSimSeguroDesempregoCPF" }, programa.Operacoes("SimConsulta"));
        }

        [Fact]
        public void ConsultaSimNFeCompleta_XmlJaImportadoOuConfiguracaoAusente()
        {
            // A three-character key is refused before any lookup, so only the message comes back.
            Assert.Equal("Processo Abortado! Chave de acesso inválida.|", Consultar("123", false));
            // Without forcing, the stored row for this key is answered directly and its content
            // comes back unchanged.
            Assert.Equal("XML já importado.|<nfeProc/>", Consultar(Chave, false));
            // With pForcarDownload true the stored XML is not answered; the call goes on to need
            // the company's settings, the test creates none for grupo 9710, and so it aborts there
            // with no content.
            Assert.Equal("Processo Abortado! Configurações da Empresa não definidas.|", Consultar(Chave, true));
        }
    }

    /// <summary>CotacaoEletronica: its WSDL, and a quotation sent or closed only from its state.</summary>
    [Collection("Programa")]
    public class CotacaoEletronicaTests
    {
        private static readonly XNamespace ns = "DrateVio";
        private readonly Programa programa;

        public CotacaoEletronicaTests(Programa pPrograma)
        {
            programa = pPrograma;
            // Clears the whole id range, so both the seeded quotation and id 971099, which the
            // test needs to be absent, start each test in a known state.
            Programa.Sql("delete from cotacaoeletronica where id between 971000 and 971099");
            // Seeds quotation 971001 with situacao 2, which the expected messages treat as not
            // pending.
            Programa.Sql("insert into cotacaoeletronica (id, situacao, idadministradoracotacaoeletronica) values (971001, 2, 1)");
        }

        private string Chamar(string pMetodo, long pId)
        {
            XElement lRaiz = programa.Get("CotacaoEletronica.asmx/" + pMetodo + "?pGrupo=1&pEmpresa=1&pIDCotacaoEletronica=" + pId).Root;
            // Joins SituacaoEnvio and Mensagem, for example "ErroNoEnvio: Processo Abortado! ...",
            // so one comparison covers both.
            return (string)lRaiz.Element(ns + "SituacaoEnvio") + ": " + (string)lRaiz.Element(ns + "Mensagem");
        }

        [Fact]
        public void WsdlListaOsMetodos()
        {
            Assert.Equal(new[] { "AprovarCotacaoEletronica", "AtualizarPedidoParaEntregue", "CadastrarAtualizarUsuarioPortal", "ConsultarCotacaoEletronica", "EnviarCotacaoEletronica", "FecharCotacaoEletronica" }, programa.Operacoes("CotacaoEletronica"));
        }

        [Fact]
        public void EnviarEFechar_RecusamCotacaoForaDaSituacao()
        {
            // 971099 lies in the cleared range and is never inserted, so it is surely missing.
            Assert.Equal("ErroNoEnvio: Processo Abortado! Cotação Eletrônica de Id 971099 não encontrada.", Chamar("EnviarCotacaoEletronica", 971099));
            Assert.Equal("ErroNoEnvio: Processo Abortado! Cotação Eletrônica de Id 971001 situação diferente pendente.", Chamar("EnviarCotacaoEletronica", 971001));
            // Closing is refused by the same situation check as sending, with the same message.
            Assert.Equal("ErroNoEnvio: Processo Abortado! Cotação Eletrônica de Id 971001 situação diferente pendente.", Chamar("FecharCotacaoEletronica", 971001));
        }
    }

    /// <summary>Averbacao: its WSDL, and a request refused by the access key or without its CT-e's XML.</summary>
    [Collection("Programa")]
    public class AverbacaoTests
    {
        private static readonly XNamespace ns = "DrateVio";
        private readonly Programa programa;

        public AverbacaoTests(Programa pPrograma)
        {
            programa = pPrograma;
            // Clears and reseeds before every test: one web-service key for grupo 9710, and one
            // averbacao request of sequence 1 whose CT-e key has no stored XML row.
            Programa.Sql("delete from chaveacessows where grupo = 9710");
            Programa.Sql("delete from averbacao where grupo = 9710");
            Programa.Sql("insert into chaveacessows (grupo, empresa, chave) values (9710, 1, 'chave9710')");
            Programa.Sql("insert into averbacao (grupo, empresa, sequencia, chaveacessodocumento) values (9710, 1, 1, '97100000000000000000000000000000000000000099')");
        }

        private string Averbar(string pChave, long pSequencia)
        {
            // Key and sequence travel on the query string; grupo and empresa are fixed to the
            // seeded 9710 and 1.
            XElement lRaiz = programa.Get("Averbacao.asmx/Averbar?pChaveAcesso=" + pChave + "&pGrupo=9710&pEmpresa=1&pSequenciaAverbacao=" + pSequencia).Root;
            return (string)lRaiz.Element(ns + "Sucesso") + ": " + (string)lRaiz.Element(ns + "Mensagem");
        }

        [Fact]
        public void WsdlListaOsMetodos()
        {
            Assert.Equal(new[] { "Averbar" }, programa.Operacoes("Averbacao"));
        }

        [Fact]
        public void Averbar_RecusaChaveErradaPedidoAusenteEXmlAusente()
        {
            // The checks run in this order: a wrong key is refused first, even though sequence 1
            // exists.
            Assert.Equal("false: Chave de acesso inválida para o grupo 9710, empresa 1.", Averbar("outra", 1));
            // With the right key, a sequence that has no averbacao row is refused next.
            Assert.Equal("false: Averbação de sequência 2 não encontrada.", Averbar("chave9710", 2));
            // Key and sequence both match, so the call reaches the CT-e's XML, which is not
            // stored, and names that key.
            Assert.Equal("false: XML do CT-e 97100000000000000000000000000000000000000099 não encontrado.", Averbar("chave9710", 1));
        }
    }

    /// <summary>InforExchange: its WSDL; pending storers and receipts sent to the integration tables, balances imported from them.</summary>
    [Collection("Programa")]
    public class InforExchangeTests : System.IDisposable
    {
        /// <summary>
        /// This service answers in its own namespace rather than the "DrateVio" one used by the
        /// others.
        /// </summary>
        private static readonly XNamespace ns = "http://www.dratevio.example/ediws";
        private readonly Programa programa;

        public InforExchangeTests(Programa pPrograma)
        {
            programa = pPrograma;
            // Dispose runs here as well as after each test, so the leftovers of an aborted run are
            // cleared before any test seeds its rows.
            Dispose();
        }

        public void Dispose()
        {
            // Child rows go before their headers because their filters select the header ids; in
            // the reverse order the subqueries would find nothing and the children would stay. The
            // same holds for inforexchange_saida_item before inforexchange_saida.
            Programa.Sql("delete from integracaoinfor_detalhe where idintegracao in (select id from integracaoinfor where grupo = 9720)");
            Programa.Sql("delete from integracaoinfor where grupo = 9720");
            Programa.Sql("delete from chpstorer where ststorer like 'S9720%'");
            Programa.Sql("delete from chpreceipt where rcreceipt like 'R9720%'");
            Programa.Sql("delete from chpreceiptdetail where rdreceipt like 'R9720%'");
            Programa.Sql("delete from chplotxlocxid where ltlot like 'L9720%'");
            Programa.Sql("delete from saldoestoque_infor where lote like 'L9720%'");
            Programa.Sql("delete from inforexchange_saida_item where appid in (select appid from inforexchange_saida where pedido like 'O9720%')");
            Programa.Sql("delete from inforexchange_saida where pedido like 'O9720%'");
            Programa.Sql("delete from chporders where ohorder like 'O9720%'");
            Programa.Sql("delete from chporderdetail where odorder like 'O9720%'");
        }

        /// <summary>
        /// Returns the raw scalar, so asserts must match the database type: count(*) comes back as
        /// long (2L), a smallint as short, numeric as decimal, and no row as null.
        /// </summary>
        private static object Escalar(string pSql)
        {
            using (var lConexao = new Npgsql.NpgsqlConnection(Programa.ConnectionString))
            using (var lComando = new Npgsql.NpgsqlCommand(pSql, lConexao))
            {
                lConexao.Open();
                return lComando.ExecuteScalar();
            }
        }

        private string Chamar(string pCaminho)
        {
            XElement lRaiz = programa.Get("InforExchange.asmx/" + pCaminho).Root;
            // Reads the answer as "integrated/not integrated", for example "1/0".
            return (string)lRaiz.Element(ns + "QtdIntegrados") + "/" + (string)lRaiz.Element(ns + "QtdNaoIntegrados");
        }

        [Fact]
        public void WsdlListaOsMetodos()
        {
            Assert.Equal(new[] { "GerarSaidas", "IntegrarRecebimentos", "SincronizarCadastros", "SincronizarProdutos", "SincronizarSaldoEstoque" }, programa.Operacoes("InforExchange"));
        }

        [Fact]
        public void SincronizarCadastros_IncluiMarcaExclusaoAteOLimite()
        {
            // S9720B already exists with flag 0; the second integration row below targets it.
            Programa.Sql("insert into chpstorer (ststorer, stwhseid, stcompany, stflag) values ('S9720B', 'W1', 'Antiga', '0')");
            // Two pending rows of key=>value pairs: the first brings the new storer S9720A, the
            // second S9720B with flag=>3.
            Programa.Sql("insert into integracaoinfor (grupo, empresa, tipointegracao, dados) values " +
                         "(9720, 1, 1, 'storer=>S9720A, whseid=>W1, company=>Nova, flag=>0'), (9720, 1, 1, 'storer=>S9720B, whseid=>W1, flag=>3')");
            // With pLimiteDados=1 only one row is taken, the first: S9720A is inserted and S9720B
            // still has flag 0.
            Assert.Equal("1/0", Chamar("SincronizarCadastros?pGrupo=9720&pEmpresa=1&pLimiteDados=1"));
            Assert.Equal("Nova", Escalar("select stcompany from chpstorer where ststorer = 'S9720A'"));
            Assert.Equal("0", Escalar("select stflag from chpstorer where ststorer = 'S9720B'"));
            // The next call takes the remaining row, so S9720B's flag becomes 3, and afterwards
            // both integration rows have situacao 2.
            Assert.Equal("1/0", Chamar("SincronizarCadastros?pGrupo=9720&pEmpresa=1&pLimiteDados=1"));
            Assert.Equal("3", Escalar("select stflag from chpstorer where ststorer = 'S9720B'"));
            Assert.Equal(2L, Escalar("select count(*) from integracaoinfor where grupo = 9720 and situacao = 2"));
            // Nothing is pending any more, so even a limit of 5 integrates nothing: 0/0.
            Assert.Equal("0/0", Chamar("SincronizarCadastros?pGrupo=9720&pEmpresa=1&pLimiteDados=5"));
        }

        [Fact]
        public void IntegrarRecebimentos_SoDoPeriodoEReenvioAtualizaComFlag2()
        {
            // Row 972001 has an afternoon time on the final day of the window used below and two
            // detail lines; 972002 is a month later, outside that window.
            Programa.Sql("insert into integracaoinfor (id, grupo, empresa, filial, unidade, tipointegracao, dtmovimento, dados) values " +
                         "(972001, 9720, 1, 1, 1, 3, '2026-01-10 15:00', 'id=>C1, receipt=>R9720A, storer=>S, flag=>0'), (972002, 9720, 1, 1, 1, 3, '2026-02-10', 'receipt=>R9720B, flag=>0')");
            Programa.Sql("insert into integracaoinfor_detalhe (idintegracao, linha, dados) values (972001, 1, 'receiptlineno=>1, sku=>A'), (972001, 2, 'receiptlineno=>2, sku=>B')");
            // A start date not written as YYYY-MM-DD is refused before anything is integrated, and
            // that answer is a plain string element, not the counts.
            Assert.Equal("Erro ao integrar: Formato de data incorreta (Data Inicial). Utilize o formato YYYY-MM-DD",
                (string)programa.Get("InforExchange.asmx/IntegrarRecebimentos?pGrupo=9720&pEmpresa=1&pFilial=1&pUnidade=1&pDtInicio=10/01/2026&pDtFinal=2026-01-10").Root.Descendants(ns + "string").First());
            // Start and end are the same day, yet 972001 with its afternoon time is taken, so the
            // end date covers the whole day; only R9720A is written, with rcflag 0 and both of its
            // lines.
            Assert.Equal("2/0", Chamar("IntegrarRecebimentos?pGrupo=9720&pEmpresa=1&pFilial=1&pUnidade=1&pDtInicio=2026-01-10&pDtFinal=2026-01-10"));
            Assert.Equal("0", Escalar("select rcflag from chpreceipt where rcreceipt = 'R9720A'"));
            Assert.Equal("B", Escalar("select rdsku from chpreceiptdetail where rdreceipt = 'R9720A' and rdreceiptlineno = '2'"));
            Assert.Null(Escalar("select 1 from chpreceipt where rcreceipt = 'R9720B'"));

            // Marks 972001 as pending again so that it is sent a second time.
            Programa.Sql("update integracaoinfor set situacao = 0 where id = 972001");
            // The resend updates R9720A in place: there is still one row, rcflag is now 2, and the
            // integration row ends with situacao 1.
            Assert.Equal("2/0", Chamar("IntegrarRecebimentos?pGrupo=9720&pEmpresa=1&pFilial=1&pUnidade=1&pDtInicio=2026-01-10&pDtFinal=2026-01-10"));
            Assert.Equal("2", Escalar("select rcflag from chpreceipt where rcreceipt = 'R9720A'"));
            Assert.Equal(1L, Escalar("select count(*) from chpreceipt where rcreceipt = 'R9720A'"));
            Assert.Equal((short)1, Escalar("select situacao from integracaoinfor where id = 972001"));
        }

        [Fact]
        public void GerarSaidas_PedidoComItensGeraSaidaSemItensSoEImportado()
        {
            // O9720A has two lines and O9720B has none.
            Programa.Sql("insert into chporders (ohorder, ohstorer) values ('O9720A', 'S'), ('O9720B', 'S')");
            Programa.Sql("insert into chporderdetail (odorder, odorderlineno, odsku) values ('O9720A', '1', 'A'), ('O9720A', '2', 'B')");
            // GerarSaidas takes no filter, so the expected 2/0 holds only while these two are the
            // only pending orders in the tables.
            Assert.Equal("2/0", Chamar("GerarSaidas"));
            // The appid written on the order header must be the one on its output row, because
            // that id also ties the output's items to it.
            object lAppID = Escalar("select ohappid from chporders where ohorder = 'O9720A'");
            Assert.Equal(lAppID, Escalar("select appid from inforexchange_saida where pedido = 'O9720A'"));
            Assert.Equal("B", Escalar("select dados -> 'odsku' from inforexchange_saida_item where appid = " + lAppID + " and linha = 2"));
            // An order without lines is still counted and marked ohimportado = 1, but its ohappid
            // stays 0 and no output row is written.
            Assert.Equal(0, Escalar("select ohappid from chporders where ohorder = 'O9720B' and ohimportado = 1"));
            Assert.Null(Escalar("select 1 from inforexchange_saida where pedido = 'O9720B'"));
        }

        [Fact]
        public void SincronizarSaldoEstoque_GravaSaldoEMarcaImportadoMesmoComErro()
        {
            // L9720B carries quantity 'x', which is not a number.
            Programa.Sql("insert into chplotxlocxid (ltlot, ltloc, ltid, ltsku, ltqty) values ('L9720A', 'P1', '1', 'A', '12.5'), ('L9720B', 'P1', '1', 'B', 'x')");
            // Both lots are counted as integrated, though only one balance ends up written.
            Assert.Equal("2/0", Chamar("SincronizarSaldoEstoque"));
            Assert.Equal(12.5m, Escalar("select quantidade from saldoestoque_infor where lote = 'L9720A'"));
            // The bad lot gets no balance row, yet it is still marked ltimportado = 1 alongside
            // the good one, so it is not read again.
            Assert.Null(Escalar("select 1 from saldoestoque_infor where lote = 'L9720B'"));
            Assert.Equal(2L, Escalar("select count(*) from chplotxlocxid where ltlot like 'L9720%' and ltimportado = 1"));
        }
    }

    /// <summary>Maintenance: the authorized CT-e of a batch saved to the distribution folder of its sender, as the EDIWS parameters say.</summary>
    [Collection("Programa")]
    public class MaintenanceTests : System.IDisposable
    {
        /// <summary>
        /// Temporary folder that the second half sets as the distribution path; Dispose removes it
        /// with its contents, so each run starts without it.
        /// </summary>
        private static readonly string Pasta = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "xmldistribuicao9730");
        private const string Chave = "97300000000000000000000000000000000000000001";

        public MaintenanceTests(Programa pPrograma)
        {
            // Clears before the test as well, so a folder or rows left by an earlier run cannot
            // change the first assertions.
            Dispose();
        }

        public void Dispose()
        {
            // Every parameter of service 7 is removed, so the first SalvarXMLEmissao call runs
            // with none stored.
            Programa.Sql("delete from manutencao.gerenciamentoservico_parametro where codigoservico = 7");
            Programa.Sql("delete from documentoeletronicolote_documento where grupo = 9730");
            Programa.Sql("delete from xmldocumentoeletronico where grupo = 9730");
            if (System.IO.Directory.Exists(Pasta))
                System.IO.Directory.Delete(Pasta, true);
        }

        [Fact]
        public void SalvarXMLEmissao_SoAutorizadaNaPastaDoRemetente()
        {
            var lConexao = new DrateVio.Virtual.OpenAccess.PelvivioConnection("Npgsql", Programa.ConnectionString);
            var lSalvar = new DrateVio.Virtual.Services.Maintenance.SalvarXMLDistribuicao(lConexao);
            // Two documents of batch 1: sequence 1 with situacao 2 and a stored XML, and sequence
            // 2 with situacao 4 and no XML.
            Programa.Sql("insert into documentoeletronicolote_documento (grupo, empresa, uf, tipodocumento, numerolote, sequencia, situacao, chaveacesso) values " +
                         "(9730, 1, 'SP', 6, 1, 1, 2, '" + Chave + "'), (9730, 1, 'SP', 6, 1, 2, 4, '97300000000000000000000000000000000000000002')");
            Programa.Sql("insert into xmldocumentoeletronico (grupo, empresa, filial, chaveacesso, conteudoxml, origem) values (9730, 1, 1, '" + Chave + "', " +
                         "'<cteProc><CTe><infCte><rem><CPF>123</CPF></rem><dest><CNPJ>456</CNPJ></dest></infCte></CTe></cteProc>', 1)");

            // First call with no parameters stored; afterwards the parameters exist and, as
            // asserted below, nothing is written.
            lSalvar.SalvarXMLEmissao(9730, 1, "SP", 6, 1);
            // Registered with the formats QuickConfigParametro checks: 2 text, 1 integer.
            Assert.Equal("2,1", SolriRaTests.Valor("select string_agg(formatoparametro::text, ',' order by nomeparametro) from manutencao.gerenciamentoservico_parametro " +
                                                   "where codigoservico = 7 and nomeparametro in ('XMLDistribuicao_Caminho', 'XMLDistribuicao_PastaPorCliente_CTe')"));
            // The fallback passed is "true", so the "false" read back is the value stored for
            // XMLDistribuicao_Salvar, and the missing folder confirms that nothing was saved.
            Assert.Equal("false", new DrateVio.Virtual.Services.Interno.ConsultaParametro(lConexao).RetornaValor(7, DrateVio.Virtual.Services.Maintenance.Enums.enuFormatoCampo.Varchar, "XMLDistribuicao_Salvar", "", "true"));
            Assert.False(System.IO.Directory.Exists(Pasta));

            Programa.Sql("update manutencao.gerenciamentoservico_parametro set valorparametro = 'true' where codigoservico = 7 and nomeparametro = 'XMLDistribuicao_Salvar'");
            // The path is sent as a bound Npgsql parameter rather than pasted into the SQL text.
            Programa.Sql("update manutencao.gerenciamentoservico_parametro set valorparametro = @pasta where codigoservico = 7 and nomeparametro = 'XMLDistribuicao_Caminho'", new Npgsql.NpgsqlParameter("pasta", Pasta));
            lSalvar.SalvarXMLEmissao(9730, 1, "SP", 6, 1);
            // One file in the whole tree, for sequence 1 only: under CTe, then a folder named by
            // the sender's CPF 123 taken from rem (not the receiver's CNPJ 456), and named by its
            // key plus -cte.xml.
            Assert.Equal(new[] { System.IO.Path.Combine(Pasta, "CTe", "123", Chave + "-cte.xml") }, System.IO.Directory.GetFiles(Pasta, "*", System.IO.SearchOption.AllDirectories));
        }
    }

    /// <summary>TelnetoIntegra: a product's licence is granted only by a token that the product's key opens; none is made here.</summary>
    [Collection("Programa")]
    public class TelnetoIntegraTests : System.IDisposable
    {
        public TelnetoIntegraTests(Programa pPrograma)
        {
            // Clears leftovers before the test; xUnit calls Dispose again after it.
            Dispose();
        }

        public void Dispose()
        {
            Programa.Sql("delete from manutencao.produtodistribuicao_licenca where idproddist = 9740");
            Programa.Sql("delete from manutencao.produtodistribuicao where id = 9740");
            // Row 1 of aboutjetclass is reset rather than deleted, so its client link is empty
            // again for the next run.
            Programa.Sql("update aboutjetclass set idclientetelnetointegra = null where id = 1");
        }

        private static string Status()
        {
            // A fresh connection with logging set up under "Log" for every status read.
            var lConexao = new DrateVio.Virtual.OpenAccess.PelvivioConnection("Npgsql", Programa.ConnectionString);
            lConexao.SetupLog("Log");
            // Asks for product 9740's licence status, with the second argument passed as null.
            var lRetorno = new DrateVio.Virtual.Services.TelnetoIntegra.TelnetoIntegra(lConexao).StatusTokenLicenca(9740, null);
            // Joins erro, autorizado and mensagem; the bools print as True/False.
            return lRetorno.erro + "|" + lRetorno.autorizado + "|" + lRetorno.mensagem;
        }

        [Fact]
        public void StatusTokenLicenca_NadaPassaSemTokenValido()
        {
            // With no client id on row 1, the call ends in an error before the product matters.
            Assert.Equal("True|False|Processo Abortado Validando Licença! Cliente não encontrado.", Status());
            // The upsert sets the client id whether or not row 1 already exists.
            Programa.Sql("insert into aboutjetclass (id, idclientetelnetointegra) values (1, 5) on conflict (id) do update set idclientetelnetointegra = 5");
            Programa.Sql("insert into manutencao.produtodistribuicao (id, nome) values (9740, 'P')");
            // With client and product present but no licence row, erro is False and nothing is
            // authorised.
            Assert.Equal("False|False|Licença não disponível.", Status());
            Programa.Sql("insert into manutencao.produtodistribuicao_licenca (id, idproddist, token) values (9740, 9740, 'QUJDREVGR0g=')");
            // Once a licence row with a token exists, erro turns True and autorizado stays False;
            // only the start is compared, so the message is left open.
            Assert.StartsWith("True|False|", Status());
        }
    }
}

namespace DrateVio.Tests
{
    /// <summary>VelmeVel: its WSDL, the print queue's label job and situation, and the database login a report is given.</summary>
    [Collection("Programa")]
    public class VelmeVelTests : System.IDisposable
    {
        private static readonly XNamespace ns = "DrateVio";
        private readonly Programa programa;

        public VelmeVelTests(Programa pPrograma)
        {
            programa = pPrograma;
            Dispose();
        }

        public void Dispose()
        {
            // Queue children are removed before the queue because they are selected through its
            // id; the report rows use the fixed id 97100.
            Programa.Sql("delete from arquivo.filaimpressao_log where idfilaimpressao in (select id from arquivo.filaimpressao where nomeservico = 'TESTE_VELMEVEL')");
            Programa.Sql("delete from arquivo.filaimpressao_parametro where idfilaimpressao in (select id from arquivo.filaimpressao where nomeservico = 'TESTE_VELMEVEL')");
            Programa.Sql("delete from arquivo.filaimpressao_documento where idfilaimpressao in (select id from arquivo.filaimpressao where nomeservico = 'TESTE_VELMEVEL')");
            Programa.Sql("delete from arquivo.filaimpressao where nomeservico = 'TESTE_VELMEVEL'");
            Programa.Sql("delete from arquivo.relatorio_upload where id = 97100");
            Programa.Sql("delete from arquivo.relatorio where id = 97100");
        }

        [Fact]
        public void WsdlListaOsMetodos()
        {
            Assert.Equal(new[] { "AtualizarSituacaoDocumento", "AtualizarSituacaoFilaImpressao", "ListaDocumentosPendenteImpressao" }, programa.Operacoes("VelmeVel"));
        }

        [Fact]
        public void EtiquetaTrocaParametrosEColunasEImpressaSaiDaFila()
        {
            // Report of type 2 whose file name ends in .zpl.
            Programa.Sql("insert into arquivo.relatorio (id, nomerelatorio, tipoarquivoimpressao) values (97100, 'etiqueta.zpl', 2)");
            // The stored query takes the {? PARAM minimo} placeholder and the label template takes
            // {?QUERY nome} and {?QUERY qtd}; the doubled quotes are escaped single quotes inside
            // the SQL literal.
            Programa.Sql("insert into arquivo.relatorio_upload (id, query, conteudoarquivo) values (97100, " +
                "'select v.nome, v.qtd from (values (''CAIXA'', 3), (''PALETE'', 1)) v(nome, qtd) where v.qtd >= {? PARAM minimo}', convert_to('^XA^FD{?QUERY nome} x{?QUERY qtd}^XZ', 'UTF8'))");
            Programa.Sql("insert into arquivo.filaimpressao (nomeservico, tipoarquivoimpressao) values ('TESTE_VELMEVEL', 2)");
            Programa.Sql("insert into arquivo.filaimpressao_documento (idfilaimpressao, tipodocumento, grupo, empresa, filial, unidade, numerosequencia, idrelatorio) " +
                "select id, 119, 9710, 1, 1, 1, 55, 97100 from arquivo.filaimpressao where nomeservico = 'TESTE_VELMEVEL'");
            // Sets minimo to 2 for the one document seeded under grupo 9710.
            Programa.Sql("insert into arquivo.filaimpressao_parametro (idfilaimpressao, idfilaimpressaodocumento, nome, valor) " +
                "select idfilaimpressao, id, 'minimo', '2' from arquivo.filaimpressao_documento where grupo = 9710");

            // Single() demands exactly one pending entry for this service name.
            XElement lRetorno = programa.Get("VelmeVel.asmx/ListaDocumentosPendenteImpressao?pNomeServico=TESTE_VELMEVEL&pIdFilaImpressao=0").Descendants(ns + "Retorno").Single();
            Assert.Equal("false", lRetorno.Element(ns + "erro").Value);
            XElement lDocumento = lRetorno.Descendants(ns + "Relatorio").Single();
            // The numbers 119, 9710, 1, 1, 1 and 55 in the name come from tipodocumento, grupo,
            // empresa, filial, unidade and numerosequencia, in that order, followed by the label's
            // .zpl extension.
            Assert.Equal("T119G9710E1F1U1N55.zpl", lDocumento.Element(ns + "nomeArquivoGerado").Value);
            // With minimo 2 the query keeps only CAIXA with qtd 3 (PALETE has 1), so the template
            // becomes ^XA^FDCAIXA x3^XZ; the bytes arrive base64-encoded.
            Assert.Equal("^XA^FDCAIXA x3^XZ", System.Text.Encoding.ASCII.GetString(System.Convert.FromBase64String(lDocumento.Element(ns + "arquivoGerado").Value)));

            string lFila = lRetorno.Element(ns + "idfilaimpressao").Value, lDoc = lRetorno.Element(ns + "idfilaimpressaodocumento").Value;
            // Marks the document with situacao 1, using the queue and document ids that the
            // listing returned.
            XDocument lAtualizado = programa.Get("VelmeVel.asmx/AtualizarSituacaoDocumento?pIdFilaImpressao=" + lFila + "&pIdFilaImpressaoDocumento=" + lDoc + "&pCodigoUsuario=1&pSituacao=1&pMensagem=");
            Assert.Equal("true", lAtualizado.Descendants(ns + "Sucesso").Single().Value);
            // After that the queue lists nothing for the service.
            Assert.Empty(programa.Get("VelmeVel.asmx/ListaDocumentosPendenteImpressao?pNomeServico=TESTE_VELMEVEL&pIdFilaImpressao=0").Descendants(ns + "Retorno"));

            // Document id 0 matches no row, so the update reports Sucesso false.
            XDocument lInexistente = programa.Get("VelmeVel.asmx/AtualizarSituacaoDocumento?pIdFilaImpressao=" + lFila + "&pIdFilaImpressaoDocumento=0&pCodigoUsuario=1&pSituacao=1&pMensagem=x");
            Assert.Equal("false", lInexistente.Descendants(ns + "Sucesso").Single().Value);
        }

        [Fact]
        public void RelatorioRecebeOLoginDoBanco()
        {
            // A report of type 1 whose stored content is only the bytes RPT.
            Programa.Sql("insert into arquivo.relatorio (id, nomerelatorio, tipoarquivoimpressao) values (97100, 'documento.rpt', 1)");
            Programa.Sql("insert into arquivo.relatorio_upload (id, conteudoarquivo) values (97100, convert_to('RPT', 'UTF8'))");
            Programa.Sql("insert into arquivo.filaimpressao (nomeservico, tipoarquivoimpressao) values ('TESTE_VELMEVEL', 1)");
            Programa.Sql("insert into arquivo.filaimpressao_documento (idfilaimpressao, tipodocumento, grupo, empresa, filial, unidade, numerosequencia, idrelatorio) " +
                "select id, 119, 9710, 1, 1, 1, 55, 97100 from arquivo.filaimpressao where nomeservico = 'TESTE_VELMEVEL'");

            string lPdf = System.Text.Encoding.ASCII.GetString(System.Convert.FromBase64String(programa.Get("VelmeVel.asmx/ListaDocumentosPendenteImpressao?pNomeServico=TESTE_VELMEVEL&pIdFilaImpressao=0").Descendants(ns + "arquivoGerado").Single().Value));
            // The generated output carries a database login line built from the program's
            // connection.
            Assert.Contains("Banco: dratevio@127.0.0.1:5432/dratevio", lPdf);
        }
    }
}
