using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The category an administrator gives to the system's vehicle categories (administradorapef_categoriaveiculo).</summary>
    public class AdministradoraPEF_CategoriaVeiculo : BaseBLL
    {
        #region Construtores
        public AdministradoraPEF_CategoriaVeiculo(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos de instância
        /// <summary>The administrator's category for the system's category pCategoria; HasRow false when it has none.</summary>
        public Types.AdministradoraPEF_CategoriaVeiculo Select(int pAdministradoraPEF, string pCategoria)
        {
            return this.ConsultarUm<Types.AdministradoraPEF_CategoriaVeiculo>(
                "select * from administradorapef_categoriaveiculo where idadministradorapef = @administradora and categoria = @categoria",
                Parametro("administradora", pAdministradoraPEF), Parametro("categoria", pCategoria));
        }
        #endregion
    }
}
