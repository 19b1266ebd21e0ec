using System.Linq;
using DrateVio.Virtual.OpenAccess;
using Npgsql;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The freight bills (table conhecimento), by grupo/empresa/filial/unidade/diferenciador/série/número.</summary>
    public class Conhecimento : BaseBLL
    {
        #region Construtores
        public Conhecimento(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The bill; an empty one (Numero 0) when there is none.</summary>
        public Types.Conhecimento Select(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, long pNumero)
        {
            return this.ConsultarUm<Types.Conhecimento>("select * from conhecimento c where " + ChaveConhecimento("c"),
                ParametrosChave(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero));
        }
        #endregion

        #region Métodos Internos
        /// <summary>The condition on the key of a bill in the columns of pAlias.</summary>
        internal static string ChaveConhecimento(string pAlias)
        {
            return string.Join(" and ", new[] { "grupo", "empresa", "filial", "unidade", "diferenciadornumero", "serie", "numero" }.Select(c => pAlias + "." + c + " = @" + c));
        }

        internal static NpgsqlParameter[] ParametrosChave(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, long pNumero, params NpgsqlParameter[] pOutros)
        {
            return new[] { Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade),
                Parametro("diferenciadornumero", pDiferenciadorNumero), Parametro("serie", pSerie), Parametro("numero", pNumero) }.Concat(pOutros).ToArray();
        }
        #endregion
    }
}
