/*
 * Runs one supply import. It reads the import's row, rejects unsupported origins, fetches the
 * supplies since the last imported instant and passes each one to the origin's DAL writer. Only
 * after that does it store the end instant and log the count. Because the update comes last, an
 * exception while fetching or writing leaves dtultimaimportacao unchanged, and the next run starts
 * from the same instant. The connection is shared by both statements and both DAL writers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using DrateVio.Virtual.DAL.PelvivioImportacao;
using DrateVio.Virtual.DAL.PelvivioImportacao.GuardianWeb;
using DrateVio.Virtual.OpenAccess;
using Newtonsoft.Json;
using Npgsql;

namespace DrateVio.Virtual.Services.PelvivioImportacao
{
    /// <summary>
    /// The imports of fuel supplies from the suppliers' systems. An import (table importacao) names
    /// its supplier (origem: 9 Dom Pedro, 12 GuardianWeb, the origins that their DAL writes), the
    /// supplier's address and login, and the instant up to which it has already imported. A run asks
    /// the supplier for the supplies from that instant to now (GET, JSON list), writes each through
    /// the supplier's DAL and moves the instant forward.
    /// </summary>
    public class PelvivioImportacao
    {
        #region Constantes
        /// <summary>
        /// Only these two values of importacao.origem are accepted; any other value makes
        /// ExecutaImportacao throw before anything is fetched.
        /// </summary>
        public const int OrigemDomPedro = 9;
        public const int OrigemGuardianWeb = 12;
        #endregion

        #region Tipos
        /// <summary>One supply as the suppliers' systems list it.</summary>
        public class Abastecimento
        {
            public string CodigoProduto { get; set; }
            public string DescricaoProduto { get; set; }
            public string TipoProduto { get; set; }
            public string CnpjPosto { get; set; }
            public DateTime DataSituacao { get; set; }
            public string Veiculo { get; set; }
            public string CpfMotorista { get; set; }
            public string FrentistaCodigo { get; set; }
            public string BombaCombustivel { get; set; }
            /// <summary>
            /// The nullable members may be absent in the JSON. Non-nullable ones keep their default
            /// when absent.
            /// </summary>
            public int? MarcadorAnterior { get; set; }
            public int Marcador { get; set; }
            public long? IdIntegracao { get; set; }
            public DateTime DataIntegracao { get; set; }
            public string NumeroCartao { get; set; }
            public decimal? ValorDesconto { get; set; }
            public decimal? PrecoLitro { get; set; }
            public decimal QtdeLitros { get; set; }
            public decimal ValorOperacao { get; set; }
        }
        #endregion

        #region Métodos Públicos
        public void ExecutaImportacao(PelvivioConnection pConexao, long pIdImportacao)
        {
            // The indices used below (0 origem to 4 dtultimaimportacao) follow this column order.
            object[] lImportacao = pConexao.Executar("select origem, urlwebservice, usuario, senha, dtultimaimportacao from importacao where id = @id",
                new[] { new NpgsqlParameter("id", pIdImportacao) }, c =>
                {
                    using (var lLeitor = c.ExecuteReader())
                    {
                        // Only the first row is read; a missing row yields null, which is reported
                        // as not found.
                        if (!lLeitor.Read())
                            return null;
                        var lValores = new object[lLeitor.FieldCount];
                        lLeitor.GetValues(lValores);
                        return lValores;
                    }
                });
            if (lImportacao == null)
                throw new InvalidOperationException(string.Format("Importação {0} não encontrada.", pIdImportacao));

            int lOrigem = Convert.ToInt32(lImportacao[0]);
            if (lOrigem != OrigemDomPedro && lOrigem != OrigemGuardianWeb)
                throw new InvalidOperationException(string.Format("Importação {0}: origem {1} sem integração.", pIdImportacao, lOrigem));

            // A null last instant starts the window at midnight yesterday, local time.
            DateTime lInicio = lImportacao[4] is DBNull ? DateTime.Today.AddDays(-1) : (DateTime)lImportacao[4];
            // The end instant is fixed before the request, so the saved instant matches the
            // dataFinal that was sent.
            DateTime lFim = DateTime.Now;
            // A null login comes through `as string` as null, so Consultar sends no credentials.
            List<Abastecimento> lAbastecimentos = Consultar(Convert.ToString(lImportacao[1]), lImportacao[2] as string, lImportacao[3] as string, lInicio, lFim);

            foreach (Abastecimento a in lAbastecimentos)
            {
                // DomPedro receives a missing IdIntegracao as 0. GuardianWeb receives it as null,
                // a missing price as 0, and TipoProduto parsed as an int, with null treated as
                // "0". A non-numeric type throws FormatException and stops the run.
                if (lOrigem == OrigemDomPedro)
                    new DomPedro(pConexao).GravarAbastecimento(a.CodigoProduto, a.DescricaoProduto, a.TipoProduto, a.CnpjPosto, a.DataSituacao, a.Veiculo, a.CpfMotorista,
                        a.BombaCombustivel, a.MarcadorAnterior, a.Marcador, a.IdIntegracao.GetValueOrDefault(), a.DataIntegracao, a.ValorDesconto, a.PrecoLitro, a.QtdeLitros, a.ValorOperacao);
                else
                    new GuardianWeb(pConexao).GravarAbastecimento(a.CodigoProduto, a.DescricaoProduto, a.CnpjPosto, a.DataSituacao, a.Veiculo, a.CpfMotorista, a.FrentistaCodigo,
                        a.BombaCombustivel, a.MarcadorAnterior, a.Marcador, a.IdIntegracao, a.DataIntegracao, a.NumeroCartao, a.PrecoLitro.GetValueOrDefault(), a.QtdeLitros,
                        a.ValorOperacao, int.Parse(a.TipoProduto ?? "0", CultureInfo.InvariantCulture));
            }

            pConexao.Executar("update importacao set dtultimaimportacao = @fim where id = @id",
                new[] { new NpgsqlParameter("fim", lFim), new NpgsqlParameter("id", pIdImportacao) }, c => c.ExecuteNonQuery());
            LogProvider.LogAtual.AddMensagem(string.Format("Importação {0}: {1} abastecimento(s) de {2:yyyy-MM-dd HH:mm:ss} a {3:yyyy-MM-dd HH:mm:ss}.",
                pIdImportacao, lAbastecimentos.Count, lInicio, lFim), TipoMensagemLog.Informacao);
        }
        #endregion

        #region Métodos Privados
        /// <summary>The supplies that the supplier at pUrl lists from pInicio to pFim.</summary>
        private static List<Abastecimento> Consultar(string pUrl, string pUsuario, string pSenha, DateTime pInicio, DateTime pFim)
        {
            using (var lCliente = new WebClient() { Encoding = Encoding.UTF8 })
            {
                if (!string.IsNullOrEmpty(pUsuario))
                    lCliente.Credentials = new NetworkCredential(pUsuario, pSenha);
                // Both bounds are sent in local time with no offset, for example 14:05:09 as
                // "…T14:05:09".
                lCliente.QueryString["dataInicial"] = pInicio.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
                lCliente.QueryString["dataFinal"] = pFim.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
                // A body that deserializes to null yields an empty list, so the run writes nothing
                // and still moves the instant forward.
                return JsonConvert.DeserializeObject<List<Abastecimento>>(lCliente.DownloadString(pUrl)) ?? new List<Abastecimento>();
            }
        }
        #endregion
    }
}
