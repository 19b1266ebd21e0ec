using System.Collections.Generic;

namespace DrateVio.Virtual.Util.Structs.WebRPT
{
    /// <summary>Uma impressão do relatório: o PDF a gerar e os valores dos parâmetros.</summary>
    public class ImpItem
    {
        #region Propriedades
        public string NomePDF { get; set; }
        public List<Param> ParamList { get; set; }
        #endregion
    }
}
