using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The localities an administrator knows, by state and name (table administradorapef_localidade).</summary>
    public class AdministradoraPEF_Localidade : BaseBLL
    {
        #region Construtores
        public AdministradoraPEF_Localidade(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos de instância
        /// <summary>The stored locality pLocalidade of pUf for the administrator pCodigo; an empty one (HasRow false) when there is none.</summary>
        public Types.AdministradoraPEF_Localidade Select(int pGrupo, int pEmpresa, int pCodigo, string pUf, string pLocalidade)
        {
            return this.ConsultarUm<Types.AdministradoraPEF_Localidade>(
                "select * from administradorapef_localidade where grupo = @grupo and empresa = @empresa and codigo = @codigo and uf = @uf and localidade = @localidade",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("codigo", pCodigo), Parametro("uf", pUf), Parametro("localidade", pLocalidade));
        }

        public void Insert(Types.AdministradoraPEF_Localidade pLocalidade)
        {
            this.Inserir("administradorapef_localidade", pLocalidade);
        }
        #endregion
    }
}
