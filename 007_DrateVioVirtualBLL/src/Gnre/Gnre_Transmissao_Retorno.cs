using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The rejection messages of a send (table ixlanor.gnre_transmissao_retorno).</summary>
    public class Gnre_Transmissao_Retorno : BaseBLL
    {
        #region Constantes
        private const string Tabela = "ixlanor.gnre_transmissao_retorno";
        #endregion

        #region Construtores
        public Gnre_Transmissao_Retorno(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public int GeraSequencia()
        {
            return this.ProximaSequencia(Tabela, "id");
        }

        /// <summary>
        /// Stores the message under the next id of the table (a caller stores several messages
        /// through one object), with who stored it and for which branch (Auditoria).
        /// </summary>
        public void Insert(Types.Ixlanor.Gnre_Transmissao_Retorno pRetorno, string pUsuario, int pGrupo, int pEmpresa, int pFilial, int pUnidade)
        {
            pRetorno.id = this.GeraSequencia();
            this.Inserir(Tabela, pRetorno);
            Auditoria.Registra(this.Conexao, Tabela, pRetorno.id, pUsuario, pGrupo, pEmpresa, pFilial, pUnidade);
        }

        /// <summary>Removes the messages stored for the send pIdTransmissao (a new reading of its result stores them again).</summary>
        public void DeleteByTransmissao(long pIdTransmissao)
        {
            this.Executar("delete from " + Tabela + " where idtransmissao = @idtransmissao", Parametro("idtransmissao", pIdTransmissao));
        }
        #endregion
    }
}
