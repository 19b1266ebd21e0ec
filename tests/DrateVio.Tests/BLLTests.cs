/*
 * Integration tests of the business layer against the program's PostgreSQL database. Each test
 * writes its own rows through Programa.Sql, marked by group 9007 or by values built from 9007 such
 * as 900701, 'T9007' and 'TST9007'. It then calls the BLL and deletes those rows both before the
 * test and in finally, so a failed or repeated run starts from the same state. Every BLL call gets
 * a fresh connection from Conexao(). Membership in the xUnit collection "Programa" keeps these
 * tests from running in parallel with other tests in that collection.
 */
using System;
using System.Linq;
using DrateVio.Virtual.BLL;
using BLL = DrateVio.Virtual.BLL;
using DrateVio.Virtual.OpenAccess;
using Types = DrateVio.Virtual.Types;
using Xunit;

namespace DrateVio.Tests
{
    /// <summary>The business layer (007) on the program's database; its rows use grupo 9007.</summary>
    [Collection("Programa")]
    public class BLLTests
    {
        /// <summary>
        /// Each call builds a new PelvivioConnection on the invariant name "Npgsql" with the
        /// program's connection string, so the calls in these tests never share a connection.
        /// </summary>
        private static PelvivioConnection Conexao()
        {
            return new PelvivioConnection("Npgsql", Programa.ConnectionString);
        }

        [Fact]
        public void VerificaChaveAcesso_SoAChaveDaEmpresaPassa()
        {
            Programa.Sql("delete from chaveacessows where grupo = 9007");
            Programa.Sql("insert into chaveacessows (grupo, empresa, chave) values (9007, 1, 'chave-9007-1')");
            try
            {
                // There is a key row for company 1 only. The matching key returns true, while a
                // wrong key, a null key or the right key under company 2 each throw
                // UnauthorizedAccessException instead of returning false.
                Assert.True(Valida.VerificaChaveAcesso(Conexao(), 9007, 1, "chave-9007-1"));
                Assert.Throws<UnauthorizedAccessException>(() => Valida.VerificaChaveAcesso(Conexao(), 9007, 1, "outra"));
                Assert.Throws<UnauthorizedAccessException>(() => Valida.VerificaChaveAcesso(Conexao(), 9007, 1, null));
                Assert.Throws<UnauthorizedAccessException>(() => Valida.VerificaChaveAcesso(Conexao(), 9007, 2, "chave-9007-1"));
            }
            finally
            {
                Programa.Sql("delete from chaveacessows where grupo = 9007");
            }
        }

        [Fact]
        public void TentaConectar_BancoInexistenteFalha()
        {
            Generico.TentaConectar(Conexao());
            // Prefixing the database name with "naoexiste_" points at a database expected to be
            // absent. The Replace only has an effect if the connection string spells "Database="
            // exactly that way; otherwise the same database is used and no exception comes.
            Assert.ThrowsAny<Exception>(() => Generico.TentaConectar(new PelvivioConnection("Npgsql", Programa.ConnectionString.Replace("Database=", "Database=naoexiste_"))));
        }

        [Fact]
        public void DeParaGerenciadoraRisco_CodigoNovoGanhaProximoIdEDepoisEAchado()
        {
            Programa.Sql("delete from gerenciadorarisco_produto where idgerenciadorarisco = 9007");
            try
            {
                var lBll = new GerenciadoraRisco_Produto(Conexao());
                // A code with no row gives an object with id 0 rather than null, and the test
                // fills in and inserts that same object.
                Types.GerenciadoraRisco_Produto lProduto = lBll.SelectByPkGerenciadora("P1", 9007);
                Assert.Equal(0, lProduto.id);

                int lId = lBll.GeraSequencia();
                lProduto.id = lId;
                lProduto.idGerenciadoraRisco = 9007;
                lProduto.CodigoProdutoGerenciadora = "P1";
                lProduto.Descricao = "Eletrônicos";
                lBll.Insert(lProduto);
                // GeraSequencia must advance by exactly one once the row with id lId exists;
                // another writer adding rows to this table between the two calls would make this
                // assertion fail.
                Assert.Equal(lId + 1, lBll.GeraSequencia());

                lProduto.Descricao = "Eletroeletrônicos";
                lBll.Update(lProduto);
                // Only the description changed, so the lookup by code and risk manager still
                // yields the inserted id; the same code under manager 9008 gives id 0.
                Types.GerenciadoraRisco_Produto lAchado = lBll.SelectByPkGerenciadora("P1", 9007);
                Assert.Equal(lId, lAchado.id);
                Assert.Equal("Eletroeletrônicos", lAchado.Descricao);
                Assert.Equal(0, lBll.SelectByPkGerenciadora("P1", 9008).id);
            }
            finally
            {
                Programa.Sql("delete from gerenciadorarisco_produto where idgerenciadorarisco = 9007");
            }
        }

