

/*
 * Builds the driver's request as a dictionary: the shared application fields, the party fields
 * Participante fills, then identity, birth date, sex and parents' names added on top.
 */
namespace DrateVio.Virtual.BLL.PEF.Extratta.Versao1
{
    /// <summary>The driver, for Extratta's Motorista/Integrar: a party with identity, birth and parents.</summary>
    public class IntegrarMotorista : BaseExtratta
    {
        public object GerarIntegrarMotorista(int pGrupo, int pEmpresa, string pCnpjFilialMatriz, string pToken, string pCodigo, Types.Cadastro pMotorista)
        {
            // Stops with an error before anything is built when neither pMotorista nor the
            // registration of pCodigo gives a party with a Codigo.
            Types.Cadastro lMotorista = Cadastro(pCodigo, pMotorista);
            var lRequisicao = Requisicao(pCnpjFilialMatriz, pToken);
            Participante(lRequisicao, lMotorista);
            lRequisicao["RG"] = lMotorista.Identidade;
            lRequisicao["RGOrgaoExpedidor"] = lMotorista.OrgaoExpedicaoIdentidade;
            lRequisicao["DataNascimento"] = lMotorista.DtNascimento.HasValue ? lMotorista.DtNascimento.Value.ToString("yyyy-MM-dd") : null;
            // Any Sexo other than 1, including zero, is sent as "F".
            lRequisicao["Sexo"] = lMotorista.Sexo == 1 ? "M" : "F";
            lRequisicao["NomeMae"] = lMotorista.NomeMae;
            lRequisicao["NomePai"] = lMotorista.NomePai;
            return lRequisicao;
        }
    }
}
