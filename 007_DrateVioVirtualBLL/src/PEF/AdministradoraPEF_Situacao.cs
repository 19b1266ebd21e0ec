using System;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.PEF
{
    /// <summary>
    /// What a state an administrator reports means in the system (table administradorapef_situacao):
    /// per administrator, kind (ContratoFrete, Pedagio) and state code, for one version of its
    /// service or for every version (versao null).
    /// </summary>
    public class AdministradoraPEF_Situacao : BaseBLL
    {
        #region Construtores
        public AdministradoraPEF_Situacao(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos de instância
        /// <summary>The internal state of pSituacaoAdministradora, the version's own before the one of every version; a state with none throws.</summary>
        public int ObterSituacaoInterna(string pTipo, string pSituacaoAdministradora, Types.PEF.Enums.Adiministradora pAdministradora, string pVersao)
        {
            object lSituacao = this.Escalar(
                "select situacaointerna from administradorapef_situacao where administradorapef = @administradora and tipo = @tipo " +
                "and situacaoadministradora = @situacao and (versao = @versao or versao is null) order by versao nulls last limit 1",
                Parametro("administradora", (int)pAdministradora), Parametro("tipo", pTipo), Parametro("situacao", pSituacaoAdministradora), Parametro("versao", pVersao));
            if (lSituacao == null || lSituacao is DBNull)
                throw new Exception(string.Format("A situação \"{0}\" ({1}) da administradora {2} não tem situação interna correspondente.", pSituacaoAdministradora, pTipo, pAdministradora));
            return Convert.ToInt32(lSituacao);
        }
        #endregion
    }
}
