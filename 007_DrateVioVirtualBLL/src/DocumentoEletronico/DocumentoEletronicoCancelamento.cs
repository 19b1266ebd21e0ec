using System;
using System.Linq;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The cancellations of electronic documents (documentoeletronicocancelamento, keyed by grupo,
    /// empresa, uf, tipodocumento and sequencia): the justification, the authority's answer and
    /// protocol, and the XML exchanged.
    /// </summary>
    public class DocumentoEletronicoCancelamento : BaseBLL
    {
        #region Construtores
        public DocumentoEletronicoCancelamento(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>Pede a coluna pColuna no próximo SelectByDoc (as da chave vêm sempre).</summary>
        public DocumentoEletronicoCancelamento AddColumn(Enum pColuna)
        {
            this.AdicionarColuna(pColuna);
            return this;
        }

        /// <summary>Se o documento já tem cancelamento com protocolo do SEFAZ.</summary>
        public bool DocumentoEstaCancelado(int pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpjCpfCodigoEmissor, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            return this.SelectByDoc(pTipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, pCnpjCpfCodigoEmissor, pDiferenciadorNumero, pSerie, pNumero).NumeroProtocolo.GetValueOrDefault() > 0;
        }

        /// <summary>O cancelamento do documento, com as colunas pedidas e as da chave; HasRow falso quando não há.</summary>
        public Types.DocumentoEletronicoCancelamento SelectByDoc(int pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpjCpfCodigoEmissor, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            string[] lColunas = this.ColunasCarregar();
            string lLista = lColunas.Length == 0 ? "*" : string.Join(", ", lColunas.Union(new[] { "grupo", "empresa", "uf", "tipodocumento", "sequencia" }));
            return this.ConsultarUm<Types.DocumentoEletronicoCancelamento>("select " + lLista + " from documentoeletronicocancelamento where tipodocumento = @tipodocumento " +
                "and grupo = @grupo and empresa = @empresa and filialdocumento = @filial and unidadedocumento = @unidade " +
                "and coalesce(cnpjcpfcodigoemissordocumento, '') = coalesce(@cnpj, coalesce(cnpjcpfcodigoemissordocumento, '')) and diferenciadornumerodocumento = @diferenciador " +
                "and seriedocumento = @serie and numerosequenciadocumento = @numero order by sequencia desc limit 1",
                Parametro("tipodocumento", pTipoDocumento), Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade),
                Parametro("cnpj", pCnpjCpfCodigoEmissor), Parametro("diferenciador", pDiferenciadorNumero), Parametro("serie", pSerie), Parametro("numero", pNumero));
        }

        /// <summary>A próxima sequência de cancelamento do grupo, empresa, UF e tipo de documento.</summary>
        public int GeraSequencia(int pGrupo, int pEmpresa, string pUf, int pTipoDocumento)
        {
            return Convert.ToInt32(this.Escalar("select coalesce(max(sequencia), 0) + 1 from documentoeletronicocancelamento where grupo = @grupo and empresa = @empresa " +
                "and uf = @uf and tipodocumento = @tipodocumento", Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("uf", pUf), Parametro("tipodocumento", pTipoDocumento)));
        }

        public void Insert(Types.DocumentoEletronicoCancelamento pCancelamento)
        {
            this.Inserir("documentoeletronicocancelamento", pCancelamento);
        }

        public void Update(Types.DocumentoEletronicoCancelamento pCancelamento)
        {
            this.Atualizar("documentoeletronicocancelamento", pCancelamento, "grupo", "empresa", "uf", "tipodocumento", "sequencia");
        }
        #endregion
    }
}
