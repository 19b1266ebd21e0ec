using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.InforExchange;

namespace DrateVio.Virtual.BLL.InforExchange
{
    /// <summary>The stock balances by lot, location and pallet that Infor puts in the integration database (table chplotxlocxid); ltimportado is set once one is imported.</summary>
    public class CHPLOTXLOCXID : BaseBLL
    {
        #region Construtores
        public CHPLOTXLOCXID(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The balances not imported yet, each with all its columns.</summary>
        public List<HStoreItemCollection> SelectPendentesHStore()
        {
            return IntegracaoInfor.ConsultarHStore(this.Conexao, "select hstore(l) from chplotxlocxid l where l.ltimportado = 0 order by l.ltlot, l.ltloc, l.ltid");
        }

        public void ConfirmarImportacao(string pLot, string pLoc, string pID)
        {
            this.Executar("update chplotxlocxid set ltimportado = 1 where ltlot = @lot and ltloc = @loc and ltid = @id", Parametro("lot", pLot), Parametro("loc", pLoc), Parametro("id", pID));
        }
        #endregion
    }
}
