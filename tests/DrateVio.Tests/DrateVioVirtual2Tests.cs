using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DrateVio.Virtual.BLL.DrateVioVirtual2;
using DrateVio.Virtual.OpenAccess;
using Xunit;
using SituacaoProcessamento = DrateVio.Virtual.Types.DrateVioVirtual2.Enums.SituacaoProcessamento;

namespace DrateVio.Tests
{
    /// <summary>What the NF-e authority answers, written by BLL.DrateVioVirtual2.NFe.Retorno; its rows use grupo 9271.</summary>
    [Collection("Programa")]
    public class DrateVioVirtual2Tests
    {
        private const string Limpa = "delete from documentoeletronicolote where grupo = 9271; delete from documentoeletronicolote_documento where grupo = 9271";
        private static readonly int NFe = (int)DrateVio.Virtual.Types.Enums.TipoDocumento.NFe;
        private static readonly string ChaveA = "35" + new string('1', 42);
        private static readonly string ChaveB = "35" + new string('2', 42);

        private static XmlDocument Xml(string pTexto)
        {
            var lXml = new XmlDocument();
            lXml.LoadXml("<retConsReciNFe xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"4.00\">" + pTexto + "</retConsReciNFe>");
            return lXml;
        }

        private static string Protocolo(string pChave, int pStatus, string pMotivo, string pProtocolo)
        {
            return string.Format("<protNFe versao=\"4.00\"><infProt><chNFe>{0}</chNFe><nProt>{3}</nProt><cStat>{1}</cStat><xMotivo>{2}</xMotivo></infProt></protNFe>", pChave, pStatus, pMotivo, pProtocolo);
        }

        private static string Consulta(string pSql)
        {
            var lLista = new List<string>();
            using (var lConexao = new Npgsql.NpgsqlConnection(Programa.ConnectionString))
            {
                lConexao.Open();
                using (var lLeitor = new Npgsql.NpgsqlCommand(pSql, lConexao).ExecuteReader())
                    while (lLeitor.Read())
                        lLista.Add(string.Join("|", Enumerable.Range(0, lLeitor.FieldCount).Select(i => System.Convert.ToString(lLeitor.GetValue(i)))));
            }
            return string.Join(";", lLista);
        }

        [Fact]
        public void NFe_ConsultaRecibo_SituacaoDoLoteEDosDocumentosPeloCStat()
        {
            var lConexao = new PelvivioConnection("Npgsql", Programa.ConnectionString);
            Programa.Sql(Limpa);
            Programa.Sql("insert into documentoeletronicolote (grupo, empresa, uf, tipodocumento, numerolote, situacao, numeroreciboentrega) values (9271, 1, 'SP', " + NFe + ", 1, 2, 351000000000009); " +
                         "insert into documentoeletronicolote_documento (grupo, empresa, uf, tipodocumento, numerolote, sequencia, chaveacesso, situacao) values " +
                         "(9271, 1, 'SP', " + NFe + ", 1, 1, '" + ChaveA + "', 2), (9271, 1, 'SP', " + NFe + ", 1, 2, '" + ChaveB + "', 2)");
            try
            {
                var lRejeicoes = new List<DocumentoEletronicoRejeicaoEventArgs>();
                using (var lRetorno = new DrateVio.Virtual.BLL.DrateVioVirtual2.NFe.Retorno(lConexao, new DrateVio.Virtual.Services.DrateVioVirtual2.Configuracao(lConexao)))
                {
                    lRetorno.DocumentoRejeitado += (s, e) => lRejeicoes.Add(e);

                    // 105: still being processed, nothing written.
                    Assert.Equal(SituacaoProcessamento.Pendente, lRetorno.ConsultaRecibo(9271, 1, "SP", 1, Xml("<cStat>105</cStat><xMotivo>Lote em processamento</xMotivo>")).SituacaoProcessamento);
                    Assert.Equal("2", Consulta("select situacao from documentoeletronicolote where grupo = 9271"));

                    // 104: each document by its protNFe; a duplicate points to the earlier delivery's receipt.
                    var lProcessado = lRetorno.ConsultaRecibo(9271, 1, "SP", 1, Xml("<cStat>104</cStat><xMotivo>Lote processado</xMotivo>" +
                        Protocolo(ChaveA, 100, "Autorizado o uso da NF-e", "135000000000001") + Protocolo(ChaveB, 204, "Duplicidade de NF-e [nRec:351000000000001]", "")));
                    Assert.Equal(SituacaoProcessamento.ProcessadoComErro, lProcessado.SituacaoProcessamento);
                    Assert.Equal(351000000000001, lProcessado.NumeroReciboEntregaOriginal);
                    Assert.Equal("Documento|" + ChaveB + "|204", string.Join(";", lRejeicoes.ConvertAll(r => r.LocalRejeicao + "|" + r.ChaveAcesso + "|" + r.CodigoStatus)));
                    Assert.Equal("1|3|100|135000000000001;2|4|204|", Consulta("select sequencia, situacao, codigostatusresposta, numeroprotocolo from documentoeletronicolote_documento where grupo = 9271 order by sequencia"));
                    Assert.Equal("3|104|351000000000001", Consulta("select situacao, codigostatusresposta, numeroreciboentrega from documentoeletronicolote where grupo = 9271"));
                }

                // Any other status refuses the batch, unless the handler recovers it.
                using (var lRetorno = new DrateVio.Virtual.BLL.DrateVioVirtual2.NFe.Retorno(lConexao, new DrateVio.Virtual.Services.DrateVioVirtual2.Configuracao(lConexao)))
                {
                    lRetorno.DocumentoRejeitado += (s, e) => { e.CancelarUpdateSituacao = e.CodigoStatus == 106; e.SituacaoReprocessamento = SituacaoProcessamento.Pendente; e.MensagemReprocessamento = "consultado"; };
                    Assert.Equal("consultado", lRetorno.ConsultaRecibo(9271, 1, "SP", 1, Xml("<cStat>106</cStat><xMotivo>Lote não localizado</xMotivo>")).Mensagem);
                    Assert.Equal("3", Consulta("select situacao from documentoeletronicolote where grupo = 9271"));
                    Assert.Equal(SituacaoProcessamento.RejeitadoProcessamento, lRetorno.ConsultaRecibo(9271, 1, "SP", 1, Xml("<cStat>248</cStat><xMotivo>UF do Recibo diverge</xMotivo>")).SituacaoProcessamento);
                    Assert.Equal("4|248", Consulta("select situacao, codigostatusresposta from documentoeletronicolote where grupo = 9271"));
                }
            }
            finally
            {
                Programa.Sql(Limpa);
            }
        }
    }
}
