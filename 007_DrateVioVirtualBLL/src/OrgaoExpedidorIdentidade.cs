using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The bodies that issue identity cards (table orgaoexpedidoridentidade), by id.</summary>
    public class OrgaoExpedidorIdentidade : BaseBLL
    {
        #region Construtores
        public OrgaoExpedidorIdentidade(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos de instância
        /// <summary>The body pId; an empty one (HasRow false) when there is none.</summary>
        public Types.OrgaoExpedidorIdentidade Select(long pId)
        {
            return this.ConsultarUm<Types.OrgaoExpedidorIdentidade>("select * from orgaoexpedidoridentidade where id = @id", Parametro("id", pId));
        }
        #endregion
    }
}
