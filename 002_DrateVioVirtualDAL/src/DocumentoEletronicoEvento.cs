/*
 * Reads rows of public.documentoeletronicoevento by codigo, optionally loading only named columns,
 * and draws new numbers for the table from fnc_sequence.
 */
using System;
using System.Data.Common;
using System.Text;
using DrateVio.Virtual.DAL.BancoDados;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.DAL.Properties;
using DrateVio.Virtual.Dictionary;
using DrateVio.Virtual.OpenAccess;
using Types = DrateVio.Virtual.Types;

namespace DrateVio.Virtual.DAL
{
    public class DocumentoEletronicoEvento : BaseDALFactory
    {
        public DocumentoEletronicoEvento(PelvivioConnection pConexao)
            : base(pConexao)
        {
            this.Schema = "public";
            this.Tabela = "documentoeletronicoevento";
        }

        /// <summary>
        /// A null or empty pCamposCarregar selects the base overload without a column list.
        /// </summary>
        public Types.DocumentoEletronicoEvento Select(Int32 pCodigo, params string[] pCamposCarregar)
        {
            StringBuilder vClausula = new StringBuilder();

            vClausula.AppendLine(ComandoSql.Where.Format("codigo", "int4", OperadorRelacional.Igual, pCodigo));

            if (pCamposCarregar != null && pCamposCarregar.Length > 0)
                return base.Select<Types.DocumentoEletronicoEvento>(vClausula.ToString(), pCamposCarregar);

            return base.Select<Types.DocumentoEletronicoEvento>(vClausula.ToString());
        }

        public Types.DocumentoEletronicoEvento Select(Int32 pCodigo)
        {
            return this.Select(pCodigo, null);
        }

        public long GeraSequencia()
        {
            var vConsulta = string.Format("SELECT fnc_sequence('documentoeletronicoevento',NULL,NULL,NULL,NULL,NULL,NULL)");

            // The scalar is unboxed directly to Int64, so the function must return a 64-bit
            // integer; any other runtime type throws InvalidCastException.
            return (Int64)base.ExecuteScalar(vConsulta);
        }
    }
}
