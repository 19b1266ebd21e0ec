using System.Diagnostics;

namespace DrateVio.Virtual.Util
{
    public static class EventLogHelper
    {
        #region WriteLog
        /// <summary>
        /// Registra a mensagem no log de eventos (criando a fonte no log indicado). Chamado de
        /// dentro de blocos catch: uma falha ao registrar não sobe ao chamador, e o retorno diz
        /// se a mensagem foi gravada.
        /// </summary>
        public static bool WriteLog(string pLog, string pFonte, string pMensagem, EventLogEntryType pTipo)
        {
            try
            {
                if (!EventLog.SourceExists(pFonte))
                    EventLog.CreateEventSource(pFonte, pLog);
                EventLog.WriteEntry(pFonte, pMensagem, pTipo);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
