/*
 * Reads rows of the ixlanor Reinf_Declaracao_R4000_Processos table, either one row by its long id
 * or all rows tied to one payment through idpagamento. Each query is a single equality condition
 * built by ComandoSql.Where.Format and passed to the inherited generic Select. That Select returns
 * one object or a list, depending on its type argument. Each shorter overload calls its
 * counterpart with a null field list, which takes the all-columns path.
 */
namespace DrateVio.Virtual.DAL.Reinf
{
    using DrateVio.Virtual.Types;
    using DrateVio.Virtual.OpenAccess;
    using System.Text;
    using System.Data.Common;
    using Npgsql;
    using System.Collections.Generic;

    using DrateVio.Virtual.DAL;
    using DrateVio.Virtual.DAL.Util;
    using DrateVio.Virtual.DAL.ComandoSql;
    using DrateVio.Virtual.DAL.ComandoSql.Pesquisa;
    using reinf = DrateVio.Virtual.Types.Ixlanor;
    using util = DrateVio.Virtual.Util;

    /// <summary>
    /// Fábrica de acesso a dados da classe Reinf_Declaracao_R4000_Processos
    /// </summary>
    public class Reinf_Declaracao_R4000_Processos : BaseDALFactory
    {
        /// <summary>
        /// Schema and Tabela are set before any other method of the instance can run.
        /// </summary>
        public Reinf_Declaracao_R4000_Processos(PelvivioConnection pConexao)
            : base(pConexao)
        {
            Schema = "ixlanor";
            Tabela = "Reinf_Declaracao_R4000_Processos";
        }

        /// <summary>
        /// Seleciona um objeto Ixlanor.Reinf_Declaracao_R4000_Processos carregando os campos passados por parâmetro na chave primária informada
        /// </summary>
        /// <param name="pid">Parâmetro de chave primária</param>
        public reinf.Reinf_Declaracao_R4000_Processos Select(long pid, params string[] pCamposCarregar)
        {
            StringBuilder lSQL = new StringBuilder();

            // id is compared as int8, matching the long key. A null or empty field list takes the
            // path that loads all columns.
            lSQL.AppendLine(ComandoSql.Where.Format("id", "int8", OperadorRelacional.Igual, pid));

            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
                return Select<reinf.Reinf_Declaracao_R4000_Processos>(lSQL.ToString(), pCamposCarregar);

            return Select<reinf.Reinf_Declaracao_R4000_Processos>(lSQL.ToString());
        }

        /// <summary>
        /// Seleciona um objeto Ixlanor.Reinf_Declaracao_R4000_Processos carregando todos os campos na chave primária informada
        /// </summary>
        /// <param name="pid">Parâmetro de chave primária</param>
        public reinf.Reinf_Declaracao_R4000_Processos Select(long pid)
        {
            return Select(pid, (string[])null);
        }


        /// <summary>
        /// The list type argument makes the base Select return every row with this idpagamento
        /// instead of a single object.
        /// </summary>
        public List<reinf.Reinf_Declaracao_R4000_Processos> SelectByPagamento(long pIDPagamento, params string[] pCamposCarregar)
        {
            StringBuilder lSQL = new StringBuilder();
            lSQL.AppendLine(ComandoSql.Where.Format("idpagamento", "int8", OperadorRelacional.Igual, pIDPagamento));
            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
                return Select<List<reinf.Reinf_Declaracao_R4000_Processos>>(lSQL.ToString(), pCamposCarregar);
            return Select<List<reinf.Reinf_Declaracao_R4000_Processos>>(lSQL.ToString());
        }

        public List<reinf.Reinf_Declaracao_R4000_Processos> SelectByPagamento(long pIDPagamento)
        {
            // A plain null binds as the whole params array, not as one null element, so the
            // all-columns branch runs.
            return SelectByPagamento(pIDPagamento, null);
        }
    }
}
