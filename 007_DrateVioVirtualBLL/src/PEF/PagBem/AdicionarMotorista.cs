/*
 * Builds PagBem's driver body through the same Participante mapping as the carrier, throwing on an
 * unknown registration.
 */
namespace DrateVio.Virtual.BLL.PEF.PagBem
{
    /// <summary>The driver pCnpjCpfCodigo for PagBem's api/motoristas.</summary>
    public class AdicionarMotorista : BasePagBem
    {
        public object GerarAdicionarMotorista(int pGrupo, int pEmpresa, string pCnpjFilialMatriz, string pCnpjCpfCodigo)
        {
            return Participante(pCnpjCpfCodigo);
        }
    }
}
