using System;
using System.Linq;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The lots of files generated for an exchange (EDI) and the problems logged while generating them.</summary>
    public static class LoteExportacaoEdi
    {
        #region Métodos Públicos
        /// <summary>The problems of the lot, one a line.</summary>
        public static string GeraMsgLote(Types.LoteExportacaoEdi pLote)
        {
            return string.Join(Environment.NewLine, pLote.ChildLog.Select(l => string.IsNullOrEmpty(l.Complemento) ? l.Descricao : l.Descricao + " " + l.Complemento));
        }
        #endregion
    }
}
