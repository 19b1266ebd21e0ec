using System.Linq;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.IxlaNor
{
    /// <summary>
    /// The parameters of an administrator registered for the company
    /// (table ixlanor.pagamentoeletronicofrete_parametro_administradora), such as the environment
    /// (2: test) in which the company works with it.
    /// </summary>
    public class PagamentoEletronicoFrete_Parametro_Administradora : BaseBLL
    {
        #region Construtores
        public PagamentoEletronicoFrete_Parametro_Administradora(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos de instância
        /// <summary>
        /// The parameters of the company's default administrator for the document type
        /// pTipoDocumento (empresa_parametro); null when none is set.
        /// </summary>
        public Types.IxlaNor.PagamentoEletronicoFrete_Parametro_Administradora SelectByGrupoEmpresaDocumento(int pGrupo, int pEmpresa, int pTipoDocumento)
        {
            return this.Consultar<Types.IxlaNor.PagamentoEletronicoFrete_Parametro_Administradora>(
                @"select a.* from empresa_parametro p
                   join ixlanor.pagamentoeletronicofrete_parametro_administradora a
                     on a.grupo = p.grupo and a.empresa = p.empresa and a.cnpjcpfcodigo = p.cnpjcpfcodigoadministradoraintegracaopadrao
                    and a.vinculo = p.vinculoadministradoraintegracaopadrao
                  where p.grupo = @grupo and p.empresa = @empresa and p.tipodocumento = @tipodocumento",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("tipodocumento", pTipoDocumento)).FirstOrDefault();
        }
        #endregion
    }
}
