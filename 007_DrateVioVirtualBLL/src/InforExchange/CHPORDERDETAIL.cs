using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.InforExchange;

namespace DrateVio.Virtual.BLL.InforExchange
{
    /// <summary>The lines of the sales orders in the integration database (table chporderdetail).</summary>
    public class CHPORDERDETAIL : BaseBLL
    {
        #region Construtores
        public CHPORDERDETAIL(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The lines of the order pOrder, in line order, each with all its columns.</summary>
        public List<HStoreItemCollection> SelectPendentesHStore(string pOrder)
        {
            return IntegracaoInfor.ConsultarHStore(this.Conexao, "select hstore(d) from chporderdetail d where d.odorder = @order order by d.odorderlineno", Parametro("order", pOrder));
        }
        #endregion
    }
}
