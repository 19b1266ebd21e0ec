using System.Linq;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL.Reinf
{
    /// <summary>
    /// The EFD-Reinf declarations of a company (ixlanor.reinf_declaracao); their events
    /// (reinf_declaracao_evento) travel as the documents of batches (documentoeletronicolote_documento).
    /// </summary>
    public class Reinf_Declaracao : BaseBLL
    {
        #region Construtores
        public Reinf_Declaracao(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The declaration pIdReinfDeclaracao; null when there is none.</summary>
        public Types.Ixlanor.Reinf_Declaracao Select(long pIdReinfDeclaracao)
        {
            return this.Consultar<Types.Ixlanor.Reinf_Declaracao>("select * from ixlanor.reinf_declaracao where idreinfdeclaracao = @id",
                Parametro("id", pIdReinfDeclaracao)).FirstOrDefault();
        }

        /// <summary>
        /// The declaration whose events the documents of the batch carry (the first one, should
        /// they name several); null when no document of the batch carries an event.
        /// </summary>
        public Types.Ixlanor.Reinf_Declaracao SelectByLote(int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote)
        {
            return this.Consultar<Types.Ixlanor.Reinf_Declaracao>(
                @"select d.* from ixlanor.reinf_declaracao d
                   where d.idreinfdeclaracao in (select e.idreinfdeclaracao from ixlanor.reinf_declaracao_evento e
                          join documentoeletronicolote_documento doc on doc.idreinfdeclaracaoevento = e.idreinfdeclaracaoevento
                         where doc.grupo = @grupo and doc.empresa = @empresa and doc.uf = @uf and doc.tipodocumento = @tipodocumento and doc.numerolote = @numerolote)
                   order by d.idreinfdeclaracao limit 1",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("uf", pUf), Parametro("tipodocumento", pTipoDocumento),
                Parametro("numerolote", pNumeroLote)).FirstOrDefault();
        }
        #endregion
    }
}
