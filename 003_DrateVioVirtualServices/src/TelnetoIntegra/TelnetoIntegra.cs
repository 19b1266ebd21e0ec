/*
 * Decides whether a product license is authorized for the client stored in the connected database,
 * and returns the outcome as flags plus a message. StatusTokenLicenca reads the database name from
 * the connection string, then the client id, the product record and the license record. It
 * decrypts the license token with DES and deserializes it from JSON. The token's client, product
 * and CNPJ are compared with the local values before the block flag and validity date are checked.
 * The connection given to the constructor is the only shared state, so it must be set before any
 * call.
 */
using DrateVio.Virtual.Types.TelnetoIntegra;
using DrateVio.Virtual.Types.TelnetoIntegra.Licenca;
using System;

namespace DrateVio.Virtual.Services.TelnetoIntegra
{
    public class TelnetoIntegra
    {
        #region campos
        /// <summary>
        /// Used both for the database-name check and for every BLL query; if it is null, the first
        /// access throws and the catch block turns that into an error result.
        /// </summary>
        private OpenAccess.PelvivioConnection conexao;
        #endregion
        /// <summary>
        /// When erro is true, validation could not finish and autorizado is not set here. When erro
        /// is false, autorizado carries the decision and mensagem explains it.
        /// </summary>
        public retStatusTokenLicenca StatusTokenLicenca(int pIDProd, string pCNPJ)
        {
            retStatusTokenLicenca resultado = new retStatusTokenLicenca();
            try
            {
                string strconexao = conexao.ConnectionString;
                // The lazy group stops at the first ';'. For example,
                // "Server=x;Database=db01_trunk;User=y" gives "db01_trunk". If there is no match,
                // Value is an empty string, which is not in the list below.
                System.Text.RegularExpressions.Regex regconexao = new System.Text.RegularExpressions.Regex("Database=(?<bancodados>.*?);");
                string bancodados = regconexao.Match(strconexao).Groups["bancodados"].Value;
                // Listed databases are authorized at once, before any query runs or any token is
                // read.
                if (new System.Collections.Generic.List<string>() { "db01_branch", "db01_trunk", "windev3_trunk" }.Contains(bancodados))
                {
                    resultado.erro = false;
                    resultado.mensagem = "Ambiente de desenvolvimento.";
                    resultado.autorizado = true;
                    return resultado;
                }

                // Takes the client id from the row selected with key 1. A missing id aborts the
                // check. A null row would throw and be reported by the catch block.
                int? idCliente = new BLL.Aboutjetclass(this.conexao).Select(1).IDClienteTelnetoIntegra;
                if (!idCliente.HasValue)
                {
                    resultado.erro = true;
                    resultado.mensagem = "Processo Abortado Validando Licença! Cliente não encontrado.";
                    return resultado;
                }

                // A null product and a product without a row get the same abort message.
                Types.Manutencao.ProdutoDistribuicao produtoInfo = new BLL.Manutencao.ProdutoDistribuicao(this.conexao).Select(pIDProd);
                if (produtoInfo == null)
                {
                    resultado.erro = true;
                    resultado.mensagem = "Processo Abortado Validando Licença! Produto não encontrado.";
                    return resultado;
                }
                if (!produtoInfo.HasRow)
                {
                    resultado.erro = true;
                    resultado.mensagem = "Processo Abortado Validando Licença! Produto não encontrado.";
                    return resultado;
                }

                // A missing license for this product and CNPJ is a normal denial (erro false), not
                // a failure.
                Types.Manutencao.ProdutoDistribuicao_licenca licencaInfo = new BLL.Manutencao.ProdutoDistribuicao_licenca(this.conexao).SelectForIDProduto(pIDProd, pCNPJ);
                if (licencaInfo == null)
                {
                    resultado.erro = false;
                    resultado.mensagem = "Licença não disponível.";
                    resultado.autorizado = false;
                    return resultado;
                }
                if (!licencaInfo.HasRow)
                {
                    resultado.erro = false;
                    resultado.mensagem = "Licença não disponível.";
                    resultado.autorizado = false;
                    return resultado;
                }
                if (String.IsNullOrEmpty(licencaInfo.token))
                {
                    resultado.erro = true;
                    resultado.mensagem = "Processo Abortado Validando Licença! Token não definido.";
                    return resultado;
                }

                // Invalid Base64, wrong key sizes or bad padding throw inside ObterTextoToken and
                // end in the catch block, as does malformed JSON on the next line.
                String textoToken = ObterTextoToken("<chave-publica>", "<chave-secreta>", licencaInfo.token);
                tokenLicenca LicencaTokenInfo = new System.Web.Script.Serialization.JavaScriptSerializer().Deserialize<tokenLicenca>(textoToken);
                // Each identity check must pass before the blocked and expiry checks are reached.
                if (idCliente != LicencaTokenInfo.idCli) 
                {
                    resultado.erro = true;
                    resultado.mensagem = "Processo Abortado Validando Licença! Token com divergência de cliente.";
                    return resultado;
                }
                if (pIDProd != LicencaTokenInfo.idProd)
                {
                    resultado.erro = true;
                    resultado.mensagem = "Processo Abortado Validando Licença! Token com divergência de produto.";
                    return resultado;
                }
                // The CNPJ is checked only when the caller passes one. In that case, a token
                // without a cnpj counts as a license of another type.
                if (!String.IsNullOrEmpty(pCNPJ))
                {
                    if (String.IsNullOrEmpty(LicencaTokenInfo.cnpj))
                    {
                        resultado.erro = true;
                        resultado.mensagem = "Processo Abortado Validando Licença! Token com divergência de Tipo de licença.";
                        return resultado;
                    }
                    if (pCNPJ != LicencaTokenInfo.cnpj)
                    {
                        resultado.erro = true;
                        resultado.mensagem = "Processo Abortado Validando Licença! Token com divergência de CNPJ.";
                        return resultado;
                    }
                }

                resultado.erro = false;
                // The block flag wins over the date. Dates are compared without time: with dtval
                // on the 10th, the license is released all of the 10th and expired from the 11th.
                if (LicencaTokenInfo.bloq == 1)
                {
                    resultado.autorizado = false;
                    resultado.mensagem = "Licença expirada.";
                }
                else if (LicencaTokenInfo.dtval.Date < System.DateTime.Now.Date)
                {
                    resultado.autorizado = false;
                    resultado.mensagem = "Licença expirada.";
                }
                else
                {
                    resultado.autorizado = true;
                    resultado.mensagem = "Licença liberada.";
                }
            }
            catch (Exception exc)
            {
                // The caller receives only the exception message. The log receives the message,
                // inner exception and stack trace.
                string erroMessage = exc.Message == null ? "" : exc.Message.ToString();
                string erroInnerException = exc.InnerException == null ? "" : exc.InnerException.ToString();
                string erroStackTrace = exc.StackTrace == null ? "" : exc.StackTrace.ToString();
                string errorMessageToBase = String.Format("{0}", erroMessage);
                string errorMessageToLog = String.Format("Message: {0}," + Environment.NewLine + " InnerException: {1}," + Environment.NewLine + " StackTrace: {2}", erroMessage, erroInnerException, erroStackTrace);
                OpenAccess.LogProvider.LogAtual.AddMensagem(errorMessageToLog, OpenAccess.TipoMensagemLog.Erro);
                resultado.erro = true;
                resultado.mensagem = errorMessageToBase;
            }
            return resultado;
        }

