using System.Xml;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.DrateVioVirtual2;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2.MDFe
{
    /// <summary>Grava os retornos do SEFAZ ao MDF-e (leiaute retEnviMDFe, retConsReciMDFe, protMDFe, retConsSitMDFe, retEventoMDFe): ver RetornoSefaz.</summary>
    public class Retorno : RetornoSefaz
    {
        #region Construtores
        public Retorno(PelvivioConnection pConexao, IConfiguracao pConfiguracao) : base(pConexao, pConfiguracao, Types.Enums.TipoDocumento.ManifestoEletronico, "MDFe")
        {
        }
        #endregion

        #region Métodos Públicos
        public RetornoDrateVioVirtual2 Recepcao(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, XmlDocument pXmlResposta, string pVersao)
        {
            return this.GravarRecepcao(pGrupo, pEmpresa, pUF, pNumeroLote, pXmlResposta);
        }

        /// <summary>A consulta do recibo; pMdfeEliminado traz o recibo do primeiro envio do lote quando o SEFAZ o deu (o lote deve ser consultado de novo), senão 0.</summary>
        public RetornoDrateVioVirtual2 ConsultaRecibo(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, XmlDocument pXmlResposta, string pVersao, out long pMdfeEliminado)
        {
            RetornoDrateVioVirtual2 lRetorno = this.GravarConsultaRecibo(pGrupo, pEmpresa, pUF, pNumeroLote, pXmlResposta);
            pMdfeEliminado = lRetorno.NumeroReciboEntregaOriginal;
            return lRetorno;
        }

        public RetornoDrateVioVirtual2Simples ConsultaSituacao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, XmlDocument pXmlResposta, string pVersao)
        {
            return this.GravarConsultaSituacao(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, pXmlResposta);
        }

        public RetornoDrateVioVirtual2 RecepcaoEvento(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, XmlDocument pXmlResposta, string pVersao)
        {
            return this.GravarRetornoEvento(pGrupo, pEmpresa, pUF, pNumeroLote, pXmlResposta);
        }
        #endregion
    }
}
