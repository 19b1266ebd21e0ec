using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The guides the portal issued for a send (table ixlanor.gnre_transmissao_guia).</summary>
    public class Gnre_Transmissao_Guia : BaseBLL
    {
        #region Constantes
        private const string Tabela = "ixlanor.gnre_transmissao_guia";
        #endregion

        #region Construtores
        public Gnre_Transmissao_Guia(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public int GeraSequencia()
        {
            return this.ProximaSequencia(Tabela, "id");
        }

        /// <summary>Stores the guide, with who stored it and for which branch (Auditoria).</summary>
        public void Insert(Types.Ixlanor.Gnre_Transmissao_Guia pGuia, string pUsuario, int pGrupo, int pEmpresa, int pFilial, int pUnidade)
        {
            this.Inserir(Tabela, pGuia);
            Auditoria.Registra(this.Conexao, Tabela, pGuia.id, pUsuario, pGrupo, pEmpresa, pFilial, pUnidade);
        }

        /// <summary>Removes the guides stored for the send pIdTransmissao (a new reading of its result stores them again).</summary>
        public void DeleteByTransmissao(long pIdTransmissao)
        {
            this.Executar("delete from " + Tabela + " where idtransmissao = @idtransmissao", Parametro("idtransmissao", pIdTransmissao));
        }
        #endregion
    }
}
