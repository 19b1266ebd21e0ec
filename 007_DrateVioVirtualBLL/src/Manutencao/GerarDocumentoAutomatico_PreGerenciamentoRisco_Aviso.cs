/*
 * Stores the manager's alerts on a pre-request, one row per pre-request and alert. Select finds
 * one alert by the pair (pre-request, alert), SelectByPreGerenciamentoRisco lists all of a
 * pre-request's alerts in id order, and DeleteByPreGerenciamentoRisco removes them all at once.
 * New rows take their id from GeraSequencia, which asks ProximaSequencia for the table's id
 * column. All methods run on the connection given to the constructor.
 */
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.Manutencao
{
    /// <summary>
    /// The manager's alerts on a pre-request (table manutencao.gerardocumentoautomatico_pregerenciamentorisco_aviso,
    /// keyed by id): one a pre-request and alert, with the action the alert asked for.
    /// </summary>
    public class GerarDocumentoAutomatico_PreGerenciamentoRisco_Aviso : BaseBLL
    {
        #region Construtores
        public GerarDocumentoAutomatico_PreGerenciamentoRisco_Aviso(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public int GeraSequencia()
        {
            return this.ProximaSequencia("manutencao.gerardocumentoautomatico_pregerenciamentorisco_aviso", "id");
        }

        /// <summary>The alert pIdAlerta of the pre-request pIdPreGerenciamentoRisco; HasRow false when there is none.</summary>
        public Types.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco_Aviso Select(long pIdPreGerenciamentoRisco, long pIdAlerta)
        {
            // Both ids must match: the same alert on another pre-request is a different row.
            return this.ConsultarUm<Types.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco_Aviso>(
                "select * from manutencao.gerardocumentoautomatico_pregerenciamentorisco_aviso where idpregerenciamentorisco = @pre and idgerenciadorariscoalerta = @alerta",
                Parametro("pre", pIdPreGerenciamentoRisco), Parametro("alerta", pIdAlerta));
        }

        public List<Types.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco_Aviso> SelectByPreGerenciamentoRisco(long pIdPreGerenciamentoRisco)
        {
            // Ordering by id returns the alerts in the order their ids were given.
            return this.Consultar<Types.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco_Aviso>(
                "select * from manutencao.gerardocumentoautomatico_pregerenciamentorisco_aviso where idpregerenciamentorisco = @pre order by id", Parametro("pre", pIdPreGerenciamentoRisco));
        }

        public void Insert(Types.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco_Aviso pAviso)
        {
            this.Inserir("manutencao.gerardocumentoautomatico_pregerenciamentorisco_aviso", pAviso);
        }

        public void DeleteByPreGerenciamentoRisco(long pIdPreGerenciamentoRisco)
        {
            // Deletes every alert of the pre-request in one statement; a pre-request with no
            // alerts leaves the table unchanged.
            this.Executar("delete from manutencao.gerardocumentoautomatico_pregerenciamentorisco_aviso where idpregerenciamentorisco = @pre", Parametro("pre", pIdPreGerenciamentoRisco));
        }
        #endregion
    }
}
