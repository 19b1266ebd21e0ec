using System.Collections.Generic;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The units of a branch (table unidade).</summary>
    public class Unidade : BaseBLL
    {
        #region Construtores
        public Unidade() : base()
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The unit pUnidade of the branch when it is active (ativo 1); none otherwise.</summary>
        public List<Types.Unidade> unidadeAtiva(int pGrupo, int pEmpresa, int pFilial, int pUnidade)
        {
            return this.Consultar<Types.Unidade>("select * from unidade where grupo = @grupo and empresa = @empresa and filial = @filial and codigo = @codigo and ativo = 1",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("codigo", pUnidade));
        }
        #endregion
    }
}
