/*
 * Builds PagBem's hired-carrier body by mapping the registration pCnpjCpfCodigo through the shared
 * Participante, which throws when the registration is unknown.
 */
namespace DrateVio.Virtual.BLL.PEF.PagBem
{
    /// <summary>The hired carrier pCnpjCpfCodigo for PagBem's api/contratados.</summary>
    public class AdicionarContratado : BasePagBem
    {
        public object GerarAdicionarContratado(int pGrupo, int pEmpresa, string pCnpjFilialMatriz, string pCnpjCpfCodigo)
        {
            return Participante(pCnpjCpfCodigo);
        }
    }
}
