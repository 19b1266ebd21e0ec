using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.DrateVioVirtual2.Contingencia;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The contingency periods of a branch's electronic documents (documentoeletronicocontingencia),
    /// read and opened through DAL.DocumentoEletronicoContingencia.
    /// </summary>
    public class DocumentoEletronicoContingencia : BaseBLL
    {
        #region Construtores
        public DocumentoEletronicoContingencia(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>Pede a coluna pColuna no próximo Select; o período é lido inteiro.</summary>
        public DocumentoEletronicoContingencia AddColumn(Enum pColuna)
        {
            this.AdicionarColuna(pColuna);
            return this;
        }

        /// <summary>O período de contingência em vigor na data pDataEmissao.</summary>
        public Types.DocumentoEletronicoContingencia Select(int pGrupo, int pEmpresa, int pFilial, int pTipoDocumento, DateTime pDataEmissao)
        {
            this.ColunasCarregar();
            return new DAL.DocumentoEletronicoContingencia(this.Conexao).Select(pGrupo, pEmpresa, pFilial, pTipoDocumento, pDataEmissao);
        }

        /// <summary>O período ainda aberto (o mais recente); null quando não há.</summary>
        public Types.DocumentoEletronicoContingencia SelectContingenciaAberta(int pGrupo, int pEmpresa, int pFilial, int pTipoDocumento)
        {
            this.ColunasCarregar();
            return new DAL.DocumentoEletronicoContingencia(this.Conexao).SelectContingenciaAberta(pGrupo, pEmpresa, pFilial, pTipoDocumento);
        }

        /// <summary>O código do serviço virtual de contingência ativo para o tipo de documento na UF; vazio quando não há.</summary>
        public string SelectCodigoServicoContingenciaUF(int pTipoDocumento, string pUF)
        {
            return new DAL.DocumentoEletronicoContingencia(this.Conexao).SelectCodigoServicoContingenciaUF(pTipoDocumento, pUF);
        }

        /// <summary>
        /// Abre um período de contingência SVC (modalidade 2) para a filial, com o motivo
        /// pTipoMotivacao (e o texto pJustificativa) e a resposta do serviço que o justificou.
        /// </summary>
        public FncDocumentoEletronicoContingenciaFilialEntrar FncDocumentoEletronicoContingenciaFilialEntrar(int pGrupo, int pEmpresa, int pFilial, int pTipoDocumento,
            TipoMotivacaoContingencia pTipoMotivacao, string pJustificativa, string pDescricaoStatusResposta, int pAmbienteConsulta, int? pCodigoStatusResposta,
            DateTime? pDtRecebimento, DateTime? pDtPrevisaoAtivacaoServico, string pServicoVirtualContingencia)
        {
            return new DAL.DocumentoEletronicoContingencia(this.Conexao).FncDocumentoEletronicoContingenciaFilialEntrar(pGrupo, pEmpresa, pFilial, pTipoDocumento,
                null, 2, null, null, null, null, pJustificativa, ((int)pTipoMotivacao).ToString(), pDtRecebimento, pDtPrevisaoAtivacaoServico,
                pAmbienteConsulta, pCodigoStatusResposta, pDescricaoStatusResposta, pJustificativa, pServicoVirtualContingencia, false);
        }
        #endregion
    }
}
