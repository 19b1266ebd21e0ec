using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;
using R = DrateVio.Virtual.Types.SolriRa.Raster;

namespace DrateVio.Virtual.BLL.SolriRa.Raster
{
    /// <summary>
    /// The record of a trailer at Raster: the vehicle as the risk manager's vehicle query gave it
    /// (pVeiculoSelect, with Raster's codes of its colour, make, model and body), its owner
    /// and the files of its documents (pDocumentos, null when none are sent).
    /// </summary>
    public class SetCarreta : BaseRaster
    {
        #region Construtores
        public SetCarreta(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public R.SetCarreta GerarSetCarreta(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pVeiculo, GerenciamentoRiscoSelectVeiculoRetorno pVeiculoSelect, List<R.Documentos> pDocumentos)
        {
            R.SetCarreta lCadastro = Veiculo<R.SetCarreta>(pConfiguracao, pVeiculo, pVeiculoSelect, pDocumentos);
            lCadastro.TipoCarreta = pVeiculoSelect.CodigoExternoTipoCarroceria;
            return lCadastro;
        }
        #endregion
    }
}