        [Fact]
        public void XmlDocumentoEletronicoLote_ExisteSoDepoisDeGravadoEUpdateRegravaOXml()
        {
            Programa.Sql("delete from xmldocumentoeletronicolote where grupo = 9007");
            try
            {
                var lBll = new XmlDocumentoEletronicoLote(Conexao());
                // Exists and Insert are called here as static methods that take a connection and,
                // below, on an instance; the miss on lot 6 shows that the match includes the lot
                // number.
                Assert.False(XmlDocumentoEletronicoLote.Exists(Conexao(), 9007, 1, "SC", Types.Enums.TipoDocumento.CCe, 5));
                XmlDocumentoEletronicoLote.Insert(Conexao(), new Types.XmlDocumentoEletronicoLote { Grupo = 9007, Empresa = 1, Uf = "SC", TipoDocumento = (int)Types.Enums.TipoDocumento.CCe, NumeroLote = 5, XmlEnvio = "<envio/>" });
                Assert.True(lBll.Exists(9007, 1, "SC", Types.Enums.TipoDocumento.CCe, 5));
                Assert.False(lBll.Exists(9007, 1, "SC", Types.Enums.TipoDocumento.CCe, 6));

                Types.XmlDocumentoEletronicoLote lXml = lBll.Select(9007, 1, "SC", (int)Types.Enums.TipoDocumento.CCe, 5);
                lXml.XmlRetornoProcessamento = "<retorno/>";
                // Only the return XML was changed before this Update, and the reread must still
                // hold the sent XML as well as the new return.
                lBll.Update(lXml);
                lXml = lBll.Select(9007, 1, "SC", (int)Types.Enums.TipoDocumento.CCe, 5);
                Assert.Equal("<envio/>", lXml.XmlEnvio);
                Assert.Equal("<retorno/>", lXml.XmlRetornoProcessamento);
            }
            finally
            {
                Programa.Sql("delete from xmldocumentoeletronicolote where grupo = 9007");
            }
        }

        [Fact]
        public void CidadeParametro_AchaPeloNomeEmQualquerCaixaEOutraCidadeNaoTemIBGE()
        {
            Programa.Sql("delete from cidade_parametro where pais = 'T9007'");
            Programa.Sql("insert into cidade_parametro (pais, uf, cidade, codigoibge) values ('T9007', 'SC', 'Joinville', 4209102)");
            try
            {
                var lBll = new Cidade_Parametro(Conexao());
                // The stored row holds "SC" and "Joinville", so finding it with "sc" and
                // "JOINVILLE" shows that the match ignores case on both state and city.
                Types.Cidade_Parametro lCidade = lBll.Select("T9007", "sc", "JOINVILLE");
                Assert.True(lCidade.HasRow);
                Assert.Equal(4209102, lCidade.CodigoIBGE);
                lCidade = lBll.Select("T9007", "SC", "Blumenau");
                Assert.False(lCidade.HasRow);
                // A missing city gives HasRow false and a null CodigoIBGE rather than an
                // exception.
                Assert.Null(lCidade.CodigoIBGE);
            }
            finally
            {
                Programa.Sql("delete from cidade_parametro where pais = 'T9007'");
            }
        }

