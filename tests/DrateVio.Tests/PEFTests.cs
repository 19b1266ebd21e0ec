/*
 * Checks freight payment contracts (PEF) through the business layer, the service classes and the
 * PEF.asmx endpoint, all against the program's database. Each test seeds its own rows under a
 * fixed grupo (9108, 9128, 9140 or 9150), clears them first, and clears them again in a finally
 * block. Results are checked on loaded objects, generated request files, stored return messages
 * and SQL values read back through Valor. Tests that reach an administrator's web service store,
 * as its URL, the address that Programa.Responde returns; they give Responde the answer envelopes
 * and a callback that reads each request, so the requests sent can be inspected.
 */
using BLL = DrateVio.Virtual.BLL;
using DrateVio.Virtual.OpenAccess;
using Types = DrateVio.Virtual.Types;
using DrateVio.Virtual.Util.Helpers;
using ApisulAntigo = DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo;
using System.Xml.Linq;
using Xunit;

namespace DrateVio.Tests
{
    /// <summary>Freight payment (PEF) on the program's database; its rows use grupo 9108 and administrator 9108.</summary>
    [Collection("Programa")]
    public class PEFTests
    {
        private readonly Programa programa;

        public PEFTests(Programa pPrograma)
        {
            programa = pPrograma;
        }

        /// <summary>
        /// A new connection for every call, so each business-layer call gets its own.
        /// </summary>
        private static PelvivioConnection Conexao()
        {
            return new PelvivioConnection("Npgsql", Programa.ConnectionString);
        }

        /// <summary>
        /// Convert.ToString turns a null or DBNull result into an empty string, so a missing row or
        /// a null column reads as ""; the check on the cleared usuariomark relies on this.
        /// </summary>
        private static string Valor(string pSql)
        {
            using (var lConexao = new Npgsql.NpgsqlConnection(Programa.ConnectionString))
            using (var lComando = new Npgsql.NpgsqlCommand(pSql, lConexao))
            {
                lConexao.Open();
                return System.Convert.ToString(lComando.ExecuteScalar());
            }
        }

        private static void Limpar()
        {
            // Removes what the grupo 9108 tests seed, including the URL rows of administrator
            // 9108; tests call it first and again in finally, so a failing assertion leaves
            // nothing behind.
            Programa.Sql("delete from administradorapef_configuracao where grupo = 9108");
            Programa.Sql("delete from administradorapef_urlwebservice where idadministradorapef = 9108");
            Programa.Sql("delete from pagamentoeletronicofrete where grupo = 9108");
            Programa.Sql("delete from pagamentoeletronicofrete_parcela where grupo = 9108");
            Programa.Sql("delete from pagamentoeletronicofrete_retorno where grupo = 9108");
            Programa.Sql("delete from valepedagio where grupo = 9108");
        }

        [Fact]
        public void Configuracao_DoContratoEDoValePedagioDaAdministradora()
        {
            Limpar();
            // One configuration row holds both the contract credentials and the separate
            // toll-voucher ones; the expected URLs show that with ambienteemissao 2 the loader
            // takes the second URL column.
            Programa.Sql("insert into administradorapef_configuracao (idadministradorapef, grupo, empresa, ambienteemissao, versao, numeroserialcertificadodigital, usuariowebservice, senhawebservice, " +
                         "numeroserialcertificadodigitalvalepedagio, usuariowebservicevalepedagio, senhawebservicevalepedagio, usarwspamcaryantigo) " +
                         "values (9108, 9108, 1, 2, '3', 'serial-pef', 'usuario-pef', 'senha-pef', 'serial-vp', 'usuario-vp', 'senha-vp', true)");
            // Inserted without a column list, so the table's column order is relied on; going by
            // what each load returns, the operation 22 row serves the contract and the operation
            // 15 row the toll voucher.
            Programa.Sql("insert into administradorapef_urlwebservice values (9108, 22, 'http://127.0.0.1/pef-prod', 'http://127.0.0.1/pef-homolog'), (9108, 15, 'http://127.0.0.1/vp-prod', 'http://127.0.0.1/vp-homolog')");
            // Contract 5 names administrator 9108, which is how loading the contract reaches the
            // configuration row.
            Programa.Sql("insert into pagamentoeletronicofrete (grupo, empresa, sequencia, administradora) values (9108, 1, 5, 9108)");
            // The toll voucher is keyed by grupo, empresa, filial, unidade, diferenciadorsequencia
            // and sequencia 7, and it also points at administrator 9108.
            Programa.Sql("insert into valepedagio (grupo, empresa, filial, unidade, diferenciadorsequencia, sequencia, administradorapef) values (9108, 1, 1, 1, 0, 7, 9108)");
            try
            {
                Types.ConfiguracaoIntegracao lPef = BLL.PEF.Configuracao.Carregar(Conexao(), 9108, 1, 5L);
                Assert.Equal(new[] { "serial-pef", "usuario-pef", "senha-pef", "3", "http://127.0.0.1/pef-homolog" },
                             new[] { lPef.SerialCertificadoDigital, lPef.Login.Usuario, lPef.Login.Senha, lPef.Versao, lPef.UrlWebService });
                // The last boolean column of the configuration comes through as a custom field
                // read by name.
                Assert.True(lPef.GetCustomFieldValue<bool>("UsarWSPamcaryAntigo"));

                Types.ConfiguracaoIntegracao lVale = BLL.IntegracaoValePedagio.Configuracao.Carregar(Conexao(), 9108, 1, 1, 1, 0, 7);
                Assert.Equal(new[] { "serial-vp", "usuario-vp", "senha-vp", "http://127.0.0.1/vp-homolog" },
                             new[] { lVale.SerialCertificadoDigital, lVale.Login.Usuario, lVale.Login.Senha, lVale.UrlWebService });
            }
            finally
            {
                Limpar();
            }
        }

