using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// The web-service addresses of a tax authority (empresa) for a service of electronic
    /// documents in a state, by layout version (public.estado_parametrodocumentoeletronico).
    /// </summary>
    public class Estado_ParametroDocumentoEletronico : BaseDALFactory
    {
        #region Construtores
        public Estado_ParametroDocumentoEletronico(PelvivioConnection pConexao)
            : base(pConexao)
        {
            this.Schema = "public";
            this.Tabela = "estado_parametrodocumentoeletronico";
        }
        #endregion

        #region Select
        /// <summary>
        /// The addresses of the service in the state for the layout version pVersaoLayout, or for
        /// the latest version when none is given; null when there are none.
        /// </summary>
        public Types.Estado_ParametroDocumentoEletronico Select(string pPais, string pUf, int pEmpresa, int pServicoDocumentoEletronico, string pVersaoLayout = null)
        {
            var vClausula = new ComandoSql.WhereCollection();
            vClausula.Add("pais", "varchar", ComandoSql.OperadorRelacional.Igual, pPais);
            vClausula.Add("uf", "varchar", ComandoSql.OperadorRelacional.Igual, pUf, ComandoSql.OperadorLogico.AND);
            vClausula.Add("empresa", "int", ComandoSql.OperadorRelacional.Igual, pEmpresa, ComandoSql.OperadorLogico.AND);
            vClausula.Add("servicodocumentoeletronico", "int", ComandoSql.OperadorRelacional.Igual, pServicoDocumentoEletronico, ComandoSql.OperadorLogico.AND);
            if (!string.IsNullOrEmpty(pVersaoLayout))
                vClausula.Add("versaolayout", "varchar", ComandoSql.OperadorRelacional.Igual, pVersaoLayout, ComandoSql.OperadorLogico.AND);

            string vSql = "SELECT * FROM estado_parametrodocumentoeletronico WHERE " + vClausula.ToString() + " ORDER BY versaolayout DESC LIMIT 1";
            return base.SelectByQueryString<List<Types.Estado_ParametroDocumentoEletronico>>(vSql).FirstOrDefault();
        }
        #endregion
    }
}
