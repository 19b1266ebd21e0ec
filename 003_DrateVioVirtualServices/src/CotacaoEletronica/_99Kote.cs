/*
 * Sends quotations, proposals and buyer users to the 99Kote REST portal and keeps the local
 * records' situations in step. The constructor reads the portal address and token once. Every
 * public method then goes through Chamar, which builds the URL from Url and a resource path,
 * serializes the body as JSON and returns the answer text, stored in the returned object's
 * Mensagem. Chamar throws on a refusal or a missing address, so a situation change placed after it
 * runs only when the portal accepted the call.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.CotacaoEletronica;
using DrateVio.Virtual.Types.CotacaoEletronica.Enums;
using Newtonsoft.Json;

namespace DrateVio.Virtual.Services.CotacaoEletronica
{
    /// <summary>
    /// Client of the 99Kote quotation portal (REST, JSON). Its address and token come from the
    /// administrator's row (table administradoracotacaoeletronica, id 1); Url may be set after.
    /// Each call sends the record, and on the portal's acceptance moves the local record to its
    /// next state.
    /// </summary>
    public class _99Kote
    {
        #region Propriedades
        /// <summary>
        /// Used both to read the administrator's row and to build the BLL objects that change
        /// situations.
        /// </summary>
        private readonly PelvivioConnection conexao;
        /// <summary>
        /// Stays null when the row or the column is missing, and then every call fails in Chamar.
        /// </summary>
        public string Url { get; set; }
        public string Token { get; set; }
        #endregion

        #region Construtores
        public _99Kote(PelvivioConnection pConexao)
        {
            this.conexao = pConexao;
            // Reads the row whose id is the 99Kote value of AdiministradoraCotacaoEletronica. A
            // missing row leaves Url and Token unchanged, and the 0 the callback returns is
            // discarded here.
            this.conexao.Executar("select urlwebservice, token from administradoracotacaoeletronica where id = @id",
                new[] { new Npgsql.NpgsqlParameter("id", (int)AdiministradoraCotacaoEletronica._99Kote) }, c =>
                {
                    using (var lLeitor = c.ExecuteReader())
                        if (lLeitor.Read())
                        {
                            this.Url = lLeitor.IsDBNull(0) ? null : lLeitor.GetString(0);
                            this.Token = lLeitor.IsDBNull(1) ? null : lLeitor.GetString(1);
                        }
                    return 0;
                });
        }
        #endregion

        #region Métodos públicos
        public RetornoWSCotacaoEletronico EnviarCotacaoEletronica(Types.IxlaNor.CotacaoEletronica pCotacao)
        {
            // The return is marked Enviado up front; it reaches the caller only when Chamar
            // returns without throwing.
            RetornoWSCotacaoEletronico lRetorno = NovoRetorno(pCotacao.id);
            lRetorno.Mensagem = this.Chamar("POST", "cotacoes", pCotacao);
            // Runs only after the portal accepted the POST, and moves the cotação to Autorizado.
            new BLL.IxlaNor.CotacaoEletronica(this.conexao).AlterarSituacao(pCotacao.id, (int)SituacaoCotacaoEletronica.Autorizado);
            return lRetorno;
        }

        public RetornoWSCotacaoEletronico ConsultarCotacaoEletronica(Types.IxlaNor.CotacaoEletronica pCotacao)
        {
            RetornoWSCotacaoEletronico lRetorno = NovoRetorno(pCotacao.id);
            // A query: no body is sent and the local situation is left unchanged.
            lRetorno.Mensagem = this.Chamar("GET", "cotacoes/" + pCotacao.id, null);
            return lRetorno;
        }

        public RetornoWSCotacaoEletronico FecharCotacaoEletronica(Types.IxlaNor.CotacaoEletronica pCotacao)
        {
            RetornoWSCotacaoEletronico lRetorno = NovoRetorno(pCotacao.id);
            lRetorno.Mensagem = this.Chamar("POST", "cotacoes/" + pCotacao.id + "/fechar", pCotacao);
            // Closing moves the cotação to Fechado only after the portal's acceptance.
            new BLL.IxlaNor.CotacaoEletronica(this.conexao).AlterarSituacao(pCotacao.id, (int)SituacaoCotacaoEletronica.Fechado);
            return lRetorno;
        }

        public RetornoWSCotacaoEletronico AprovarCotacaoEletronica(Types.IxlaNor.CotacaoEletronica pCotacao, Types.IxlaNor.CotacaoEletronica_Proposta pProposta)
        {
            RetornoWSCotacaoEletronico lRetorno = NovoRetorno(pCotacao.id);
            // The approval is addressed under the cotação with the proposal as body. Only the
            // proposal's situation changes, to Aprovada.
            lRetorno.Mensagem = this.Chamar("POST", "cotacoes/" + pCotacao.id + "/propostas/" + pProposta.id + "/aprovar", pProposta);
            new BLL.IxlaNor.CotacaoEletronica_Proposta(this.conexao).AlterarSituacao(pProposta.id, (int)SituacaoProposta.Aprovada);
            return lRetorno;
        }

        public RetornoWSCotacaoEletronico AlterarPedidoParaEntregue(Types.IxlaNor.CotacaoEletronica pCotacao, Types.IxlaNor.CotacaoEletronica_Proposta pProposta)
        {
            // Unlike the other calls, this return carries the proposal's id, not the cotação's.
            RetornoWSCotacaoEletronico lRetorno = NovoRetorno(pProposta.id);
            lRetorno.Mensagem = this.Chamar("POST", "cotacoes/" + pCotacao.id + "/propostas/" + pProposta.id + "/entregue", pProposta);
            new BLL.IxlaNor.CotacaoEletronica_Proposta(this.conexao).AlterarSituacao(pProposta.id, (int)SituacaoProposta.Entregue);
            return lRetorno;
        }

        public RetornoWSUsuarioPortal CadastrarAtualizarUsuario(Types.IxlaNor.UsuarioCompradorPortal_CotacaoEletronica pUsuario)
        {
            // Users go by PUT to usuarios/{id}, so the same call serves for a first registration
            // and for an update. No local situation changes.
            return new RetornoWSUsuarioPortal(0, 0, pUsuario.id)
            {
                SituacaoEnvio = SituacaoEnvio.Enviado,
                Mensagem = this.Chamar("PUT", "usuarios/" + pUsuario.id, pUsuario)
            };
        }
        #endregion

        #region Métodos privados
        private static RetornoWSCotacaoEletronico NovoRetorno(long pID)
        {
            return new RetornoWSCotacaoEletronico(0, 0, pID) { SituacaoEnvio = SituacaoEnvio.Enviado };
        }

        /// <summary>Calls pRecurso under Url with pCorpo as JSON; the portal's answer, or an exception with it when refused.</summary>
        private string Chamar(string pMetodo, string pRecurso, object pCorpo)
        {
            // Checked before any request is built, so no request is attempted without an address.
            if (string.IsNullOrEmpty(this.Url))
                throw new InvalidOperationException("URL da administradora 99Kote não configurada.");

            // Trailing slashes on Url are trimmed so that, for example, Url "a/" and resource
            // "cotacoes/7" give "a/cotacoes/7" with a single slash.
            HttpWebRequest lRequisicao = (HttpWebRequest)WebRequest.Create(this.Url.TrimEnd('/') + "/" + pRecurso);
            lRequisicao.Method = pMetodo;
            lRequisicao.Accept = "application/json";
            // The Authorization header is sent only when a token was read.
            if (!string.IsNullOrEmpty(this.Token))
                lRequisicao.Headers[HttpRequestHeader.Authorization] = "Bearer " + this.Token;
            // GET calls pass null, so they open no request stream. The body is written before
            // GetResponse, which completes the request.
            if (pCorpo != null)
            {
                byte[] lCorpo = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(pCorpo));
                lRequisicao.ContentType = "application/json; charset=utf-8";
                using (Stream lEnvio = lRequisicao.GetRequestStream())
                    lEnvio.Write(lCorpo, 0, lCorpo.Length);
            }

            try
            {
                using (HttpWebResponse lResposta = (HttpWebResponse)lRequisicao.GetResponse())
                using (StreamReader lLeitor = new StreamReader(lResposta.GetResponseStream()))
                    return lLeitor.ReadToEnd();
            }
            catch (WebException lErro) when (lErro.Response != null)
            {
                // A refusal that carries a response, such as an HTTP error status, has its body
                // read and wrapped together with the method and resource. A WebException without a
                // response, such as a failed connection, is not caught and reaches the caller
                // unchanged.
                using (StreamReader lLeitor = new StreamReader(lErro.Response.GetResponseStream()))
                    throw new Exception(string.Format("99Kote recusou {0} {1}: {2}", pMetodo, pRecurso, lLeitor.ReadToEnd()));
            }
        }
        #endregion
    }
}
