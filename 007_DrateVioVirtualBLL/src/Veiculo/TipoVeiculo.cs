using System;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The vehicle types: traction, axles… (table tipoveiculo, keyed by codigo).</summary>
    public class TipoVeiculo : BaseBLL
    {
        #region Construtores
        public TipoVeiculo(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The type pCodigo with its number of axles (rows of tipoveiculo_eixo); HasRow false when there is none.</summary>
        public Types.TipoVeiculo Select(object pCodigo)
        {
            return this.ConsultarUm<Types.TipoVeiculo>(
                "select t.*, (select count(*) from tipoveiculo_eixo e where e.tipoveiculo = t.codigo)::int4 as quantidadeeixos from tipoveiculo t where t.codigo::text = @codigo",
                Parametro("codigo", Convert.ToString(pCodigo)));
        }
        #endregion
    }
}
