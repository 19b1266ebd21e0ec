using System;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The vehicles (table veiculo, keyed by plate), through DAL.Veiculo: the record, the axle count
    /// of a set of tractor and trailers, and whether a vehicle runs on dual wheels.
    /// </summary>
    public class Veiculo : BaseBLL
    {
        #region Construtores
        public Veiculo(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The vehicle of pPlaca, with the columns asked for by AddColumn (all without).</summary>
        public Types.Veiculo Select(string pPlaca)
        {
            return new DAL.Veiculo(this.Conexao).Select(pPlaca, this.ColunasCarregar());
        }

        /// <summary>The axles of the tractor and its trailers together (database function).</summary>
        public int GetQuantidadeEixos(string pVeiculo, string pCarreta1, string pCarreta2, string pCarreta3)
        {
            return new DAL.Veiculo(this.Conexao).GetQuantidadeEixos(pVeiculo, pCarreta1, pCarreta2, pCarreta3);
        }

        /// <summary>True when the vehicle's type has a dual-wheel axle; false for an unknown plate.</summary>
        public static bool VeiculoRodadoDuplo(PelvivioConnection pConexao, string pPlacaVeiculo)
        {
            return new DAL.Veiculo(pConexao).VeiculoRodadoDuplo(pPlacaVeiculo);
        }
        #endregion
    }
}
