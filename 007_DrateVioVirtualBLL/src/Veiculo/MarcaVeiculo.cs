using System;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The vehicle makes (table marcaveiculo, keyed by codigo).</summary>
    public class MarcaVeiculo : BaseBLL
    {
        #region Construtores
        public MarcaVeiculo(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The make pCodigo; an empty one (no description) when there is none.</summary>
        public Types.MarcaVeiculo Select(object pCodigo)
        {
            return this.ConsultarUm<Types.MarcaVeiculo>("select * from marcaveiculo where codigo::text = @codigo", Parametro("codigo", Convert.ToString(pCodigo)));
        }
        #endregion
    }
}
