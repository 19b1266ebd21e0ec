using System;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.IxlaNor
{
    /// <summary>A company's settings: SimConsulta key and URLs, proxy, certificate (table empresa_configuracao, keyed by grupo and empresa).</summary>
    public class Empresa_Configuracao : BaseBLL
    {
        #region Construtores
        public Empresa_Configuracao(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>Pede a coluna pColuna no próximo Select (todas quando nenhuma é pedida).</summary>
        public Empresa_Configuracao AddColumn(Enum pColuna)
        {
            this.AdicionarColuna(pColuna);
            return this;
        }

        /// <summary>The settings of the company; HasRow false when it has none.</summary>
        public Types.Empresa_Configuracao Select(int pGrupo, int pEmpresa)
        {
            return this.ConsultarUm<Types.Empresa_Configuracao>("select " + this.ListaColunas() + " from empresa_configuracao where grupo = @grupo and empresa = @empresa",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa));
        }
        #endregion
    }
}
