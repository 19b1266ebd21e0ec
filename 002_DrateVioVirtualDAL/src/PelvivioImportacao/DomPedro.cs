/*
 * Sends one fuel record to the database function
 * fnc_notafiscalsimples_temporaria_processar_importacao by building the call as SQL text and
 * running it with ExecuteNonQuery. Text values pass through Escapar. Dates are written in
 * invariant yyyy-MM-dd HH:mm:ss form, and decimals are written with two places and a dot.
 */
namespace DrateVio.Virtual.DAL.PelvivioImportacao
{
    using System;
    using System.Globalization;
    using DrateVio.Virtual.OpenAccess;

    public class DomPedro : BaseDALFactory
    {
        public DomPedro(PelvivioConnection pConexao)
            : base(pConexao)
        {
        }


        /// <summary>
        /// Grava o Abastecimento 
        /// </summary>
        public void GravarAbastecimento(string codigoProduto, string descricaoProduto, string tipoProduto, string cNPJPosto, DateTime dataSituacao, string veiculo, string cpfmotorista, string bombacombustivel, int? marcadoranterior, int marcador, long idIntegracao, DateTime dataIntegracao, decimal? valordesconto, decimal? precoLitro, decimal qtdeLitros, decimal valorOperacao)
        {
            // tipoProduto is wrapped in a one-key JSON object that goes, escaped, into the last
            // argument of the call.
            string jsonEXT = "{\"tipoprodutovarchar\":\"" + tipoProduto + "\"}";

            // The null, 2 and 9 slots are fixed arguments. A null valordesconto or precoLitro is
            // written as 0.00. Decimals are formatted in the current culture and commas are then
            // turned to dots, so 12.5 gives 12,50 under a comma culture and is sent as 12.50.
            // veiculo must not be null because Trim runs on it before Escapar, and hyphens are
            // removed, so "ABC-1234 " becomes ABC1234.
            string sql = string.Format(@"select * from fnc_notafiscalsimples_temporaria_processar_importacao(
                '{0}',
                '{1}',
                '{2}',
                '{3}',
                '{4}',
                '{5}',
                null,
                null,
                null,
                {6},
                {7},
                '{8}',
                {9},
                {10},
                {11},
                {12},
                2,
                null,
                9,
                '{13}');",
                Escapar(codigoProduto), Escapar(descricaoProduto), Escapar(cNPJPosto), dataSituacao.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), Escapar(veiculo.Trim().Replace("-", "")), Escapar(cpfmotorista),
                marcador, idIntegracao, dataIntegracao.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
                valordesconto.GetValueOrDefault().ToString("#0.00").Replace(',', '.'),
                precoLitro.GetValueOrDefault().ToString("#0.00").Replace(',', '.'),
                qtdeLitros.ToString("#0.00").Replace(',', '.'),
                valorOperacao.ToString("#0.00").Replace(',', '.'),
                Escapar(jsonEXT));
            // Failures are logged at Debug level, together with the full SQL, and rethrown, so the
            // caller does not take the record as saved.
            try
            {
                base.ExecuteNonQuery(sql);
            }

            catch (Exception e)
            {
                LogProvider.LogAtual.AddMensagem("Erro ao executar comando: \t" + sql + "\t" + e.Message, TipoMensagemLog.Debug);
                throw;
            }
        }

        /// <summary>
        /// Doubles each single quote so the value fits inside a quoted SQL literal. Null stays
        /// null, and string.Format writes it as empty, so the slot becomes ''.
        /// </summary>
        private static string Escapar(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }
    }
}
