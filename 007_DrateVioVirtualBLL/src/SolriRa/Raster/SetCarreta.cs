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
            R.SetCarreta lCadastro = Requisicao<R.SetCarreta>(pConfiguracao);
            lCadastro.Placa = pVeiculo;
            lCadastro.Frota = pVeiculoSelect.NumeroFrota;
            lCadastro.CPFCNPJProprietario = pVeiculoSelect.NumeroCPFprop;
            lCadastro.AnoFabricacao = pVeiculoSelect.AnoFabricacao;
            lCadastro.Chassi = pVeiculoSelect.NumeroChassi;
            lCadastro.Renavam = pVeiculoSelect.NumeroRenavam == 0 ? null : pVeiculoSelect.NumeroRenavam.ToString();
            lCadastro.Cor = pVeiculoSelect.CodigoExternoCorVeiculo;
            lCadastro.Marca = pVeiculoSelect.CodigoExternoMarca;
            lCadastro.Modelo = pVeiculoSelect.CodigoExternoModelo;
            lCadastro.UFEmplacamento = pVeiculoSelect.UFEmplacamento;
            lCadastro.CodIBGECidadeEmplacamento = pVeiculoSelect.CidadeEmplacamentoCodigoIbge;
            lCadastro.TipoCarreta = pVeiculoSelect.CodigoExternoTipoCarroceria;
            lCadastro.Documentos = pDocumentos;
            return lCadastro;
        }
        #endregion
    }
}
