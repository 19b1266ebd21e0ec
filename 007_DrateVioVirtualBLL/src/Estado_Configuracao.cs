using System;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The settings of a state's electronic documents (table estado_configuracao, keyed by country and UF).</summary>
    public class Estado_Configuracao : BaseBLL
    {
        #region Construtores
        public Estado_Configuracao(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>Pede a coluna pColuna no próximo Select (todas quando nenhuma é pedida).</summary>
        public Estado_Configuracao AddColumn(Enum pColuna)
        {
            this.AdicionarColuna(pColuna);
            return this;
        }

        /// <summary>As configurações do estado; HasRow falso quando não há.</summary>
        public Types.Estado_Configuracao Select(string pPais, string pUf)
        {
            return this.ConsultarUm<Types.Estado_Configuracao>("select " + this.ListaColunas() + " from estado_configuracao where pais = @pais and uf = @uf",
                Parametro("pais", pPais), Parametro("uf", pUf));
        }
        #endregion
    }
}
