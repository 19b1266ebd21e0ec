/*
 * Turns a client integration record into the sendClientes payload for Fusion by copying fields one
 * to one, with no query.
 */
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.Fusion;

namespace DrateVio.Virtual.BLL.Fusion
{
    /// <summary>A client of the company as Fusion's sendClientes takes it.</summary>
    public class SendClientes : BaseBLL
    {
        #region Construtores
        public SendClientes(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.Fusion.SendClientes GerarSendClientes(RetornarIntegracaoFusionCliente pRegistro)
        {
            // The record's CnpjCpfCodigo becomes cnpjcpf and RazaoSocial becomes nome, while
            // address, city and UF pass through unchanged.
            return new Types.Fusion.SendClientes() { cnpjcpf = pRegistro.CnpjCpfCodigo, nome = pRegistro.RazaoSocial, endereco = pRegistro.Endereco, cidade = pRegistro.Cidade, uf = pRegistro.Uf };
        }
        #endregion
    }
}
