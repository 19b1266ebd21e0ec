/*
 * Loads city IBGE codes from a unit's staged EDI lines into cidade, inserting each country, UF and
 * name once and overwriting its code when that key already exists.
 */
using DrateVio.Virtual.OpenAccess;
using Npgsql;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The cities (table cidade, keyed by country, UF and name); EDI line: codigoibge;pais;uf;nome.</summary>
    public partial class Cidade
    {
        public static string ImportarCodigosEDI(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pCodigoUsuario, int pCodigoEdiTipo)
        {
            // Field 0 is the code; int.Parse throws on a non-integer, ending the import before the
            // staged lines are deleted.
            return CodigosEDI.Importar(pConexao, pGrupo, pEmpresa, pFilial, pUnidade, pCodigoEdiTipo, 4, "cidade(s)",
                "insert into cidade (pais, uf, nome, codigoibge) values (@pais, @uf, @nome, @codigo) on conflict (pais, uf, nome) do update set codigoibge = excluded.codigoibge",
                c => new[] { new NpgsqlParameter("codigo", int.Parse(c[0])), new NpgsqlParameter("pais", c[1]), new NpgsqlParameter("uf", c[2]), new NpgsqlParameter("nome", c[3]) });
        }
    }
}
