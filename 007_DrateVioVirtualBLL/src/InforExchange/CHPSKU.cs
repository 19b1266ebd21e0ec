using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.InforExchange;

namespace DrateVio.Virtual.BLL.InforExchange
{
    /// <summary>The products in the Infor integration database (table chpsku), keyed by storer and SKU.</summary>
    public class CHPSKU : BaseBLL
    {
        #region Construtores
        public CHPSKU(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public void Insert(Types.InforExchange.CHPSKU pSku)
        {
            this.Inserir("chpsku", pSku);
        }

        public void Update(Types.InforExchange.CHPSKU pSku)
        {
            this.Atualizar("chpsku", pSku, "skstorer", "sksku");
        }

        /// <summary>Marks the product deleted (flag "3").</summary>
        public void UpdateFlagExclusao(string pStorer, string pSku)
        {
            this.Executar("update chpsku set skflag = '3' where skstorer = @storer and sksku = @sku", Parametro("storer", pStorer), Parametro("sku", pSku));
        }
        #endregion
    }
}
