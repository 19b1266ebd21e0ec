/*
 * Reads, checks and writes the XML stored for one batch, always finding the row by the five key
 * columns grupo, empresa, uf, tipodocumento and numerolote. Select and Exists append the Chave
 * text to their query and bind its values from ParametrosChave. Update passes the same five column
 * names to the base class. The static methods only build an instance on the given connection and
 * forward the call, and the enum overload of Exists casts the type to int and forwards.
 */
using DrateVio.Virtual.OpenAccess;
using Npgsql;
using Enums = DrateVio.Virtual.Types.Enums;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The XML sent to and received from the tax authority for one batch (table
    /// xmldocumentoeletronicolote, keyed by grupo, empresa, uf, tipodocumento and numerolote).
    /// </summary>
    public class XmlDocumentoEletronicoLote : BaseBLL
    {
        #region Constantes
        private const string Tabela = "xmldocumentoeletronicolote";
        private const string Chave = "grupo = @grupo and empresa = @empresa and uf = @uf and tipodocumento = @tipodocumento and numerolote = @numerolote";
        #endregion

        #region Construtores
        public XmlDocumentoEletronicoLote(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The XML of the batch; an empty one (no XML) when none was stored.</summary>
        public Types.XmlDocumentoEletronicoLote Select(int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote)
        {
            return this.ConsultarUm<Types.XmlDocumentoEletronicoLote>("select * from " + Tabela + " where " + Chave, ParametrosChave(pGrupo, pEmpresa, pUf, pTipoDocumento, pNumeroLote));
        }

        public bool Exists(int pGrupo, int pEmpresa, string pUf, Enums.TipoDocumento pTipoDocumento, long pNumeroLote)
        {
            // The enum is passed as its underlying int, so this overload queries the same row as
            // the int overload.
            return this.Exists(pGrupo, pEmpresa, pUf, (int)pTipoDocumento, pNumeroLote);
        }

        public bool Exists(int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote)
        {
            // Only whether the scalar comes back null is used, so the selected 1 just marks that
            // some row matched the key.
            return this.Escalar("select 1 from " + Tabela + " where " + Chave, ParametrosChave(pGrupo, pEmpresa, pUf, pTipoDocumento, pNumeroLote)) != null;
        }

        public void Insert(Types.XmlDocumentoEletronicoLote pXml)
        {
            this.Inserir(Tabela, pXml);
        }

        public void Update(Types.XmlDocumentoEletronicoLote pXml)
        {
            // These five columns mirror Chave, so Update writes the row that Select and Exists
            // find.
            this.Atualizar(Tabela, pXml, "grupo", "empresa", "uf", "tipodocumento", "numerolote");
        }

        public static bool Exists(PelvivioConnection pConexao, int pGrupo, int pEmpresa, string pUf, Enums.TipoDocumento pTipoDocumento, long pNumeroLote)
        {
            return new XmlDocumentoEletronicoLote(pConexao).Exists(pGrupo, pEmpresa, pUf, pTipoDocumento, pNumeroLote);
        }

        public static void Insert(PelvivioConnection pConexao, Types.XmlDocumentoEletronicoLote pXml)
        {
            new XmlDocumentoEletronicoLote(pConexao).Insert(pXml);
        }
        #endregion

        #region Métodos Privados
        private static NpgsqlParameter[] ParametrosChave(int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote)
        {
            return new[] { Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("uf", pUf), Parametro("tipodocumento", pTipoDocumento), Parametro("numerolote", pNumeroLote) };
        }
        #endregion
    }
}
