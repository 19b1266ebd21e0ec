using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The code under which an administrator knows a route of the company (table trajeto_administradorapef).
    /// </summary>
    public class Trajeto_AdministradoraPEF : BaseBLL
    {
        #region Construtores
        public Trajeto_AdministradoraPEF() : base()
        {
        }

        public Trajeto_AdministradoraPEF(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos de instância
        /// <summary>The row of the route for the administrator; an empty one (Trajeto 0) when the route was never sent to it.</summary>
        public Types.Trajeto_AdministradoraPEF GetIdRotaAdministradora(int pGrupo, int pEmpresa, int pTrajeto, int pAdministradoraPEF)
        {
            return this.ConsultarUm<Types.Trajeto_AdministradoraPEF>(
                "select * from trajeto_administradorapef where grupo = @grupo and empresa = @empresa and trajeto = @trajeto and administradorapef = @administradorapef",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("trajeto", pTrajeto), Parametro("administradorapef", pAdministradoraPEF));
        }

        /// <summary>Writes the row; an id of 0 takes the next one.</summary>
        public void Insert(Types.Trajeto_AdministradoraPEF pTrajeto)
        {
            if (pTrajeto.id == 0)
                pTrajeto.id = this.ProximaSequencia("trajeto_administradorapef", "id");
            this.Inserir("trajeto_administradorapef", pTrajeto);
        }

        /// <summary>Writes the row pTrajeto.id.</summary>
        public void Update(Types.Trajeto_AdministradoraPEF pTrajeto)
        {
            this.Atualizar("trajeto_administradorapef", pTrajeto, "id");
        }

        public void Delete(int pId)
        {
            this.Executar("delete from trajeto_administradorapef where id = @id", Parametro("id", pId));
        }

        /// <summary>The next id of the table.</summary>
        public int GeraSequencia()
        {
            return this.ProximaSequencia("trajeto_administradorapef", "id");
        }
        #endregion
    }
}