        [Fact]
        public void GerenciamentoRisco_SituacaoGravadaSeleciona_ProdutoSemCodigoEErro_SequenciaInexistenteEErro()
        {
            const string lLimpar = "delete from gerenciamentorisco_produto where sequencia between 900700 and 900799; delete from gerenciamentorisco where sequencia between 900700 and 900799; delete from gerenciadorarisco_produto where idgerenciadorarisco = 9007";
            Programa.Sql(lLimpar);
            Programa.Sql("insert into gerenciamentorisco (sequencia, idgerenciadorarisco, veiculo, situacaopregerenciamentorisco) values (900701, 9007, 'TST9007', 1), (900702, 9007, 'TST9007', 1)");
            Programa.Sql("insert into gerenciadorarisco_produto (id, idgerenciadorarisco, codigoprodutogerenciadora) values (900701, 9007, 'ELETRO')");
            // Item 1 points at product 900701, which has a risk-manager code; item 2 points at
            // 900702, which has none. Item 2 must therefore come back with Erro set and a message
            // naming its invoice, 56.
            Programa.Sql("insert into gerenciamentorisco_produto (sequencia, item, idproduto, numeronotafiscal) values (900701, 1, 900701, 55), (900701, 2, 900702, 56)");
            try
            {
                var lBll = new GerenciamentoRisco(Conexao());
                Types.GerenciamentoRisco lGR = lBll.Select(900702);
                // Both headers start at situation 1; moving 900702 to 2 leaves only 900701 for
                // SelectPreGerenciamentoRisco with situation 1.
                lGR.SituacaoPreGerenciamentoRisco = 2;
                lBll.Update(lGR);
                Assert.Equal(new long[] { 900701 }, lBll.SelectPreGerenciamentoRisco(9007, "TST9007", 1).Select(g => g.Sequencia));
                Assert.False(lBll.Select(900799).HasRow);

                var lProdutos = lBll.SelectGerenciamentoRiscoProdutos(900701);
                Assert.Equal("ELETRO", lProdutos[0].CodigoExternoProduto);
                Assert.False(lProdutos[0].Erro);
                Assert.True(lProdutos[1].Erro);
                Assert.Contains("56", lProdutos[1].Mensagem);
                // With invoice 55 as the last argument, only the item of that invoice is returned.
                Assert.Single(lBll.SelectGerenciamentoRiscoProdutos(900701, 0, 0, 0, 0, 0, 0, 0, 55));

                Assert.False(lBll.SelectGerenciamentoRisco(900701).Erro);
                // An absent sequence, like the unknown plate below, is reported through Erro
                // rather than by throwing.
                Assert.True(lBll.SelectGerenciamentoRisco(900799).Erro);
                Assert.True(lBll.SelectGerenciamentoRiscoVeiculo(9007, 1, 9007, "ZZZ9007").Erro);
            }
            finally
            {
                Programa.Sql(lLimpar);
            }
        }

        [Fact]
        public void PegaUrlWebService_AmbienteEscolheAUrlEOperacaoSemCadastroDaNulo()
        {
            Programa.Sql("delete from administradorapef_urlwebservice where idadministradorapef = 9007");
            // The columns are filled by position: manager 9007, operation 1, then the production
            // URL and the homologation URL. The environment argument picks the URL column, and
            // operation 2, which has no row, gives null.
            Programa.Sql("insert into administradorapef_urlwebservice values (9007, 1, 'http://127.0.0.1/prod', 'http://127.0.0.1/homolog')");
            try
            {
                // C# lets any int be cast to an enum, so 9007 needs no named member.
                var lAdministradora = (Types.PEF.Enums.Adiministradora)9007;
                Assert.Equal("http://127.0.0.1/prod", BLL.PEF.ContratoFrete.PegaUrlWebService(Conexao(), lAdministradora, Types.Enums.Ambiente.Producao, (Types.PEF.Enums.Operacao)1));
                Assert.Equal("http://127.0.0.1/homolog", BLL.PEF.ContratoFrete.PegaUrlWebService(Conexao(), lAdministradora, Types.Enums.Ambiente.Homologacao, (Types.PEF.Enums.Operacao)1));
                Assert.Null(BLL.PEF.ContratoFrete.PegaUrlWebService(Conexao(), lAdministradora, Types.Enums.Ambiente.Producao, (Types.PEF.Enums.Operacao)2));
            }
            finally
            {
                Programa.Sql("delete from administradorapef_urlwebservice where idadministradorapef = 9007");
            }
        }

