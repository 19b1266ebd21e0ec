/*
 * Picks the reception class for a batch's document type and hands it the batch. EnviarLote handles
 * event batches separately: it builds an ArgumentContainter for the batch and chooses the event
 * reception by the type of the documents the events refer to. Other batches go to Recepcao by
 * their own type. Both factories throw NotImplementedException for a type outside NF-e, CT-e and
 * MDF-e, and the chosen reception is disposed after its single call.
 */
using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento;

namespace DrateVio.Virtual.Services.DrateVioVirtual2
{
    /// <summary>
    /// Sends a batch of electronic documents to the authority through the reception of its
    /// document type (NF-e, CT-e, MDF-e), or, for a batch of events, through the event reception of
    /// the type of the documents the events refer to.
    /// </summary>
    public class Envio : BLL.BaseBLL
    {
        /// <summary>
        /// Passed on only to the NF-e event reception.
        /// </summary>
        private string chaveAcessoWS;

        public Envio(PelvivioConnection pConexao, string pChaveAcessoWS)
            : base(pConexao)
        {
            this.chaveAcessoWS = pChaveAcessoWS;
        }

        /// <summary>The batch sent and its processing; a type with no reception gives an error return.</summary>
        public RetornoDrateVioVirtual2 EnviarLote(int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, long pNumeroLote)
        {
            // Turns the caller's int into the enum that chooses between the event path and the
            // document path.
            TipoDocumento lTipoDocumento = EnumHelper.EnumValueOf<TipoDocumento>(pTipoDocumento);
            if (lTipoDocumento == TipoDocumento.EventoDocumentoEletronico)
            {
                // The arguments mark the send as a whole batch (ObjetoEnvio.Lote) and are filled
                // from the batch before the reception is built.
                var lArgs = new ArgumentContainter(pGrupo, pEmpresa, lTipoDocumento) { ObjetoEnvio = Types.DrateVioVirtual2.Enums.ObjetoEnvio.Lote };
                lArgs.PreencheLote(pGrupo, pEmpresa, lTipoDocumento, pUF, pNumeroLote);
                // The event reception is chosen by the original documents' type, read from this
                // batch's registered events. It is not chosen by lTipoDocumento, which on this
                // path is always the event type.
                using (RecepcaoEventoBase lRecepcaoEvento = RecepcaoEvento(BLL.DocumentoEletronicoEventoRegistrado.TipoDocumentoOriginal(this.Conexao, pGrupo, pEmpresa, pUF, pNumeroLote)))
                    return lRecepcaoEvento.Enviar(lArgs);
            }

            // Every non-event type reaches here, and an unsupported one throws before anything is
            // sent.
            using (RecepcaoBase lRecepcao = Recepcao(lTipoDocumento))
                return lRecepcao.Enviar(pGrupo, pEmpresa, pUF, lTipoDocumento, pNumeroLote);
        }

        #region Métodos Privados
        private RecepcaoBase Recepcao(TipoDocumento pTipoDocumento)
        {
            switch (pTipoDocumento)
            {
                case TipoDocumento.NotaFiscalEletronica:
                    return new NFe.Recepcao(this.Conexao);
                case TipoDocumento.ConhecimentoTransporteTercerizacao:
                    return new CTe.Recepcao(this.Conexao);
                case TipoDocumento.ManifestoEletronicoDeDocumentosFiscais:
                    return new MDFe.Recepcao(this.Conexao);
                default:
                    throw new NotImplementedException(string.Format("Tipo de documento {0} não homologado para envio de lote.", EnumHelper.DescriptionOf(pTipoDocumento)));
            }
        }

        private RecepcaoEventoBase RecepcaoEvento(TipoDocumento pTipoDocumentoOriginal)
        {
            switch (pTipoDocumentoOriginal)
            {
                case TipoDocumento.NotaFiscalEletronica:
                    return new NFe.RecepcaoEvento(this.Conexao, this.chaveAcessoWS);
                case TipoDocumento.ConhecimentoTransporteTercerizacao:
                    return new CTe.RecepcaoEvento(this.Conexao);
                case TipoDocumento.ManifestoEletronicoDeDocumentosFiscais:
                    return new MDFe.RecepcaoEvento(this.Conexao);
                default:
                    throw new NotImplementedException(string.Format("Tipo de documento {0} não homologado para envio de eventos.", EnumHelper.DescriptionOf(pTipoDocumentoOriginal)));
            }
        }
        #endregion
    }
}
