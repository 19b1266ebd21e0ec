// STAND-IN (stubs/): the SQL generator of the EF6 provider stand-in (see NpgsqlServices.cs).
// Turns EF's command trees into PostgreSQL text on an NpgsqlCommand: SELECT (scan, filter,
// order by, limit, projection), INSERT, UPDATE and DELETE of a row. Constants become parameters.
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Linq;

namespace Npgsql
{
    /// <summary>
    /// Turns EF6 command trees into PostgreSQL text, folding query operators into SELECT statements
    /// and turning constants into parameters. It handles only scans, filters, sorts, limits,
    /// projections, comparisons, AND/OR/NOT, IS NULL, CASE, parameters and constants, and
    /// single-row INSERT, UPDATE and DELETE. The real EntityFramework6.Npgsql generator also
    /// translates joins, grouping, functions, arithmetic, casts, LIKE, skip and set operations.
    /// </summary>
    public class NpgsqlSqlGerador : DbExpressionVisitor<string>
    {
        #region Classe Selecao

        /// <summary>
        /// One SELECT being built. A filter, sort, limit or projection joins the SELECT below it
        /// while that keeps the meaning; otherwise the SELECT below becomes a subquery.
        /// </summary>
        private class Selecao
        {
            public string De, Alias, Colunas, Onde, Ordem, Limite;

            public override string ToString()
            {
                return "SELECT " + (Colunas ?? "*") + " FROM " + De + " AS " + Alias +
                       (Onde == null ? "" : " WHERE " + Onde) +
                       (Ordem == null ? "" : " ORDER BY " + Ordem) +
                       (Limite == null ? "" : " LIMIT " + Limite);
            }
        }

        #endregion

        #region Campos de Classe

        private readonly NpgsqlCommand comando;

        /// <summary>The SQL alias of each variable of the tree.</summary>
        private readonly Dictionary<string, string> aliases = new Dictionary<string, string>();

        #endregion

        #region Construtores

        public NpgsqlSqlGerador(NpgsqlCommand pComando)
        {
            comando = pComando;
        }

        #endregion

        #region Comandos

        public void Gerar(DbCommandTree pArvore)
        {
            foreach (KeyValuePair<string, TypeUsage> vParametro in pArvore.Parameters)
                comando.Parameters.Add(new NpgsqlParameter { ParameterName = vParametro.Key });

            if (pArvore is DbQueryCommandTree lConsulta)
                comando.CommandText = lConsulta.Query.Accept(this);
            else if (pArvore is DbInsertCommandTree lInsercao)
            {
                string lTabela = Alvo(lInsercao.Target);
                List<DbSetClause> lCampos = lInsercao.SetClauses.Cast<DbSetClause>().ToList();
                comando.CommandText = "INSERT INTO " + lTabela +
                    " (" + string.Join(", ", lCampos.Select(c => Nome(((DbPropertyExpression)c.Property).Property.Name))) + ")" +
                    " VALUES (" + string.Join(", ", lCampos.Select(c => c.Value.Accept(this))) + ")";
            }
            else if (pArvore is DbUpdateCommandTree lAtualizacao)
            {
                string lTabela = Alvo(lAtualizacao.Target);
                comando.CommandText = "UPDATE " + lTabela + " SET " +
                    string.Join(", ", lAtualizacao.SetClauses.Cast<DbSetClause>()
                        .Select(c => Nome(((DbPropertyExpression)c.Property).Property.Name) + " = " + c.Value.Accept(this))) +
                    " WHERE " + lAtualizacao.Predicate.Accept(this);
            }
            else if (pArvore is DbDeleteCommandTree lExclusao)
                comando.CommandText = "DELETE FROM " + Alvo(lExclusao.Target) + " WHERE " + lExclusao.Predicate.Accept(this);
            else
                throw new NotSupportedException("Comando não previsto: " + pArvore.CommandTreeKind);
        }

        /// <summary>The table of a modification, with the alias its predicate uses.</summary>
        private string Alvo(DbExpressionBinding pLigacao)
        {
            aliases[pLigacao.VariableName] = Nome(pLigacao.VariableName);
            return Tabela(((DbScanExpression)pLigacao.Expression).Target) + " AS " + Nome(pLigacao.VariableName);
        }

        #endregion

        #region Consultas