        [Fact]
        public void EventoRegistrado_ChaveDoIDETipoDoDocumentoDoLote()
        {
            string lChave = new string('3', 44);
            // The ID is made of "ID", the six-digit event type 110111, the 44-character key and a
            // two-digit sequence. The call must return just the 44 characters between the
            // eight-character prefix and the trailing "01".
            Assert.Equal(lChave, DocumentoEletronicoEventoRegistrado.ExtrairChaveAcesso("ID110111" + lChave + "01"));

            Programa.Sql("delete from documentoeletronicoeventoregistrado where grupodocumento = 9007");
            Programa.Sql("insert into documentoeletronicoeventoregistrado (sequencia, grupodocumento, empresadocumento, ufemissordocumento, numerolote, tipodocumento) values (900701, 9007, 1, 'SC', 77, 57)");
            try
            {
                Assert.Equal(57, (int)DocumentoEletronicoEventoRegistrado.TipoDocumentoOriginal(Conexao(), 9007, 1, "SC", 77));
                // The type comes from the stored row of lot 77; lot 78 has no row and must throw.
                Assert.ThrowsAny<Exception>(() => DocumentoEletronicoEventoRegistrado.TipoDocumentoOriginal(Conexao(), 9007, 1, "SC", 78));
            }
            finally
            {
                Programa.Sql("delete from documentoeletronicoeventoregistrado where grupodocumento = 9007");
            }
        }

        [Fact]
        public void GravarRetornoGerenciadoraRisco_RetornoDaPreSolicitacaoMantemONumero_RejeicaoApaga()
        {
            Programa.Sql("delete from gerenciamentorisco where sequencia = 900711");
            Programa.Sql("insert into gerenciamentorisco (sequencia, situacao, codigopregerenciamentorisco) values (900711, 0, '55')");
            try
            {
                var lBll = new GerenciamentoRisco(Conexao());
                // This records an authorized return with number SM-1 and year 2024. With an empty
                // seventh argument and the last flag false, the stored pre-code "55" stays.
                BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(Conexao(), 900711, "SM-1", 2024, Types.SolriRa.Enums.SituacaoEnvioGR.Autorizado, "Autorizado com sucesso.", "", "", false);
                Types.SolriRa.GerenciamentoRiscoSelectRetorno lGR = lBll.SelectGerenciamentoRisco(900711);
                Assert.Equal((int)Types.SolriRa.Enums.SituacaoEnvioGR.Autorizado, lGR.Situacao);
                Assert.Equal("55", lGR.CodigoPreGerenciamentoRisco);

                // With the last flag true, a null number and year 0 leave SM-1 and 2024 in place,
                // while the situation changes and the pre-code becomes "0".
                BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(Conexao(), 900711, null, 0, Types.SolriRa.Enums.SituacaoEnvioGR.EnviadoAguardandoRetorno, null, "0", null, true);
                lGR = lBll.SelectGerenciamentoRisco(900711);
                Assert.Equal((int)Types.SolriRa.Enums.SituacaoEnvioGR.EnviadoAguardandoRetorno, lGR.Situacao);
                Assert.Equal(new object[] { "SM-1", 2024, "0" }, new object[] { lGR.NumeroGerenciamentoRisco, lGR.AnoGerenciamentoRisco, lGR.CodigoPreGerenciamentoRisco });

                // The shorter overload, called with a rejection, writes the empty number and year
                // 0 over the stored ones but keeps pre-code "0".
                BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(Conexao(), 900711, "", 0, Types.SolriRa.Enums.SituacaoEnvioGR.Rejeitado, "Motorista inválido");
                lGR = lBll.SelectGerenciamentoRisco(900711);
                Assert.Equal(new object[] { "", 0, "0" }, new object[] { lGR.NumeroGerenciamentoRisco, lGR.AnoGerenciamentoRisco, lGR.CodigoPreGerenciamentoRisco });
            }
            finally
            {
                Programa.Sql("delete from gerenciamentorisco where sequencia = 900711");
            }
        }

