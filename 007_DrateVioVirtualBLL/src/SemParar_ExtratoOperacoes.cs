using System.Linq;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The operations of the Sem Parar credit statement (table semparar_extratooperacoes), one per operation number.</summary>
    public class SemParar_ExtratoOperacoes : BaseBLL
    {
        #region Construtores
        public SemParar_ExtratoOperacoes(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos de instância
        /// <summary>The stored operation pNumero; null when it was never imported.</summary>
        public Types.SemParar_ExtratoOperacoes Select(int pNumero)
        {
            return this.Consultar<Types.SemParar_ExtratoOperacoes>("select * from semparar_extratooperacoes where numero = @numero", Parametro("numero", pNumero)).FirstOrDefault();
        }

        public void Insert(Types.SemParar_ExtratoOperacoes pOperacao)
        {
            this.Inserir("semparar_extratooperacoes", pOperacao);
        }

        public void Update(Types.SemParar_ExtratoOperacoes pOperacao)
        {
            this.Atualizar("semparar_extratooperacoes", pOperacao, "numero");
        }
        #endregion
    }
}
