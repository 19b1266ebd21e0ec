/*
 * Builds Monisat vehicle records from a vehicle query result the caller has already read; no
 * database access happens here. Veiculo<T> fills the fields shared by tractors and semitrailers:
 * the login, plate, registration, location, make, model, colour and owner. CadastroSemiReboque
 * also calls Veiculo<T>. GerarCadastroVeiculo first takes that shared part, then adds the
 * tractor-only type, fleet, tracking company and antenna.
 */
using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;

namespace DrateVio.Virtual.BLL.SolriRa.Monisat
{
    /// <summary>
    /// Monisat's tractor record, from the risk manager's vehicle query (GerenciamentoRisco.SelectGerenciamentoRiscoVeiculo) that the caller has read.
    /// </summary>
    public class CadastroVeiculo : BaseBLL
    {
        #region Construtores
        public CadastroVeiculo(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.SolriRa.Monisat.CadastroVeiculo GerarCadastroVeiculo(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pVeiculo, GerenciamentoRiscoSelectVeiculoRetorno pDadosVeiculo)
        {
            // The shared fields are filled first, and the tractor fields below are then set on the
            // same object.
            Types.SolriRa.Monisat.CadastroVeiculo lCadastro = Veiculo<Types.SolriRa.Monisat.CadastroVeiculo>(pConfiguracao, pVeiculo, pDadosVeiculo);
            lCadastro.tipoVeiculo = pDadosVeiculo.CodigoExternoTipoVeiculo;
            lCadastro.frota = pDadosVeiculo.NumeroFrota;
            // Tracking company and antenna are set only on tractors, not on semitrailers.
            lCadastro.rastreadora = pDadosVeiculo.CodigoExternoEmpresaRastreamento;
            lCadastro.antena = pDadosVeiculo.NumeroAntena;
            return lCadastro;
        }

        /// <summary>The record T of the vehicle pVeiculo (a tractor or a semitrailer) with the account's login: plate, registration, make and owner as the vehicle query gave them.</summary>
        internal static T Veiculo<T>(Configuracao pConfiguracao, string pVeiculo, GerenciamentoRiscoSelectVeiculoRetorno pDadosVeiculo) where T : Types.SolriRa.Monisat.Veiculo, new()
        {
            // The new() constraint lets the generic code create either record type. The base type
            // Veiculo declares the shared fields set below.
            T lCadastro = new T();
            lCadastro.usuario = pConfiguracao.LoginWS.Usuario;
            lCadastro.senha = pConfiguracao.LoginWS.Senha;
            // The plate comes from the caller's parameter, not from the query result.
            lCadastro.placa = pVeiculo;
            lCadastro.renavam = pDadosVeiculo.NumeroRenavam;
            lCadastro.chassi = pDadosVeiculo.NumeroChassi;
            // The plate's state and city: the city is sent as its external code, and the state as
            // queried.
            lCadastro.ufPlaca = pDadosVeiculo.UFEmplacamento;
            lCadastro.cidadePlaca = pDadosVeiculo.CodigoExternoCidadeEmplacamento;
            lCadastro.marca = pDadosVeiculo.CodigoExternoMarca;
            lCadastro.modelo = pDadosVeiculo.CodigoExternoModelo;
            lCadastro.cor = pDadosVeiculo.CodigoExternoCorVeiculo;
            // The owner's document and name are copied as the vehicle query gave them.
            lCadastro.cpfCnpjProprietario = pDadosVeiculo.NumeroCPFprop;
            lCadastro.nomeProprietario = pDadosVeiculo.NomeProp;
            return lCadastro;
        }
        #endregion
    }
}
