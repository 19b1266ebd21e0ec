/*
 * Numbers and stores the toll plazas of one Sem Parar trip receipt. GeraSequencia finds the next
 * plaza number within the trip identified by the receipt's six-part key plus the trip number,
 * reusing SemParar_ReciboViagem.Parametros for the key. Insert stores the entity as given, so its
 * plaza number should already be set, for example from GeraSequencia.
 */
using System;
using System.Linq;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The plazas of a Sem Parar trip receipt (table semparar_reciboviagem_pracas), numbered per trip.</summary>
    public class SemParar_ReciboViagem_Pracas : BaseBLL
    {
        #region Construtores
        public SemParar_ReciboViagem_Pracas(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos de instância
        /// <summary>The next plaza number of the trip (1 for its first plaza).</summary>
        public int GeraSequencia(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia, long pNumeroViagem)
        {
            // coalesce turns an empty trip's null max into 0, so the first plaza is numbered 1.
            // With plazas 1 to 3 stored, the result is 4. Convert.ToInt32 unboxes the scalar the
            // database returns.
            return Convert.ToInt32(this.Escalar(
                @"select coalesce(max(sequenciapraca), 0) + 1 from semparar_reciboviagem_pracas where grupo = @grupo and empresa = @empresa and filial = @filial
                   and unidade = @unidade and diferenciadorsequencia = @diferenciadorsequencia and sequencia = @sequencia and numeroviagem = @numeroviagem",
                SemParar_ReciboViagem.Parametros(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia).Concat(new[] { Parametro("numeroviagem", pNumeroViagem) }).ToArray()));
        }

        public void Insert(Types.SemParar_ReciboViagem_Pracas pPraca)
        {
            // Inserts the row with the values already set on pPraca; no number is generated here.
            this.Inserir("semparar_reciboviagem_pracas", pPraca);
        }
        #endregion
    }
}
