using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>As filiais de uma empresa (tabela filial, chave grupo, empresa e codigo).</summary>
    public class Filial : BaseBLL
    {
        #region Construtores
        public Filial(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>A filial; uma nova quando não existe.</summary>
        public Types.Filial Select(int pGrupo, int pEmpresa, int pFilial)
        {
            return this.ConsultarUm<Types.Filial>("select * from filial where grupo = @grupo and empresa = @empresa and codigo = @filial",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial));
        }
        #endregion
    }
}
