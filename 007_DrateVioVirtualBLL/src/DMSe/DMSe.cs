using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.DMSe.Enums;
using SituacaoLote = DrateVio.Virtual.Types.Enums.SituacaoLote;

namespace DrateVio.Virtual.BLL.DMSe
{
    /// <summary>
    /// Regras dos lotes de DMS-e: a configuração do município da filial (dmse_configuracao), a
    /// situação das declarações do lote (dmsdeclaracao), o XML trocado com a prefeitura
    /// (dmsdeclaracao_xml) e a guia de recolhimento.
    /// </summary>
    public class DMSe : BaseBLL
    {
        #region Construtores
        private DMSe(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        private DMSe() : base()
        {
        }
        #endregion

        #region Métodos estáticos
        /// <summary>
        /// O certificado e o endereço do web service da prefeitura para o lote: os da filial da
        /// primeira declaração do lote.
        /// </summary>
        public static Types.DMSe.Configuracao ObterConfiguracao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote)
        {
            using (var lDMSe = new DMSe(pConexao))
            {
                Types.DMSe.Configuracao lConfiguracao = lDMSe.ConsultarUm<Types.DMSe.Configuracao>(
                    @"select c.serialcertificadodigital, c.urlwebservice
                        from documentoeletronicolote_documento ld
                        join dmse_configuracao c on c.grupo = ld.grupo and c.empresa = ld.empresa and c.filial = ld.filialdocumento
                       where ld.grupo = @grupo and ld.empresa = @empresa and ld.uf = @uf and ld.tipodocumento = @tipodocumento and ld.numerolote = @numerolote
                       order by ld.sequencia limit 1",
                    Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("uf", pUf), Parametro("tipodocumento", pTipoDocumento), Parametro("numerolote", pNumeroLote));
                if (string.IsNullOrEmpty(lConfiguracao.UrlWebService))
                    throw new ArgumentException(string.Format("Configuração de DMS-e não encontrada para o lote {0}.", pNumeroLote));
                return lConfiguracao;
            }
        }

        /// <summary>
        /// Grava a situação pSituacao e a mensagem nas declarações do lote (e o protocolo, quando
        /// diferente de zero), e a situação do lote: rejeitado quando a prefeitura o recusou ou
        /// criticou (pode ser corrigido e reenviado), enviado enquanto aguarda, concluído quando
        /// processado.
        /// </summary>
        public static void ProcessaSituacaoDmse(PelvivioConnection pConexao, int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote, SituacaoLoteDmse pSituacao, long pNumeroProtocolo, string pMensagem)
        {
            SituacaoLote lSituacaoLote;
            switch (pSituacao)
            {
                case SituacaoLoteDmse.Processado:
                case SituacaoLoteDmse.Autorizado:
                    lSituacaoLote = SituacaoLote.Concluido;
                    break;
                case SituacaoLoteDmse.DocumentosInconsistentes:
                case SituacaoLoteDmse.CriticadoRejeitado:
                case SituacaoLoteDmse.Inconsistente:
                case SituacaoLoteDmse.Rejeitado:
                case SituacaoLoteDmse.Recusado:
                    lSituacaoLote = SituacaoLote.Rejeitado;
                    break;
                default:
                    lSituacaoLote = SituacaoLote.Enviado;
                    break;
            }

            using (var lDMSe = new DMSe(pConexao))
            {
                lDMSe.Executar(
                    @"update dmsdeclaracao d set situacaodmse = @situacao, mensagemretorno = @mensagem,
                             numeroprotocolo = case when @protocolo = 0 then d.numeroprotocolo else @protocolo end
                        from documentoeletronicolote_documento ld
                       where d.grupo = ld.grupo and d.empresa = ld.empresa and d.filial = ld.filialdocumento and d.sequencia = ld.numerosequenciadocumento
                         and ld.grupo = @grupo and ld.empresa = @empresa and ld.uf = @uf and ld.tipodocumento = @tipodocumento and ld.numerolote = @numerolote",
                    Parametro("situacao", (int)pSituacao), Parametro("mensagem", pMensagem), Parametro("protocolo", pNumeroProtocolo),
                    Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("uf", pUf), Parametro("tipodocumento", pTipoDocumento), Parametro("numerolote", pNumeroLote));
                lDMSe.Executar(
                    @"update documentoeletronicolote set situacao = @situacao, descricaostatusresposta = @mensagem, dtresposta = now()
                       where grupo = @grupo and empresa = @empresa and uf = @uf and tipodocumento = @tipodocumento and numerolote = @numerolote",
                    Parametro("situacao", (int)lSituacaoLote), Parametro("mensagem", pMensagem),
                    Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("uf", pUf), Parametro("tipodocumento", pTipoDocumento), Parametro("numerolote", pNumeroLote));
            }
        }

        /// <summary>Grava, na conexão padrão, o XML enviado e o recebido numa operação com a prefeitura para a declaração.</summary>
        public static void GravaXmlDeclaracao(int pGrupo, int pEmpresa, int pFilial, int pSequencia, string pXmlEnvio, string pXmlRetorno, Operacao pOperacao, long? pNumeroProtocolo)
        {
            using (var lDMSe = new DMSe())
                lDMSe.Executar(
                    @"insert into dmsdeclaracao_xml (grupo, empresa, filial, sequencia, operacao, numeroprotocolo, xmlenvio, xmlretorno, dtinc)
                      values (@grupo, @empresa, @filial, @sequencia, @operacao, @protocolo, @xmlenvio, @xmlretorno, now())",
                    Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("sequencia", pSequencia),
                    Parametro("operacao", (int)pOperacao), Parametro("protocolo", pNumeroProtocolo), Parametro("xmlenvio", pXmlEnvio), Parametro("xmlretorno", pXmlRetorno));
        }

        /// <summary>Grava a guia de recolhimento (o arquivo recebido da prefeitura) nas declarações do lote.</summary>
        public static void SalvarGuiaDmse(PelvivioConnection pConexao, int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote, byte[] pGuia)
        {
            using (var lDMSe = new DMSe(pConexao))
                lDMSe.Executar(
                    @"update dmsdeclaracao d set guia = @guia
                        from documentoeletronicolote_documento ld
                       where d.grupo = ld.grupo and d.empresa = ld.empresa and d.filial = ld.filialdocumento and d.sequencia = ld.numerosequenciadocumento
                         and ld.grupo = @grupo and ld.empresa = @empresa and ld.uf = @uf and ld.tipodocumento = @tipodocumento and ld.numerolote = @numerolote",
                    Parametro("guia", pGuia), Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("uf", pUf),
                    Parametro("tipodocumento", pTipoDocumento), Parametro("numerolote", pNumeroLote));
        }
        #endregion
    }
}
