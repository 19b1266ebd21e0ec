using System;
using System.Collections.Generic;
using System.Globalization;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.InforExchange;
using Npgsql;

namespace DrateVio.Virtual.BLL.InforExchange
{
    /// <summary>The stock balance by lot, location and pallet that Infor sends (saldoestoque_infor).</summary>
    public class SaldoEstoque : BaseBLL
    {
        #region Construtores
        public SaldoEstoque(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// Writes the balance pSaldo (keys ltlot, ltloc, ltid, ltstorer, ltsku, ltqty) over the one
        /// of its lot, location and pallet; a quantity that is no number writes nothing and the
        /// answer starts with "ERRO".
        /// </summary>
        public string AtualizarEstoque(HStoreItemCollection pSaldo)
        {
            Func<string, string> lValor = k => pSaldo.Item(k) == null ? null : pSaldo.Item(k).Value;
            decimal lQuantidade;
            if (!Decimal.TryParse(lValor("ltqty"), NumberStyles.Number, CultureInfo.InvariantCulture, out lQuantidade))
                return String.Format("ERRO: quantidade \"{0}\" inválida no lote {1}, local {2}, ID {3}.", lValor("ltqty"), lValor("ltlot"), lValor("ltloc"), lValor("ltid"));

            this.Executar("insert into saldoestoque_infor (lote, localizacao, idpalete, depositante, sku, quantidade, dtatualizacao) " +
                          "values (@lote, @local, @id, @depositante, @sku, @quantidade, localtimestamp) on conflict (lote, localizacao, idpalete) do update " +
                          "set depositante = excluded.depositante, sku = excluded.sku, quantidade = excluded.quantidade, dtatualizacao = excluded.dtatualizacao",
                Parametro("lote", lValor("ltlot")), Parametro("local", lValor("ltloc")), Parametro("id", lValor("ltid")), Parametro("depositante", lValor("ltstorer")),
                Parametro("sku", lValor("ltsku")), Parametro("quantidade", lQuantidade));
            return String.Format("Saldo do lote {0}, local {1}, ID {2} atualizado: {3}.", lValor("ltlot"), lValor("ltloc"), lValor("ltid"), lQuantidade.ToString(CultureInfo.InvariantCulture));
        }
        #endregion
    }
}
