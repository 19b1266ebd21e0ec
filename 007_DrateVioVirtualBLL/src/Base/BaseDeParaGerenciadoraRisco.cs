using System;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using Npgsql;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// Base of the tables that hold a risk manager's own list (products, routes, colours…) as it
    /// was imported from its web service: one row a code of that manager (idgerenciadorarisco),
    /// keyed by a number of our own (id). An import looks a code up, then inserts it under the
    /// next id when it is new (id 0) or updates it.
    /// </summary>
    public abstract class BaseDeParaGerenciadoraRisco<T> : BaseBLL where T : new()
    {
        #region Campos
        private readonly string tabela;
        private readonly string[] colunasCodigo;
        #endregion

        #region Construtores
        /// <param name="pColunasCodigo">The columns that make the manager's code, in the order SelectByPkGerenciadora takes them.</param>
        protected BaseDeParaGerenciadoraRisco(PelvivioConnection pConexao, string pTabela, params string[] pColunasCodigo)
            : base(pConexao)
        {
            this.tabela = pTabela;
            this.colunasCodigo = pColunasCodigo;
        }
        #endregion

        #region Métodos Públicos
        public int GeraSequencia()
        {
            return this.ProximaSequencia(this.tabela, "id");
        }

        public void Insert(T pObjeto)
        {
            this.Inserir(this.tabela, pObjeto);
        }

        public void Update(T pObjeto)
        {
            this.Atualizar(this.tabela, pObjeto, "id");
        }
        #endregion

        #region Métodos Protegidos
        /// <summary>
        /// The row of pIdGerenciadoraRisco whose code columns hold pCodigos (compared as text);
        /// a new T (id 0) when there is none.
        /// </summary>
        protected T SelecionarPorCodigo(int pIdGerenciadoraRisco, params object[] pCodigos)
        {
            var lParametros = pCodigos.Select((c, i) => Parametro("c" + i, Convert.ToString(c))).ToList();
            lParametros.Add(Parametro("idgerenciadorarisco", pIdGerenciadoraRisco));
            string lWhere = string.Join(" and ", this.colunasCodigo.Select((c, i) => c + "::text = @c" + i));
            return this.ConsultarUm<T>(string.Format("select * from {0} where idgerenciadorarisco = @idgerenciadorarisco and {1} order by id", this.tabela, lWhere), lParametros.ToArray());
        }
        #endregion
    }
}
