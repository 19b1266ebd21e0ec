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

        private static readonly XNamespace ns = "DrateVio";

        private string[] EnviarLoteDMSe(long pNumeroLote)
        {
            XDocument lRetorno = programa.Get("DMSe.asmx/EnviarLoteDMSe?pChaveAcessoWS=chave-9107-1&pGrupo=9107&pEmpresa=1&pUf=RS&pTipodocumento=60&pNumerolote=" + pNumeroLote);
            return new[] { (string)lRetorno.Descendants(ns + "SituacaoLoteDmse").Single(), (string)lRetorno.Descendants(ns + "Mensagem").Single() };
        }

        [Fact]
        public void DMSe_WsdlListaOsMetodos()
        {
            Assert.Equal(new[] { "ConsultarCriticaLoteDMSe", "ConsultarLoteDMSe", "EnviarLoteDMSe", "SolicitarGuiaLoteDMSe" }, programa.Operacoes("DMSe"));
        }
    
        [Fact]
        public void DMSe_EnviarLote_SoEnviaLotePendenteOuRejeitadoDeLayoutHomologadoEConfigurado()
        {
            Programa.Sql("delete from chaveacessows where grupo = 9107; delete from documentoeletronicolote where grupo = 9107");
            Programa.Sql("insert into chaveacessows (grupo, empresa, chave) values (9107, 1, 'chave-9107-1')");
            Programa.Sql("insert into documentoeletronicolote (grupo, empresa, uf, tipodocumento, numerolote, situacao, versaolayout) values " +
                         "(9107, 1, 'RS', 60, 1, 3, '1.00'), (9107, 1, 'RS', 60, 2, 1, '9.99'), (9107, 1, 'RS', 60, 3, 4, '1.00')");
            try
            {
                Assert.Equal(new[] { "Rejeitado", "Processo Abortado! Numero lote 1 está com a situação diferente de pendente ou rejeitado." }, EnviarLoteDMSe(1));
                Assert.Equal(new[] { "Rejeitado", "Processo Abortado! Numero Lote 2 está com a versão layout 9.99 não homologada" }, EnviarLoteDMSe(2));
                Assert.Equal(new[] { "Inconsistente", "Configuração de DMS-e não encontrada para o lote 3." }, EnviarLoteDMSe(3));
            }
            finally
            {
                Programa.Sql("delete from chaveacessows where grupo = 9107; delete from documentoeletronicolote where grupo = 9107");
            }
        }
            [Fact]
        public void Gnre_WsdlListaOsMetodos()
        {
            Assert.Equal(new[] { "ProcessarLoteGNRE" }, programa.Operacoes("Gnre"));
        }

        private string ProcessarLoteGNRE(long pNumeroLote)
        {
            XDocument lRetorno = programa.Get("Gnre.asmx/ProcessarLoteGNRE?pChaveAcessoWS=chave-9108-1&pGrupo=9108&pEmpresa=1&pUF=MT&pNumeroLote=" + pNumeroLote);
            Assert.Equal("false", (string)lRetorno.Descendants(ns + "sucesso").Single());
            return (string)lRetorno.Descendants(ns + "mensagem").Single();
        }

        [Fact]
        public void Gnre_ProcessarLote_RecusaLoteImpressoConhecimentoSemIcmsEUfSemParametro()
        {
            const string lLimpa = "delete from chaveacessows where grupo = 9108; delete from documentoeletronicolote where grupo = 9108; " +
                                  "delete from documentoeletronicolote_documento where grupo = 9108; delete from conhecimento where grupo = 9108";
            Programa.Sql(lLimpa);
            Programa.Sql("insert into chaveacessows (grupo, empresa, chave) values (9108, 1, 'chave-9108-1')");
            Programa.Sql("insert into documentoeletronicolote (grupo, empresa, uf, tipodocumento, numerolote, situacao) values " +
                         "(9108, 1, 'MT', 35, 1, 6), (9108, 1, 'MT', 35, 2, 1), (9108, 1, 'MT', 35, 3, 1)");
            Programa.Sql("insert into documentoeletronicolote_documento (grupo, empresa, uf, tipodocumento, numerolote, sequencia, filialdocumento, unidadedocumento, " +
                         "diferenciadornumerodocumento, seriedocumento, numerosequenciadocumento) values (9108, 1, 'MT', 35, 2, 1, 1, 1, 0, 1, 21), (9108, 1, 'MT', 35, 3, 1, 1, 1, 0, 1, 22)");
            Programa.Sql("insert into conhecimento (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, tipodocumento, ufcoleta, paiscoleta, valoricmsoutrauf) values " +
                         "(9108, 1, 1, 1, 0, 1, 21, 5, 'MT', 'BRA', 0), (9108, 1, 1, 1, 0, 1, 22, 5, 'ZZ', 'BRA', 12.5)");
            try
            {
                Assert.Equal("O lote 1 não pode ser transmitido pois sua situação é \"Impresso\"", ProcessarLoteGNRE(1));
                Assert.Equal("O conhecimento 21 não possui Valor de ICMS de Outra UF a ser recolhido.", ProcessarLoteGNRE(2));
                Assert.Equal("Não há parâmetro de emissão de GNRE para o estado ZZ.", ProcessarLoteGNRE(3));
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
            XDocument lEnvio = programa.Get("NFSe.asmx/Enviar?pGrupo=9109&pEmpresa=1&pFilial=1&pUnidade=1&pDiferenciadorNumero=0&pSerie=1&pNumero=1");
            Assert.Equal("Erro", (string)lEnvio.Descendants(ns + "SituacaoProcessamento").Single());
            Assert.StartsWith("Metodo \"Emissao\" nao homologado para a integracao da NFS-e", (string)lEnvio.Descendants(ns + "Mensagem").Single());

            XDocument lImportacao = programa.Get("NFSe.asmx/ImportarXMLNFSeTerceiroMigrate?pID=-9109");
            Assert.StartsWith("Processo Abortado! Registro de solicitacao de importacao nao encontrado.", (string)lImportacao.Descendants(ns + "Mensagem").Single());
        }

        [Fact]
        public void NFSe_XmlEnvio_PedeChaveDeComunicacaoDaFilialOuDoVinculo()
        {
            const string lLimpa = "delete from filial where grupo = 9109; delete from unidade_parametro where grupo = 9109; delete from filial_parametro where grupo = 9109; " +
                                  "delete from cadastro_vinculo_parametro where grupo = 9109; delete from notafiscalservico_arquivonfse where grupo = 9109";
            const string lCaminho = "NFSe.asmx/PegarXmlEnvioG2KA?pGrupo=9109&pEmpresa=1&pFilial=1&pUnidade=1&pDiferenciadorNumero=0&pSerie=1&pNumero=5";
            Programa.Sql(lLimpa);
            Programa.Sql("insert into filial (grupo, empresa, codigo, cnpj) values (9109, 1, 1, '00000000000191'); " +
                         "insert into unidade_parametro (grupo, empresa, filial, unidade, tipodocumento, emitirdocumentoeletronico) values (9109, 1, 1, 1, 10, 'Homologacao'); " +
                         "insert into notafiscalservico_arquivonfse (grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, tipoarquivo, xmlenvio) values (9109, 1, 1, 1, 0, 1, 5, 1, '<EnvioRPS><Numero>5</Numero></EnvioRPS>')");
            try
            {
                HttpResponseMessage lSemChave = programa.Http.GetAsync(lCaminho).Result;
                Assert.False(lSemChave.IsSuccessStatusCode);
                Assert.Contains("Chave de comunicacao da empresa nao informada", lSemChave.Content.ReadAsStringAsync().Result);

                Programa.Sql("insert into cadastro_vinculo_parametro (grupo, empresa, cnpjcpfcodigo, vinculo, chavecomunicacaonotafiscaleletronicaservico) values (9109, 1, '06354976000149', 1, 'ck')");
                Assert.Equal("<EnvioRPS><Numero>5</Numero></EnvioRPS>", (string)programa.Get(lCaminho).Root);
            }
            finally
            {
                Programa.Sql(lLimpa);
            }
        }

        [Fact]
        public void EFDReinf_WsdlListaOsMetodos()
        {
            Assert.Equal(new[] { "ConsultaRetornoFechamento", "ProcessaDeclaracaoReinf", "ProcessaLoteReinf" }, programa.Operacoes("EFDReinf"));
        }

        private const string LimpaReinf = "delete from chaveacessows where grupo = 9170; " +
            "delete from estado_parametrodocumentoeletronico where pais = 'BRA' and uf = 'RS' and empresa = 168 and servicodocumentoeletronico = 63; " +
            "delete from ixlanor.reinf_declaracao where idreinfdeclaracao between 917001 and 917099; " +
            "delete from ixlanor.reinf_declaracao_evento where idreinfdeclaracaoevento between 917001 and 917099; " +
            "delete from ixlanor.reinf_declaracao_evento_r2099 where idreinfdeclaracaoeventor2099 between 917001 and 917099";

        /// <summary>The layout version Services.EFDReinf reads (the fixed RS row of service 63), and the access key of group 9170.</summary>
        private static void PreparaReinf(string pVersao)
        {
            Programa.Sql(LimpaReinf);
            Programa.Sql("insert into chaveacessows (grupo, empresa, chave) values (9170, 1, 'chave-9170-1')");
            Programa.Sql("insert into estado_parametrodocumentoeletronico (pais, uf, empresa, servicodocumentoeletronico, versaolayout) values ('BRA', 'RS', 168, 63, @versao)",
                new Npgsql.NpgsqlParameter("versao", pVersao));
        }

        private string[] ConsultaRetornoFechamento(long pIdDeclaracao)
        {
            XDocument lRetorno = programa.Get("EFDReinf.asmx/ConsultaRetornoFechamento?chaveAcessoWS=chave-9170-1&grupo=9170&empresa=1&codigoUsuario=1&idDeclaracao=" + pIdDeclaracao);
            return new[] { (string)lRetorno.Descendants(ns + "sucesso").Single(), (string)lRetorno.Descendants(ns + "mensagem").SingleOrDefault() };
        }

        [Fact]
        public void EFDReinf_GetReinf_SoAceitaVersaoDeLayoutHomologada()
        {
            try
            {
                foreach (string lVersao in new[] { "1.03.02", "1.04.00", "1.05.01" })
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
            Programa.Sql("insert into ixlanor.reinf_declaracao (idreinfdeclaracao, grupo, empresa) values (917011, 9170, 1), (917012, 9170, 1); " +
                         "insert into ixlanor.reinf_declaracao_evento (idreinfdeclaracaoevento, idreinfdeclaracao, tipoevento) values " +
                         "(917011, 917011, 'R-2010'), (917012, 917011, 'R-2099'), (917013, 917012, 'R-2010')");
            try
            {
                Assert.Equal(new[] { "false", "Não foi possível localizar um evento do tipo R-2099 na declaração 917012." }, ConsultaRetornoFechamento(917012));
                Assert.Equal(new[] { "false", "Não foi possível localizar um evento do tipo R-2099 vinculado ao evento 917012." }, ConsultaRetornoFechamento(917011));

                Programa.Sql("insert into ixlanor.reinf_declaracao_evento_r2099 (idreinfdeclaracaoeventor2099, idreinfdeclaracaoevento) values (917011, 917012)");
                Assert.Equal("true", ConsultaRetornoFechamento(917011)[0]);
            }
            finally
            {
                Programa.Sql(LimpaReinf);
            }
        }
    }
}
