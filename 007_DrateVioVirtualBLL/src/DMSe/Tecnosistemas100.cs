/*
 * Builds the sending XML for a DMS-e batch of services taken. The root is LoteNotasTomadas,
 * holding the batch number and one Declaracao per declaration in the order of the batch's
 * documents. Each Declaracao carries the branch's municipal registration, the period, and one
 * NotaTomada per entry in item order. Each declaration's entries come from a separate query. The
 * finished tree is then reloaded as an XmlDocument.
 */
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using DrateVio.Helpers.Extensions;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.DMSe
{
    /// <summary>
    /// O XML do lote de notas tomadas (leiaute 20.01, Tecnosistemas) de um lote de DMS-e: a
    /// competência e a inscrição da filial de cada declaração e as notas de serviço tomadas.
    /// </summary>
    public class Tecnosistemas100 : BaseBLL
    {
        #region Construtores
        public Tecnosistemas100(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public XmlDocument GerarXmlEnvioLote(int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote)
        {
            // This one DmsDeclaracao on the shared connection serves both queries. XElement
            // enumerates the Select results while it is constructed, so every read finishes before
            // the XmlDocument is built.
            var lDeclaracoes = new DmsDeclaracao(this.Conexao);
            // A null value gives an empty element, for example <InscricaoMunicipal /> when the
            // left join finds no filial. Competencia joins the month, padded to two digits, and
            // the year, padded to four, so month 3 gives "03/" followed by the year. A declaration
            // without entries still produces a Declaracao element, with no NotaTomada.
            var lLote = new XElement("LoteNotasTomadas", new XElement("NumeroLote", pNumeroLote),
                lDeclaracoes.SelectEnvioDMSe100(pGrupo, pEmpresa, pUf, pTipoDocumento, pNumeroLote).Select(d =>
                    new XElement("Declaracao",
                        new XElement("InscricaoMunicipal", d.Inscricaomunicipalfilial),
                        new XElement("Competencia", d.Mesapuracao + "/" + d.Anoapuracao),
                        lDeclaracoes.SelectEnvioEntradasDMSe100(d.Grupo, d.Empresa, d.Filial, d.Sequencia).Select(e =>
                            new XElement("NotaTomada",
                                new XElement("CpfCnpjPrestador", e.Cnpjcpfcodigofornecedor),
                                new XElement("RazaoSocialPrestador", e.Razaosocialfornecedor),
                                new XElement("InscricaoMunicipalPrestador", e.Inscricaomunicipalfornecedor),
                                new XElement("MunicipioPrestador", e.Codigoibgecidadefornecedor),
                                new XElement("Especie", e.Especiedocumento),
                                new XElement("Serie", e.Seriedocumento),
                                new XElement("Numero", e.Numerodocumento),
                                new XElement("DataEmissao", e.Dtemissao),
                                new XElement("Situacao", e.Statusdocumento),
                                new XElement("MunicipioTributacao", e.Codigomunicipiotributacao),
                                new XElement("TipoIss", e.Tipoiss),
                                new XElement("ValorServicos", e.Valorservicos.ToXmlValue(2)),
                                new XElement("ValorDeducao", e.Valordesconto.ToXmlValue(2)),
                                new XElement("BaseCalculo", e.Valorbasecalculoiss.ToXmlValue(2)),
                                new XElement("Aliquota", e.Aliquotaiss.ToXmlValue(2)),
                                new XElement("ValorIss", e.Valoriss.ToXmlValue(2)))))));

            var lDocumento = new XmlDocument();
            // Serialized without indentation, so the reloaded document gets no whitespace text
            // nodes.
            lDocumento.LoadXml(lLote.ToString(SaveOptions.DisableFormatting));
            return lDocumento;
        }
        #endregion
    }
}
