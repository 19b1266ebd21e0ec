using System;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The addresses of a virtual contingency service (SVC-AN, SVC-RS…) for a document type and
    /// service (table servicovirtualcontingencia_servico).
    /// </summary>
    public class ServicoVirtualContingencia_Servico : BaseBLL
    {
        #region Construtores
        public ServicoVirtualContingencia_Servico(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>Pede a coluna pColuna no próximo Select (todas quando nenhuma é pedida).</summary>
        public ServicoVirtualContingencia_Servico AddColumn(Enum pColuna)
        {
            this.AdicionarColuna(pColuna);
            return this;
        }

        /// <summary>O serviço de contingência pCodigo; sem endereços (HasRow falso) quando não há.</summary>
        public Types.ServicoVirtualContingencia_Servico Select(string pCodigo, int pTipoDocumento, int pServicoDocumentoEletronico)
        {
            return this.ConsultarUm<Types.ServicoVirtualContingencia_Servico>("select " + this.ListaColunas() + " from servicovirtualcontingencia_servico where codigo = @codigo " +
                "and tipodocumento = @tipodocumento and servicodocumentoeletronico = @servico",
                Parametro("codigo", pCodigo), Parametro("tipodocumento", pTipoDocumento), Parametro("servico", pServicoDocumentoEletronico));
        }
        #endregion
    }
}
