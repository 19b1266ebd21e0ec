using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;

namespace DrateVio.Virtual.BLL.Manutencao
{
    /// <summary>
    /// The risk management pre-requests that a company sends its risk manager ahead of the trip
    /// (table manutencao.gerardocumentoautomatico_pregerenciamentorisco): the manager's number
    /// for it, its vehicles and driver, its answer and its cancellation.
    /// </summary>
    public class GerarDocumentoAutomatico_PreGerenciamentoRisco : BaseBLL
    {
        private const string Tabela = "manutencao.gerardocumentoautomatico_pregerenciamentorisco";

        #region Construtores
        public GerarDocumentoAutomatico_PreGerenciamentoRisco(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The pre-request pId; a new one (id 0) when there is none.</summary>
        public Types.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco Select(long pId)
        {
            return this.ConsultarUm<Types.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco>("select * from " + Tabela + " where id = @id", Parametro("id", pId));
        }

        public void Update(Types.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco pPreGerenciamentoRisco)
        {
            this.Atualizar(Tabela, pPreGerenciamentoRisco, "id");
        }

        /// <summary>The pre-request pID with its vehicles and driver, to send it; Erro when there is none.</summary>
        public PreGerenciamentoRiscoSelectRetorno SelectPreGerenciamentoRisco(long pID)
        {
            List<PreGerenciamentoRiscoSelectRetorno> lLista = this.Consultar<PreGerenciamentoRiscoSelectRetorno>(
                "select id, grupo, empresa, idgerenciadorarisco, veiculo, carreta1, carreta2, carreta3, motorista, codigousuario, numeropregerenciamentorisco from " + Tabela + " where id = @id",
                Parametro("id", pID));
            if (lLista.Count > 0)
                return lLista[0];
            return new PreGerenciamentoRiscoSelectRetorno { Erro = true, ID = pID, Mensagem = string.Format("Pré-gerenciamento de risco {0} não encontrado.", pID) };
        }

        /// <summary>The pre-requests of the manager for the tractor pVeiculo, but the one the request pSequenciaGR used.</summary>
        public List<Types.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco> SelectByGerenciadoraRisco(int pIdGerenciadoraRisco, string pVeiculo, long pSequenciaGR)
        {
            return this.Consultar<Types.Manutencao.GerarDocumentoAutomatico_PreGerenciamentoRisco>(
                "select * from " + Tabela + " where idgerenciadorarisco = @idgerenciadorarisco and veiculo = @veiculo and coalesce(sequenciagrutilizado, 0) <> @sequencia order by id",
                Parametro("idgerenciadorarisco", pIdGerenciadoraRisco), Parametro("veiculo", pVeiculo), Parametro("sequencia", pSequenciaGR));
        }
        #endregion
    }
}
