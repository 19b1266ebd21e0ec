using System.Xml.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Util.Helpers;

namespace DrateVio.Virtual.BLL.DMSe.v100
{
    /// <summary>
    /// Os XML do leiaute 1.00 da DMS-e (INFISC) de um lote: o envio das declarações e os pedidos
    /// de situação, de crítica e de guia, estes identificados pelo protocolo recebido no envio e
    /// pelo CNPJ da filial remetente.
    /// </summary>
    public class DMSe100 : BaseBLL
    {
        #region Construtores
        public DMSe100(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>O lote das declarações (enviarLoteDms), com os serviços tomados de cada uma.</summary>
        public string GerarXmlEnvioLote(int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote)
        {
            var lEnvio = new Services.DMSe.Infisc400(this.Conexao).GerarEnvioDMSTe(pGrupo, pEmpresa, pUf, pTipoDocumento, pNumeroLote);
            return Serializacao.Serialize(lEnvio).OuterXml;
        }

        public string GerarXmlConsultaLote(int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote)
        {
            return this.GerarXmlPedido("pedidoStatusLoteDms", pGrupo, pEmpresa, pUf, pTipoDocumento, pNumeroLote);
        }

        public string GerarXmlConsultarCriticaLote(int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote)
        {
            return this.GerarXmlPedido("pedidoCriticaLoteDms", pGrupo, pEmpresa, pUf, pTipoDocumento, pNumeroLote);
        }

        public string GerarXmlSolicitacaoGuia(int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote)
        {
            return this.GerarXmlPedido("pedidoGuia", pGrupo, pEmpresa, pUf, pTipoDocumento, pNumeroLote);
        }
        #endregion

        #region Métodos Privados
        /// <summary>Um pedido sobre o lote: o protocolo e o CNPJ da filial da sua primeira declaração.</summary>
        private string GerarXmlPedido(string pRaiz, int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote)
        {
            Types.DocumentoEletronicoLote_Documento lDocumento = new DocumentoEletronicoLote_Documento(this.Conexao).Select(pGrupo, pEmpresa, pUf, pTipoDocumento, pNumeroLote, 1);
            Types.IxlaNor.DmsDeclaracao lDeclaracao = new DmsDeclaracao(this.Conexao).Select(lDocumento.Grupo, lDocumento.Empresa, lDocumento.FilialDocumento.Value, lDocumento.NumeroSequenciaDocumento.Value);
            Types.Filial lFilial = new Filial(this.Conexao).Select(lDeclaracao.Grupo, lDeclaracao.Empresa, lDeclaracao.Filial);
            return new XElement(pRaiz,
                new XElement("protocolo", lDeclaracao.Numeroprotocolo),
                new XElement("docRemetente", lFilial.Cnpj)).ToString(SaveOptions.DisableFormatting);
        }
        #endregion
    }
}
