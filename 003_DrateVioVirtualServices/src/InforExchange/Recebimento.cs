/*
 * Sends receipt documents, each with its detail lines, from the business database to the
 * integration tables CHPRECEIPT and CHPRECEIPTDETAIL. Enviar loads the receipts for a group,
 * company, branch and unit within a date range. Each receipt and all its lines are written in one
 * transaction on the integration connection, inserting rows that do not exist yet and updating
 * those that do. After commit the receipt is confirmed as Enviado on the business connection.
 * Success adds the number of lines to QtdIntegrados, while a failure adds one per receipt to
 * QtdNaoIntegrados.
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
    public class Recebimento
    {
        /// <summary>
        /// Loaded with all four keys. Its InforConnection receives the receipts and owns each
        /// receipt's transaction.
        /// </summary>
        private Configuracao configuracao;
        /// <summary>
        /// Business-database connection, used to load the receipts and to confirm them.
        /// </summary>
        private PelvivioConnection connection;
        private int grupo;
        private int empresa;
        /// <summary>
        /// Together with unidade, narrows both the configuration loaded and the receipts selected.
        /// </summary>
        private int filial;
        private int unidade;
        
        #region Métodos de instância
        /// <summary>
        /// Carregar takes all four keys here, unlike the group-and-company-only loaders used for
        /// storers and products.
        /// </summary>
        public Recebimento(PelvivioConnection pConnection, int pGrupo, int pEmpresa, int pFilial, int pUnidade)
        {
            this.connection = pConnection;
            this.grupo = pGrupo;
            this.empresa = pEmpresa;
            this.filial = pFilial;
            this.unidade = pUnidade;
            this.configuracao = new Configuracao(pConnection);
            this.configuracao.Carregar(pGrupo, pEmpresa, pFilial, pUnidade);
        }

        /// <summary>
        /// The date range is passed straight to the loader, so it decides how the bounds are
        /// applied.
        /// </summary>
        public RetornoIntegracaoInfor Enviar(DateTime pDtInicio, DateTime pDtFinal)
        {
            RetornoIntegracaoInfor retorno = new RetornoIntegracaoInfor();
            retorno.Operacao = TipoIntegracaoInfor.EnvioRecebimentos;
            DrateVio.Virtual.BLL.InforExchange.Recebimento recebimentoBLL = new DrateVio.Virtual.BLL.InforExchange.Recebimento(connection);
            // All receipts are loaded before any write starts. A failure here is outside every try
            // block and leaves the method.
            List<PelvivioReceipt> lstPelvivioReceipt = recebimentoBLL.CarregarDadosParaEnvio(grupo, empresa, filial, unidade, pDtInicio, pDtFinal);

            DrateVio.Virtual.BLL.InforExchange.CHPRECEIPT chpReceiptBLL = new DrateVio.Virtual.BLL.InforExchange.CHPRECEIPT(configuracao.InforConnection);
            DrateVio.Virtual.BLL.InforExchange.CHPRECEIPTDETAIL chpReceiptDetailBLL = new DrateVio.Virtual.BLL.InforExchange.CHPRECEIPTDETAIL(configuracao.InforConnection);            
            foreach (PelvivioReceipt pelvivioReceipt in lstPelvivioReceipt)
            {
                // Reset per receipt, so only lines of a receipt whose commit and confirmation both
                // succeed reach the total.
                int QuantidadeRegistrosIntegrados = 0;
                try
                {
                    configuracao.InforConnection.BeginTransaction();

                    CHPRECEIPT chpReceipt = new CHPRECEIPT();
                    chpReceipt.RCWHSEID = pelvivioReceipt.WhseID;
                    chpReceipt.RCRECEIPT = pelvivioReceipt.Receipt;
                    chpReceipt.RCEXTERNRECEIPT = pelvivioReceipt.ExternReceipt;
                    chpReceipt.RCSTORER = pelvivioReceipt.Storer;
                    chpReceipt.RCRECEIPTDATE = pelvivioReceipt.ReceiptDate;
                    chpReceipt.RCCARRIER = pelvivioReceipt.Carrier;
                    chpReceipt.RCOPENQTY = pelvivioReceipt.OpenQty;
                    chpReceipt.RCSTATUS = pelvivioReceipt.Status;
                    chpReceipt.RCGROSSWEIG = pelvivioReceipt.GrossWeig;
                    chpReceipt.RCTOTALVOL = pelvivioReceipt.TotalVol;
                    chpReceipt.RCTYPE = pelvivioReceipt.Type;
                    chpReceipt.RCNOTES = pelvivioReceipt.Notes;
                    chpReceipt.RCFLAG = pelvivioReceipt.Flag;
                    // Existence is checked by receipt number alone. An existing header has its
                    // flag forced to "2" before the update, whatever flag came from the source,
                    // while a new header keeps the source flag.
                    if (!chpReceiptBLL.Exists(pelvivioReceipt.Receipt)) { chpReceiptBLL.Insert(chpReceipt);  }
                    else { chpReceipt.RCFLAG = "2";  chpReceiptBLL.Update(chpReceipt); }

                    // A failure on any line rolls back the header and every earlier line of this
                    // receipt, since they share one transaction.
                    foreach (PelvivioReceipDetail pelvivioRecDetail in pelvivioReceipt.Details)
                    {
                        CHPRECEIPTDETAIL chpReceiptDetail = new CHPRECEIPTDETAIL();
                        chpReceiptDetail.RDWHSEID = pelvivioReceipt.WhseID;
                        // Warehouse, receipt, external receipt and storer are copied from the
                        // header, so every line carries its document's keys.
                        chpReceiptDetail.RDRECEIPT= pelvivioReceipt.Receipt;
                        chpReceiptDetail.RDRECEIPTLINENO = pelvivioRecDetail.ReceiptLineNo;
                        chpReceiptDetail.RDEXTRECEIPT = pelvivioReceipt.ExternReceipt;
                        // The external line number reuses the internal ReceiptLineNo.
                        chpReceiptDetail.RDEXTRLINENO = pelvivioRecDetail.ReceiptLineNo;
                        chpReceiptDetail.RDSTORER = pelvivioReceipt.Storer;
                        chpReceiptDetail.RDSKU = pelvivioRecDetail.Sku;
                        chpReceiptDetail.RDSTATUS = pelvivioRecDetail.Status;
                        chpReceiptDetail.RDDATERECEIVED = pelvivioRecDetail.DateReceived;
                        chpReceiptDetail.RDQTYEXPECTED = pelvivioRecDetail.QtyExpected;
                        chpReceiptDetail.UOM = pelvivioRecDetail.UOM;
                        chpReceiptDetail.LOTTABLE01 = pelvivioRecDetail.LotTable01;
                        chpReceiptDetail.LOTTABLE02 = pelvivioRecDetail.LotTable02;
                        chpReceiptDetail.LOTTABLE03 = pelvivioRecDetail.LotTable03;
                        chpReceiptDetail.LOTTABLE04 = pelvivioRecDetail.LotTable04;
                        chpReceiptDetail.LOTTABLE05 = pelvivioRecDetail.LotTable05;
                        chpReceiptDetail.LOTTABLE06 = pelvivioRecDetail.LotTable06;
                        chpReceiptDetail.LOTTABLE07 = pelvivioRecDetail.LotTable07;
                        chpReceiptDetail.LOTTABLE08 = pelvivioRecDetail.LotTable08;
                        chpReceiptDetail.LOTTABLE09 = pelvivioRecDetail.LotTable09;
                        chpReceiptDetail.LOTTABLE10 = pelvivioRecDetail.LotTable10;
                        chpReceiptDetail.CUBE = pelvivioRecDetail.Cube;
                        chpReceiptDetail.GROSSWGT = pelvivioRecDetail.GrossWgt;
                        chpReceiptDetail.NETWGT = pelvivioRecDetail.NetWgt;
                        chpReceiptDetail.UNITPRICE = pelvivioRecDetail.UnitPrice;
                        chpReceiptDetail.RDFLAG = pelvivioRecDetail.Flag;                        
                        // Existence is keyed by receipt and line number. As with the header, an
                        // existing line is updated with its flag forced to "2".
                        if (!chpReceiptDetailBLL.Exists(pelvivioReceipt.Receipt, pelvivioRecDetail.ReceiptLineNo)) { chpReceiptDetailBLL.Insert(chpReceiptDetail); }
                        else { chpReceiptDetail.RDFLAG = "2"; chpReceiptDetailBLL.Update(chpReceiptDetail); }
                        // Counts lines, not the header. A receipt with no details commits and is
                        // confirmed but adds 0 to QtdIntegrados.
                        QuantidadeRegistrosIntegrados++;
                    }

                    // The document is marked as Enviado on the business connection only after the
                    // integration commit, so a failed commit leaves it to be sent again.
                    configuracao.InforConnection.CommitTransaction();

                    // Uses the static overload that takes the connection explicitly, and records
                    // Enviado where the storer and product flows record Integrado.
                    DrateVio.Virtual.BLL.IntegracaoInfor.ConfirmarIntegracaoRegistro(connection, pelvivioReceipt.IdIntegracao, (short)SituacaoIntegracao.Enviado);
                    retorno.QtdIntegrados += QuantidadeRegistrosIntegrados;

                    // The success line goes to the integration log and names the receipt by its
                    // ID, not by its receipt number.
                    configuracao.InforConnection.WriteLineLog(String.Concat("Conferência de WMS ", pelvivioReceipt.ID.ToString(), " integrada com sucesso."), TipoMensagemLog.Sucesso);
                }
                catch (PelvivioConnectionException cex)
                {
                    configuracao.InforConnection.RollbackTransaction();
                    StringBuilder sbError = new StringBuilder();
                    sbError.AppendFormat("Erro ao conectar o banco de dados utilizando a connectionString \"{0}\".\r\n", cex.ConnectionString);
                    sbError.Append(cex.Message);
                    if (cex.InnerException != null) { sbError.AppendFormat(". {0}", cex.InnerException.Message); }
                    retorno.AddMsgErro(sbError.ToString());
                    // Counted once per receipt. For example, a 3-line receipt that succeeds adds 3
                    // to QtdIntegrados, and one that fails adds only 1 to QtdNaoIntegrados.
                    retorno.QtdNaoIntegrados++;
                }
                catch (Exception ex)
                {
                    configuracao.InforConnection.RollbackTransaction();
                    StringBuilder sbError = new StringBuilder();
                    sbError.AppendFormat("Erro ao gravar os dados de recebimento no banco de integração: ");
                    sbError.Append(ex.Message);
                    if (ex.InnerException != null) { sbError.AppendFormat(". {0}", ex.InnerException.Message); }
                    retorno.AddMsgErro(sbError.ToString());
                    retorno.QtdNaoIntegrados++;
                    // Only unexpected exceptions are written to the integration log. Connection
                    // failures above appear only in the result.
                    configuracao.InforConnection.WriteLineLog(ex + "\t" + ex.InnerException, TipoMensagemLog.Erro);
                }
            }

            return retorno;
        }
        #endregion
    }
}
