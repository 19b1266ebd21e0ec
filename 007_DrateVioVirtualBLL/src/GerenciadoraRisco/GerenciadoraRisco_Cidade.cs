using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The cities of a risk manager (table gerenciadorarisco_cidade).</summary>
    public class GerenciadoraRisco_Cidade : BaseDeParaGerenciadoraRisco<Types.GerenciadoraRisco_Cidade>
    {
        #region Construtores
        public GerenciadoraRisco_Cidade(PelvivioConnection pConexao)
            : base(pConexao, "gerenciadorarisco_cidade", "codigocidade")
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.GerenciadoraRisco_Cidade SelectByPkGerenciadora(object pCodigo, int pIdGerenciadoraRisco)
        {
            return this.SelecionarPorCodigo(pIdGerenciadoraRisco, pCodigo);
        }

        /// <summary>Inserts pCidade; a new city (id 0, as the imports leave it) takes the next id.</summary>
        public new void Insert(Types.GerenciadoraRisco_Cidade pCidade)
        {
            if (pCidade.id <= 0)
                pCidade.id = this.GeraSequencia();
            base.Insert(pCidade);
        }

        /// <summary>
        /// The code of the city pCidade of pUf at the manager configured with the client code
        /// pCodigoCliente; null when its imported list does not hold the city.
        /// </summary>
        public static string SelectCodigoCidade(PelvivioConnection pConexao, int pCodigoCliente, string pUf, string pCidade)
        {
            using (var lCidade = new GerenciadoraRisco_Cidade(pConexao))
            {
                return lCidade.Escalar(
                    @"select c.codigocidade from gerenciadorarisco_cidade c
                        join gerenciadorarisco_configuracao g on g.idgerenciadorarisco = c.idgerenciadorarisco
                       where g.codigocliente = @cliente and upper(c.uf) = upper(@uf) and upper(c.descricao) = upper(@cidade)
                       order by c.id limit 1",
                    Parametro("cliente", pCodigoCliente), Parametro("uf", pUf), Parametro("cidade", pCidade)) as string;
            }
        }
        #endregion
    }
}