        private Selecao Relacao(DbExpression pExpressao)
        {
            switch (pExpressao.ExpressionKind)
            {
                case DbExpressionKind.Scan:
                    return new Selecao { De = Tabela(((DbScanExpression)pExpressao).Target) };

                case DbExpressionKind.Filter:
                    DbFilterExpression lFiltro = (DbFilterExpression)pExpressao;
                    Selecao lFiltrada = Entrada(lFiltro.Input, s => s.Colunas == null && s.Limite == null);
                    string lCondicao = lFiltro.Predicate.Accept(this);
                    lFiltrada.Onde = lFiltrada.Onde == null ? lCondicao : "(" + lFiltrada.Onde + ") AND (" + lCondicao + ")";
                    return lFiltrada;

                case DbExpressionKind.Sort:
                    DbSortExpression lOrdem = (DbSortExpression)pExpressao;
                    Selecao lOrdenada = Entrada(lOrdem.Input, s => s.Colunas == null && s.Limite == null);
                    lOrdenada.Ordem = string.Join(", ", lOrdem.SortOrder.Select(o => o.Expression.Accept(this) + (o.Ascending ? " ASC" : " DESC")));
                    return lOrdenada;

                case DbExpressionKind.Limit:
                    DbLimitExpression lLimite = (DbLimitExpression)pExpressao;
                    Selecao lLimitada = Relacao(lLimite.Argument);
                    if (lLimitada.Alias == null)
                        lLimitada.Alias = Nome("Limit" + aliases.Count);
                    if (lLimitada.Limite != null)
                        lLimitada = new Selecao { De = "(" + lLimitada + ")", Alias = Nome("Limit" + aliases.Count) };
                    lLimitada.Limite = lLimite.Limit.Accept(this);
                    return lLimitada;

                case DbExpressionKind.Project:
                    DbProjectExpression lProjecao = (DbProjectExpression)pExpressao;
                    Selecao lProjetada = Entrada(lProjecao.Input, s => s.Colunas == null);
                    if (lProjecao.Projection is DbNewInstanceExpression lLinha && lLinha.ResultType.EdmType is RowType lTipo)
                        lProjetada.Colunas = string.Join(", ", lLinha.Arguments.Select((a, i) => a.Accept(this) + " AS " + Nome(lTipo.Properties[i].Name)));
                    else
                        lProjetada.Colunas = lProjecao.Projection.Accept(this);
                    return lProjetada;
            }
            throw new NotSupportedException("Consulta não prevista: " + pExpressao.ExpressionKind);
        }

        /// <summary>
        /// The SELECT of a binding's input: joined when pJuntar allows, else wrapped as a
        /// subquery under the binding's variable name.
        /// </summary>
        private Selecao Entrada(DbExpressionBinding pLigacao, Func<Selecao, bool> pJuntar)
        {
            Selecao lSelecao = Relacao(pLigacao.Expression);
            if (lSelecao.Alias == null)
                lSelecao.Alias = Nome(pLigacao.VariableName);
            else if (!pJuntar(lSelecao))
                lSelecao = new Selecao { De = "(" + lSelecao + ")", Alias = Nome(pLigacao.VariableName) };
            aliases[pLigacao.VariableName] = lSelecao.Alias;
            return lSelecao;
        }

        private static string Tabela(EntitySetBase pConjunto)
        {
            EntitySet lConjunto = (EntitySet)pConjunto;
            return (string.IsNullOrEmpty(lConjunto.Schema) ? "" : Nome(lConjunto.Schema) + ".") + Nome(lConjunto.Table ?? lConjunto.Name);
        }

        private static string Nome(string pNome)
        {
            return "\"" + pNome.Replace("\"", "\"\"") + "\"";
        }

        #endregion

        #region Expressões

        public override string Visit(DbScanExpression e) => Relacao(e).ToString();
        public override string Visit(DbFilterExpression e) => Relacao(e).ToString();
        public override string Visit(DbSortExpression e) => Relacao(e).ToString();
        public override string Visit(DbLimitExpression e) => Relacao(e).ToString();
        public override string Visit(DbProjectExpression e) => Relacao(e).ToString();

        public override string Visit(DbPropertyExpression e)
        {
            return aliases[((DbVariableReferenceExpression)e.Instance).VariableName] + "." + Nome(e.Property.Name);
        }

