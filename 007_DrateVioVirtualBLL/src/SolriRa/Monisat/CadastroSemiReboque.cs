using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;

namespace DrateVio.Virtual.BLL.SolriRa.Monisat
{
    /// <summary>
    /// Monisat's semitrailer record, from the risk manager's vehicle query (GerenciamentoRisco.SelectGerenciamentoRiscoVeiculo) that the caller has read; the body type is its category.
    /// </summary>
    public class CadastroSemiReboque : BaseBLL
    {
        #region Construtores
        public CadastroSemiReboque(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.SolriRa.Monisat.CadastroSemiReboque GerarCadastroSemiReboque(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pVeiculo, GerenciamentoRiscoSelectVeiculoRetorno pDadosVeiculo)
        {
            Types.SolriRa.Monisat.CadastroSemiReboque lCadastro = CadastroVeiculo.Veiculo<Types.SolriRa.Monisat.CadastroSemiReboque>(pConfiguracao, pVeiculo, pDadosVeiculo);
            lCadastro.categoria = pDadosVeiculo.CodigoExternoTipoCarroceria;
            return lCadastro;
        }
        #endregion
    }
}
