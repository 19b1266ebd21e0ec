/*
 * Builds the sendVeiculos payload for Fusion from a vehicle integration record, without touching
 * the database.
 */
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.Fusion;

namespace DrateVio.Virtual.BLL.Fusion
{
    /// <summary>A vehicle as Fusion's sendVeiculos takes it.</summary>
    public class SendVeiculos : BaseBLL
    {
        #region Construtores
        public SendVeiculos(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.Fusion.SendVeiculos GerarSendVeiculos(RetornarIntegracaoFusionVeiculo pRegistro)
        {
            // Only the plate is carried over, so every other payload field keeps its default.
            return new Types.Fusion.SendVeiculos() { placa = pRegistro.Placa };
        }
        #endregion
    }
}
