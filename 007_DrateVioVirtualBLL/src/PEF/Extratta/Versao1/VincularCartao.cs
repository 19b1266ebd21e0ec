namespace DrateVio.Virtual.BLL.PEF.Extratta.Versao1
{
    /// <summary>Links the card pNumeroCartao to the party pCodigo at Extratta (Cartoes/VincularCartao).</summary>
    public class VincularCartao : BaseExtratta
    {
        public object GerarVincularCartao(int pGrupo, int pEmpresa, string pCnpjFilialMatriz, string pToken, string pCodigo, string pNumeroCartao)
        {
            var lRequisicao = Requisicao(pCnpjFilialMatriz, pToken);
            lRequisicao["Documento"] = pCodigo;
            lRequisicao["NumeroCartao"] = pNumeroCartao;
            return lRequisicao;
        }
    }
}
