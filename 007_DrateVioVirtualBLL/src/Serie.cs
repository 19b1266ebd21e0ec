using System;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>As séries de documentos da empresa (tabela serie).</summary>
    public class Serie : BaseBLL
    {
        #region Construtores
        public Serie() : base()
        {
        }
        #endregion

        #region Métodos
        /// <summary>Pede uma coluna ao próximo Select (sem nenhuma, todas).</summary>
        public Serie AddColumn(Enum pColuna)
        {
            this.AdicionarColuna(pColuna);
            return this;
        }

        /// <summary>A série; uma nova quando não existe.</summary>
        public Types.Serie Select(int pGrupo, int pEmpresa, int pSerie)
        {
            return this.ConsultarUm<Types.Serie>("select " + this.ListaColunas() + " from serie where grupo = @grupo and empresa = @empresa and codigo = @serie",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("serie", pSerie));
        }
        #endregion
    }
}
