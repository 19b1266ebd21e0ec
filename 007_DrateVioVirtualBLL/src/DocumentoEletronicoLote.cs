using DrateVio.Virtual.OpenAccess;
using Enums = DrateVio.Virtual.Types.Enums;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The batches of electronic documents sent to the tax authorities.
    /// </summary>
    public class DocumentoEletronicoLote : BaseBLL
    {
        #region Construtores
        public DocumentoEletronicoLote(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos estáticos
        /// <summary>
        /// The acronym of a document type as the authorities' XML names it (consSitCTe, chNFe,
        /// consReciMDFe…), also the folder of its log and files; other types go by their name.
        /// </summary>
        public static string SiglaDocumento(Enums.TipoDocumento pTipoDocumento)
        {
            switch (pTipoDocumento)
            {
                case Enums.TipoDocumento.ConhecimentoEletronico:
                    return "CTe";
                case Enums.TipoDocumento.NotaFiscal:
                    return "NFe";
                case Enums.TipoDocumento.ManifestoEletronico:
                    return "MDFe";
                case Enums.TipoDocumento.NotaFiscaldeServicosEletrônicaNFS_e:
                    return "NFSe";
                default:
                    return pTipoDocumento.ToString();
            }
        }
        #endregion
    }
}
