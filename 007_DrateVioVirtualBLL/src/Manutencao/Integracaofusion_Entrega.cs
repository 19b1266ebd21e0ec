using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.Fusion;

namespace DrateVio.Virtual.BLL.Manutencao
{
    /// <summary>
    /// The deliveries to send to Fusion (table manutencao.integracaofusion_entrega, keyed by id),
    /// and the client, driver and vehicle records sent with them (cadastro, veiculo).
    /// </summary>
    public class Integracaofusion_Entrega : BaseBLL
    {
        private const string Tabela = "manutencao.integracaofusion_entrega";

        #region Construtores
        public Integracaofusion_Entrega(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.Manutencao.Integracaofusion_Entrega Select(long pID)
        {
            return this.ConsultarUm<Types.Manutencao.Integracaofusion_Entrega>("select id, situacaointegracao, descricaorespostaws, dtenviows, dtalt from " + Tabela + " where id = @id", Parametro("id", pID));
        }

        public void Update(Types.Manutencao.Integracaofusion_Entrega pEntrega)
        {
            this.Atualizar(Tabela, pEntrega, "id");
        }

        /// <summary>The delivery pID with its company, situation and client; Erro when there is none.</summary>
        public RetornarIntegracaoFusionEntrega SelectIntegracaoFusionEntrega(long pID)
        {
            var lLista = this.Consultar<RetornarIntegracaoFusionEntrega>("select id, grupo, empresa, situacaointegracao, cnpjcpfcodigocliente from " + Tabela + " where id = @id", Parametro("id", pID));
            return lLista.Count > 0 ? lLista[0] : new RetornarIntegracaoFusionEntrega() { Erro = true, Mensagem = string.Format("Processo Abortado! Entrega de ID {0} não encontrada.", pID) };
        }

        /// <summary>The client (or driver) pCnpjCpfCodigo from cadastro; Erro when there is none.</summary>
        public RetornarIntegracaoFusionCliente SelectIntegracaoFusionCliente(int pGrupo, int pEmpresa, string pCnpjCpfCodigo)
        {
            var lLista = this.Consultar<RetornarIntegracaoFusionCliente>("select codigo as cnpjcpfcodigo, razaosocial, endereco, cidade, uf from cadastro where codigo = @codigo", Parametro("codigo", pCnpjCpfCodigo));
            return lLista.Count > 0 ? lLista[0] : new RetornarIntegracaoFusionCliente() { Erro = true, Mensagem = string.Format("Processo Abortado! Cadastro {0} não encontrado.", pCnpjCpfCodigo) };
        }

        /// <summary>The vehicle pPlaca from veiculo; Erro when there is none.</summary>
        public RetornarIntegracaoFusionVeiculo SelectIntegracaoFusionVeiculo(int pGrupo, int pEmpresa, string pPlaca)
        {
            var lLista = this.Consultar<RetornarIntegracaoFusionVeiculo>("select placa from veiculo where placa = @placa", Parametro("placa", pPlaca));
            return lLista.Count > 0 ? lLista[0] : new RetornarIntegracaoFusionVeiculo() { Erro = true, Mensagem = string.Format("Processo Abortado! Veículo {0} não encontrado.", pPlaca) };
        }
        #endregion
    }
}
