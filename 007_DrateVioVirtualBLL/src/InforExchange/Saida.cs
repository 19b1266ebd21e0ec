using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.InforExchange;
using Npgsql;
using NpgsqlTypes;

namespace DrateVio.Virtual.BLL.InforExchange
{
    /// <summary>The outbound documents generated from the sales orders that Infor sends (inforexchange_saida, one row an order, and inforexchange_saida_item, one row a line).</summary>
    public class Saida : BaseBLL
    {
        #region Construtores
        public Saida(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// Writes the order pPedido (key ohorder) and its lines pItens as an outbound document;
        /// pAppID is the document generated and pPIT the number of its lines. An order without
        /// lines generates nothing (pAppID 0) and the answer starts with "ERRO"; an order already
        /// generated is not generated again (pAppID the first document).
        /// </summary>
        public string GerarSaidas(HStoreItemCollection pPedido, List<HStoreItemCollection> pItens, out int pAppID, out int pPIT)
        {
            string lPedido = Convert.ToString(pPedido.Item("ohorder").Value);
            pPIT = 0;
            object lExistente = this.Escalar("select appid from inforexchange_saida where pedido = @pedido", Parametro("pedido", lPedido));
            if (lExistente != null)
            {
                pAppID = Convert.ToInt32(lExistente);
                return String.Format("ERRO: o pedido {0} já gerou a saída {1}.", lPedido, pAppID);
            }
            if (pItens == null || pItens.Count == 0)
            {
                pAppID = 0;
                return String.Format("ERRO: o pedido {0} não tem itens.", lPedido);
            }

            pAppID = Convert.ToInt32(this.Escalar("insert into inforexchange_saida (pedido, dados, dtinc) values (@pedido, @dados, localtimestamp) returning appid",
                Parametro("pedido", lPedido), HStore("dados", pPedido)));
            foreach (HStoreItemCollection lItem in pItens)
            {
                pPIT++;
                this.Executar("insert into inforexchange_saida_item (appid, linha, dados) values (@appid, @linha, @dados)",
                    Parametro("appid", pAppID), Parametro("linha", pPIT), HStore("dados", lItem));
            }
            return String.Format("Pedido {0} gerou a saída {1} com {2} item(ns).", lPedido, pAppID, pPIT);
        }
        #endregion

        #region Métodos privados
        private static NpgsqlParameter HStore(string pNome, HStoreItemCollection pItens)
        {
            return new NpgsqlParameter(pNome, NpgsqlDbType.Hstore) { Value = pItens.ToDictionary(i => i.Key, i => i.Value) };
        }
        #endregion
    }
}
