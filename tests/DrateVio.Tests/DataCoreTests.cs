/*
 * Checks the Reinf R4000 exemption DAL against real rows over a PelvivioConnection, including
 * reads into the Types object and partial selects with partial updates. It also covers WHERE
 * strings from WhereCollection and Where.Format, behaviour on a missing id, and undoing work on
 * the connection's transaction. The constructor deletes ids 930001 to 930099 and inserts two rows
 * sharing idpagamento 930050. One row holds a quoted name and a date; the other holds a null date.
 * Because this runs before every test, changes made by one test do not reach the next.
 */
using System.Collections.Generic;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.OpenAccess;
using Xunit;
using Isento = DrateVio.Virtual.Types.Ixlanor.Reinf_Declaracao_R4000_Isento;

namespace DrateVio.Tests
{
    /// <summary>
    /// The data core over the program's PostgreSQL: a Types object mapped from its row and back,
    /// the WHERE that ComandoSql writes, a missing row, a transaction undone. Keys 930001-930099.
    /// </summary>
    [Collection("Programa")]
    public class DataCoreTests
    {
        private readonly PelvivioConnection conexao = new PelvivioConnection("Npgsql", Programa.ConnectionString);
        private readonly DrateVio.Virtual.DAL.Reinf.Reinf_Declaracao_R4000_Isento dal;

        public DataCoreTests(Programa pPrograma)
        {
            dal = new DrateVio.Virtual.DAL.Reinf.Reinf_Declaracao_R4000_Isento(conexao);
            Programa.Sql("delete from ixlanor.reinf_declaracao_r4000_isento where id between 930001 and 930099");
            // The doubled quote is SQL escaping for a single apostrophe, which the reads must
            // return as O'Brien.
            Programa.Sql("insert into ixlanor.reinf_declaracao_r4000_isento (id, idpagamento, tpisencao, vlrisento, descrendimento, dtlaudo) values " +
                         "(930001, 930050, 2, 10.25, 'O''Brien', '2024-03-05'), (930002, 930050, 3, 7.5, 'outro', null)");
        }

        [Fact]
        public void LinhaParaTipoEVolta()
        {
            // A full select maps each column to its property, including the int8 id into a long
            // and the date column into a DateTime.
            Isento lLido = dal.Select(930001);
            Assert.True(lLido.HasRow);
            Assert.Equal(930050L, lLido.idPagamento);
            Assert.Equal(10.25m, lLido.vlrIsento);
            Assert.Equal("O'Brien", lLido.Descrendimento);
            Assert.Equal(new System.DateTime(2024, 3, 5), lLido.Dtlaudo);

            // Only the columns asked for are loaded, and Update writes only what was changed.
            Isento lParcial = dal.Select(930001, "id", "vlrisento");
            Assert.Null(lParcial.Descrendimento);
            lParcial.vlrIsento = 99.5m;
            dal.Update(lParcial);

            Isento lGravado = dal.Select(930001);
            Assert.Equal(99.5m, lGravado.vlrIsento);
            Assert.Equal("O'Brien", lGravado.Descrendimento);
            Assert.Equal(2, lGravado.TPISencao);
        }

        [Fact]
        public void ValorEspecialGravadoComAHoraDoBanco()
        {
            Isento lLido = dal.Select(930002);
            // Marks dtlaudo, which is null in this row, to take the database's current time on
            // Update instead of a value from the object.
            lLido.AddSpecialValues("dtlaudo", DrateVio.Virtual.Types.Enums.BancoDados.SpecialValues.DtHrAtual);
            dal.Update(lLido);
            // Only the date part is compared with the client's today.
            Assert.Equal(System.DateTime.Today, dal.Select(930002).Dtlaudo.Value.Date);
        }

        [Fact]
        public void WhereDoComandoSql()
        {
            var lWhere = new WhereCollection();
            // The value holds an apostrophe, so the generated text must quote it for the query to
            // match row 930001. The second condition is joined with AND.
            lWhere.Add("descrendimento", "varchar", OperadorRelacional.Igual, "O'Brien");
            lWhere.Add("idpagamento", "int8", OperadorRelacional.Igual, 930050L, OperadorLogico.AND);
            List<Isento> lPorTexto = dal.Select<List<Isento>>(lWhere.ToString());
            Assert.Equal(new[] { 930001L }, lPorTexto.ConvertAll(i => i.id));

            // A null value compares with IS NULL.
            lWhere.Clear();
            lWhere.Add("idpagamento", "int8", OperadorRelacional.Igual, 930050L);
            // Of the two rows with idpagamento 930050, only 930002 has a null dtlaudo, so it alone
            // matches.
            lWhere.Add("dtlaudo", "date", OperadorRelacional.Igual, null, OperadorLogico.AND);
            Assert.Equal(new[] { 930002L }, dal.Select<List<Isento>>(lWhere.ToString()).ConvertAll(i => i.id));

            // SelectByPagamento returns both fixture rows.
            Assert.Equal(2, dal.SelectByPagamento(930050).Count);
        }

        [Fact]
        public void LinhaAusente()
        {
            // A missing id yields an object, not null, with HasRow false and default field values.
            // List selects return empty, and ExecuteScalar returns null when no row comes back.
            Isento lAusente = dal.Select(930099);
            Assert.False(lAusente.HasRow);
            Assert.Equal(new Isento().id, lAusente.id);
            Assert.Null(lAusente.Descrendimento);
            Assert.Empty(dal.SelectByPagamento(930099));
            Assert.Null(dal.ExecuteScalar("select id from ixlanor.reinf_declaracao_r4000_isento where id = 930099"));
        }

        [Fact]
        public void TransacaoDesfeita()
        {
            // The delete and the check both run on this test's connection inside its transaction.
            // The row is gone there, and after rollback it is back with its text and no
            // transaction open.
            conexao.BeginTransaction();
            dal.ExecuteNonQuery("delete from ixlanor.reinf_declaracao_r4000_isento where id = 930002");
            Assert.Empty(dal.Select<List<Isento>>(Where.Format("id", "int8", OperadorRelacional.Igual, 930002L)));
            conexao.RollbackTransaction();

            Assert.False(conexao.InTransaction);
            Assert.Equal("outro", dal.Select(930002).Descrendimento);
        }
    }
}
