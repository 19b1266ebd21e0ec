using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;
using R = DrateVio.Virtual.Types.SolriRa.Raster;

namespace DrateVio.Virtual.BLL.SolriRa.Raster
{
    /// <summary>
    /// The record of a tractor at Raster: the vehicle as the risk manager's vehicle query gave it
    /// (pVeiculoSelect, with Raster's codes of its colour, make, model and type), its owner, its
    /// tracker and the files of its documents (pDocumentos, null when none are sent).
    /// </summary>
    public class SetVeiculo : BaseRaster
    {
        #region Construtores
        public SetVeiculo(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public R.SetVeiculo GerarSetVeiculo(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pVeiculo, GerenciamentoRiscoSelectVeiculoRetorno pVeiculoSelect, List<R.Documentos> pDocumentos)
        {
            R.SetVeiculo lCadastro = Veiculo<R.SetVeiculo>(pConfiguracao, pVeiculo, pVeiculoSelect, pDocumentos);
            lCadastro.TipoVeiculo = pVeiculoSelect.CodigoExternoTipoVeiculo;
            lCadastro.Tecnologia = pVeiculoSelect.CodigoExternoEmpresaRastreamento;
            lCadastro.NumeroTerminal = pVeiculoSelect.NumeroAntena;
            return lCadastro;
        }
        #endregion
    }
}
