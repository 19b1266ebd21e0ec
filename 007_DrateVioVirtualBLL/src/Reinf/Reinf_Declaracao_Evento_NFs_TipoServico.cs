using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.Reinf
{
    /// <summary>
    /// The service types of an invoice of an EFD-Reinf services event (ixlanor.reinf_declaracao_evento_nfs_tiposervico).
    /// </summary>
    public class Reinf_Declaracao_Evento_NFs_TipoServico : BaseBLL
    {
        #region Construtores
        public Reinf_Declaracao_Evento_NFs_TipoServico(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The service types of the invoice, in the order they were recorded.</summary>
        public List<Types.Ixlanor.Reinf_Declaracao_Evento_NFs_TipoServico> SelectByNotaFiscal(long pIdReinfDeclaracaoEventoNFs)
        {
            return this.Consultar<Types.Ixlanor.Reinf_Declaracao_Evento_NFs_TipoServico>("select * from ixlanor.reinf_declaracao_evento_nfs_tiposervico where idreinfdeclaracaoeventonfs = @id order by idreinfdeclaracaoeventonfstiposervico", Parametro("id", pIdReinfDeclaracaoEventoNFs));
        }
        #endregion
    }
}
