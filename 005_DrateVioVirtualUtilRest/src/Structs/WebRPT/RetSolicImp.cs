using System.Collections.Generic;

namespace DrateVio.Virtual.Util.Structs.WebRPT
{
    /// <summary>Retorno da solicitação: situação, mensagem e os arquivos gerados.</summary>
    public class RetSolicImp
    {
        #region Propriedades
        public Situacaoprocessamento SituacaoProcessamento { get; set; }
        public string MensagemResposta { get; set; }
        public List<RetImpList> retimplist { get; set; }
        #endregion
    }
}