        [Fact]
        public void DocumentoEletronicoLote_LoteRecusadoPelaAutoridadeOuPeloSchemaPodeSerReenviado()
        {
            Programa.Sql("delete from documentoeletronicolote where grupo = 9007");
            // Both lots have situation 2 and send status 103; only the answer status differs, 104
            // for lot 1 and 539 for lot 2. Only lot 2 counts as rejected, so rejection is judged
            // from the status codes and not from the situation.
            Programa.Sql("insert into documentoeletronicolote (grupo, empresa, uf, tipodocumento, numerolote, situacao, codigostatusenvio, codigostatusresposta) values (9007, 1, 'SC', 57, 1, 2, 103, 104), (9007, 1, 'SC', 57, 2, 2, 103, 539)");
            try
            {
                var lBll = new BLL.DocumentoEletronicoLote(Conexao());
                Assert.True(lBll.Exists(9007, 1, "SC", 57, 1));
                Assert.False(lBll.Exists(9007, 1, "SC", 57, 3));
                Assert.False(lBll.LoteRejeitado(9007, 1, "SC", 57, 1));
                Assert.True(lBll.LoteRejeitado(9007, 1, "SC", 57, 2));

                // After a schema failure, lot 1 carries send status 225, the given description and
                // situation 2, and from then on counts as rejected.
                lBll.UpdateFalhaSchemaEnvio(9007, 1, "SC", 57, 1, "Falha no schema");
                Types.DocumentoEletronicoLote lLote = lBll.Select(9007, 1, "SC", 57, 1);
                Assert.True(lBll.LoteRejeitado(9007, 1, "SC", 57, 1));
                Assert.Equal(new object[] { 225, "Falha no schema", 2 }, new object[] { lLote.CodigoStatusEnvio, lLote.DescricaoStatusEnvio, lLote.Situacao });
            }
            finally
            {
                Programa.Sql("delete from documentoeletronicolote where grupo = 9007");
            }
        }

        [Fact]
        public void CarregarDadosGenericos_ContratoComPartesEParcelas_InexistenteENulo()
        {
            const string lLimpar = "delete from pagamentoeletronicofrete where grupo = 9007; delete from pagamentoeletronicofrete_parcela where grupo = 9007; delete from cadastro where codigo = '90070000001'";
            Programa.Sql(lLimpar);
            Programa.Sql("insert into cadastro (codigo, razaosocial) values ('90070000001', 'Motorista 9007')");
            Programa.Sql("insert into pagamentoeletronicofrete (grupo, empresa, sequencia, administradora, placaveiculo, motorista, agregado) values (9007, 1, 5, 3, 'TST9007', '90070000001', true)");
            // The installments are inserted as id 2 and then id 1, and they must come back as 300
            // then 700, the reverse of insertion order.
            Programa.Sql("insert into pagamentoeletronicofrete_parcela (grupo, empresa, sequencia, idparcelapef, valor) values (9007, 1, 5, 2, 700), (9007, 1, 5, 1, 300)");
            try
            {
                Types.PEF.PEF lPef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(Conexao(), 9007, 1, 5, 1);
                // Motorista is filled from cadastro by its code, while Contratado stays null
                // because the contract row sets none.
                Assert.Equal(new object[] { 5L, 3, "TST9007", true }, new object[] { lPef.SequenciaPEF, lPef.Administradora, lPef.PlacaVeiculo, lPef.Agregado });
                Assert.Equal("Motorista 9007", lPef.Motorista.RazaoSocial);
                Assert.Null(lPef.Contratado);
                Assert.Equal(new[] { 300m, 700m }, lPef.Parcelas.Select(p => p.Valor));
                // A contract that does not exist for company 2 yields null rather than an
                // exception.
                Assert.Null(BLL.PEF.ContratoFrete.CarregarDadosGenericos(Conexao(), 9007, 2, 5));
            }
            finally
            {
                Programa.Sql(lLimpar);
            }
        }

