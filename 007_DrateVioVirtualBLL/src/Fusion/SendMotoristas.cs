/*
 * Builds the sendMotoristas payload for Fusion from a record of the client integration type, with
 * no database access.
 */
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.Fusion;

namespace DrateVio.Virtual.BLL.Fusion
{
    /// <summary>A driver as Fusion's sendMotoristas takes it.</summary>
    public class SendMotoristas : BaseBLL
    {
        #region Construtores
        public SendMotoristas(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.Fusion.SendMotoristas GerarSendMotoristas(RetornarIntegracaoFusionCliente pRegistro)
        {
            // CnpjCpfCodigo fills cpf and RazaoSocial fills nome, and no other payload field is
            // set.
            return new Types.Fusion.SendMotoristas() { cpf = pRegistro.CnpjCpfCodigo, nome = pRegistro.RazaoSocial };
        }
        #endregion
    }
}
