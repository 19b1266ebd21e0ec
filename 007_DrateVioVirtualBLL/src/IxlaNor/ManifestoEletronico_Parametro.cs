using System;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.IxlaNor
{
    /// <summary>The print form of a unit's manifestoeletronico documents (ixlanor.manifestoeletronico_parametro).</summary>
    public class ManifestoEletronico_Parametro : BaseBLL
    {
        #region Construtores
        public ManifestoEletronico_Parametro(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>Pede a coluna pColuna no próximo Select (todas quando nenhuma é pedida).</summary>
        public ManifestoEletronico_Parametro AddColumn(Enum pColuna)
        {
            this.AdicionarColuna(pColuna);
            return this;
        }

        /// <summary>The parameters of the unit; a new one (HasRow false) when it has none.</summary>
        public Types.IxlaNor.ManifestoEletronico_Parametro Select(int pGrupo, int pEmpresa, int pFilial, int pUnidade)
        {
            return this.ConsultarUm<Types.IxlaNor.ManifestoEletronico_Parametro>("select " + this.ListaColunas() + " from ixlanor.manifestoeletronico_parametro where grupo = @grupo and empresa = @empresa and filial = @filial and unidade = @unidade",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade));
        }
        #endregion
    }
}
