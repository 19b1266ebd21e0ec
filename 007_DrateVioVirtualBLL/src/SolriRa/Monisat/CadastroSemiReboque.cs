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
            Types.SolriRa.Monisat.CadastroSemiReboque lCadastro = new Types.SolriRa.Monisat.CadastroSemiReboque();
            lCadastro.usuario = pConfiguracao.LoginWS.Usuario;
            lCadastro.senha = pConfiguracao.LoginWS.Senha;
            lCadastro.placa = pVeiculo;
            lCadastro.renavam = pDadosVeiculo.NumeroRenavam;
            lCadastro.chassi = pDadosVeiculo.NumeroChassi;
            lCadastro.ufPlaca = pDadosVeiculo.UFEmplacamento;
            lCadastro.cidadePlaca = pDadosVeiculo.CodigoExternoCidadeEmplacamento;
            lCadastro.categoria = pDadosVeiculo.CodigoExternoTipoCarroceria;
            lCadastro.marca = pDadosVeiculo.CodigoExternoMarca;
            lCadastro.modelo = pDadosVeiculo.CodigoExternoModelo;
            lCadastro.cor = pDadosVeiculo.CodigoExternoCorVeiculo;
            lCadastro.cpfCnpjProprietario = pDadosVeiculo.NumeroCPFprop;
            lCadastro.nomeProprietario = pDadosVeiculo.NomeProp;
            return lCadastro;
        }
        #endregion
    }
}
