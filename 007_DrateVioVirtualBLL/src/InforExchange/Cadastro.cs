using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.InforExchange;

namespace DrateVio.Virtual.BLL.InforExchange
{
    /// <summary>The customers and storers of a company that wait to go to Infor (integracaoinfor, kind IntegracaoCadastro).</summary>
    public class Cadastro : BaseBLL
    {
        #region Construtores
        public Cadastro(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The pending storers of the company, oldest first, at most pLimiteDados.</summary>
        public List<PelvivioStorer> CarregarDadosParaEnvio(int pGrupo, int pEmpresa, int pLimiteDados)
        {
            return IntegracaoInfor.Pendentes<PelvivioStorer>(this.Conexao, TipoIntegracaoInfor.IntegracaoCadastro, pGrupo, pEmpresa, null, null, null, null, pLimiteDados);
        }
        #endregion
    }
}
