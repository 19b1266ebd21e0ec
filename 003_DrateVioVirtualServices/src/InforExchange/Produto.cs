/*
 * Copies pending product (SKU) records from the business database into the integration table
 * CHPSKU and marks each one integrated. Sincronizar loads up to pLimiteDados records for the
 * constructor's group and company. Each record gets its own transaction on the integration
 * connection from Configuracao, and its Flag selects an exclusion mark, an insert or an update.
 * Success commits, confirms on the business connection and counts. Failure rolls back, records a
 * message and counts, and the loop continues with the next record.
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
    public class Produto
    {
        /// <summary>
        /// Loaded for the group and company. InforConnection is the target database and carries
        /// every transaction opened in Sincronizar.
        /// </summary>
        private Configuracao configuracao;
        /// <summary>
        /// Business-database connection: source of pending SKUs and where each is confirmed.
        /// </summary>
        private PelvivioConnection connection;
        private int grupo;
        private int empresa;
        
        #region Métodos de instância
        /// <summary>
        /// Configuration is loaded once at construction and reused by every later Sincronizar call.
        /// </summary>
        public Produto(PelvivioConnection pConnection, int pGrupo, int pEmpresa)
        {
            this.connection = pConnection;
            this.grupo = pGrupo;
            this.empresa = pEmpresa;
            this.configuracao = new Configuracao(pConnection);
            this.configuracao.Carregar(pGrupo, pEmpresa);
        }

        /// <summary>
        /// Failures per product end up in the returned counts and messages, not in a thrown
        /// exception.
        /// </summary>
        public RetornoIntegracaoInfor Sincronizar(int pLimiteDados)
        {
            RetornoIntegracaoInfor retorno = new RetornoIntegracaoInfor();
            retorno.Operacao = TipoIntegracaoInfor.IntegracaoProduto;
            DrateVio.Virtual.BLL.InforExchange.Produto produtoBLL = new DrateVio.Virtual.BLL.InforExchange.Produto(connection);
            DrateVio.Virtual.BLL.InforExchange.CHPSKU chpSkuBLL = new DrateVio.Virtual.BLL.InforExchange.CHPSKU(configuracao.InforConnection);
            DrateVio.Virtual.BLL.IntegracaoInfor integracaoBLL = new DrateVio.Virtual.BLL.IntegracaoInfor(connection);
            
            // With no pending products the loop is skipped and the result carries zero counts.
            List<PelvivioSku> lstPelvivioSku = produtoBLL.CarregarDadosParaEnvio(grupo, empresa, pLimiteDados);
            foreach (PelvivioSku pelvivioSku in lstPelvivioSku)
            {
                try
                {
                    configuracao.InforConnection.BeginTransaction();
                    // Exclusion marks the existing row by storer and SKU. No other field is sent
                    // for flag "3".
                    if (pelvivioSku.Flag.Equals("3"))
                    {
                        chpSkuBLL.UpdateFlagExclusao(pelvivioSku.Storer, pelvivioSku.Sku);                        
                    }
                    else
                    {
                        CHPSKU chpSku = new CHPSKU();
                        chpSku.SKSTORER = pelvivioSku.Storer;
                        chpSku.SKSKU = pelvivioSku.Sku;
                        chpSku.SKDESCR = pelvivioSku.Decr;
                        chpSku.SKSUSR1 = pelvivioSku.SUsr1;
                        chpSku.SKSUSR2 = pelvivioSku.SUsr2;
                        chpSku.SKSUSR3 = pelvivioSku.SUsr3;
                        chpSku.SKSUSR4 = pelvivioSku.SUsr4;
                        chpSku.SKSUSR5 = pelvivioSku.SUsr5;
                        chpSku.SKSUSR6 = pelvivioSku.SUsr6;
                        chpSku.SKSUSR7 = pelvivioSku.SUsr7;
                        chpSku.SKSUSR8 = pelvivioSku.SUsr8;
                        chpSku.SKSUSR9 = pelvivioSku.SUsr9;
                        chpSku.SKSUSR10 = pelvivioSku.SUsr10;
                        chpSku.SKPACKKEY = pelvivioSku.Packkey;
                        chpSku.SKSTDGROSSWGT = pelvivioSku.StdGrossWgt;
                        chpSku.SKSTDNETWGT = pelvivioSku.StdNetWgt;
                        chpSku.SKSTDCUBE = pelvivioSku.StdCube;
                        chpSku.SKTARE = pelvivioSku.Tare;
                        chpSku.SKPRICE = pelvivioSku.Price;
                        chpSku.SKCOST = pelvivioSku.Cost;
                        chpSku.SKNOTES1 = pelvivioSku.Notes1;
                        chpSku.SKNOTES2 = pelvivioSku.Notes2;
                        chpSku.SKFLAG = pelvivioSku.Flag;                    
                        // Only "0" inserts and "2" updates. Any other non-exclusion flag writes
                        // nothing but is still committed, confirmed and counted. A null Flag fails
                        // at the first comparison and is counted as not integrated.
                        if (pelvivioSku.Flag.Equals("0"))
                        {
                            chpSkuBLL.Insert(chpSku);
                        }
                        else if (pelvivioSku.Flag.Equals("2"))
                        {
                            chpSkuBLL.Update(chpSku);
                        }
                    }                                        
                    // Confirmation runs on the business connection, outside the integration
                    // transaction, so it comes only after that transaction is committed.
                    configuracao.InforConnection.CommitTransaction();
                    integracaoBLL.ConfirmarIntegracaoRegistro(pelvivioSku.IdIntegracao, (short)SituacaoIntegracao.Integrado);
                    retorno.QtdIntegrados++;
                }
                catch (PelvivioConnectionException cex)
                {
                    // Connection errors roll back this product and report the connection string,
                    // but add no log line.
                    configuracao.InforConnection.RollbackTransaction();
                    StringBuilder sbError = new StringBuilder();
                    sbError.AppendFormat("Erro ao conectar o banco de dados utilizando a connectionString \"{0}\".\r\n", cex.ConnectionString);
                    sbError.Append(cex.Message);
                    if (cex.InnerException != null) { sbError.AppendFormat(". {0}", cex.InnerException.Message); }
                    retorno.AddMsgErro(sbError.ToString());
                    retorno.QtdNaoIntegrados++;
                }
                catch (Exception ex)
                {
                    // Rollback drops this product's writes. Because its confirmation was skipped,
                    // the business record is not marked Integrado.
                    configuracao.InforConnection.RollbackTransaction();
                    StringBuilder sbError = new StringBuilder();
                    sbError.AppendFormat("Erro ao gravar os Produtos no banco de integração: ");
                    sbError.Append(ex.Message);
                    if (ex.InnerException != null) { sbError.AppendFormat(". {0}", ex.InnerException.Message); }
                    retorno.AddMsgErro(sbError.ToString());
                    retorno.QtdNaoIntegrados++;
                    // Only this general catch writes the exception, with its inner exception, to
                    // the integration log.
                    configuracao.InforConnection.WriteLineLog(ex + "\t" + ex.InnerException, TipoMensagemLog.Erro);
                }
            }

            return retorno;
        }
        #endregion
    }
}
