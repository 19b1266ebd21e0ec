using DrateVio.Virtual.DAL.BancoDados;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.DAL
{
    /// <summary>
    /// The cities by country, state and name, with their IBGE code and position (public.cidade).
    /// </summary>
    public class Cidade : BaseDALFactory
    {
        #region Construtores
        public Cidade(PelvivioConnection pConexao)
            : base(pConexao)
        {
            this.Schema = "public";
            this.Tabela = "cidade";
        }
        #endregion

        #region PegaCodigoIBGEGnre
        /// <summary>
        /// The seven-digit IBGE code of the city (two of the state, five of the city) that the
        /// GNRE guides take, its name compared without regard to case; 0 when it is unknown.
        /// </summary>
        public int PegaCodigoIBGEGnre(string pPais, string pUf, string pNomeCidade)
        {
            var vClausula = new ComandoSql.WhereCollection();
            vClausula.Add("pais", "varchar", ComandoSql.OperadorRelacional.Igual, pPais);
            vClausula.Add("uf", "varchar", ComandoSql.OperadorRelacional.Igual, pUf, ComandoSql.OperadorLogico.AND);
            vClausula.AddLiteral("UPPER(nome) = UPPER(" + ComandoSql.Helper.Format("varchar", pNomeCidade) + ")", ComandoSql.OperadorLogico.AND);
            return Cast.ToInt32(base.ExecuteScalar("SELECT codigoibge FROM cidade WHERE " + vClausula.ToString()));
        }
        #endregion
    }
}
