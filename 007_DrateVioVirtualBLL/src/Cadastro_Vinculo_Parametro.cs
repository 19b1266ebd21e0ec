using System;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>Os parâmetros do vínculo de um cadastro com a empresa (tabela cadastro_vinculo_parametro).</summary>
    public class Cadastro_Vinculo_Parametro : BaseBLL
    {
        #region Construtores
        public Cadastro_Vinculo_Parametro(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos
        /// <summary>Pede uma coluna ao próximo Select (sem nenhuma, todas).</summary>
        public Cadastro_Vinculo_Parametro AddColumn(Enum pColuna)
        {
            this.AdicionarColuna(pColuna);
            return this;
        }

        /// <summary>Os parâmetros do vínculo do cadastro (CNPJ/CPF ou código); novos quando não existem.</summary>
        public Types.Cadastro_Vinculo_Parametro Select(int pGrupo, int pEmpresa, string pCnpjCpfCodigo, Types.Enums.ParametroVinculo pVinculo)
        {
            return this.ConsultarUm<Types.Cadastro_Vinculo_Parametro>("select " + this.ListaColunas() + " from cadastro_vinculo_parametro where grupo = @grupo and empresa = @empresa and cnpjcpfcodigo = @cnpjcpfcodigo and vinculo = @vinculo",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("cnpjcpfcodigo", pCnpjCpfCodigo), Parametro("vinculo", (int)pVinculo));
        }
        #endregion
    }
}