        public override string Visit(DbComparisonExpression e)
        {
            string lOperador;
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Equals: lOperador = " = "; break;
                case DbExpressionKind.NotEquals: lOperador = " <> "; break;
                case DbExpressionKind.LessThan: lOperador = " < "; break;
                case DbExpressionKind.LessThanOrEquals: lOperador = " <= "; break;
                case DbExpressionKind.GreaterThan: lOperador = " > "; break;
                default: lOperador = " >= "; break;
            }
            return "(" + e.Left.Accept(this) + lOperador + e.Right.Accept(this) + ")";
        }

        public override string Visit(DbAndExpression e) => "(" + e.Left.Accept(this) + " AND " + e.Right.Accept(this) + ")";
        public override string Visit(DbOrExpression e) => "(" + e.Left.Accept(this) + " OR " + e.Right.Accept(this) + ")";
        public override string Visit(DbNotExpression e) => "(NOT " + e.Argument.Accept(this) + ")";
        public override string Visit(DbIsNullExpression e) => "(" + e.Argument.Accept(this) + " IS NULL)";
        public override string Visit(DbNullExpression e) => "NULL";
        public override string Visit(DbParameterReferenceExpression e) => "@" + e.ParameterName;
        public override string Visit(DbCaseExpression e) => "(CASE" + string.Concat(e.When.Select((w, i) => " WHEN " + w.Accept(this) + " THEN " + e.Then[i].Accept(this))) + " ELSE " + e.Else.Accept(this) + " END)";

        public override string Visit(DbConstantExpression e)
        {
            string lNome = "pc" + comando.Parameters.Count;
            comando.Parameters.AddWithValue(lNome, e.Value);
            return "@" + lNome;
        }

        #endregion

        #region Expressões não previstas

        private static NotSupportedException NaoPrevista(DbExpression e) => new NotSupportedException("Expressão não prevista: " + e.ExpressionKind);

        /// <summary>
        /// Every expression kind from here on throws NotSupportedException, so a LINQ query that
        /// uses joins, grouping, functions, arithmetic, casts, Skip, LIKE, Distinct or set
        /// operations fails when its command is built; the real provider translates these.
        /// </summary>
        public override string Visit(DbExpression e) => throw NaoPrevista(e);
        public override string Visit(DbApplyExpression e) => throw NaoPrevista(e);
        public override string Visit(DbArithmeticExpression e) => throw NaoPrevista(e);
        public override string Visit(DbCastExpression e) => throw NaoPrevista(e);
        public override string Visit(DbCrossJoinExpression e) => throw NaoPrevista(e);
        public override string Visit(DbDerefExpression e) => throw NaoPrevista(e);
        public override string Visit(DbDistinctExpression e) => throw NaoPrevista(e);
        public override string Visit(DbElementExpression e) => throw NaoPrevista(e);
        public override string Visit(DbExceptExpression e) => throw NaoPrevista(e);
        public override string Visit(DbFunctionExpression e) => throw NaoPrevista(e);
        public override string Visit(DbEntityRefExpression e) => throw NaoPrevista(e);
        public override string Visit(DbRefKeyExpression e) => throw NaoPrevista(e);
        public override string Visit(DbGroupByExpression e) => throw NaoPrevista(e);
        public override string Visit(DbIntersectExpression e) => throw NaoPrevista(e);
        public override string Visit(DbIsEmptyExpression e) => throw NaoPrevista(e);
        public override string Visit(DbIsOfExpression e) => throw NaoPrevista(e);
        public override string Visit(DbJoinExpression e) => throw NaoPrevista(e);
        public override string Visit(DbLikeExpression e) => throw NaoPrevista(e);
        public override string Visit(DbNewInstanceExpression e) => throw NaoPrevista(e);
        public override string Visit(DbOfTypeExpression e) => throw NaoPrevista(e);
        public override string Visit(DbQuantifierExpression e) => throw NaoPrevista(e);
        public override string Visit(DbRefExpression e) => throw NaoPrevista(e);
        public override string Visit(DbRelationshipNavigationExpression e) => throw NaoPrevista(e);
        public override string Visit(DbSkipExpression e) => throw NaoPrevista(e);
        public override string Visit(DbTreatExpression e) => throw NaoPrevista(e);
        public override string Visit(DbUnionAllExpression e) => throw NaoPrevista(e);
        public override string Visit(DbVariableReferenceExpression e) => throw NaoPrevista(e);

        #endregion
    }
}
