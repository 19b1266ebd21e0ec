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
        private readonly Programa programa;

        public WebRPTTests(Programa pPrograma)
        {
            programa = pPrograma;
        }

        [Fact]
        public void WsdlListaOsMetodos()
        {
            Assert.Equal(new[] { "GerarPDF" }, programa.Operacoes("WebRPT"));
        }

        [Fact]
        public void SolicitarRPT_UmPdfPorImpressaoOuErroSemRelatorio()
        {
            var lItens = new List<ImpItem> {
                new ImpItem { NomePDF = "a.pdf", ParamList = new List<Param> { new Param { Nome = "id", Value = "1" } } },
                new ImpItem { NomePDF = "b.pdf", ParamList = new List<Param> { new Param { Nome = "id", Value = "2" } } } };
            var lRetorno = new ImpRPT().SolicitarRPT(new SolicImp { RptList = new List<Rpt> { new Rpt { Nome = "r.rpt", arquivoRPT = new byte[] { 1 }, ImpList = lItens } } });
            Assert.Equal(Situacaoprocessamento.Sucesso, lRetorno.SituacaoProcessamento);
            Assert.Equal(new[] { "a.pdf", "b.pdf" }, lRetorno.retimplist.ConvertAll(r => r.NomeArquivoGerado).ToArray());
            Assert.StartsWith("%PDF", System.Text.Encoding.ASCII.GetString(lRetorno.retimplist[1].ArquivoGerado, 0, 4));

            var lSemArquivo = new ImpRPT().SolicitarRPT(new SolicImp { RptList = new List<Rpt> { new Rpt { Nome = "x.rpt", caminhoRPT = "/nao/existe.rpt", ImpList = lItens } } });
            Assert.Equal(Situacaoprocessamento.Erro, lSemArquivo.SituacaoProcessamento);
            Assert.Empty(lSemArquivo.retimplist);
        }
    }

    /// <summary>SimConsulta: its WSDL, and an NF-e's XML answered from the database before the provider is asked.</summary>
    [Collection("Programa")]
    public class SimConsultaTests
    {
        private static readonly XNamespace ns = "DrateVio";
        private const string Chave = "97100000000000000000000000000000000000000001";
        private readonly Programa programa;

        public SimConsultaTests(Programa pPrograma)
        {
            programa = pPrograma;
            Programa.Sql("delete from xmldocumentoeletronico where grupo = 9710");
            Programa.Sql("insert into xmldocumentoeletronico (grupo, empresa, filial, chaveacesso, conteudoxml, origem) values (9710, 1, 1, '" + Chave + "', '<nfeProc/>', 3)");
        }

        private string Consultar(string pChave, bool pForcar)
        {
            XDocument lResposta = programa.Get("SimConsulta.asmx/ConsultaSimNFeCompleta?pGrupo=9710&pEmpresa=1&pFilial=1&pChaveAcesso=" + pChave + "&pForcarDownload=" + pForcar.ToString().ToLower());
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
            Assert.Equal("Processo Abortado! Chave de acesso inválida.|", Consultar("123", false));
            Assert.Equal("XML já importado.|<nfeProc/>", Consultar(Chave, false));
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
            Programa.Sql("delete from cotacaoeletronica where id between 971000 and 971099");
            Programa.Sql("insert into cotacaoeletronica (id, situacao, idadministradoracotacaoeletronica) values (971001, 2, 1)");
        }

        private string Chamar(string pMetodo, long pId)
        {
            XElement lRaiz = programa.Get("CotacaoEletronica.asmx/" + pMetodo + "?pGrupo=1&pEmpresa=1&pIDCotacaoEletronica=" + pId).Root;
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
            Assert.Equal("ErroNoEnvio: Processo Abortado! Cotação Eletrônica de Id 971099 não encontrada.", Chamar("EnviarCotacaoEletronica", 971099));
            Assert.Equal("ErroNoEnvio: Processo Abortado! Cotação Eletrônica de Id 971001 situação diferente pendente.", Chamar("EnviarCotacaoEletronica", 971001));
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
            Programa.Sql("delete from chaveacessows where grupo = 9710");
            Programa.Sql("delete from averbacao where grupo = 9710");
            Programa.Sql("insert into chaveacessows (grupo, empresa, chave) values (9710, 1, 'chave9710')");
            Programa.Sql("insert into averbacao (grupo, empresa, sequencia, chaveacessodocumento) values (9710, 1, 1, '97100000000000000000000000000000000000000099')");
        }

        private string Averbar(string pChave, long pSequencia)
        {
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
            Assert.Equal("false: Chave de acesso inválida para o grupo 9710, empresa 1.", Averbar("outra", 1));
            Assert.Equal("false: Averbação de sequência 2 não encontrada.", Averbar("chave9710", 2));
            Assert.Equal("false: XML do CT-e 97100000000000000000000000000000000000000099 não encontrado.", Averbar("chave9710", 1));
        }
    }
}
