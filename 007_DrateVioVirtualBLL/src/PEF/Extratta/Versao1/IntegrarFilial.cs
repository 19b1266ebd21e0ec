namespace DrateVio.Virtual.BLL.PEF.Extratta.Versao1
{
    /// <summary>The company's branch that contracts the freight, for Extratta's Filial/Integrar.</summary>
    public class IntegrarFilial : BaseExtratta
    {
        public object GerarIntegrarFilial(int pGrupo, int pEmpresa, string pCnpjFilialMatriz, string pToken, string pCnpjFilial)
        {
            var lRequisicao = Requisicao(pCnpjFilialMatriz, pToken);
            Participante(lRequisicao, Cadastro(pCnpjFilial, null));
            return lRequisicao;
        }
    }
}
