namespace DrateVio.Virtual.BLL.PEF.Extratta.Versao1
{
    /// <summary>The owner of a vehicle of the trip (pPlaca), for Extratta's Proprietario/Integrar: a party with its RNTRC.</summary>
    public class IntegrarProprietario : BaseExtratta
    {
        public object GerarIntegrarProprietario(int pGrupo, int pEmpresa, string pCnpjFilialMatriz, string pToken, string pCodigo, string pPlaca)
        {
            Types.Cadastro lProprietario = Cadastro(pCodigo, null);
            var lRequisicao = Requisicao(pCnpjFilialMatriz, pToken);
            Participante(lRequisicao, lProprietario);
            lRequisicao["RNTRC"] = lProprietario.NumeroRntrc;
            lRequisicao["Placa"] = pPlaca;
            return lRequisicao;
        }
    }
}
