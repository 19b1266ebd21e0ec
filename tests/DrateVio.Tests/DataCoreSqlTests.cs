/*
 * Calls database functions through the DAL classes over a PelvivioConnection built from the
 * program's connection string, with all rows keyed by group 930100 or plates starting with T930.
 * Each test starts from the same state, because the constructor deletes and reinserts a tractor
 * and trailer, their axle rows and one toll voucher. The voucher test transmits, queries and
 * selects in that order, checking that a later call with nulls leaves stored values alone. The
 * contingency test opens a period, is refused a second one, closes it, then probes instants inside
 * and outside the closed range.
 */
using System;
using DrateVio.Virtual.OpenAccess;
using Xunit;
using TipoProcessamento = DrateVio.Virtual.Types.IntegracaoValePedagio.Enums.TipoProcessamento;

namespace DrateVio.Tests
{
    /// <summary>
    /// The database functions that the 002 classes call, through those classes: a toll voucher's
    /// transmission and select, a branch's contingency period. Group 930100.
    /// </summary>
    [Collection("Programa")]
    public class DataCoreSqlTests
    {
        /// <summary>
        /// A new connection for each test instance, since xUnit builds a fresh instance for every
        /// test.
        /// </summary>
        private readonly PelvivioConnection conexao = new PelvivioConnection("Npgsql", Programa.ConnectionString);

        public DataCoreSqlTests(Programa pPrograma)
        {
            Programa.Sql("delete from valepedagio where grupo = 930100");
            Programa.Sql("delete from documentoeletronicocontingencia where grupo = 930100");
            Programa.Sql("delete from veiculo where placa like 'T930%'");
            Programa.Sql("delete from tipoveiculo_eixo where tipoveiculo like 'T930%'");
            Programa.Sql("insert into veiculo (placa, tipoveiculo) values ('T930A01', 'T930CAV'), ('T930A02', 'T930SR')");
            // The tractor has axle rows 1 and 3 and the trailer two rows of 2. The tests expect 4
            // axles for the pair, so the total is not the sum of these values, which would be 8.
            Programa.Sql("insert into tipoveiculo_eixo values ('T930CAV', 1), ('T930CAV', 3), ('T930SR', 2), ('T930SR', 2)");
            Programa.Sql("insert into valepedagio (grupo, empresa, filial, unidade, diferenciadorsequencia, sequencia, veiculo, carreta1, situacaointerno) " +
                         "values (930100, 1, 1, 1, 1, 1, 'T930A01', 'T930A02', 1)");
        }

        [Fact]
        public void ValePedagioTransmitidoESelecionado()
        {
            var dal = new DrateVio.Virtual.DAL.ValePedagio(conexao);
            // Transmits the voucher keyed 930100/1/1/1/1/1 with trip id V-1. The call succeeds
            // when erro comes back false.
            var lRetorno = dal.ValePedagioProcessarTransmitir(930100, 1, 1, 1, 1, 1, TipoProcessamento.Transmitir, "V-1", new DateTime(2024, 3, 5, 14, 30, 0), "C'1", 4, null, 12.5m, null, null);
            Assert.False(lRetorno.erro);

            // A null keeps what is stored; the axles are those of every plate of the set.
            dal.ValePedagioProcessarTransmitir(930100, 1, 1, 1, 1, 1, TipoProcessamento.Consultar, null, null, null, null, "ok", null, null, null);
            // The select runs after the Consultar call, so it shows what that call kept from the
            // Transmitir call.
            var lVale = dal.SelectValePedagio(930100, 1, 1, 1, 1, 1);
            Assert.False(lVale.Erro);
            Assert.Equal("V-1", lVale.IdViagemAdministradora);
            Assert.Equal(4, lVale.QtdTotalEixos);
            // Two plates, with null and empty for the other slots, give the same 4 as the stored
            // QtdTotalEixos.
            Assert.Equal(4, new DrateVio.Virtual.DAL.Veiculo(conexao).GetQuantidadeEixos("T930A01", "T930A02", null, ""));

            // Sequence 2 has no voucher row, so both transmitting and selecting it are expected to
            // report an error rather than create or return a row.
            Assert.True(dal.ValePedagioProcessarTransmitir(930100, 1, 1, 1, 1, 2, TipoProcessamento.Transmitir, "V-2", null, null, null, null, null, null, null).erro);
            Assert.True(dal.SelectValePedagio(930100, 1, 1, 1, 1, 2).Erro);
        }

        [Fact]
        public void ContingenciaAbertaEEncerrada()
        {
            var dal = new DrateVio.Virtual.DAL.DocumentoEletronicoContingencia(conexao);
            var lInicio = new DateTime(2024, 3, 5, 8, 0, 0);
            // Opens a contingency for branch 1, document type 57, starting at lInicio.
            Assert.False(dal.FncDocumentoEletronicoContingenciaFilialEntrar(930100, 1, 1, 57, null, 5, lInicio, null, null, null, "motivo", null, null, lInicio, 2, null, null, null, "SVRS", false).Erro);
            // A branch already in contingency is refused.
            Assert.True(dal.FncDocumentoEletronicoContingenciaFilialEntrar(930100, 1, 1, 57, null, 5, null, null, null, null, "outro", null, null, null, 2, null, null, null, null, false).Erro);

            // The open period is read back through its dtinicial custom field, which must equal
            // the start that was passed in.
            Assert.Equal(lInicio, dal.SelectContingenciaAberta(930100, 1, 1, 57).GetCustomFieldValue<DateTime>("dtinicial"));
            // Closing at two hours after the start leaves no open period. Select by instant then
            // finds the period at one hour in but not at three, so the closed range ends at the
            // close time.
            Assert.False(dal.FncDocumentoEletronicoContingenciaFilialSair(930100, 1, 1, 57, null, lInicio.AddHours(2), null).GetCustomFieldValue<bool>("erro"));
            Assert.Null(dal.SelectContingenciaAberta(930100, 1, 1, 57));
            Assert.True(dal.Select(930100, 1, 1, 57, lInicio.AddHours(1)).HasRow);
            Assert.False(dal.Select(930100, 1, 1, 57, lInicio.AddHours(3)).HasRow);
        }
    }
}