        [Fact]
        public void ObterConfiguracao_PelaSolicitacaoOuDocumento_UrlDoAmbiente_SemConfiguracaoENulo_SituacaoGravadaECarregada()
        {
            const string lLimpar = "delete from gerenciadorarisco_configuracao where grupo = 9007; delete from gerenciadorarisco_urlwebservice where id = 9007; delete from gerenciamentorisco where sequencia = 900721";
            Programa.Sql(lLimpar);
            Programa.Sql("insert into gerenciadorarisco_configuracao (id, grupo, empresa, idgerenciadorarisco, usuariogerenciadorarisco, ambienteintegracao, codigocliente) values (9007, 9007, 1, 9007, 'u9007', 2, 77)");
            // The URL row holds id 9007, manager 9007 and then two URLs. ambienteintegracao 2 in
            // the configuration must select the first of the two, the homologation one.
            Programa.Sql("insert into gerenciadorarisco_urlwebservice values (9007, 9007, 'http://127.0.0.1/homolog', 'http://127.0.0.1/prod')");
            Programa.Sql("insert into gerenciamentorisco (sequencia, grupodocumentoorigem, empresadocumentoorigem, idgerenciadorarisco, tipodocumentoorigem, filialdocumentoorigem, unidadedocumentoorigem, diferenciadornumerodocumentoorigem, seriedocumentoorigem, numerosequenciadocumentoorigem) values (900721, 9007, 1, 9007, 57, 1, 1, 0, 1, 42)");
            try
            {
                Types.SolriRa.Configuracao lCfg = BLL.SolriRa.SolriRa.ObterConfiguracao(Conexao(), 900721);
                Assert.Equal(new object[] { "u9007", 77, "http://127.0.0.1/homolog" }, new object[] { lCfg.LoginWS.Usuario, lCfg.LoginWS.CodigoCliente, lCfg.LoginWS.URL });
                // The document overload finds the same configuration through the header whose
                // origin document is number 42. Number 43 has no header and gives null, as does
                // the lookup by 9007, 2, 9007, which matches no configuration row.
                Assert.Equal("u9007", BLL.SolriRa.SolriRa.ObterConfiguracao(Conexao(), (Types.Enums.TipoDocumento)57, 9007, 1, 1, 1, 0, 1, 42).LoginWS.Usuario);
                Assert.Null(BLL.SolriRa.SolriRa.ObterConfiguracao(Conexao(), (Types.Enums.TipoDocumento)57, 9007, 1, 1, 1, 0, 1, 43));
                Assert.Null(BLL.SolriRa.SolriRa.ObterConfiguracao(Conexao(), 9007, 2, 9007));

                BLL.SolriRa.SolriRa.GravarRetornoGerenciadoraRisco(Conexao(), 900721, "SM-2", 0, Types.SolriRa.Enums.SituacaoEnvioGR.Autorizado);
                // Once the authorized return is written, the loaded summary carries that situation
                // and takes NumeroSequencia from the origin document number, 42.
                Types.SolriRa.DUVResumido lDuv = new BLL.SolriRa.SolriRa(Conexao()).CarregarGerenciamentoRisco(900721);
                Assert.Equal(new object[] { Types.SolriRa.Enums.SituacaoEnvioGR.Autorizado, 42 }, new object[] { lDuv.SituacaoEnvioGR, lDuv.NumeroSequencia });
            }
            finally
            {
                Programa.Sql(lLimpar);
            }
        }
    }
}
