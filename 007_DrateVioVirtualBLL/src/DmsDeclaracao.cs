using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// As declarações mensais de serviços (DMS-e) de uma filial (tabela dmsdeclaracao, chave grupo,
    /// empresa, filial e sequencia) e os serviços tomados de cada uma (dmsdeclaracao_entrada). Um
    /// lote de DMS-e aponta as suas declarações pelos documentos do lote (filialdocumento e
    /// numerosequenciadocumento).
    /// </summary>
    public class DmsDeclaracao : BaseBLL
    {
        #region Construtores
        public DmsDeclaracao(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>A declaração; uma nova (chaves zero) quando não existe.</summary>
        public Types.IxlaNor.DmsDeclaracao Select(int pGrupo, int pEmpresa, int pFilial, long pSequencia)
        {
            return this.ConsultarUm<Types.IxlaNor.DmsDeclaracao>(
                "select * from dmsdeclaracao where grupo = @grupo and empresa = @empresa and filial = @filial and sequencia = @sequencia",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("sequencia", (int)pSequencia));
        }

        /// <summary>
        /// As declarações do lote, na ordem dos seus documentos, com a competência (ano com quatro
        /// dígitos, mês com dois) e a inscrição municipal da filial.
        /// </summary>
        public List<Types.DMSe.DMSeSelect1Retorno> SelectEnvioDMSe100(int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote)
        {
            return this.Consultar<Types.DMSe.DMSeSelect1Retorno>(
                @"select d.grupo, d.empresa, d.filial, d.sequencia, ld.numerolote, lpad(d.anoapuracao::text, 4, '0') as anoapuracao,
                         lpad(d.mesapuracao::text, 2, '0') as mesapuracao, f.inscricaomunicipal as inscricaomunicipalfilial
                    from documentoeletronicolote_documento ld
                    join dmsdeclaracao d on d.grupo = ld.grupo and d.empresa = ld.empresa and d.filial = ld.filialdocumento and d.sequencia = ld.numerosequenciadocumento
                    left join filial f on f.grupo = d.grupo and f.empresa = d.empresa and f.codigo = d.filial
                   where ld.grupo = @grupo and ld.empresa = @empresa and ld.uf = @uf and ld.tipodocumento = @tipodocumento and ld.numerolote = @numerolote
                   order by ld.sequencia",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("uf", pUf), Parametro("tipodocumento", pTipoDocumento), Parametro("numerolote", pNumeroLote));
        }

        /// <summary>Os serviços tomados da declaração, na ordem dos itens.</summary>
        public List<Types.DMSe.DMSeSelectEntradas1Retorno> SelectEnvioEntradasDMSe100(int pGrupo, int pEmpresa, int pFilial, int pSequencia)
        {
            return this.Consultar<Types.DMSe.DMSeSelectEntradas1Retorno>(
                "select * from dmsdeclaracao_entrada where grupo = @grupo and empresa = @empresa and filial = @filial and sequencia = @sequencia order by item",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("sequencia", pSequencia));
        }
        #endregion
    }
}
