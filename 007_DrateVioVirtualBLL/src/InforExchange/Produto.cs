using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.InforExchange;

namespace DrateVio.Virtual.BLL.InforExchange
{
    /// <summary>The products of a company that wait to go to Infor (integracaoinfor, kind IntegracaoProduto).</summary>
    public class Produto : BaseBLL
    {
        #region Construtores
        public Produto(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The pending products of the company, oldest first, at most pLimiteDados.</summary>
        public List<PelvivioSku> CarregarDadosParaEnvio(int pGrupo, int pEmpresa, int pLimiteDados)
        {
            return IntegracaoInfor.Pendentes<PelvivioSku>(this.Conexao, TipoIntegracaoInfor.IntegracaoProduto, pGrupo, pEmpresa, null, null, null, null, pLimiteDados);
        }
        #endregion
    }
}
