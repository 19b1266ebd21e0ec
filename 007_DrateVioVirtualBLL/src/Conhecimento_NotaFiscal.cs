using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The invoices a freight bill carries (table conhecimento_notafiscal).</summary>
    public class Conhecimento_NotaFiscal : BaseBLL
    {
        #region Construtores
        public Conhecimento_NotaFiscal(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The invoices of the bill, in the order they were added (série, número).</summary>
        public List<Types.Conhecimento_NotaFiscal> SelectByConhecimento(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            return this.Consultar<Types.Conhecimento_NotaFiscal>("select * from conhecimento_notafiscal n where " + Conhecimento.ChaveConhecimento("n") + " order by n.serienotafiscal, n.numeronotafiscal",
                Conhecimento.ParametrosChave(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero));
        }
        #endregion
    }
}