        [Fact]
        public void RetornoDaAdministradora_ErroGravadoEFalha_SucessoGravaSoOQueTraz()
        {
            Limpar();
            // Contract 6 starts with an old CIOT, a trip id and an opening protocol, so the test
            // can see which of them survive the returns.
            Programa.Sql("insert into pagamentoeletronicofrete (grupo, empresa, sequencia, numerociot, idviagemadministradora, numeroprotocoloabertura) values (9108, 1, 6, 'ciot-antigo', 'viagem-1', 'abertura-1')");
            var lArgumentos = new Types.PEF.ArgumentContainter(9108, 1, 6L);
            try
            {
                var lErro = new Types.PEF.RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.EFrete);
                lErro.NumeroCIOT = "ciot-erro";
                lErro.Mensagens.Add(new Types.PEF.MensagemRetorno(Types.PEF.Enums.TipoMensagemRetorno.Rejeitado, "E12", "Placa inválida"));
                // A return carrying a Rejeitado message makes the call throw a plain Exception
                // with only the message text, after storing the return as code then text: E12 -
                // Placa inválida.
                var lFalha = Assert.Throws<System.Exception>(() => BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(Conexao(), lArgumentos, Types.PEF.Enums.TipoProcessamento.Viagem, lErro, true));
                Assert.Equal("Placa inválida", lFalha.Message);
                Assert.Equal("E12 - Placa inválida", Valor("select mensagem from pagamentoeletronicofrete_retorno where grupo = 9108 and sequencia = 6"));

                var lSucesso = new Types.PEF.RetornoWSAdministradora(Types.PEF.Enums.Adiministradora.EFrete);
                lSucesso.NumeroCIOT = "ciot-novo";
                lSucesso.NumeroCIOTAdministradoraPef = "ciot-novo/3456";
                lSucesso.NumeroProtocolo = "cancelamento-1";
                lSucesso.Mensagens.Add(new Types.PEF.MensagemRetorno(Types.PEF.Enums.TipoMensagemRetorno.Sucesso, "Sucesso!"));
                // The cancellation motive travels in the argument container; the success return
                // brings a new CIOT, the administrator's CIOT number and a protocol, but no trip
                // id.
                BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(Conexao(), new Types.PEF.ArgumentContainter(9108, 1, 6L, "Desistência"), Types.PEF.Enums.TipoProcessamento.CancelarViagem, lSucesso, true);
                Types.PEF.PEF lPef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(Conexao(), 9108, 1, 6L);
                // The trip id stays viagem-1 because the success return had none; only what the
                // return brings is written.
                Assert.Equal(new[] { "ciot-novo", "viagem-1", "ciot-novo/3456" }, new[] { lPef.NumeroCIOT, lPef.IDViagemAdministradora, lPef.NumeroCIOTAdministradoraPef });
                // In PostgreSQL || yields null if any part is null, so this text also proves that
                // the motive, the untouched opening protocol and the new cancellation protocol are
                // all set.
                Assert.Equal("Desistência abertura-1 cancelamento-1", Valor("select motivocancelamento || ' ' || numeroprotocoloabertura || ' ' || numeroprotocolocancelamento from pagamentoeletronicofrete where grupo = 9108 and sequencia = 6"));
            }
            finally
            {
                Limpar();
            }
        }

