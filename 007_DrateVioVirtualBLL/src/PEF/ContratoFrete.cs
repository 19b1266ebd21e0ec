using DrateVio.Virtual.OpenAccess;
using Enums = DrateVio.Virtual.Types.Enums;
using PEFEnums = DrateVio.Virtual.Types.PEF.Enums;

namespace DrateVio.Virtual.BLL.PEF
{
    /// <summary>The freight contracts paid electronically (PEF) and what their administrators' integrations need of them.</summary>
    public class ContratoFrete
    {
        #region Métodos estáticos
        /// <summary>The administrator's web service address for the operation in the environment; null when none is set.</summary>
        public static string PegaUrlWebService(PelvivioConnection pConexao, PEFEnums.Adiministradora pAdministradora, Enums.Ambiente pAmbiente, PEFEnums.Operacao pOperacao)
        {
            return new AdministradoraPEF_URLWebService(pConexao).PegaUrlWebService(pAdministradora, pAmbiente, pOperacao);
        }
        #endregion
    }
}
