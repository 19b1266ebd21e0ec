/*
 * Writes one fuel record through a call to fnc_notafiscalsimples_temporaria_processar_importacao
 * built as SQL text. This version fills the attendant code and pump slots, takes an optional
 * idIntegracao and passes NULL as the last argument. Text goes through Escapar and dates use
 * invariant yyyy-MM-dd HH:mm:ss. Decimals are written with two places and a dot before
 * ExecuteNonQuery runs the call.
 */
namespace DrateVio.Virtual.DAL.PelvivioImportacao.GuardianWeb
{
    using DrateVio.Virtual.Types;
    using DrateVio.Virtual.OpenAccess;
    using System;
    using System.Linq;
    using System.Globalization;
    using System.Data.Common;
    using Npgsql;

    using DrateVio.Virtual.DAL;
    using DrateVio.Virtual.DAL.Util;
    using DrateVio.Virtual.DAL.ComandoSql;
    using DrateVio.Virtual.DAL.ComandoSql.Pesquisa;
    using global = DrateVio.Virtual.Types;
    using util = DrateVio.Virtual.Util;

    public class GuardianWeb : BaseDALFactory
    {
        public GuardianWeb(PelvivioConnection pConexao)
            : base(pConexao)
        {
        }

        /// <summary>
        /// Grava o Abastecimento 
        /// </summary>
        public void GravarAbastecimento(string codigoProduto, string descricaoProduto, string cNPJPosto, DateTime dataSituacao, string veiculo, string cpfmotorista, string frentistacodigo, string bombacombustivel, int? marcadoranterior, int marcador, long? idIntegracao, DateTime dataIntegracao, string numeroCartao, decimal precoLitro, decimal qtdeLitros, decimal valorOperacao, int tipoProduto)
        {
            // Slots {8} to {13} are unquoted. A missing idIntegracao is written as the bare word
            // null, and 10 is written as 10. Decimals are formatted in the current culture and
            // then have commas replaced by dots, so 3.456 gives 3,46 or 3.46 and is sent as 3.46.
            // veiculo is trimmed and stripped of hyphens, so it must not be null.
            string sql = string.Format(@"select * from fnc_notafiscalsimples_temporaria_processar_importacao(
                '{0}',
                '{1}',
                '{2}',
                '{3}',
                '{4}',
                '{5}',
                '{6}',
                '{7}',
                null,
                {8},
                {9},
                '{10}',
                null,
                {11},
                {12},
                {13},
                2,
                31,
                12,
                NULL);",
                Escapar(codigoProduto), Escapar(descricaoProduto), Escapar(cNPJPosto), dataSituacao.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), Escapar(veiculo.Trim().Replace("-", "")), Escapar(cpfmotorista),
                Escapar(frentistacodigo), Escapar(bombacombustivel), marcador, ((idIntegracao == null)
                    ? "null" : idIntegracao.ToString()),
                dataIntegracao.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), precoLitro.ToString("#0.00").Replace(',', '.'),
                qtdeLitros.ToString("#0.00").Replace(',', '.'),
                valorOperacao.ToString("#0.00").Replace(',', '.'));

            // Errors are logged at Debug level with the SQL text and rethrown, so a failed save
            // reaches the caller.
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
        /// Doubles single quotes for use in a SQL literal. Null passes through, and string.Format
        /// renders it as empty, so the quoted slot becomes ''.
        /// </summary>
        private static string Escapar(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }
    }
}
