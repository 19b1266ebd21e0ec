using System;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// As configurações de uma empresa (tabela empresa_configuracao, chave grupo e empresa), com
    /// as colunas pedidas por AddColumn.
    /// </summary>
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

        /// <summary>As configurações da empresa; HasRow falso quando não há.</summary>
        public Types.Empresa_Configuracao Select(int pGrupo, int pEmpresa)
        {
            return this.ConsultarUm<Types.Empresa_Configuracao>("select " + this.ListaColunas() + " from empresa_configuracao where grupo = @grupo and empresa = @empresa",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa));
        }
        #endregion
    }
}