        #region métodos
        /// <summary>
        /// Encrypts the UTF-8 text with DES, using the public key bytes as the key and the secret
        /// key bytes as the IV, and returns Base64. DES accepts only 8-byte keys and IVs, so other
        /// UTF-8 lengths throw.
        /// </summary>
        private string ObterTokenTexto(string pPublicKey, string pSecretKey, string pTexto)
        {
            string keyToken = "";
            byte[] arraySecretKey = new byte[0];
            arraySecretKey = System.Text.Encoding.UTF8.GetBytes(pSecretKey);
            byte[] arrayPublicKey = new byte[0];
            arrayPublicKey = System.Text.Encoding.UTF8.GetBytes(pPublicKey);
            byte[] arrayTexto = System.Text.Encoding.UTF8.GetBytes(pTexto);
            // FlushFinalBlock writes the padded last block, so memoryStream holds the complete
            // ciphertext only after it runs.
            using (System.Security.Cryptography.DESCryptoServiceProvider des = new System.Security.Cryptography.DESCryptoServiceProvider())
            {
                System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
                System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, des.CreateEncryptor(arrayPublicKey, arraySecretKey), System.Security.Cryptography.CryptoStreamMode.Write);
                cryptoStream.Write(arrayTexto, 0, arrayTexto.Length);
                cryptoStream.FlushFinalBlock();
                keyToken = Convert.ToBase64String(memoryStream.ToArray());
            }
            return keyToken;
        }
        /// <summary>
        /// Reverses ObterTokenTexto and must use the same key and IV pair to recover the text.
        /// </summary>
        private string ObterTextoToken(string pPublicKey, string pSecretKey, string pToken)
        {
            string textoDecrypt = "";
            byte[] arraySecretKey = new byte[0];
            arraySecretKey = System.Text.Encoding.UTF8.GetBytes(pSecretKey);
            byte[] arrayPublicKey = new byte[0];
            arrayPublicKey = System.Text.Encoding.UTF8.GetBytes(pPublicKey);
            System.IO.MemoryStream memoryStream = null;
            // Spaces become '+' again, which restores Base64 tokens whose '+' characters were
            // turned into spaces during URL decoding.
            byte[] arrayTextoEncrypt = new byte[pToken.Replace(" ", "+").Length];
            arrayTextoEncrypt = Convert.FromBase64String(pToken.Replace(" ", "+"));
            using (System.Security.Cryptography.DESCryptoServiceProvider des = new System.Security.Cryptography.DESCryptoServiceProvider())
            {
                memoryStream = new System.IO.MemoryStream();
                // Decryption also goes through a write-mode stream. Wrong keys usually fail at
                // FlushFinalBlock with a padding error rather than returning wrong text.
                System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, des.CreateDecryptor(arrayPublicKey, arraySecretKey), System.Security.Cryptography.CryptoStreamMode.Write);
                cryptoStream.Write(arrayTextoEncrypt, 0, arrayTextoEncrypt.Length);
                cryptoStream.FlushFinalBlock();
                textoDecrypt = System.Text.Encoding.UTF8.GetString(memoryStream.ToArray());
            }
            return textoDecrypt;
        }
        #endregion
        /// <summary>
        /// Construtor da classe Integra
        /// </summary>
        /// <param name="pConexao">conexao da instancia</param>
        public TelnetoIntegra(OpenAccess.PelvivioConnection pConexao)
        {
            // The connection is stored as given and never replaced, so every call on this instance
            // uses the same database.
            this.conexao = pConexao;
        }
    }
}
