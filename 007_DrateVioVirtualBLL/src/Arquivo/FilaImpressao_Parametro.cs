using System.Collections.Generic;

namespace DrateVio.Virtual.BLL.Arquivo
{
    /// <summary>The report parameters stored with a document of the print queue (arquivo.filaimpressao_parametro).</summary>
    public class FilaImpressao_Parametro : BaseBLL
    {
        #region Construtores
        public FilaImpressao_Parametro() : base()
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The parameters of document pIdFilaImpressaoDocumento of queue entry pIdFilaImpressao, in their order.</summary>
        public List<Types.Arquivo.FilaImpressao_Parametro> SelectByIDFilaImpressaoDocumento(long pIdFilaImpressao, long pIdFilaImpressaoDocumento)
        {
            return this.Consultar<Types.Arquivo.FilaImpressao_Parametro>("select nome, valor from arquivo.filaimpressao_parametro " +
                "where idfilaimpressao = @idfilaimpressao and idfilaimpressaodocumento = @idfilaimpressaodocumento order by id",
                Parametro("idfilaimpressao", pIdFilaImpressao), Parametro("idfilaimpressaodocumento", pIdFilaImpressaoDocumento));
        }
        #endregion
    }
}
