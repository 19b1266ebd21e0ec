using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The printers and forms of a unit per document type (table unidade_parametro).</summary>
    public class Unidade_Parametro : BaseBLL
    {
        #region Construtores
        public Unidade_Parametro() : base()
        {
        }

        public Unidade_Parametro(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The unit's parameters for document type pTipoDocumento; null when it has none.</summary>
        public Types.Unidade_Parametro porDocumentoImpressao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pTipoDocumento)
        {
            List<Types.Unidade_Parametro> lLista = this.Consultar<Types.Unidade_Parametro>("select * from unidade_parametro where grupo = @grupo and empresa = @empresa " +
                "and filial = @filial and unidade = @unidade and tipodocumento = @tipodocumento",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade), Parametro("tipodocumento", pTipoDocumento));
            return lLista.Count > 0 ? lLista[0] : null;
        }

        /// <summary>Pede uma coluna ao próximo Select (sem nenhuma, todas).</summary>
        public Unidade_Parametro AddColumn(Enum pColuna)
        {
            this.AdicionarColuna(pColuna);
            return this;
        }

        /// <summary>Os parâmetros da unidade para o tipo de documento; novos quando não existem.</summary>
        public Types.Unidade_Parametro Select(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pTipoDocumento)
        {
            return this.ConsultarUm<Types.Unidade_Parametro>("select " + this.ListaColunas() + " from unidade_parametro where grupo = @grupo and empresa = @empresa and filial = @filial and unidade = @unidade and tipodocumento = @tipodocumento",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade), Parametro("tipodocumento", pTipoDocumento));
        }
        #endregion
    }
}
