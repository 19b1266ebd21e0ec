/*
 * Batch-reply arguments: the group, company, state, document type and batch number naming the
 * batch are fixed by the constructor beside the base's XML and configuration, while
 * RetornoProcessamento and Reprocessar stay writable.
 */
using System.Xml;

namespace DrateVio.Virtual.Services.DrateVioVirtual2
{
    /// <summary>The reply about a batch, with its keys. Reprocessar asks the receipt query to run once more.</summary>
    public class ProcessarRetornoLoteSefazEventArgs : ProcessarRetornoSefazEventArgs
    {
        public ProcessarRetornoLoteSefazEventArgs(int pGrupo, int pEmpresa, string pUF, Types.Enums.TipoDocumento pTipoDocumento, long pNumeroLote, XmlDocument pXmlEnvio, XmlDocument pXmlResposta, Configuracao pConfiguracoes)
            : base(pXmlEnvio, pXmlResposta, pConfiguracoes)
        {
            this.Grupo = pGrupo;
            this.Empresa = pEmpresa;
            this.Uf = pUF;
            this.TipoDocumento = pTipoDocumento;
            this.NumeroLote = pNumeroLote;
        }

        public int Grupo { get; private set; }
        public int Empresa { get; private set; }
        public string Uf { get; private set; }
        public Types.Enums.TipoDocumento TipoDocumento { get; private set; }
        public long NumeroLote { get; private set; }
        public Types.DrateVioVirtual2.RetornoDrateVioVirtual2 RetornoProcessamento { get; set; }
        /// <summary>
        /// Defaults to false, so a reply whose handlers leave it alone does not ask for another
        /// run.
        /// </summary>
        public bool Reprocessar { get; set; }
    }
}
