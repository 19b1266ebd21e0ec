using System;
using DrateVio.Virtual.OpenAccess;
using PEFEnums = DrateVio.Virtual.Types.PEF.Enums;

namespace DrateVio.Virtual.BLL.PEF
{
    /// <summary>What a freight contract (pagamentoeletronicofrete) says of how it is integrated.</summary>
    public class Geral : BaseBLL
    {
        #region Construtores
        private Geral(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos estáticos
        /// <summary>The administrator the contract is registered with (0 when the contract or its administrator is missing).</summary>
        public static PEFEnums.Adiministradora ObterAdministradora(PelvivioConnection pConexao, int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            return (PEFEnums.Adiministradora)ObterCampo(pConexao, "administradora", pGrupo, pEmpresa, pSequenciaPEF);
        }

        /// <summary>The kind of integration of the contract (0 when the contract or its kind is missing).</summary>
        public static PEFEnums.TipoIntegracao ObterTipoIntegracao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            return (PEFEnums.TipoIntegracao)ObterCampo(pConexao, "integracao", pGrupo, pEmpresa, pSequenciaPEF);
        }
        #endregion

        #region Métodos Privados
        private static int ObterCampo(PelvivioConnection pConexao, string pCampo, int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            using (var lGeral = new Geral(pConexao))
                return Convert.ToInt32(lGeral.Escalar(
                    "select coalesce(max(" + pCampo + "), 0) from pagamentoeletronicofrete where grupo = @grupo and empresa = @empresa and sequencia = @sequencia",
                    Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("sequencia", pSequenciaPEF)));
        }
        #endregion
    }
}
