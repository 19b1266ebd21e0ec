

namespace DrateVio.Virtual.BLL.PEF.Extratta.Versao1
{
    /// <summary>A client (consignee or payer of the freight) for Extratta's Cliente/Integrar.</summary>
    public class IntegrarCliente : BaseExtratta
    {
        public object GerarIntegrarCliente(int pGrupo, int pEmpresa, string pCnpjFilialMatriz, string pToken, string pCodigo, Types.Cadastro pCadastro)
        {
            var lRequisicao = Requisicao(pCnpjFilialMatriz, pToken);
            Participante(lRequisicao, Cadastro(pCodigo, pCadastro));
            return lRequisicao;
        }
    }
}
