using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.InforExchange;

namespace DrateVio.Virtual.BLL.InforExchange
{
    /// <summary>The goods received by a unit that wait to go to Infor (integracaoinfor, kind EnvioRecebimentos), with their lines (integracaoinfor_detalhe).</summary>
    public class Recebimento : BaseBLL
    {
        #region Construtores
        public Recebimento(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The pending receipts of the unit moved from pDtInicio to pDtFinal, each with its lines in order.</summary>
        public List<PelvivioReceipt> CarregarDadosParaEnvio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pDtInicio, DateTime pDtFinal)
        {
            List<PelvivioReceipt> lRecebimentos = IntegracaoInfor.Pendentes<PelvivioReceipt>(this.Conexao, TipoIntegracaoInfor.EnvioRecebimentos, pGrupo, pEmpresa, pFilial, pUnidade, pDtInicio, pDtFinal, 0);
            foreach (PelvivioReceipt lRecebimento in lRecebimentos)
            {
                lRecebimento.Details = new List<PelvivioReceipDetail>();
                foreach (HStoreItemCollection lLinha in IntegracaoInfor.ConsultarHStore(this.Conexao, "select dados from integracaoinfor_detalhe where idintegracao = @id order by linha", Parametro("id", lRecebimento.IdIntegracao)))
                {
                    var lDados = new Dictionary<string, string>();
                    lLinha.ForEach(i => lDados[i.Key] = i.Value);
                    lRecebimento.Details.Add(IntegracaoInfor.Preencher<PelvivioReceipDetail>(lDados));
                }
            }
            return lRecebimentos;
        }
        #endregion
    }
}
