using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;
using Npgsql;
using enuFormatoCampo = DrateVio.Virtual.Services.Maintenance.Enums.enuFormatoCampo;

namespace DrateVio.Virtual.Services.Interno
{
    /// <summary>
    /// Reads a service's parameters (manutencao.gerenciamentoservico_parametro, edited by
    /// QuickConfigParametro). A parameter asked for the first time is registered with its
    /// description and default value, visible and typed in the grid, so it can then be edited.
    /// </summary>
    public class ConsultaParametro
    {
        #region Atributos
        private PelvivioConnection conexao;
        #endregion

        #region Construtores
        public ConsultaParametro(PelvivioConnection pConexao)
        {
            this.conexao = pConexao;
        }
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// The value of the parameter pNomeParametro of the service pCodigoServico as a String, an
        /// Int32 or a Boolean (pFormato); a value that does not fit the format throws.
        /// </summary>
        public Object RetornaValor(Int32 pCodigoServico, enuFormatoCampo pFormato, String pNomeParametro, String pDescricaoParametro, String pValorPadrao)
        {
            var lChave = new List<NpgsqlParameter> { new NpgsqlParameter("codigoservico", pCodigoServico), new NpgsqlParameter("nomeparametro", pNomeParametro) };
            Object lValor = this.conexao.Executar("select valorparametro from manutencao.gerenciamentoservico_parametro where codigoservico = @codigoservico and nomeparametro = @nomeparametro",
                lChave, c => c.ExecuteScalar());

            if (lValor == null)
            {
                var lParametros = new List<NpgsqlParameter>
                {
                    new NpgsqlParameter("codigoservico", pCodigoServico),
                    new NpgsqlParameter("nomeparametro", pNomeParametro),
                    new NpgsqlParameter("descricaoparametro", (Object)pDescricaoParametro ?? DBNull.Value),
                    new NpgsqlParameter("formatoparametro", (Int32)pFormato),
                    new NpgsqlParameter("valorparametro", (Object)pValorPadrao ?? DBNull.Value)
                };
                this.conexao.Executar("insert into manutencao.gerenciamentoservico_parametro (codigoservico, nomeparametro, descricaoparametro, formatoparametro, valorparametro, visivel, lista) " +
                                      "values (@codigoservico, @nomeparametro, @descricaoparametro, @formatoparametro, @valorparametro, 1, 2)", lParametros, c => c.ExecuteNonQuery());
                lValor = pValorPadrao;
            }

            String lTexto = lValor == DBNull.Value ? null : Convert.ToString(lValor);
            switch (pFormato)
            {
                case enuFormatoCampo.Integer:
                    return Int32.Parse(lTexto);
                case enuFormatoCampo.Boolean:
                    return Boolean.Parse(lTexto);
                default:
                    return lTexto;
            }
        }
        #endregion
    }
}
