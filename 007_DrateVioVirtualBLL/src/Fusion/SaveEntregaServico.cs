/*
 * Maps a delivery integration record to the saveEntregaServico payload sent to Fusion, copying its
 * id and client document field, with no database access.
 */
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.Fusion;

namespace DrateVio.Virtual.BLL.Fusion
{
    /// <summary>A delivery as Fusion's saveEntregaServico takes it.</summary>
    public class SaveEntregaServico : BaseBLL
    {
        #region Construtores
        public SaveEntregaServico(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// Builds a new payload on each call, and only id and cnpjcpfcliente are set.
        /// </summary>
        public Types.Fusion.saveEntregaServico GerarSaveEntregaServico(RetornarIntegracaoFusionEntrega pRegistro)
        {
            return new Types.Fusion.saveEntregaServico() { id = pRegistro.Id, cnpjcpfcliente = pRegistro.CnpjCpfCodigoCliente };
        }
        #endregion
    }
}