        /// <summary>The contract as loaded for the administrators carries what they read of it (grupo 9150).</summary>
        [Fact]
        public void ContratoCarregado_TrazDocumentosManifestosItensEnderecoEProprietarioDaCarreta()
        {
            System.Action lLimpar = () =>
            {
                // The empty suffix stands for the contract table itself; the other five are its
                // detail tables, all cleared by grupo 9150.
                foreach (string lTabela in new[] { "", "_documento", "_notafiscal", "_manifesto", "_freteitem", "_informacoespagto" })
                    Programa.Sql("delete from pagamentoeletronicofrete" + lTabela + " where grupo = 9150");
                Programa.Sql("delete from cadastro where codigo = '9150000000001'");
            };
            lLimpar();
            Programa.Sql("insert into cadastro (codigo, razaosocial) values ('9150000000001', 'Dono da carreta')");
            // Trailer 1's owner points at the cadastro row seeded above; trailer 2's owner is left
            // unset.
            Programa.Sql("insert into pagamentoeletronicofrete (grupo, empresa, sequencia, proprietariocarreta1, uforigem, cepdestino, enviarcomposicaoadministradora, tipoembalagemefrete) "
                         + "values (9150, 1, 1, '9150000000001', 'PR', '80000000', 1, 'Granel')");
            Programa.Sql("insert into pagamentoeletronicofrete_documento (grupo, empresa, sequencia, iddocumento, naturezamercadoria, peso) values (9150, 1, 1, 1, '0001', 900)");
            Programa.Sql("insert into pagamentoeletronicofrete_notafiscal (grupo, empresa, sequencia, iddocumento, idnotafiscal, numeronotafiscal) values (9150, 1, 1, 1, 1, 321)");
            Programa.Sql("insert into pagamentoeletronicofrete_manifesto (grupo, empresa, sequencia, filial, unidade, diferenciadornumero, serie, numerosequencia, tipodocumento) values (9150, 1, 1, 2, 3, 0, 1, 55, 1)");
            Programa.Sql("insert into pagamentoeletronicofrete_freteitem (grupo, empresa, sequencia, iditem, tipo, valor) values (9150, 1, 1, 1, 2, 15.5)");
            // Only the payment info for 'saldo' is seeded; the advance has none.
            Programa.Sql("insert into pagamentoeletronicofrete_informacoespagto (grupo, empresa, sequencia, destino, formapagamento, conta) values (9150, 1, 1, 'saldo', 1, '4321')");
            try
            {
                Types.PEF.PEF lPef = BLL.PEF.ContratoFrete.CarregarDadosGenericos(Conexao(), 9150, 1, 1L);
                Types.PEF.Documento lDocumento = Assert.Single(lPef.Documentos);
                // The single document brings its nature, its weight and the number of its one
                // invoice.
                Assert.Equal(new object[] { "0001", 900, 321 }, new object[] { lDocumento.NaturezaMercadoria, lDocumento.Peso, Assert.Single(lDocumento.NotasFiscais).NumeroNotaFiscal });
                Types.DUV lManifesto = Assert.Single(lPef.Manifestos);
                // The manifest's filial 2 and unidade 3 come from its own row, not from the
                // contract.
                Assert.Equal(new[] { 9150, 1, 2, 3, 55 }, new[] { lManifesto.Grupo, lManifesto.Empresa, lManifesto.Filial, lManifesto.Unidade, lManifesto.NumeroSequencia });
                Types.PEF.FreteItem lItem = Assert.Single(lPef.FreteItem);
                Assert.Equal(new object[] { 2, 15.5m }, new object[] { lItem.Tipo, lItem.Valor });
                Assert.Equal(new[] { "PR", "80000000" }, new[] { lPef.EnderecoOrigem.UF, lPef.EnderecoDestino.CEP });
                // Trailer 1's name is resolved from cadastro; trailer 2's code is null and is
                // compared as empty through ??.
                Assert.Equal(new[] { "Dono da carreta", "" }, new[] { lPef.ProprietarioCarreta1.RazaoSocial, lPef.ProprietarioCarreta2.Codigo ?? "" });
                Assert.Equal(new object[] { 1, "Granel" }, new object[] { lPef.EnviarComposicaoAdministradora, lPef.tipoembalagemefrete });
                // formapagamento 1 loads as DepositoEmConta; the advance block exists, but its
                // Conta is null because no row was seeded for it.
                Assert.Equal(new object[] { Types.PEF.Enums.FormaPagamento.DepositoEmConta, "4321", null }, new object[] { lPef.InformacoesSaldoFrete.FormaPagamento, lPef.InformacoesSaldoFrete.Conta, lPef.InformacoesAdiantamentoFrete.Conta });
            }
            finally
            {
                lLimpar();
            }
        }

        [Fact]
        public void ConsultarTipoCarga_DevolveORetornoDoEFrete()
        {
            Limpar();
            // A configuration that holds only version '2', for the administrator that contract 9
            // names.
            Programa.Sql("insert into administradorapef_configuracao (idadministradorapef, grupo, empresa, versao) values (9108, 9108, 1, '2')");
            Programa.Sql("insert into pagamentoeletronicofrete (grupo, empresa, sequencia, administradora) values (9108, 1, 9, 9108)");
            try
            {
                var lRetorno = new DrateVio.Virtual.Services.PEF.ContratoFrete(Conexao()).ConsultarTipoCarga(9108, 1, 9);
                // The query does not succeed, and MensagemCompleta carries the refusal of the
                // configured version.
                Assert.Equal(new object[] { false, "Versão 2 configurada para e-frete não homologada" }, new object[] { lRetorno.Sucesso, lRetorno.MensagemCompleta });
            }
            finally
            {
                Limpar();
            }
        }

