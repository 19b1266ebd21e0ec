/*
 * Replaces the operations stored for one group, company and administrator with the list given.
 * Every existing row for that key is deleted, then each code/description pair is inserted with the
 * database's current time. Rows of other companies or administrators are not touched.
 */
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.PEF
{
    /// <summary>The operations (kinds of freight contract) an administrator allows the company, as imported from it (administradorapef_operacao).</summary>
    public class AdministradoraPEF_Operacao : BaseBLL
    {
        #region Construtores
        private AdministradoraPEF_Operacao(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos estáticos
        /// <summary>The company's operations of the administrator become pOperacoes (code, description).</summary>
        public static void Substituir(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pAdministradoraPEF, List<KeyValuePair<string, string>> pOperacoes)
        {
            using (var lOperacao = new AdministradoraPEF_Operacao(pConexao))
            {
                // The delete runs first, so codes missing from the new list disappear. An empty
                // list leaves the company with no operations for this administrator.
                lOperacao.Executar("delete from administradorapef_operacao where grupo = @grupo and empresa = @empresa and idadministradorapef = @administradora",
                    Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("administradora", pAdministradoraPEF));
                // A null list throws here, after the delete has already run. Each pair becomes its
                // own row, in list order.
                foreach (KeyValuePair<string, string> lItem in pOperacoes)
                    lOperacao.Executar(
                        "insert into administradorapef_operacao (grupo, empresa, idadministradorapef, codigo, descricao, dtinc) values (@grupo, @empresa, @administradora, @codigo, @descricao, now())",
                        Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("administradora", pAdministradoraPEF),
                        Parametro("codigo", lItem.Key), Parametro("descricao", lItem.Value));
            }
        }
        #endregion
    }
}
