using System;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>As NF-e destinadas a uma filial, como o SEFAZ as informa na consulta do MD-e (tabela manifestacaodestinatario).</summary>
    public class ManifestacaoDestinatario : BaseBLL
    {
        #region Construtores
        public ManifestacaoDestinatario(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>O maior NSU já lido para a filial, de onde a próxima consulta continua; "0" quando não há.</summary>
        public string MaximoNSU(int pGrupo, int pEmpresa, int pFilial)
        {
            return Convert.ToString(this.Escalar("select coalesce(max(nsu), 0) from manifestacaodestinatario where grupo = @grupo and empresa = @empresa and filial = @filial",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial)));
        }
        #endregion
    }
}
