/*
 * Reads and writes receipt headers in table chpreceipt, one row per receipt number, over the
 * connection the constructor receives. Exists lets a caller pick Insert or Update for a receipt.
 */
using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.InforExchange;

namespace DrateVio.Virtual.BLL.InforExchange
{
    /// <summary>The receipts in the Infor integration database (table chpreceipt), keyed by receipt number.</summary>
    public class CHPRECEIPT : BaseBLL
    {
        #region Construtores
        public CHPRECEIPT(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public bool Exists(string pReceipt)
        {
            // Selects a constant, so only whether some row matches counts: a match gives true, and
            // no row gives false.
            return this.Escalar("select 1 from chpreceipt where rcreceipt = @receipt", Parametro("receipt", pReceipt)) != null;
        }

        public void Insert(Types.InforExchange.CHPRECEIPT pReceipt)
        {
            this.Inserir("chpreceipt", pReceipt);
        }

        public void Update(Types.InforExchange.CHPRECEIPT pReceipt)
        {
            // rcreceipt names the key column that picks the row to change, so pReceipt must carry
            // its receipt number.
            this.Atualizar("chpreceipt", pReceipt, "rcreceipt");
        }
        #endregion
    }
}
