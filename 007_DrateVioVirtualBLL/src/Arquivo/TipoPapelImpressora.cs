/*
 * Reads one printer paper type by its id on a connection the caller passes in.
 */
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.Arquivo
{
    /// <summary>The printer paper types (arquivo.tipopapelimpressora).</summary>
    public class TipoPapelImpressora : BaseBLL
    {
        #region Construtores
        public TipoPapelImpressora(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The paper type pID; null when there is none.</summary>
        public Types.Arquivo.TipoPapelImpressora Select(int pID)
        {
            var lLista = this.Consultar<Types.Arquivo.TipoPapelImpressora>("select * from arquivo.tipopapelimpressora where id = @id", Parametro("id", pID));
            // Built on Consultar rather than ConsultarUm, so an unknown id gives null instead of a
            // new empty instance.
            return lLista.Count > 0 ? lLista[0] : null;
        }
        #endregion
    }
}
