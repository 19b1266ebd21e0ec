using System;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>Os parâmetros de uma filial por assunto (tabela filial_parametro).</summary>
    public class Filial_Parametro : BaseBLL
    {
        #region Construtores
        public Filial_Parametro(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos
        /// <summary>Pede uma coluna ao próximo Select (sem nenhuma, todas).</summary>
        public Filial_Parametro AddColumn(Enum pColuna)
        {
            this.AdicionarColuna(pColuna);
            return this;
        }

        /// <summary>Os parâmetros da filial para o assunto; novos quando não existem.</summary>
        public Types.Filial_Parametro Select(int pGrupo, int pEmpresa, int pFilial, Types.Enums.ParametroFilial pParametro)
        {
            return this.ConsultarUm<Types.Filial_Parametro>("select " + this.ListaColunas() + " from filial_parametro where grupo = @grupo and empresa = @empresa and filial = @filial and parametro = @parametro",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("parametro", (int)pParametro));
        }

        /// <summary>
        /// Os parâmetros de Manifestação do Destinatário da filial (assunto NFeDistribuicaoDFe, o mesmo que
        /// Configuracao lê para o MD-e); novos quando não existem.
        /// </summary>
        public Types.Filial_Parametro Select(int pGrupo, int pEmpresa, int pFilial)
        {
            return this.ConsultarUm<Types.Filial_Parametro>("select " + this.ListaColunas() + " from filial_parametro where grupo = @grupo and empresa = @empresa and filial = @filial and parametro = @parametro",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("parametro", (int)Types.Enums.TipoDocumento.NFeDistribuicaoDFe));
        }
        #endregion

        /// <summary>Os parâmetros da filial para o tipo de documento pTipoDocumento; HasRow falso quando não há.</summary>
        public static Types.Filial_Parametro Select(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pTipoDocumento)
        {
            using (var lParametro = new Filial_Parametro(pConexao))
                return lParametro.ConsultarUm<Types.Filial_Parametro>("select * from filial_parametro where grupo = @grupo and empresa = @empresa and filial = @filial and parametro = @parametro",
                    Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("parametro", pTipoDocumento));
        }
    }
}
