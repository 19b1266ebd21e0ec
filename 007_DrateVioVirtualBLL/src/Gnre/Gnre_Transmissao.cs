using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using Npgsql;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The sends of a GNRE batch to the tax portal (table ixlanor.gnre_transmissao): the receipt
    /// (idsessao) the result is asked for with, and the state of the send (1 sent, 2 failed,
    /// 3 processed).
    /// </summary>
    public class Gnre_Transmissao : BaseBLL
    {
        #region Constantes
        private const string Tabela = "ixlanor.gnre_transmissao";
        #endregion

        #region Construtores
        public Gnre_Transmissao(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The sends of one batch, the newest first.</summary>
        public List<Types.Ixlanor.Gnre_Transmissao> SelectByLote(int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote)
        {
            return this.Consultar<Types.Ixlanor.Gnre_Transmissao>("select * from " + Tabela + " where grupo = @grupo and empresa = @empresa and uf = @uf and tipodocumento = @tipodocumento and numerolote = @numerolote order by id desc",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("uf", pUf), Parametro("tipodocumento", pTipoDocumento), Parametro("numerolote", pNumeroLote));
        }

        public long GeraSequencia()
        {
            return this.ProximaSequencia(Tabela, "id");
        }

        /// <summary>Stores the send, with who stored it and for which branch (Auditoria).</summary>
        public void Insert(Types.Ixlanor.Gnre_Transmissao pTransmissao, string pUsuario, int pGrupo, int pEmpresa, int pFilial, int pUnidade)
        {
            this.Inserir(Tabela, pTransmissao);
            Auditoria.Registra(this.Conexao, Tabela, pTransmissao.id, pUsuario, pGrupo, pEmpresa, pFilial, pUnidade);
        }

        public void Update(Types.Ixlanor.Gnre_Transmissao pTransmissao)
        {
            this.Atualizar(Tabela, pTransmissao, "id");
        }

        /// <summary>
        /// The payable of the guides of a processed send (function ixlanor.fnc_gera_contaapagar_gnre):
        /// Erro with its Mensagem when it could not be made.
        /// </summary>
        public Types.Ixlanor.RetornoFncGeraContaapagarGnre GeraFinanceiro(long pIdTransmissao, string pUsuario, int pGrupo, int pEmpresa, int pFilial, int pUnidade)
        {
            return this.ConsultarUm<Types.Ixlanor.RetornoFncGeraContaapagarGnre>("select * from ixlanor.fnc_gera_contaapagar_gnre(@id, @usuario, @grupo, @empresa, @filial, @unidade)",
                Parametro("id", pIdTransmissao), Parametro("usuario", pUsuario), Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade));
        }
        #endregion
    }
}
