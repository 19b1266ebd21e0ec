using System;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The models of each vehicle make (table marcaveiculo_modelo, keyed by make and model).</summary>
    public class MarcaVeiculo_Modelo : BaseBLL
    {
        #region Construtores
        public MarcaVeiculo_Modelo(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The model pModelo of the make pMarca; an empty one when there is none.</summary>
        public Types.MarcaVeiculo_Modelo Select(object pMarca, object pModelo)
        {
            return this.ConsultarUm<Types.MarcaVeiculo_Modelo>("select * from marcaveiculo_modelo where marcaveiculo::text = @marca and codigo::text = @modelo",
                Parametro("marca", Convert.ToString(pMarca)), Parametro("modelo", Convert.ToString(pModelo)));
        }
        #endregion
    }
}