        [Fact]
        public void ParcelaDoContrato_AdministradoraESequenciaPelaContaAPagar()
        {
            Limpar();
            // Contract 8 has administrator 19; its parcel points to the payable at filial 2,
            // unidade 3, sequence 44.
            Programa.Sql("insert into pagamentoeletronicofrete (grupo, empresa, sequencia, administradora) values (9108, 1, 8, 19)");
            Programa.Sql("insert into pagamentoeletronicofrete_parcela (grupo, empresa, sequencia, idparcelapef, filial, unidade, sequenciacontaapagar) values (9108, 1, 8, 1, 2, 3, 44)");
            try
            {
                // The payable's key leads to the parcel and from there to the contract's
                // administrator, the enum member with value 19.
                Assert.Equal(Types.PEF.Enums.Adiministradora.Repom, BLL.PEF.Parcela.ObterAdministradoraParcela(Conexao(), 9108, 1, 2, 3, 44));
                Assert.Equal(8L, BLL.ContaAPagar.ObterSequenciaPEF(Conexao(), 9108, 1, 2, 3, 44));
                // With filial and unidade swapped no parcel matches, and the answer is the enum's
                // zero value rather than an exception.
                Assert.Equal((Types.PEF.Enums.Adiministradora)0, BLL.PEF.Parcela.ObterAdministradoraParcela(Conexao(), 9108, 1, 3, 2, 44));
                // Sequencia on the loaded parcel is the payable's 44, not the contract's 8.
                var lParcela = Assert.Single(BLL.ContaAPagar.CarregarParcelasDoPEF(Conexao(), 9108, 1, 8L));
                Assert.Equal(new[] { 2, 3, 44 }, new[] { lParcela.Filial, lParcela.Unidade, lParcela.Sequencia });
            }
            finally
            {
                Limpar();
            }
        }

