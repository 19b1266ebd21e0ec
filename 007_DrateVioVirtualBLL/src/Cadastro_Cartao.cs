using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The cards a registration holds at the payment administrators (cadastro_cartao).</summary>
    public class Cadastro_Cartao : BaseBLL
    {
        #region Construtores
        public Cadastro_Cartao(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos de instância
        /// <summary>The registration's cards, of every administrator.</summary>
        public List<Types.Cadastro_Cartao> Select(string pCnpjCpfCodigo)
        {
            return this.Consultar<Types.Cadastro_Cartao>("select * from cadastro_cartao where cnpjcpfcodigo = @codigo order by numero",
                Parametro("codigo", pCnpjCpfCodigo));
        }
        #endregion
    }
}
