/*
 * Serves a printing service. It lists documents pending printing for a service name and print
 * queue, and it updates a queued document's status, optionally with printer, computer and service
 * version. Each method loads the "velmevel" connection, sets it as Generico's default, and
 * disposes its FennoNia2 through a using block. Every method catches exceptions and returns them
 * as data instead of a SOAP fault.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web;
using System.Web.Services;
using DrateVio.Virtual.Services.FennoNia;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services;

namespace DrateVio.EDIWS
{
    /// <summary>
    /// Summary description for FennoNia
    /// </summary>
    [WebService(Namespace = "DrateVio", Name = "VelmeVel", Description = "Web Service de utilizado no serviço de impressão")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    public class VelmeVel : System.Web.Services.WebService
    {
        public PelvivioConnection GetConnection()
        {
            PelvivioConnection lConnection = PelvivioConnectionBase.LoadFromConfigOrDefault("velmevel", "VelmeVel\\Log");
            Virtual.BLL.Generico.SetDefaultConnection(lConnection);

            return lConnection;
        }


        [WebMethod(Description = "Lista documentos pendentes de impressão.")]
        public List<Retorno> ListaDocumentosPendenteImpressao(string pNomeServico, Int64 pIdFilaImpressao)
        {
            try
            {
                // The list is fully obtained before the using block ends, so disposing FennoNia2
                // on return does not affect the value sent back.
                using (FennoNia2 lFennoNia2 = new FennoNia2(this.GetConnection()))
                {
                    List<Retorno> listaDocumentos = lFennoNia2.ListaDocumentosPendenteImpressao(pNomeServico, pIdFilaImpressao);
                    return listaDocumentos;
                }
            }
            catch (Exception pException)
            {
                // On failure the caller still receives a list: one Retorno with erro set to true
                // and the exception message. Clients must check erro rather than rely on the item
                // count.
                return new List<Retorno>()
                    {
                        new Retorno(){
                                       erro = true,
                                       mensagem = pException.Message.ToString()
                                    }
                    };
            }
        }

        [WebMethod(Description = "Altera situação do documento na fila de impressão.")]
        public Virtual.Types.DrateVioVirtual2.RetornoDrateVioVirtual2Simples AtualizarSituacaoDocumento(Int64 pIdFilaImpressao, Int64 pIdFilaImpressaoDocumento,
                                                                                                       int pCodigoUsuario, int pSituacao, string pMensagem)
        {
            try
            {
                using (FennoNia2 lFennoNia2 = new FennoNia2(this.GetConnection()))
                {
                    // The last three arguments are null here; AtualizarSituacaoFilaImpressao below
                    // is the variant that supplies printer name, computer name and service
                    // version.
                    return lFennoNia2.AtualizarSituacaoDocumento(pIdFilaImpressao, pIdFilaImpressaoDocumento, pCodigoUsuario, pSituacao, pMensagem, null, null, null);
                }
            }
            catch (Exception lException)
            {
                // The message joins the exception text and the inner exception with a tab. A null
                // inner exception formats as empty, so a failure with message "X" and no inner
                // exception returns "X\t".
                return new Virtual.Types.DrateVioVirtual2.RetornoDrateVioVirtual2Simples(false, string.Format("{0}\t{1}", lException.Message, lException.InnerException));
            }
        }

        /// <summary>
        /// Shares the Description and the FennoNia2 method of AtualizarSituacaoDocumento, but
        /// forwards printer, computer and service version instead of nulls.
        /// </summary>
        [WebMethod(Description = "Altera situação do documento na fila de impressão.")]
        public Virtual.Types.DrateVioVirtual2.RetornoDrateVioVirtual2Simples AtualizarSituacaoFilaImpressao(Int64 pIdFilaImpressao, Int64 pIdFilaImpressaoDocumento,
                                                                                                           int pCodigoUsuario, int pSituacao, string pMensagem,
                                                                                                           string pNomeImpressora, string pNomeComputador, string pVersaoServico)
        {
            try
            {
                using (FennoNia2 lFennoNia2 = new FennoNia2(this.GetConnection()))
                {
                    return lFennoNia2.AtualizarSituacaoDocumento(pIdFilaImpressao, pIdFilaImpressaoDocumento, pCodigoUsuario, pSituacao, pMensagem, pNomeImpressora,
                                                                 pNomeComputador, pVersaoServico);
                }
            }
            catch (Exception lException)
            {
                return new Virtual.Types.DrateVioVirtual2.RetornoDrateVioVirtual2Simples(false, string.Format("{0}\t{1}", lException.Message, lException.InnerException));
            }
        }
    }
}
