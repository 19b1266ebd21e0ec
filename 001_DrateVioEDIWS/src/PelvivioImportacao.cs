/*
 * Runs an import by ID through the Pelvivio import service, using a connection from the
 * "avaimportacao" config entry that is also set as Generico's default. The web method returns
 * nothing, and any exception is logged with its message only and then swallowed. Callers therefore
 * cannot tell success from failure through this call.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.Services;
using DrateVio.Virtual.Services.PelvivioImportacao;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services;

namespace DrateVio.EDIWS
{
    /// <summary>
    /// Summary description for PelvivioImportacao
    /// </summary>
    [WebService(Namespace = "DrateVio", Name = "PelvivioImportacao", Description = "Métodos chamados pelo pelvivio importação para execução de integrações.")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    public class PelvivioImportacao : System.Web.Services.WebService
    {
        public PelvivioConnection GetConnection()
        {
            PelvivioConnection lConnection = PelvivioConnectionBase.LoadFromConfigOrDefault("avaimportacao", "AVAIMPORTACAO\\Log");
            Virtual.BLL.Generico.SetDefaultConnection(lConnection);

            return lConnection;
        }


        [WebMethod]
        public void ExecutaImportacao(Int64 idImportacao)
        {
            // Built before the try, so an exception from this constructor is not caught.
            // GetConnection runs inside the try, so config loading failures are logged.
            Virtual.Services.PelvivioImportacao.PelvivioImportacao lImportacaoService = new Virtual.Services.PelvivioImportacao.PelvivioImportacao();
            
            try
            {
                lImportacaoService.ExecutaImportacao(GetConnection(), idImportacao);
            }
            catch (Exception pException)
            {
                LogProvider.LogAtual.AddMensagem(pException.Message, TipoMensagemLog.Erro);
            }
        }

        

    }
}
