/*
 * Records the outcome of a CT-e registration on its averbacao row. AverbarCTE first reads the
 * request and the newest stored XML, then the company's login and address, each through Linha.
 * After the request row is found, every outcome goes through Gravar: missing XML, missing
 * configuration, refusal or success. Gravar updates the row and builds the returned
 * RetornoWSDrateVio. Only a missing request row returns without writing anything.
 */
using System;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.Averbacao.ATMWebSvr20;
using Npgsql;
using RetornoWSDrateVio = DrateVio.Virtual.Types.Averbacao.RetornoWSDrateVio;

namespace DrateVio.Virtual.Services.Averbacao
{
    /// <summary>
    /// Registers a company's CT-e with its insurer through AT&amp;M (averbação). The request is the
    /// row pSequenciaAverbacao of table averbacao (the CT-e's access key and state); the XML is the
    /// one stored for that key (xmldocumentoeletronico); login and address come from
    /// averbacao_configuracao. The answer (protocol, registration number, or the errors) is written
    /// back to the row.
    /// </summary>
    public class Documento
    {
        #region Propriedades
        /// <summary>
        /// Connection on which Linha and Gravar run every statement.
        /// </summary>
        private readonly PelvivioConnection conexao;
        private readonly int grupo;
        private readonly int empresa;
        #endregion

        #region Construtores
        public Documento(PelvivioConnection pConexao, int pGrupo, int pEmpresa)
        {
            this.conexao = pConexao;
            this.grupo = pGrupo;
            this.empresa = pEmpresa;
        }
        #endregion

        #region Métodos públicos
        /// <summary>Registers the CT-e of the request pSequenciaAverbacao; pChaveAcesso is the caller's web-service key, already checked.</summary>
        public RetornoWSDrateVio AverbarCTE(string pChaveAcesso, int pGrupo, int pEmpresa, long pSequenciaAverbacao)
        {
            // The left join keeps the request row even when no XML is stored for the key, so
            // lPedido[1] is null in that case. Order by x.id desc with limit 1 picks the newest
            // XML when the key has several.
            object[] lPedido = this.Linha("select a.chaveacessodocumento, x.conteudoxml from averbacao a left join xmldocumentoeletronico x on x.chaveacesso = a.chaveacessodocumento " +
                                          "where a.grupo = @grupo and a.empresa = @empresa and a.sequencia = @sequencia order by x.id desc limit 1", pGrupo, pEmpresa, pSequenciaAverbacao);
            // With no request row there is nothing to update, so the error is returned without
            // Gravar.
            if (lPedido == null)
                return new RetornoWSDrateVio() { Sucesso = false, Mensagem = string.Format("Averbação de sequência {0} não encontrada.", pSequenciaAverbacao) };
            if (lPedido[1] == null)
                return this.Gravar(pGrupo, pEmpresa, pSequenciaAverbacao, false, null, null, string.Format("XML do CT-e {0} não encontrado.", lPedido[0]));

            // Linha always binds @sequencia, so 0 is passed although this query does not use it.
            // The columns come back as 0 usuario, 1 senha, 2 codatm, 3 urlwebservice.
            object[] lConfiguracao = this.Linha("select usuario, senha, codatm, urlwebservice from averbacao_configuracao where grupo = @grupo and empresa = @empresa", pGrupo, pEmpresa, 0);
            // A row without urlwebservice counts as no configuration, because the service object
            // is pointed at that address.
            if (lConfiguracao == null || lConfiguracao[3] == null)
                return this.Gravar(pGrupo, pEmpresa, pSequenciaAverbacao, false, null, null, "Configuração de averbação da empresa não definida.");

            Retorno lRetorno;
            // The service object is disposed once the single averbaCTe call returns. Login,
            // password and AT&M code are passed together with the XML text.
            using (ATMWebSvr lServico = new ATMWebSvr() { Url = (string)lConfiguracao[3] })
                lRetorno = lServico.averbaCTe((string)lConfiguracao[0], (string)lConfiguracao[1], (string)lConfiguracao[2], (string)lPedido[1]);

            // A reply without Averbado is a refusal. Its errors become one message such as "101 -
            // A; 202 - B", or a fixed text when there is no reply or no error list.
            if (lRetorno == null || lRetorno.Averbado == null)
            {
                string lErros = lRetorno == null || lRetorno.Erros == null ? "Averbação não retornada pela seguradora." :
                    string.Join("; ", lRetorno.Erros.Select(e => e.Codigo + " - " + e.Descricao));
                return this.Gravar(pGrupo, pEmpresa, pSequenciaAverbacao, false, null, null, lErros);
            }

            // Each insurance entry carries its own registration number, and they are joined with
            // commas. Two entries give "N1,N2"; a null list leaves the column null.
            string lNumero = lRetorno.Averbado.DadosSeguro == null ? null : string.Join(",", lRetorno.Averbado.DadosSeguro.Select(d => d.NumeroAverbacao));
            return this.Gravar(pGrupo, pEmpresa, pSequenciaAverbacao, true, lRetorno.Averbado.Protocolo, lNumero,
                               string.Format("Averbado em {0:yyyy-MM-dd HH:mm:ss}, protocolo {1}.", lRetorno.Averbado.dhAverbacao, lRetorno.Averbado.Protocolo));
        }
        #endregion

        #region Métodos privados
        private object[] Linha(string pSql, int pGrupo, int pEmpresa, long pSequencia)
        {
            return this.conexao.Executar(pSql, new[] { new NpgsqlParameter("grupo", pGrupo), new NpgsqlParameter("empresa", pEmpresa), new NpgsqlParameter("sequencia", pSequencia) }, c =>
            {
                using (var lLeitor = c.ExecuteReader())
                {
                    if (!lLeitor.Read())
                        return null;
                    object[] lValores = new object[lLeitor.FieldCount];
                    lLeitor.GetValues(lValores);
                    return lValores.Select(v => v is DBNull ? null : v).ToArray();
                }
            });
        }

        /// <summary>
        /// Updates the request row with the outcome and the database's now(). A null protocol or
        /// number is sent as DBNull so the column becomes SQL NULL. The returned Sucesso mirrors
        /// pAverbado, and Mensagem is the same text written to the row.
        /// </summary>
        private RetornoWSDrateVio Gravar(int pGrupo, int pEmpresa, long pSequencia, bool pAverbado, string pProtocolo, string pNumero, string pMensagem)
        {
            this.conexao.Executar("update averbacao set averbado = @averbado, protocolo = @protocolo, numeroaverbacao = @numero, mensagem = @mensagem, dataretorno = now() " +
                                  "where grupo = @grupo and empresa = @empresa and sequencia = @sequencia",
                new[] { new NpgsqlParameter("averbado", pAverbado), new NpgsqlParameter("protocolo", (object)pProtocolo ?? DBNull.Value), new NpgsqlParameter("numero", (object)pNumero ?? DBNull.Value),
                        new NpgsqlParameter("mensagem", pMensagem), new NpgsqlParameter("grupo", pGrupo), new NpgsqlParameter("empresa", pEmpresa), new NpgsqlParameter("sequencia", pSequencia) },
                c => c.ExecuteNonQuery());
            return new RetornoWSDrateVio() { Sucesso = pAverbado, Mensagem = pMensagem };
        }
        #endregion
    }
}
