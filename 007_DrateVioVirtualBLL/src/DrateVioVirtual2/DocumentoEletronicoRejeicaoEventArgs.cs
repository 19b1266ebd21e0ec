using System;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2
{
    /// <summary>
    /// Uma rejeição achada no retorno de um lote (consulta do recibo): o código e o motivo do SEFAZ, o lote e,
    /// quando a rejeição é de um documento, a sua chave. Quem trata o evento marca Handled e, com
    /// CancelarUpdateSituacao, impede a gravação da rejeição; MensagemReprocessamento e
    /// SituacaoReprocessamento passam então a ser o retorno do lote.
    /// </summary>
    public class DocumentoEletronicoRejeicaoEventArgs : EventArgs
    {
        public int Grupo { get; set; }
        public int Empresa { get; set; }
        public string Uf { get; set; }
        public int TipoDocumento { get; set; }
        public long NumeroLote { get; set; }
        public string ChaveAcesso { get; set; }
        public int CodigoStatus { get; set; }
        public string Motivo { get; set; }
        public LocalRejeicao LocalRejeicao { get; set; }
        public bool Handled { get; set; }
        public bool CancelarUpdateSituacao { get; set; }
        public string MensagemReprocessamento { get; set; }
        public Types.DrateVioVirtual2.Enums.SituacaoProcessamento SituacaoReprocessamento { get; set; }
    }
}
