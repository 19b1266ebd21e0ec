/*
 * Builds the vehicle requests for the risk manager's web service. The first is a lookup by plate
 * with the client's code and password. The second is a full record copied from a vehicle row that
 * the caller has already read. The record adds the configuration's user and sends its optional
 * numbers as text, null when absent.
 */
using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;

namespace DrateVio.Virtual.BLL.SolriRa.Monytor
{
    /// <summary>
    /// The vehicle requests of Monytor's web service: a lookup by plate (FindCar) and the vehicle's
    /// record in the risk manager's codes (SaveCar), with the client's code and credentials.
    /// </summary>
    public class Veiculo : BaseBLL
    {
        #region Construtores
        public Veiculo(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.SolriRa.Monytor.FindCar GerarFindCar(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, long pSequenciaGerenciamentoRisco, string pVeiculo, int pCodigoUsuario)
        {
            // The lookup carries no user, unlike the SaveCar record below.
            return new Types.SolriRa.Monytor.FindCar { Empresa = pConfiguracao.LoginWS.CodigoCliente, Senha = pConfiguracao.LoginWS.Senha, Placa = pVeiculo };
        }

        public Types.SolriRa.Monytor.SaveCar GerarSaveCar(Configuracao pConfiguracao, GerenciamentoRiscoSelectVeiculoRetorno pVeiculo)
        {
            Types.SolriRa.Monytor.SaveCar lSaveCar = new Types.SolriRa.Monytor.SaveCar();
            lSaveCar.Empresa = pConfiguracao.LoginWS.CodigoCliente;
            lSaveCar.Usuario = pConfiguracao.LoginWS.Usuario;
            lSaveCar.Senha = pConfiguracao.LoginWS.Senha;
            lSaveCar.Placa = pVeiculo.NumeroPlaca;
            lSaveCar.Frota = pVeiculo.NumeroFrota;
            lSaveCar.UF = pVeiculo.UFEmplacamento;
            lSaveCar.Cidade = pVeiculo.CodigoExternoCidadeEmplacamento;
            // A missing year of manufacture goes as null. A present one goes as its digits, e.g.
            // 2015 gives "2015".
            lSaveCar.Ano = pVeiculo.AnoFabricacao.HasValue ? pVeiculo.AnoFabricacao.ToString() : null;
            lSaveCar.Chassis = pVeiculo.NumeroChassi;
            // A zero RENAVAM stands for none and goes as null rather than "0".
            lSaveCar.Renavan = pVeiculo.NumeroRenavam == 0 ? null : pVeiculo.NumeroRenavam.ToString();
            // Colour, type, body and model are sent as the manager's own codes taken from the row,
            // not as the local ones.
            lSaveCar.Cor = pVeiculo.CodigoExternoCorVeiculo;
            lSaveCar.TipoVeiculo = pVeiculo.CodigoExternoTipoVeiculo;
            lSaveCar.Carroceria = pVeiculo.CodigoExternoTipoCarroceria;
            lSaveCar.Modelo = pVeiculo.CodigoExternoModelo;
            lSaveCar.Equipamento = pVeiculo.NumeroAntena;
            lSaveCar.Vinculo = pVeiculo.TipoFrota;
            lSaveCar.CPF = pVeiculo.NumeroCPFprop;
            lSaveCar.Proprietario = pVeiculo.NomeProp;
            return lSaveCar;
        }
        #endregion
    }
}
