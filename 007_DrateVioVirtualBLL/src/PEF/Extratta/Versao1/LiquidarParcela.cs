/*
 * Builds the Extratta request that settles one instalment. It picks the contract's instalment by
 * branch, unit and account-payable sequence, then adds that instalment's ids and value.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrateVio.Virtual.BLL.PEF.Extratta.Versao1
{
    /// <summary>Settles at Extratta the trip's payment event that is the branch's account payable pSequencia (its instalment's number and value).</summary>
    public class LiquidarParcela : BaseExtratta
    {
        public object GerarLiquidarParcela(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia, Types.PEF.PEF pPef, Types.ConfiguracaoIntegracaoAdministradora pConfiguracao)
        {
            // A null Parcelas list counts as empty, so that case throws below; when several
            // instalments match, the first one is used.
            Types.PEF.Parcela lParcela = (pPef.Parcelas ?? new List<Types.PEF.Parcela>())
                .FirstOrDefault(p => p.Filial == pFilial && p.Unidade == pUnidade && p.SequenciaContaAPagar == pSequencia);
            if (lParcela == null)
                throw new Exception(string.Format("A conta a pagar {0} não é parcela do Pagamento Eletrônico de Frete {1}.", pSequencia, pPef.SequenciaPEF));
            var lRequisicao = Requisicao(pPef, pConfiguracao);
            // The internal instalment id is sent as text; the administrator's event id is sent as
            // stored.
            lRequisicao["NumeroControle"] = lParcela.IDParcelaPEF.ToString();
            lRequisicao["IdViagemEvento"] = lParcela.IDParcelaAdministradora;
            lRequisicao["ValorPagamento"] = lParcela.Valor;
            return lRequisicao;
        }
    }
}
