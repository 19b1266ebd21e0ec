/*
 * Copies pending storer records from the business database into the integration table CHPSTORER
 * and marks each one integrated. Sincronizar loads up to pLimiteDados records for the group and
 * company given to the constructor. Each record gets its own transaction on the integration
 * connection that Configuracao supplies. The Flag value picks an exclusion mark, an insert or an
 * update. A failing record is rolled back, adds a message and raises the failure count, and the
 * loop moves on, so one bad record does not stop the batch.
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
    public class Cadastro
    {
        /// <summary>
        /// Loaded in the constructor for the group and company. Its InforConnection is the
        /// integration database that receives the writes and owns the per-record transactions.
        /// </summary>
        private Configuracao configuracao;
        /// <summary>
        /// Business-database connection, used both to load pending records and to confirm them. No
        /// transaction is opened on it here.
        /// </summary>
        private PelvivioConnection connection;
        private int grupo;
        private int empresa;
        
        #region Métodos de instância
        /// <summary>
        /// Configuration is loaded once here, so each Sincronizar call uses it as it stood when the
        /// object was built.
        /// </summary>
        public Cadastro(PelvivioConnection pConnection, int pGrupo, int pEmpresa)
        {
            this.connection = pConnection;
            this.grupo = pGrupo;
            this.empresa = pEmpresa;
            this.configuracao = new Configuracao(pConnection);
            this.configuracao.Carregar(pGrupo, pEmpresa);
        }

        /// <summary>
        /// Per-record failures are reported through the returned counts and messages, not thrown.
        /// pLimiteDados goes to the loader to cap how many records one call handles.
        /// </summary>
        public RetornoIntegracaoInfor Sincronizar(int pLimiteDados)
        {
            RetornoIntegracaoInfor retorno = new RetornoIntegracaoInfor();
            retorno.Operacao = TipoIntegracaoInfor.IntegracaoCadastro;
            DrateVio.Virtual.BLL.InforExchange.Cadastro cadastroBLL = new DrateVio.Virtual.BLL.InforExchange.Cadastro(connection);
            DrateVio.Virtual.BLL.InforExchange.CHPSTORER chpStoreBLL = new DrateVio.Virtual.BLL.InforExchange.CHPSTORER(configuracao.InforConnection);
            DrateVio.Virtual.BLL.IntegracaoInfor integracaoBLL = new DrateVio.Virtual.BLL.IntegracaoInfor(connection);


            // An empty list returns a result with both counts at zero and no messages.
            List<PelvivioStorer> lstPelvivioStorer = cadastroBLL.CarregarDadosParaEnvio(grupo, empresa, pLimiteDados);
            foreach (PelvivioStorer pelvivioStorer in lstPelvivioStorer)
            {
                try
                {
                    configuracao.InforConnection.BeginTransaction();
                    // Flag "3" only marks the existing row for exclusion, keyed by storer and
                    // warehouse, without building the full record. A null Flag throws here and is
                    // handled by the general catch as a failed record.
                    if (pelvivioStorer.Flag.Equals("3"))
                    {
                        chpStoreBLL.UpdateFlagExclusao(pelvivioStorer.Storer, pelvivioStorer.WhseID);
                    }
                    else
                    {
                        CHPSTORER chpStore = new CHPSTORER();
                        chpStore.STSTORER = pelvivioStorer.Storer;
                        chpStore.STWHSEID = pelvivioStorer.WhseID;
                        chpStore.STTYPE = pelvivioStorer.Type;
                        chpStore.STCOMPANY = pelvivioStorer.Company;
                        chpStore.STADDRESS1 = pelvivioStorer.Address1;
                        chpStore.STADDRESS2 = pelvivioStorer.Address2;
                        chpStore.STADDRESS3 = pelvivioStorer.Address3;
                        chpStore.STADDRESS4 = pelvivioStorer.Address4;
                        chpStore.STCITY = pelvivioStorer.City;
                        chpStore.STSTATE = pelvivioStorer.State;
                        chpStore.STZIP = pelvivioStorer.Zip;
                        chpStore.STCOUNTRY = pelvivioStorer.Country;
                        chpStore.STCONTACT1 = pelvivioStorer.Contact1;
                        chpStore.STCONTACT2 = pelvivioStorer.Contact2;
                        chpStore.STPHONE1 = pelvivioStorer.Phone1;
                        chpStore.STPHONE2 = pelvivioStorer.Phone2;
                        chpStore.STFAX1 = pelvivioStorer.Fax1;
                        chpStore.STFAX2 = pelvivioStorer.Fax2;
                        chpStore.STEMAIL1 = pelvivioStorer.Email1;
                        chpStore.STEMAIL2 = pelvivioStorer.Email2;
                        chpStore.STSUSR1 = pelvivioStorer.SUsr1;
                        chpStore.STSUSR2 = pelvivioStorer.SUsr2;
                        chpStore.STSUSR3 = pelvivioStorer.SUsr3;
                        chpStore.STSUSR4 = pelvivioStorer.SUsr4;
                        chpStore.STSUSR5 = pelvivioStorer.SUsr5;
                        chpStore.STSUSR6 = pelvivioStorer.SUsr6;
                        chpStore.STNOTES1 = pelvivioStorer.Notes1;
                        chpStore.STNOTES2 = pelvivioStorer.Notes2;
                        chpStore.STFLAG = pelvivioStorer.Flag;
                        chpStore.STAG = pelvivioStorer.stag;
                        // A flag other than "0" or "2" writes nothing, yet the record is still
                        // committed, confirmed and counted as integrated.
                        if (pelvivioStorer.Flag.Equals("0"))
                        {
                            chpStoreBLL.Insert(chpStore);
                        }
                        else if (pelvivioStorer.Flag.Equals("2"))
                        {
                            chpStoreBLL.Update(chpStore);
                        }
                    }                                        
                    // Commit comes before confirmation: the confirmation goes through the business
                    // connection, not the integration transaction, so the record is marked
                    // integrated only once its write is committed, and counted only when both
                    // steps threw nothing.
                    configuracao.InforConnection.CommitTransaction();
                    integracaoBLL.ConfirmarIntegracaoRegistro(pelvivioStorer.IdIntegracao, (short)SituacaoIntegracao.Integrado);
                    retorno.QtdIntegrados++;
                }
                catch (PelvivioConnectionException cex)
                {
                    // Connection failures report the connection string and messages. Unlike the
                    // general catch, this one writes nothing to the integration log.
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
                    // Rolling back keeps nothing of this record in the integration database. Its
                    // confirmation never ran, so its state on the business side is left as it was.
                    configuracao.InforConnection.RollbackTransaction();
                    StringBuilder sbError = new StringBuilder();
                    sbError.AppendFormat("Erro ao gravar os cadastros no banco de integração: ");
                    sbError.Append(ex.Message);                    
                    if (ex.InnerException != null) { sbError.AppendFormat(". {0}", ex.InnerException.Message); }
                    retorno.AddMsgErro(sbError.ToString());
                    retorno.QtdNaoIntegrados++;
                    // The full exception text, inner exception included, goes to the integration
                    // connection's log, not the business one.
                    configuracao.InforConnection.WriteLineLog(ex+"\t"+ ex.InnerException, TipoMensagemLog.Erro);
                }
            }

            return retorno;
        }
        #endregion
    }
}
