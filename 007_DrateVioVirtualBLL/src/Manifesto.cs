using System.Linq;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The cargo manifests (table manifesto) and the bills each carries (table manifesto_conhecimento).</summary>
    public class Manifesto : BaseBLL
    {
        #region Construtores
        public Manifesto(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The newest manifest that carries the bill; null when none does.</summary>
        public Types.Manifesto SelectLastByConhecimento(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            return this.Consultar<Types.Manifesto>("select m.* from manifesto m join manifesto_conhecimento c on c.grupo = m.grupo and c.empresa = m.empresa and c.filialmanifesto = m.filial " +
                "and c.unidademanifesto = m.unidade and c.diferenciadornumeromanifesto = m.diferenciadornumero and c.seriemanifesto = m.serie and c.numeromanifesto = m.numero " +
                "where " + Conhecimento.ChaveConhecimento("c") + " order by m.dtemissao desc, m.numero desc limit 1",
                Conhecimento.ParametrosChave(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero)).FirstOrDefault();
        }
        #endregion
    }
}
