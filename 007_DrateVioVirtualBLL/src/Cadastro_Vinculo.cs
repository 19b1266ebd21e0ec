using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The links of a registration with the company, one a kind (table cadastro_vinculo; 3 is the driver's).</summary>
    public class Cadastro_Vinculo : BaseBLL
    {
        #region Construtores
        public Cadastro_Vinculo(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos de instância
        /// <summary>The link pVinculo of the registration pCnpjCpfCodigo; an empty one (HasRow false) when it has none.</summary>
        public Types.Cadastro_Vinculo Select(int pGrupo, int pEmpresa, string pCnpjCpfCodigo, int pVinculo)
        {
            return this.ConsultarUm<Types.Cadastro_Vinculo>(
                "select * from cadastro_vinculo where grupo = @grupo and empresa = @empresa and cnpjcpfcodigo = @codigo and vinculo = @vinculo",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("codigo", pCnpjCpfCodigo), Parametro("vinculo", pVinculo));
        }
        #endregion
    }
}
