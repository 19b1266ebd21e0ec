using System;
using DrateVio.Virtual.Types.DrateVioVirtual2.Enums;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2
{
    /// <summary>The handler of a return processor's DocumentoRejeitado event.</summary>
    public delegate void DocumentoEletronicoRejeicaoEventHandler(object sender, DocumentoEletronicoRejeicaoEventArgs e);

    /// <summary>
    /// A rejection found while processing a receipt's return: the batch's keys, the document's
    /// access key (a document's rejection), the status and reason. A handler that recovers the
    /// rejection sets Handled; with CancelarUpdateSituacao the processor leaves the batch's or
    /// document's situation as it was and reports SituacaoReprocessamento and MensagemReprocessamento.
    /// </summary>
    public class DocumentoEletronicoRejeicaoEventArgs : EventArgs
    {
        public int Grupo { get; set; }
        public int Empresa { get; set; }
        public string Uf { get; set; }
        public int TipoDocumento { get; set; }
        public long NumeroLote { get; set; }
        public string ChaveAcesso { get; set; }
        public LocalRejeicao LocalRejeicao { get; set; }
        public int CodigoStatus { get; set; }
        public string Motivo { get; set; }
        public bool Handled { get; set; }
        public bool CancelarUpdateSituacao { get; set; }
        public string MensagemReprocessamento { get; set; }
        public SituacaoProcessamento SituacaoReprocessamento { get; set; }
    }
}
