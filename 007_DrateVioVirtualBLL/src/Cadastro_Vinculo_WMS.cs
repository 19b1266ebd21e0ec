using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The WMS settings of a client of the unit (table cadastro_vinculo_wms).</summary>
    public class Cadastro_Vinculo_WMS : BaseBLL
    {
        #region Construtores
        public Cadastro_Vinculo_WMS() : base()
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The label printer and form of client pCnpjCpfCodigo at the unit for document type pTipoDocumento.</summary>
        public List<Types.Cadastro_Vinculo_WMS> configuracaoClienteWMS(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpjCpfCodigo, int pTipoDocumento)
        {
            this.Conexao = pConexao;
            return this.Consultar<Types.Cadastro_Vinculo_WMS>("select * from cadastro_vinculo_wms where grupo = @grupo and empresa = @empresa and filial = @filial and unidade = @unidade " +
                "and cnpjcpfcodigo = @cnpjcpfcodigo and tipodocumento = @tipodocumento",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade),
                Parametro("cnpjcpfcodigo", pCnpjCpfCodigo), Parametro("tipodocumento", pTipoDocumento));
        }
        #endregion
    }
}
