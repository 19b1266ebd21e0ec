using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.PEF
{
    /// <summary>The toll of a voucher at its administrator.</summary>
    public static class Pedagio
    {
        #region Métodos estáticos
        /// <summary>The voucher's internal state (valepedagio.situacaointerno) for the toll state the administrator reports.</summary>
        public static Types.IntegracaoValePedagio.Enums.SituacaoInterno ObterSituacaoInterna(PelvivioConnection pConexao, string pSituacaoAdministradora, Types.PEF.Enums.Adiministradora pAdministradora, string pVersao)
        {
            return (Types.IntegracaoValePedagio.Enums.SituacaoInterno)new AdministradoraPEF_Situacao(pConexao).ObterSituacaoInterna("Pedagio", pSituacaoAdministradora, pAdministradora, pVersao);
        }
        #endregion
    }
}
