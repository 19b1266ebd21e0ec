using System.Linq;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The batches of export files and the faults found while building them.</summary>
    public static class LoteExportacaoEdi
    {
        #region Métodos estáticos
        /// <summary>The batch's faults for the user: one line each, its description and where.</summary>
        public static string GeraMsgLote(Types.LoteExportacaoEdi pLote)
        {
            return string.Join("\r\n", pLote.ChildLog.Select(l => string.IsNullOrEmpty(l.Complemento) ? l.Descricao : l.Descricao + " " + l.Complemento));
        }
        #endregion
    }
}
