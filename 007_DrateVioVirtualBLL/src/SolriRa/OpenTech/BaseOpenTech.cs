using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;

namespace DrateVio.Virtual.BLL.SolriRa.OpenTech
{
    /// <summary>
    /// What OpenTech's request builders share: the session key, PAS and client of the
    /// configuration, the manager's code of Brazil (the documents' parties are Brazilian) and
    /// OpenTech's forms of codes and dates.
    /// </summary>
    public abstract class BaseOpenTech : BaseBLL
    {
        #region Construtores
        protected BaseOpenTech(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Protegidos
        /// <summary>OpenTech's code of Brazil among the countries imported for pIdGerenciadoraRisco; 0 when not imported.</summary>
        protected int CodigoPaisBrasil(int pIdGerenciadoraRisco)
        {
            return Codigo(Convert.ToString(this.Escalar(
                @"select codigopaisgerenciadora from gerenciadorarisco_pais
                   where idgerenciadorarisco = @id and (upper(siglapaisgerenciadora) in ('BR', 'BRA') or upper(descricao) = 'BRASIL')
                   order by id limit 1", Parametro("id", pIdGerenciadoraRisco))));
        }

        /// <summary>A manager's code as OpenTech takes it (a number); 0 when there is none.</summary>
        protected static int Codigo(string pCodigoExterno)
        {
            int lCodigo;
            return int.TryParse(pCodigoExterno, out lCodigo) ? lCodigo : 0;
        }

        /// <summary>A date as OpenTech takes it (dd/MM/yyyy); null when there is none.</summary>
        protected static string Data(DateTime? pData)
        {
            return pData.HasValue && pData.Value != DateTime.MinValue ? pData.Value.ToString("dd/MM/yyyy") : null;
        }

        /// <summary>A date and time as OpenTech takes it (dd/MM/yyyy HH:mm); null when there is none.</summary>
        protected static string DataHora(DateTime? pData)
        {
            return pData.HasValue && pData.Value != DateTime.MinValue ? pData.Value.ToString("dd/MM/yyyy HH:mm") : null;
        }
        #endregion
    }
}
