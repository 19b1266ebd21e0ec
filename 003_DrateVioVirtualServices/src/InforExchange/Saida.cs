/*
 * Reads pending sales orders from the integration database and generates outbound records in the
 * business database. It then tells the integration side which orders were imported. The flow runs
 * opposite to the storer, product and receipt flows: each order's transaction is opened on the
 * business connection. The pending list is loaded first, and a failure there returns at once. Each
 * order is then handled on its own, with its detail lines loaded by order number and passed to the
 * business-layer GerarSaidas, whose generated ID is sent back with the import confirmation.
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
    public class Saida
    {
        /// <summary>
        /// Loaded without keys, so one configuration serves every pending order. It provides the
        /// integration connection that the orders are read from.
        /// </summary>
        private Configuracao configuracao;
        /// <summary>
        /// Business-database connection where the outbound records are written. It owns the
        /// per-order transaction.
        /// </summary>
        private PelvivioConnection connection;
        
        #region Métodos de instância
        public Saida(PelvivioConnection pConnection)
        {
            this.connection = pConnection;
            this.configuracao = new Configuracao(pConnection);
            this.configuracao.Carregar();
        }

        public RetornoIntegracaoInfor GerarSaidas()
        {
            RetornoIntegracaoInfor retorno = new RetornoIntegracaoInfor();
            retorno.Operacao = TipoIntegracaoInfor.DadosSaida;
            DrateVio.Virtual.BLL.InforExchange.Saida saidaBLL = new DrateVio.Virtual.BLL.InforExchange.Saida(connection);
            DrateVio.Virtual.BLL.InforExchange.CHPORDERS chpOrdersBLL = new DrateVio.Virtual.BLL.InforExchange.CHPORDERS(configuracao.InforConnection);
            DrateVio.Virtual.BLL.InforExchange.CHPORDERDETAIL chpOrderDetailBLL = new DrateVio.Virtual.BLL.InforExchange.CHPORDERDETAIL(configuracao.InforConnection);
            // Declared outside the loop so the outer catch sees the value left by the last order
            // handled. It tells the catches which log gets the exception.
            bool blnStepCommit = false;
            Int32 intAppID;
            Int32 intPIT;

            List<HStoreItemCollection> lstItensPendentes;

            try
            {
                // A failure here returns with no counts changed, since no order has been touched.
                lstItensPendentes = chpOrdersBLL.SelectPendentesHStore();
            }
            catch (PelvivioConnectionException cex)
            {
                StringBuilder sbError = new StringBuilder();
                sbError.AppendFormat("Erro ao conectar o banco de dados utilizando a connectionString \"{0}\".\r\n", cex.ConnectionString);
                sbError.Append(cex.Message);
                if (cex.InnerException != null) { sbError.AppendFormat(". {0}", cex.InnerException.Message); }
                retorno.AddMsgErro(sbError.ToString());
                return retorno;
            }
            catch (Exception ex)
            {
                StringBuilder sbError = new StringBuilder();
                sbError.AppendFormat("Erro ao tentar buscar os dados dos pedidos de venda: ", "");
                sbError.Append(ex.Message);
                if (ex.InnerException != null) { sbError.AppendFormat(". {0}", ex.InnerException.Message); }
                retorno.AddMsgErro(sbError.ToString());
                configuracao.InforConnection.WriteLineLog(ex + "\t" + ex.InnerException, TipoMensagemLog.Erro); 
                return retorno;
            }

            try
            {
                foreach (HStoreItemCollection hstorOutbound in lstItensPendentes)
                {
                    blnStepCommit = false;

                    // Reset and transaction are per order, so one order's rollback does not undo
                    // earlier committed orders.
                    connection.BeginTransaction();
                    
                    // The order number under key "ohorder" links the header to its details and to
                    // the import confirmation.
                    string strOrder = Convert.ToString(hstorOutbound.Item("ohorder").Value);
                    // This call is outside the inner try. Its failure reaches the outer catch,
                    // which rolls back, counts one failure and ends the loop, leaving the
                    // remaining orders for a later call.
                    List<HStoreItemCollection> lstDetalhesPendentes = chpOrderDetailBLL.SelectPendentesHStore(strOrder);
                    try
                    {
                        // Returns a message and fills intAppID, which is later handed to
                        // ConfirmarImportacao, and intPIT, which is not used after this call.
                        String msgReter = saidaBLL.GerarSaidas(hstorOutbound, lstDetalhesPendentes, out intAppID, out intPIT);
                        // A message starting with "ERRO", in any letter case, is logged as an
                        // error, yet the order still commits and counts as integrated.
                        if (msgReter.StartsWith("ERRO", StringComparison.InvariantCultureIgnoreCase)) { connection.WriteLineLog(msgReter, TipoMensagemLog.Erro); }
                        else { connection.WriteLineLog(msgReter, TipoMensagemLog.Sucesso); }
                        // Set once the business step has returned. A later failure, including one
                        // from ConfirmarImportacao, is then logged on the business connection
                        // rather than on the integration one.
                        blnStepCommit = true;
                        // The integration database is told the order is imported, with the
                        // generated ID, only after the business commit.
                        connection.CommitTransaction();
                        chpOrdersBLL.ConfirmarImportacao(strOrder, intAppID);
                        retorno.QtdIntegrados++;
                    }
                    catch (Exception exOrder)
                    {
                        connection.RollbackTransaction();
                        StringBuilder sbError = new StringBuilder();
                        sbError.AppendFormat("Erro ao processar os dados dos pedidos de venda: ", "");
                        sbError.Append(exOrder.Message);
                        if (exOrder.InnerException != null) { sbError.AppendFormat(". {0}", exOrder.InnerException.Message); }
                        retorno.AddMsgErro(sbError.ToString());
                        // One failure per order. The loop then continues with the next pending
                        // order.
                        retorno.QtdNaoIntegrados++;
                        if (blnStepCommit) 
                        { connection.WriteLineLog(exOrder + "\t" + exOrder.InnerException, TipoMensagemLog.Erro); }
                        else { configuracao.InforConnection.WriteLineLog(exOrder + "\t" + exOrder.InnerException, TipoMensagemLog.Erro); }
                    }
                }
            }
            catch (PelvivioConnectionException cex)
            {
                connection.RollbackTransaction();                
                StringBuilder sbError = new StringBuilder();
                sbError.AppendFormat("Erro ao conectar o banco de dados utilizando a connectionString \"{0}\".\r\n", cex.ConnectionString);
                sbError.Append(cex.Message);
                if (cex.InnerException != null) { sbError.AppendFormat(". {0}", cex.InnerException.Message); }
                retorno.AddMsgErro(sbError.ToString());                
                // Adds a single failure however many orders were still waiting.
                retorno.QtdNaoIntegrados++;
            }
            catch (Exception ex)
            {
                connection.RollbackTransaction();
                StringBuilder sbError = new StringBuilder();
                sbError.AppendFormat("Erro ao processar os dados dos pedidos de venda: ", "");
                sbError.Append(ex.Message);
                if (ex.InnerException != null) { sbError.AppendFormat(". {0}", ex.InnerException.Message); }
                retorno.AddMsgErro(sbError.ToString());
                retorno.QtdNaoIntegrados++;
                if (blnStepCommit) 
                { connection.WriteLineLog(ex + "\t" + ex.InnerException, TipoMensagemLog.Erro); }
                else { configuracao.InforConnection.WriteLineLog(ex + "\t" + ex.InnerException, TipoMensagemLog.Erro); }
            }

            return retorno;
        }
        #endregion
    }
}
