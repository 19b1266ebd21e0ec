/*
 * Imports countries from loaded EDI lines into table pais, inserting new codes and overwriting the
 * sigla and nome of codes already stored.
 */
using DrateVio.Virtual.OpenAccess;
using Npgsql;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The countries (table pais, keyed by the BACEN code); EDI line: codigo;sigla;nome.</summary>
    public partial class Pais
    {
        public static string ImportarCodigosEDI(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pCodigoUsuario, int pCodigoEdiTipo)
        {
            // The lambda reads fields 0 to 2 of each line, and int.Parse throws when codigo is not
            // an integer.
            return CodigosEDI.Importar(pConexao, pGrupo, pEmpresa, pFilial, pUnidade, pCodigoEdiTipo, 3, "país(es)",
                "insert into pais (codigo, sigla, nome) values (@codigo, @sigla, @nome) on conflict (codigo) do update set sigla = excluded.sigla, nome = excluded.nome",
                c => new[] { new NpgsqlParameter("codigo", int.Parse(c[0])), new NpgsqlParameter("sigla", c[1]), new NpgsqlParameter("nome", c[2]) });
        }
    }
}
