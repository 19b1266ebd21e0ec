using System.Collections.Generic;

namespace DrateVio.Virtual.Util.Structs.WebRPT
{
    /// <summary>Solicitação de impressão do WebRPT: versão do leiaute e os relatórios.</summary>
    public class SolicImp
    {
        #region Propriedades
        public string Versao { get; set; }
        public List<Rpt> RptList { get; set; }
        #endregion
    }
}
