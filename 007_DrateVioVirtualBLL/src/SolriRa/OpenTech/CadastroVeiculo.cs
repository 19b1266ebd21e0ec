/*
 * Builds a vehicle's full record for the manager from the risk manager's vehicle query. A quick
 * part holds plate, fleet, year and the manager's codes. It is wrapped in a full part with
 * chassis, RENAVAM and the owner. A query row flagged as an error stops the build with its
 * message. Every country field holds Brazil's code for that manager.
 */
using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;

namespace DrateVio.Virtual.BLL.SolriRa.OpenTech
{
    /// <summary>
    /// The record of a vehicle for OpenTech (sgrGerarVeiculo and its quick form): plate, fleet,
    /// year, chassis and OpenTech's codes of its colour, type, body, model, city of licence and
    /// tracker as the risk manager's vehicle query gives them
    /// (GerenciamentoRisco.SelectGerenciamentoRiscoVeiculo), with its owner.
    /// </summary>
    public class CadastroVeiculo : BaseOpenTech
    {
        #region Construtores
        public CadastroVeiculo(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.SolriRa.OpenTech.CadastroVeiculoCompleto GerarCadastroVeiculo(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pVeiculo)
        {
            GerenciamentoRiscoSelectVeiculoRetorno lVeiculo = new GerenciamentoRisco(this.Conexao).SelectGerenciamentoRiscoVeiculo(pGrupo, pEmpresa, pIdGerenciadoraRisco, pVeiculo);
            // The query marks a failed lookup with Erro. Its Mensagem is thrown exactly as it
            // stands.
            if (lVeiculo.Erro)
                throw new Exception(lVeiculo.Mensagem);
            int lPais = this.CodigoPaisBrasil(pIdGerenciadoraRisco);

            Types.SolriRa.OpenTech.CadastroVeiculo lRapido = new Types.SolriRa.OpenTech.CadastroVeiculo();
            lRapido.cdpaisorigem = lPais;
            lRapido.nrPlaca = lVeiculo.NumeroPlaca;
            lRapido.nrFrota = lVeiculo.NumeroFrota;
            // A missing year goes as 0.
            lRapido.nrAnoFab = lVeiculo.AnoFabricacao ?? 0;
            // Codes that are missing or not whole numbers go as 0.
            lRapido.cdCor = Codigo(lVeiculo.CodigoExternoCorVeiculo);
            lRapido.cdTpVeic = Codigo(lVeiculo.CodigoExternoTipoVeiculo);
            lRapido.cdTipoCar = Codigo(lVeiculo.CodigoExternoTipoCarroceria);
            lRapido.cdModVeic = Codigo(lVeiculo.CodigoExternoModelo);
            lRapido.cdCidLicencia = Codigo(lVeiculo.CodigoExternoCidadeEmplacamento);
            lRapido.cdEmpRastrea = Codigo(lVeiculo.CodigoExternoEmpresaRastreamento);
            lRapido.cdEnderRastr = lVeiculo.NumeroAntena;
            lRapido.flVinculo = lVeiculo.TipoFrota;

            Types.SolriRa.OpenTech.CadastroVeiculoCompleto lCompleto = new Types.SolriRa.OpenTech.CadastroVeiculoCompleto();
            lCompleto.cadastroVeicRapido = lRapido;
            lCompleto.nrChassi = lVeiculo.NumeroChassi;
            // A zero RENAVAM stands for none and goes as null.
            lCompleto.nrRenavam = lVeiculo.NumeroRenavam == 0 ? null : lVeiculo.NumeroRenavam.ToString();
            lCompleto.cdpaisorigemProp = lPais;
            lCompleto.cdPaisNac = lPais;
            lCompleto.nrCGCCPF = lVeiculo.NumeroCPFprop;
            lCompleto.dsNome = lVeiculo.NomeProp;
            lCompleto.dsMae = lVeiculo.NomeMaeProp;
            lCompleto.nrIdent = lVeiculo.NumeroIdentidadeProp;
            // A missing owner's birth date, or DateTime.MinValue, goes as null.
            lCompleto.dtNasc = Data(lVeiculo.DataNascimentoProp);
            return lCompleto;
        }
        #endregion
    }
}
