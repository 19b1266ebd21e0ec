/*
 * Reads and writes receipt lines in table chpreceiptdetail, one row per pair of receipt number and
 * line number. Exists tests such a pair, so a caller can pick Insert or Update for a line.
 */
using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.InforExchange;

namespace DrateVio.Virtual.BLL.InforExchange
{
    /// <summary>The lines of the receipts in the Infor integration database (table chpreceiptdetail), keyed by receipt and line number.</summary>
    public class CHPRECEIPTDETAIL : BaseBLL
    {
        #region Construtores
        public CHPRECEIPTDETAIL(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public bool Exists(string pReceipt, string pReceiptLineNo)
        {
            // Both conditions must hold: the right receipt with a line number it lacks still gives
            // false.
            return this.Escalar("select 1 from chpreceiptdetail where rdreceipt = @receipt and rdreceiptlineno = @linha", Parametro("receipt", pReceipt), Parametro("linha", pReceiptLineNo)) != null;
        }

        public void Insert(Types.InforExchange.CHPRECEIPTDETAIL pDetalhe)
        {
            this.Inserir("chpreceiptdetail", pDetalhe);
        }

        public void Update(Types.InforExchange.CHPRECEIPTDETAIL pDetalhe)
        {
            // rdreceipt and rdreceiptlineno together pick the row, so pDetalhe must carry both.
            // With rdreceipt alone, every line of the receipt would match.
            this.Atualizar("chpreceiptdetail", pDetalhe, "rdreceipt", "rdreceiptlineno");
        }
        #endregion
    }
}
