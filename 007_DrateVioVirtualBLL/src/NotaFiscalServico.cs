/*
 * Reads and updates rows of notafiscalservico. Lookups use either the seven-column key held in
 * Chave, with its values built by Parametros, or the RPS key within a branch.
 * BuscaDocumentosAguardandoProcessamento lists the invoices waiting on the city. Cancelar writes
 * the cancelled situation, the user, the reason and the current time in one update, keeping stored
 * integrator values where no new one is given, and throws when no row matches. The automatic-print
 * methods first set the connection they are given on the instance and then run their statement.
 */
using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.NFSe.Enums;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The service invoices (table notafiscalservico), their cancellation and their automatic print.</summary>
    public class NotaFiscalServico : BaseBLL
    {
        /// <summary>
        /// This WHERE text is shared, and its parameter names must match the ones Parametros
        /// builds; changing one without the other leaves a parameter unbound.
        /// </summary>
        private const string Chave = "grupo = @grupo and empresa = @empresa and filial = @filial and unidade = @unidade and diferenciadornumero = @diferenciadornumero and serie = @serie and numero = @numero";

        #region Construtores
        public NotaFiscalServico() : base()
        {
        }

        public NotaFiscalServico(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos
        /// <summary>A nota; uma nova (Numero 0) quando não existe.</summary>
        public Types.NotaFiscalServico Select(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            // Chave and Parametros together bind all seven key values.
            return this.ConsultarUm<Types.NotaFiscalServico>("select * from notafiscalservico where " + Chave, Parametros(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero));
        }

        /// <summary>A nota da filial com a chave RPS (qualquer unidade); uma nova (Numero 0) quando não existe.</summary>
        public Types.NotaFiscalServico Select(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pChaveRPS)
        {
            // The RPS key compared here is the one G2KA.GeraArquivo_Envio writes to the invoice.
            return this.ConsultarUm<Types.NotaFiscalServico>("select * from notafiscalservico where grupo = @grupo and empresa = @empresa and filial = @filial and chaverps = @chaverps",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("chaverps", pChaveRPS));
        }

        /// <summary>The unit's invoices sent to the integrator and awaiting the city (Processada, ProcessadaCorrecao).</summary>
        public List<Types.NotaFiscalServico> BuscaDocumentosAguardandoProcessamento(int pGrupo, int pEmpresa, int pFilial, int pUnidade)
        {
            // Both situations are bound as their int values because situacaonfse holds the enum as
            // an integer; results come sorted by series and then number.
            return this.Consultar<Types.NotaFiscalServico>("select * from notafiscalservico where grupo = @grupo and empresa = @empresa and filial = @filial and unidade = @unidade and situacaonfse in (@processada, @correcao) order by serie, numero",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade),
                Parametro("processada", (int)SituacaoArquivo.Processada), Parametro("correcao", (int)SituacaoArquivo.ProcessadaCorrecao));
        }

        /// <summary>
        /// Cancels the invoice: situation Cancelada with the user, reason and time, whether it came
        /// from an integration fault (pErroIntegracao) and whether it was asked by hand
        /// (pCancelamentoManual); the integrator's return values given keep the stored ones otherwise.
        /// </summary>
        public void Cancelar(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, int pCodigoUsuario, string pMotivo,
            bool pErroIntegracao = false, string pNumeroRPS = null, string pNumeroNFSe = null, string pDataEmissao = null, string pProtocolo = null, string pDataAutorizacao = null,
            string pCodigoRetorno = null, string pDescricaoRetorno = null, bool pCancelamentoManual = false)
        {
            // The list starts from the seven key parameters and appends the update's own, so one
            // array serves both the SET values and Chave.
            var lParametros = new List<Npgsql.NpgsqlParameter>(Parametros(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero))
            {
                Parametro("situacao", (int)SituacaoArquivo.Cancelada), Parametro("usuario", pCodigoUsuario), Parametro("motivo", pMotivo),
                Parametro("erro", pErroIntegracao), Parametro("manual", pCancelamentoManual), Parametro("numerorps", pNumeroRPS), Parametro("numeronfse", pNumeroNFSe),
                Parametro("dataemissao", pDataEmissao), Parametro("protocolo", pProtocolo), Parametro("dataautorizacao", pDataAutorizacao),
                Parametro("codigoretorno", pCodigoRetorno), Parametro("descricaoretorno", pDescricaoRetorno)
            };
            // datacancelamento comes from the database's now(), not the caller's clock. Situation,
            // user, reason and both flags are always overwritten, while the integrator values use
            // coalesce, so a null pProtocolo keeps the stored protocolo. If no row is updated, the
            // method throws.
            if (this.Executar("update notafiscalservico set situacaonfse = @situacao, usuariocancelamento = @usuario, motivocancelamento = @motivo, datacancelamento = now(), " +
                    "cancelamentoerrointegracao = @erro, cancelamentomanual = @manual, numerorps = coalesce(@numerorps, numerorps), numeronfse = coalesce(@numeronfse, numeronfse), " +
                    "dataemissaonfse = coalesce(@dataemissao, dataemissaonfse), protocolo = coalesce(@protocolo, protocolo), dataautorizacao = coalesce(@dataautorizacao, dataautorizacao), " +
                    "codigoretorno = coalesce(@codigoretorno, codigoretorno), descricaoretorno = coalesce(@descricaoretorno, descricaoretorno) where " + Chave, lParametros.ToArray()) == 0)
                throw new System.Exception("Nota fiscal de serviço não encontrada.");
        }

        /// <summary>
        /// Builds the values for the seven names used in Chave.
        /// </summary>
        private static Npgsql.NpgsqlParameter[] Parametros(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            return new[] { Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade),
                           Parametro("diferenciadornumero", pDiferenciadorNumero), Parametro("serie", pSerie), Parametro("numero", pNumero) };
        }
        #endregion

        #region Impressão automática
        /// <summary>The documents of the unit issued from pApartirDe on that wait for their automatic print (notafiscalservicoimpressaautomatica 1).</summary>
        public IList<Types.NotaFiscalServico> porDocumentoImpressao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pApartirDe)
        {
            // pConexao replaces the instance's connection for this call and for later calls on the
            // same instance.
            this.Conexao = pConexao;
            // Only rows flagged 1 from pApartirDe on are returned, and the query sets no order.
            return this.Consultar<Types.NotaFiscalServico>("select * from notafiscalservico where grupo = @grupo and empresa = @empresa and filial = @filial and unidade = @unidade " +
                "and dtemissao >= @apartirde and notafiscalservicoimpressaautomatica = 1",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade), Parametro("apartirde", pApartirDe));
        }

        /// <summary>
        /// Moves the invoice from the automatic print state 1 (waiting) to 2 (printed); any other
        /// state is kept. The CNPJ/CPF is not part of the invoice's key.
        /// </summary>
        public void marcaComoImpresso(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpjCpfCodigo, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            // As in porDocumentoImpressao, the given connection becomes the instance's connection.
            this.Conexao = pConexao;
            // Testing the flag in the WHERE makes a repeated call do nothing, because a row
            // already at 2 or in any other state no longer matches. The number of updated rows is
            // not checked, so a missing invoice raises no error.
            this.Executar("update notafiscalservico set notafiscalservicoimpressaautomatica = 2 where grupo = @grupo and empresa = @empresa and filial = @filial and unidade = @unidade and diferenciadornumero = @diferenciadornumero and serie = @serie and numero = @numero and notafiscalservicoimpressaautomatica = 1",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade),
                Parametro("diferenciadornumero", pDiferenciadorNumero), Parametro("serie", pSerie), Parametro("numero", pNumero));
        }
        #endregion
    }
}
