/*
 * Serializes an object to JSON, posts it to a web service endpoint, and wraps the outcome in
 * retornoWSValePedagio. Callers check erro instead of catching exceptions. The sent JSON is
 * recorded before the request goes out. The response body is stored only on a success status. A
 * failure status or any exception fills mensagem with a description.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using DrateVio.Virtual.Types.IntegracaoValePedagio;
using Newtonsoft.Json;
using System.Web.Script.Serialization;
using System.Text;
using System.Threading;

namespace DrateVio.Virtual.Services.IntegracaoValePedagio.Conexao
{
    public class AcessoWebService
    {
        public async Task<retornoWSValePedagio> WebServiceMoveMais(object pJsonEnvio, string pUrlWebService, string pMetodoWS)
        {
            retornoWSValePedagio retornoWS = new retornoWSValePedagio();
            try
            {
                // The URL is plain concatenation: base "X/" and method "Y" give "X/Y", so the base
                // must already end with its separator.
                String cUrl = pUrlWebService + pMetodoWS;

                var client = new HttpClient();
                // 300000 ms is a five-minute timeout. When it passes, PostAsync throws and the
                // catch block below builds the error message.
                client.Timeout = TimeSpan.FromMilliseconds(300000);
                HttpResponseMessage httpResponse = null;
                var content = new StringContent(new JavaScriptSerializer().Serialize(pJsonEnvio), Encoding.UTF8, "application/json");
                // Reading the content back records the exact JSON being sent, so jsonEnvio is set
                // even when the post then fails.
                retornoWS.jsonEnvio = await content.ReadAsStringAsync();
                httpResponse = await client.PostAsync(cUrl, content);


                // A non-success status does not throw. erro is set, the status and reason go into
                // mensagem, and jsonRetorno stays unset.
                if (!httpResponse.IsSuccessStatusCode)
                {
                    retornoWS.erro = true;
                    retornoWS.mensagem = (
                        String.Format("Não foi possível consumir o Web Service Move Mais. Método: {0}, status code: {1}, ReasonPhrase: {2}, RequestMessage: {3}.",
                            pMetodoWS,
                            httpResponse.StatusCode,
                            httpResponse.ReasonPhrase,
                            httpResponse.RequestMessage));
                    return retornoWS;
                }

                retornoWS.erro = false;
                retornoWS.jsonRetorno = await httpResponse.Content.ReadAsStringAsync(); ;
            }
            catch (Exception ex)
            {
                // Each part falls back to an empty string, so the message always carries all three
                // labeled sections: message, inner exception and stack trace.
                string mensagem = ex.Message == null ? "" : ex.Message.ToString();
                string innerException = ex.InnerException == null ? "" : ex.InnerException.ToString();
                string StackTrace = ex.StackTrace == null ? "" : ex.StackTrace.ToString();
                retornoWS.erro = true;
                retornoWS.mensagem = string.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}.", mensagem, innerException, StackTrace);
                return retornoWS;
            }
            return retornoWS;
        }

        /// <summary>
        /// Result of a call. erro tells success or failure. jsonEnvio holds the request body once
        /// it is serialized. jsonRetorno holds the response body, set only on success. mensagem
        /// holds the error text.
        /// </summary>
        public class retornoWSValePedagio
        {
            public bool erro { get; set; }
            public string mensagem { get; set; }
            public string jsonEnvio { get; set; }
            public string jsonRetorno { get; set; }
        }
    }
}
