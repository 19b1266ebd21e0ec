using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.InforExchange;

namespace DrateVio.Virtual.BLL.InforExchange
{
    /// <summary>The sales orders that Infor puts in the integration database (table chporders) for the outbound invoices; ohimportado is set once the order is imported, with the id of what it generated.</summary>
    public class CHPORDERS : BaseBLL
    {
        #region Construtores
        public CHPORDERS(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The orders not imported yet, in order number order, each with all its columns.</summary>
        public List<HStoreItemCollection> SelectPendentesHStore()
        {
            return IntegracaoInfor.ConsultarHStore(this.Conexao, "select hstore(o) from chporders o where o.ohimportado = 0 order by o.ohorder");
        }

        public void ConfirmarImportacao(string pOrder, int pAppID)
        {
            this.Executar("update chporders set ohimportado = 1, ohappid = @appid, ohdtimportacao = localtimestamp where ohorder = @order", Parametro("appid", pAppID), Parametro("order", pOrder));
        }
        #endregion
    }
}
