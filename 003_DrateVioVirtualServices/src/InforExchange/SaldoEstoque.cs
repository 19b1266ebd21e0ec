/*
 * Applies pending stock-balance rows from the integration table CHPLOTXLOCXID to the business
 * database, one row per transaction on the business connection. Sincronizar loads every pending
 * row and passes each one to the business-layer AtualizarEstoque. After that it commits and marks
 * the row imported on the integration side by lot, location and ID. A failing row is rolled back,
 * reported and counted, and the loop moves on.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.Types.InforExchange;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.OpenAccess.Exceptions;
using DrateVio.Virtual.Types;

namespace DrateVio.Virtual.Services.InforExchange
{
    public class SaldoEstoque
    {
        /// <summary>
        /// Loaded without keys. It supplies the integration connection that holds the pending rows.
        /// </summary>
        private Configuracao configuracao;
        /// <summary>
        /// Business-database connection that receives the balance updates and owns each row's
        /// transaction.
        /// </summary>
        private PelvivioConnection connection;
        
        #region Métodos de instância
        public SaldoEstoque(PelvivioConnection pConnection)
        {
            this.connection = pConnection;
            this.configuracao = new Configuracao(pConnection);
            this.configuracao.Carregar();
        }

        /// <summary>
        /// Takes no limit: every row the pending query returns is processed in this one call.
        /// </summary>
        public RetornoIntegracaoInfor Sincronizar()
        {   
            RetornoIntegracaoInfor retorno = new RetornoIntegracaoInfor();
            retorno.Operacao = TipoIntegracaoInfor.IntegracaoEstoque;
            DrateVio.Virtual.BLL.InforExchange.CHPLOTXLOCXID chpLotXLocXID = new DrateVio.Virtual.BLL.InforExchange.CHPLOTXLOCXID(configuracao.InforConnection);
            DrateVio.Virtual.BLL.InforExchange.SaldoEstoque saldoEstoqueBLL = new DrateVio.Virtual.BLL.InforExchange.SaldoEstoque(connection);
            bool blnRegistroGravado;

            // Not inside any try, so a failure loading the pending rows propagates to the caller
            // instead of being returned in the result.
            List<HStoreItemCollection> lstItensPendentes = chpLotXLocXID.SelectPendentesHStore();
            foreach (HStoreItemCollection hstorLotXLotLocXID in lstItensPendentes)
            {
                // Reset per row. Once true, it sends a later exception to the business log instead
                // of the integration log.
                blnRegistroGravado = false;
                try
                {
                    connection.BeginTransaction();
                    String msgReter = saldoEstoqueBLL.AtualizarEstoque(hstorLotXLotLocXID);
                    // A message starting with "ERRO", in any case, is logged as an error, but the
                    // row still commits and counts as integrated.
                    if (msgReter.StartsWith("ERRO", StringComparison.InvariantCultureIgnoreCase)) { connection.WriteLineLog(msgReter, TipoMensagemLog.Erro); }
                    else { connection.WriteLineLog(msgReter, TipoMensagemLog.Sucesso); }
                    blnRegistroGravado = true;
                    // The keys are read only after the update. A missing key fails with the flag
                    // already true, so that error is logged on the business connection.
                    String strLot = Convert.ToString(hstorLotXLotLocXID.Item("ltlot").Value);
                    String strLoc = Convert.ToString(hstorLotXLotLocXID.Item("ltloc").Value);
                    String strID = Convert.ToString(hstorLotXLotLocXID.Item("ltid").Value);
                    // The row is marked imported in the integration database by lot, location and
                    // ID only after the business commit.
                    connection.CommitTransaction();
                    chpLotXLocXID.ConfirmarImportacao(strLot, strLoc, strID);
                    retorno.QtdIntegrados++;
                }
                catch (PelvivioConnectionException cex)
                {
                    // Connection failures are reported and counted but written to neither log.
                    connection.RollbackTransaction();
                    StringBuilder sbError = new StringBuilder();
                    sbError.AppendFormat("Erro ao conectar o banco de dados utilizando a connectionString \"{0}\".\r\n", cex.ConnectionString);
                    sbError.Append(cex.Message);
                    if (cex.InnerException != null) { sbError.AppendFormat(". {0}", cex.InnerException.Message); }
                    retorno.AddMsgErro(sbError.ToString());
                    retorno.QtdNaoIntegrados++;
                }
                catch (Exception ex)
                {
                    connection.RollbackTransaction();
                    StringBuilder sbError = new StringBuilder();
                    sbError.AppendFormat("Erro ao processar os dados de atualização de saldo de estoque: ");
                    sbError.Append(ex.Message);
                    if (ex.InnerException != null) { sbError.AppendFormat(". {0}", ex.InnerException.Message); }
                    retorno.AddMsgErro(sbError.ToString());
                    retorno.QtdNaoIntegrados++;
                    if (blnRegistroGravado)
                    { connection.WriteLineLog(ex + "\t" + ex.InnerException, TipoMensagemLog.Erro); }
                    else { configuracao.InforConnection.WriteLineLog(ex + "\t" + ex.InnerException, TipoMensagemLog.Erro); }
                }
            }
            return retorno;
        }
        #endregion
    }
}
