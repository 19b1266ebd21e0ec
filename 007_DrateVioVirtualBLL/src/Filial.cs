using System;
using System.Linq;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The company's branches (table filial); the headquarters is the branch marked matriz = 1.</summary>
    public class Filial : BaseBLL
    {
        #region Construtores
        public Filial() : base()
        {
        }

        public Filial(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos de instância
        /// <summary>Pede a coluna pColuna no próximo Select (todas quando nenhuma é pedida).</summary>
        public Filial AddColumn(Enum pColuna)
        {
            this.AdicionarColuna(pColuna);
            return this;
        }

        /// <summary>The company's headquarters; null when no branch is marked as such.</summary>
        public Types.Filial SelectMatriz(PelvivioConnection pConexao, int pGrupo, int pEmpresa)
        {
            using (var lFilial = new Filial(pConexao))
                return lFilial.Consultar<Types.Filial>("select * from filial where grupo = @grupo and empresa = @empresa and matriz = 1 order by codigo",
                    Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa)).FirstOrDefault();
        }

        /// <summary>A filial; uma nova quando não existe.</summary>
        public Types.Filial Select(int pGrupo, int pEmpresa, int pFilial)
        {
            return this.ConsultarUm<Types.Filial>("select " + this.ListaColunas() + " from filial where grupo = @grupo and empresa = @empresa and codigo = @filial",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial));
        }
        #endregion
    }
}
