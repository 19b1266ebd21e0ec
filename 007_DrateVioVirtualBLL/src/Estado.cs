using DrateVio.Virtual.OpenAccess;
using Npgsql;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The states (table estado, keyed by country and UF); EDI line: codigoibge;pais;uf;nome.</summary>
    public partial class Estado : BaseBLL
    {
        private Estado(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        public static string ImportarCodigosEDI(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pCodigoUsuario, int pCodigoEdiTipo)
        {
            return CodigosEDI.Importar(pConexao, pGrupo, pEmpresa, pFilial, pUnidade, pCodigoEdiTipo, 4, "estado(s)",
                "insert into estado (pais, uf, nome, codigoibge) values (@pais, @uf, @nome, @codigo) on conflict (pais, uf) do update set nome = excluded.nome, codigoibge = excluded.codigoibge",
                c => new[] { new NpgsqlParameter("codigo", int.Parse(c[0])), new NpgsqlParameter("pais", c[1]), new NpgsqlParameter("uf", c[2]), new NpgsqlParameter("nome", c[3]) });
        }

        /// <summary>The state pUf of the country pPais (Sigla, CodigoIBGE); an empty one when there is none.</summary>
        public static Types.Estado Select(PelvivioConnection pConexao, string pPais, string pUf)
        {
            using (var lEstado = new Estado(pConexao))
                return lEstado.ConsultarUm<Types.Estado>("select * from estado where pais = @pais and uf = @uf", Parametro("pais", pPais), Parametro("uf", pUf));
        }

        /// <summary>The state of the IBGE code (the first two digits of an access key); an empty one when there is none.</summary>
        public static Types.Estado Select(PelvivioConnection pConexao, int pCodigoIBGE)
        {
            using (var lEstado = new Estado(pConexao))
                return lEstado.ConsultarUm<Types.Estado>("select * from estado where codigoibge = @codigoibge limit 1", Parametro("codigoibge", pCodigoIBGE));
        }
    }
}