        [Fact]
        public void PedidoGPSPamcary_SoOsCamposPreenchidos_ListasNumeradas()
        {
            // Only the id, the freight value and two parcels are set; the second parcel has no
            // Valor.
            var lDados = new Types.PEF.GPSPamcary.ContratoFrete { Id = "77", FreteValor = 1234.5m };
            lDados.Parcelas = new System.Collections.Generic.List<Types.PEF.GPSPamcary.ContratoFreteParcela>
            {
                new Types.PEF.GPSPamcary.ContratoFreteParcela { Numero = 1, Valor = 100m },
                new Types.PEF.GPSPamcary.ContratoFreteParcela { Numero = 2 }
            };
            var lCampos = DrateVio.Virtual.Services.Shared.Pamcard.GetFieldsTO2(lDados, true);
            // Each set field becomes one dotted key: decimals print with two places (1234.5 gives
            // 1234.50), list items are numbered (parcela1, parcela2), and unset fields such as
            // parcel 2's value are left out.
            Assert.Equal(new[] { "viagem.id=77", "viagem.frete.valor.bruto=1234.50", "viagem.parcela1.numero=1", "viagem.parcela1.valor=100.00", "viagem.parcela2.numero=2" },
                         System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(lCampos, c => c.key + "=" + c.value)));
        }
        private static void LimparApisul()
        {
            // Clears grupo 9128, used by the file-generation and parcel tests, including its
            // payables.
            Programa.Sql("delete from pagamentoeletronicofrete where grupo = 9128");
            Programa.Sql("delete from pagamentoeletronicofrete_parcela where grupo = 9128");
            Programa.Sql("delete from contaapagar where grupo = 9128");
        }

        [Fact]
        public void ApisulArquivos_ContratoSemCiotOuMotivoInconsistente_ArquivoLidoPeloProxyAntigo()
        {
            LimparApisul();
            // Contract 1 with administrator 2, freight 1500, toll 80, and no CIOT yet.
            Programa.Sql("insert into pagamentoeletronicofrete (grupo, empresa, sequencia, administradora, valortotalfrete, valortotalpedagio) values (9128, 1, 1, 2, 1500, 80)");
            try
            {
                string lArquivo;
                // Without a CIOT the batch log gets one child entry and no file is produced.
                var lLote = BLL.PEF.Apisul.Apisul.GeraArquivo_EncerrarOperacaoViagem(Conexao(), out lArquivo, 9128, 1, 1L, Types.PEF.Apisul.Enums.TipoViagem.Assistida, "T9128", null);
                Assert.Single(lLote.ChildLog);
                Assert.Null(lArquivo);

                Programa.Sql("update pagamentoeletronicofrete set numerociot = 'CIOT9128' where grupo = 9128");
                // With a CIOT but a blank motive, cancelling is refused the same way, with one
                // child entry.
                Assert.Single(BLL.PEF.Apisul.Apisul.GeraArquivo_CancelarOperacaoViagem(Conexao(), out lArquivo, 9128, 1, 1L, "T9128", " ", null).ChildLog);

                // Now nothing is logged; lArquivo is overwritten by each call and here holds XML
                // that the older proxy type can deserialize.
                Assert.Empty(BLL.PEF.Apisul.Apisul.GeraArquivo_EncerrarOperacaoViagem(Conexao(), out lArquivo, 9128, 1, 1L, Types.PEF.Apisul.Enums.TipoViagem.Assistida, "T9128", null).ChildLog);
                var lEncerrar = Serializacao.DeSerialize<ApisulAntigo.EncerrarOperacaoTransporte>(lArquivo);
                // The transport code comes from the argument, the CIOT from the contract, and the
                // values from valortotalfrete and valortotalpedagio.
                Assert.Equal(new object[] { "T9128", "CIOT9128", 1500m, 80m }, new object[] { lEncerrar.CodigoTransporadora, lEncerrar.NumeroCiot, lEncerrar.ValorFrete, lEncerrar.ValorPedagio });

                // The CIOT query gives a request file the same way, carrying the contract's CIOT
                // and the transport code.
                Assert.Empty(BLL.PEF.Apisul.Apisul.GeraArquivo_ConsultarCIOT(Conexao(), out lArquivo, 9128, 1, 1L, "T9128", null).ChildLog);
                var lConsulta = Serializacao.DeSerialize<ApisulAntigo.ConsultarCiotRequest>(lArquivo);
                Assert.Equal(new[] { "CIOT9128", "T9128" }, new[] { lConsulta.numeroCiot, lConsulta.codigoTransportadora });
            }
            finally
            {
                LimparApisul();
            }
        }

        [Fact]
        public void ParcelaApisul_SituacaoGravadaSoNaDaAdministradora_PefPagoComTodasQuitadas()
        {
            LimparApisul();
            // Contract 1 of administrator 2 has parcels for payables 11 and 12; contract 2 of
            // administrator 19 has a parcel for payable 21.
            Programa.Sql("insert into pagamentoeletronicofrete (grupo, empresa, sequencia, administradora) values (9128, 1, 1, 2), (9128, 1, 2, 19)");
            Programa.Sql("insert into pagamentoeletronicofrete_parcela (grupo, empresa, sequencia, idparcelapef, filial, unidade, sequenciacontaapagar) values (9128, 1, 1, 1, 1, 1, 11), (9128, 1, 1, 2, 1, 1, 12), (9128, 1, 2, 1, 1, 1, 21)");
            // Payable 11 is paid and 12 is not; payable 21 has no row.
            Programa.Sql("insert into contaapagar (grupo, empresa, filial, unidade, sequencia, dtpagamento) values (9128, 1, 1, 1, 11, now()), (9128, 1, 1, 1, 12, null)");
            try
            {
                var lApisul = Types.PEF.Enums.Adiministradora.Apisul;
                BLL.PEF.Parcela.AtualizaSituacao(Conexao(), 9128, 1, 1, 1, 11, lApisul, 1, "Teste9128Pago", null);
                // The same call for payable 21, whose contract has a different administrator from
                // the one passed.
                BLL.PEF.Parcela.AtualizaSituacao(Conexao(), 9128, 1, 1, 1, 21, lApisul, 1, "Teste9128Pago", null);
                // Trace: contract 1's parcel 1 gives '1:11'; contract 2's situacaointerna stays
                // null, so its concatenation is null and coalesce turns it into '', which yields
                // '1:11|'.
                Assert.Equal("1:11|", Valor("select string_agg(coalesce(situacaointerna || ':' || sequenciacontaapagar, ''), '|' order by sequencia, idparcelapef) from pagamentoeletronicofrete_parcela where grupo = 9128 and (sequencia = 1 and idparcelapef = 1 or sequencia = 2)"));

                // Contract 1 does not count as paid while payable 12 has no payment date.
                Assert.False(BLL.ContaAPagar.PefPago(Conexao(), 9128, 1, 1L));
                Programa.Sql("update contaapagar set dtpagamento = now() where grupo = 9128");
                Assert.True(BLL.ContaAPagar.PefPago(Conexao(), 9128, 1, 1L));
                // Contract 3 does not exist and reads as not paid.
                Assert.False(BLL.ContaAPagar.PefPago(Conexao(), 9128, 1, 3L));
            }
            finally
            {
                LimparApisul();
            }
        }

        [Fact]
        public void ObservacoesAoCredenciado_NaOrdemDoContrato_ContratoInexistenteDaErro()
        {
            // Own rows: grupo 9140.
            System.Action lLimpar = () =>
            {
                Programa.Sql("delete from pagamentoeletronicofrete where grupo = 9140");
                Programa.Sql("delete from pagamentoeletronicofrete_observacaocredenciado where grupo = 9140");
            };
            lLimpar();
            Programa.Sql("insert into pagamentoeletronicofrete (grupo, empresa, sequencia) values (9140, 1, 8)");
            // Inserted without a column list, so the table's column order is relied on; contract
            // 8's notes go in reverse order, and contract 7 gets a note but no contract row.
            Programa.Sql("insert into pagamentoeletronicofrete_observacaocredenciado values (9140, 1, 8, 2, 'segunda'), (9140, 1, 8, 1, 'primeira'), (9140, 1, 7, 1, 'outro contrato')");
            try
            {
                var lContrato = new BLL.PagamentoEletronicoFrete(Conexao());
                var lObservacoes = lContrato.SelectPEFObservacoesCredenciado(9140, 1, 8L);
                // Notes come back ordered by their number, and none is flagged as an error.
                Assert.Equal(new[] { "False primeira", "False segunda" }, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(lObservacoes, o => o.Erro + " " + o.Conteudo)));
                // For a sequence with no contract row, the answer is a single entry flagged as an
                // error.
                Assert.True(Assert.Single(lContrato.SelectPEFObservacoesCredenciado(9140, 1, 7L)).Erro);
            }
            finally
            {
                lLimpar();
            }
        }

        /// <summary>A card query (TargetNew) signs in with the login of the group it names and answers the cards the administrator lists.</summary>
        [Fact]
        public void ConsultarCartaoFavorecido_LoginDoGrupoChamado_CartoesNaResposta()
        {
            int lTarget = (int)Types.PEF.Enums.Adiministradora.Target;
            // This administrator's URL row is not keyed by grupo 9108, so Limpar misses it; this
            // delete runs both before and after the test.
            string lLimparUrl = "delete from administradorapef_urlwebservice where idadministradorapef = " + lTarget + " and operacao = " + (int)Types.PEF.Enums.Operacao.Envio;
            Limpar();
            Programa.Sql(lLimparUrl);
            string lPedido = null;
            // The callback stores the request body so the user sent can be checked; the returned
            // address becomes the endpoint stored below.
            string lUrl = Programa.Responde(r => lPedido = new System.IO.StreamReader(r.InputStream).ReadToEnd(),
                "<s:Envelope xmlns:s='http://schemas.xmlsoap.org/soap/envelope/'><s:Body><BuscarCartoesPortadorResponse xmlns='http://tempuri.org/'>"
                + "<BuscarCartoesPortadorResult xmlns:a='http://tmsfrete.v2.targetmp.com.br'><a:ListaCartoesAtivos><a:CartaoResponse><a:NumeroCartao>6370001111</a:NumeroCartao></a:CartaoResponse>"
                + "</a:ListaCartoesAtivos></BuscarCartoesPortadorResult></BuscarCartoesPortadorResponse></s:Body></s:Envelope>");
            // The lTarget row has a null user, while the other administrator's row for the same
            // grupo carries usuario-9108.
            Programa.Sql("insert into administradorapef_configuracao (idadministradorapef, grupo, empresa, ambienteemissao, versao, usuariowebservice) values (" + lTarget + ", 9108, 1, 2, '2', null), ("
                         + (int)Types.PEF.Enums.Adiministradora.Ticket_Log + ", 9108, 1, null, null, 'usuario-9108')");
            // The address goes in the second URL column, the one the other tests show is used with
            // ambienteemissao 2.
            Programa.Sql("insert into administradorapef_urlwebservice values (" + lTarget + ", " + (int)Types.PEF.Enums.Operacao.Envio + ", null, '" + lUrl + "')");
            try
            {
                // The query names a different administrator member from lTarget, yet the lTarget
                // rows are the ones it is expected to use.
                XDocument lResposta = programa.Get("PEF.asmx/ConsultarCartaoFavorecido?pGrupo=9108&pEmpresa=1&pCnpjCpfCodigo=12345678909&pAdministradoraPEF=" + (int)Types.PEF.Enums.Adiministradora.TargetNew);
                XNamespace lTms = "http://tmsfrete.v2.targetmp.com.br";
                Assert.Equal("6370001111", System.Linq.Enumerable.Single(lResposta.Descendants(lTms + "NumeroCartao")).Value);
                // The user sent is usuario-9108 from the other configuration row, because the
                // lTarget row's user is null.
                Assert.Contains("usuario-9108</Usuario>", lPedido);
            }
            finally
            {
                Limpar();
                Programa.Sql(lLimparUrl);
            }
        }

        /// <summary>A retification that e-frete (version 2) rejects answers ERRO with its message and is stored as a return of the contract.</summary>
        [Fact]
        public void RetificarEFrete2_RecusadaPelaAdministradora_RespondeErroEGravaORetorno()
        {
            int lEFrete2 = (int)Types.PEF.Enums.Adiministradora.ANTT_EFRETE2;
            // Both URL rows below are keyed by lEFrete2, while the configuration goes under
            // another member; this delete covers the URL rows that Limpar misses.
            string lLimparUrl = "delete from administradorapef_urlwebservice where idadministradorapef = " + lEFrete2;
            Limpar();
            Programa.Sql(lLimparUrl);
            // The responder is given the login answer first and the rejected retification answer
            // second.
            string lUrl = Programa.Responde(r => { },
                "<s:Envelope xmlns:s='http://schemas.xmlsoap.org/soap/envelope/'><s:Body><LoginResponse xmlns='http://schemas.ipc.adm.br/efrete/logon'><LoginResult xmlns:o='http://schemas.ipc.adm.br/efrete/logon/objects'>"
                + "<o:Sucesso>true</o:Sucesso><o:Token>token-9108</o:Token></LoginResult></LoginResponse></s:Body></s:Envelope>",
                "<s:Envelope xmlns:s='http://schemas.xmlsoap.org/soap/envelope/'><s:Body><RetificarOperacaoTransporteResponse xmlns='http://schemas.ipc.adm.br/efrete/pef'><RetificarOperacaoTransporteResult xmlns:o='http://schemas.ipc.adm.br/efrete/objects'>"
                + "<o:Sucesso>false</o:Sucesso><o:Excecao><o:Mensagem>Operação já encerrada</o:Mensagem><o:Codigo>E7</o:Codigo></o:Excecao></RetificarOperacaoTransporteResult></RetificarOperacaoTransporteResponse></s:Body></s:Envelope>");
            Programa.Sql("insert into administradorapef_configuracao (idadministradorapef, grupo, empresa, ambienteemissao, versao, usuariowebservice, senhawebservice) values ("
                         + (int)Types.PEF.Enums.Adiministradora.EFrete + ", 9108, 1, 2, '2', 'usuario-9108', 'senha-9108')");
            // Login and the transport operation both point at the same responder.
            Programa.Sql("insert into administradorapef_urlwebservice values (" + lEFrete2 + ", " + (int)Types.PEF.Enums.Operacao.Login + ", null, '" + lUrl + "'), ("
                         + lEFrete2 + ", " + (int)Types.PEF.Enums.Operacao.AdicionarOperacaoTransporte + ", null, '" + lUrl + "')");
            // Contract 10 carries the administrator's CIOT number and a plate.
            Programa.Sql("insert into pagamentoeletronicofrete (grupo, empresa, sequencia, administradora, numerociotadministradorapef, placaveiculo) values (9108, 1, 10, " + (int)Types.PEF.Enums.Adiministradora.EFrete + ", 'ciot/9108', 'ABC1D23')");
            try
            {
                XNamespace ns = "DrateVio";
                XDocument lResposta = programa.Get("PEF.asmx/RetificarContratoFrete?pGrupo=9108&pEmpresa=1&pSequenciaPEF=10");
                // SituacaoEnvio is ERRO and MensagemCompleta holds the message alone, while the
                // stored return adds the code: E7 - Operação já encerrada.
                Assert.Equal(new[] { "ERRO", "Operação já encerrada" }, new[] { (string)lResposta.Root.Element(ns + "SituacaoEnvio"), (string)lResposta.Root.Element(ns + "MensagemCompleta") });
                Assert.Equal("E7 - Operação já encerrada", Valor("select mensagem from pagamentoeletronicofrete_retorno where grupo = 9108 and sequencia = 10"));
            }
            finally
            {
                Limpar();
                Programa.Sql(lLimparUrl);
            }
        }

        /// <summary>Sending a contract to Sem Parar Empresas (version 2) registers the vehicle's owner first: a company (tipo 2) goes as ETC with the company block.</summary>
        [Fact]
        public void EnviarSemPararEmpresas2_ProprietarioEmpresa_TransportadorETCComDadosPJ()
        {
            // The configuration and the URL are stored under two different administrator members;
            // this joined statement clears the URL rows and the cadastro row, which Limpar does
            // not cover.
            string lLimparOutros = "delete from administradorapef_urlwebservice where idadministradorapef = " + (int)Types.PEF.Enums.Adiministradora.SemPararEmpresa + "; delete from cadastro where codigo = '91080000000191'";
            Limpar();
            Programa.Sql(lLimparOutros);
            var lPedidos = new System.Collections.Generic.List<string>();
            // Every request body is kept in order: authentication first, then the transporter
            // registration.
            string lUrl = Programa.Responde(r => lPedidos.Add(new System.IO.StreamReader(r.InputStream).ReadToEnd()),
                "<s:Envelope xmlns:s='http://schemas.xmlsoap.org/soap/envelope/'><s:Body><AutenticarClienteResponse xmlns='https://ws.rodocred.com.br/'><RetornoMensagem>"
                + "<IdentificacaoIntegracao><IdClienteRodocred>9108</IdClienteRodocred><TokenAutenticacao>token-9108</TokenAutenticacao></IdentificacaoIntegracao><StatusRetorno>OK</StatusRetorno>"
                + "</RetornoMensagem></AutenticarClienteResponse></s:Body></s:Envelope>",
                "<s:Envelope xmlns:s='http://schemas.xmlsoap.org/soap/envelope/'><s:Body><ManterTransportadorResponse xmlns='https://ws.rodocred.com.br/'><RetornoMensagem><StatusRetorno>OK</StatusRetorno>"
                + "</RetornoMensagem></ManterTransportadorResponse></s:Body></s:Envelope>");
            Programa.Sql("insert into administradorapef_configuracao (idadministradorapef, grupo, empresa, ambienteemissao, versao, usuariowebservice, senhawebservice, idwebservice) values ("
                         + (int)Types.PEF.Enums.Adiministradora.SemPararEmpresas + ", 9108, 1, 2, '2.00', 'usuario-9108', 'senha-9108', '9108')");
            Programa.Sql("insert into administradorapef_urlwebservice values (" + (int)Types.PEF.Enums.Adiministradora.SemPararEmpresa + ", " + (int)Types.PEF.Enums.Operacao.Envio + ", null, '" + lUrl + "')");
            // A cadastro of tipo 2, the company case this test checks.
            Programa.Sql("insert into cadastro (codigo, tipo, classificacao, razaosocial, uf) values ('91080000000191', 2, 1, 'Transportes 9108', 'SP')");
            Programa.Sql("insert into pagamentoeletronicofrete (grupo, empresa, sequencia, administradora, proprietarioveiculo) values (9108, 1, 10, " + (int)Types.PEF.Enums.Adiministradora.SemPararEmpresas + ", '91080000000191')");
            try
            {
                // The answer itself is not checked, only the requests that were sent.
                programa.Get("PEF.asmx/EnviarContratoFrete?pGrupo=9108&pEmpresa=1&pSequenciaPEF=10");
                // lPedidos[1] is the second request, the registration, which must declare ETC and
                // carry only the company block.
                Assert.Contains("<TipoTransportador>ETC</TipoTransportador>", lPedidos[1]);
                Assert.Contains("<TransportadorPJ>", lPedidos[1]);
                Assert.DoesNotContain("<TransportadorPF>", lPedidos[1]);
            }
            finally
            {
                Limpar();
                Programa.Sql(lLimparOutros);
            }
        }

        [Fact]
        public void WSDL_ListaAsOperacoes()
        {
            // Assert.Equal compares in order, so the operations must come back in exactly this
            // sequence.
            Assert.Equal(new[] { "AlterarSituacaoParcela", "AlterarValoresContratoFrete", "AssociarSubstituirCartao", "AtualizarContratoFrete", "AtualizarSituacaoParacelasEmProcessamento",
                                 "AtualizarSituacaoParcela", "BuscarValorValePedagio", "CancelarContratoFrete", "ConsultarCartaoFavorecido", "ConsultarContratoFrete", "ConsultarRNTRC",
                                 "ConsultarSituacaoParcela", "ConsultarTagPedagio", "ContratoFretePDF", "EncerrarContratoFrete", "EnviarContratoFrete", "EnviarContratosFretePendentes",
                                 "EnviarPagamentoAvulso", "EnviarRota", "ImportarOperacao", "IncluirAdesaoTagPedagio", "IncluirRota", "InterromperContratoFrete", "PagamentoFrotaPropria",
                                 "PagarParcela", "PagarParcelasMarcadas", "RetificarContratoFrete" }, programa.Operacoes("PEF"));
        }

        [Fact]
        public void ParcelaApisul_PagamentoQueFalhaDesmarca_AlterarSituacaoRecusada()
        {
            LimparApisul();
            Programa.Sql("insert into pagamentoeletronicofrete (grupo, empresa, sequencia, administradora) values (9128, 1, 3, 2)");
            Programa.Sql("insert into pagamentoeletronicofrete_parcela (grupo, empresa, sequencia, idparcelapef, filial, unidade, sequenciacontaapagar) values (9128, 1, 3, 1, 1, 1, 31)");
            // Payable 31 starts out marked by user 5.
            Programa.Sql("insert into contaapagar (grupo, empresa, filial, unidade, sequencia, usuariomark) values (9128, 1, 1, 1, 31, 5)");
            try
            {
                XNamespace ns = "DrateVio";
                XDocument lPagar = programa.Get("PEF.asmx/PagarParcela?pGrupo=9128&pEmpresa=1&pFilial=1&pUnidade=1&pSequencia=31");
                Assert.Equal("ERRO", (string)lPagar.Root.Element(ns + "SituacaoEnvio"));
                // The failed payment clears the mark; the null usuariomark reads as empty through
                // Valor.
                Assert.Equal("", Valor("select usuariomark from contaapagar where grupo = 9128 and sequencia = 31"));

                XDocument lAlterar = programa.Get("PEF.asmx/AlterarSituacaoParcela?pGrupo=9128&pEmpresa=1&pFilial=1&pUnidade=1&pSequencia=31&pSituacaoParcela=1");
                Assert.Equal("ERRO", (string)lAlterar.Root.Element(ns + "SituacaoEnvio"));
                // Changing the situation of a parcel is refused for this administrator with a
                // fixed message.
                Assert.StartsWith("O sistema Apisul nao possui", (string)lAlterar.Root.Element(ns + "MensagemCompleta"));
            }
            finally
            {
                LimparApisul();
            }
        }
    }
}
