using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The SEFAZ product code of an NCM for a state's guides (table ixlanor.gnre_parametrizacao_ncm).</summary>
    public class Gnre_Parametrizacao_NCM : BaseBLL
    {
        #region Construtores
        public Gnre_Parametrizacao_NCM(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The codes of the NCMs of the invoices that the conhecimento carries.</summary>
        public List<Types.Ixlanor.Gnre_Parametrizacao_NCM> SelectByConhecimento(int pIdParametrizacao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            return this.Consultar<Types.Ixlanor.Gnre_Parametrizacao_NCM>("select p.* from ixlanor.gnre_parametrizacao_ncm p where p.idparametrizacao = @id and p.ncm in " +
                "(select n.ncm from conhecimento_notafiscal n where " + Conhecimento.ChaveConhecimento("n") + ") order by p.ncm",
                Conhecimento.ParametrosChave(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, Parametro("id", pIdParametrizacao)));
        }
        #endregion
    }
}
