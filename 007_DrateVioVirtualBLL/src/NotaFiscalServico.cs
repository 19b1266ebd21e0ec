using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The service invoices (table notafiscalservico) and their automatic print.</summary>
    public class NotaFiscalServico : BaseBLL
    {
        #region Construtores
        public NotaFiscalServico() : base()
        {
        }

        public NotaFiscalServico(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Impressão automática
        /// <summary>The documents of the unit issued from pApartirDe on that wait for their automatic print (notafiscalservicoimpressaautomatica 1).</summary>
        public IList<Types.NotaFiscalServico> porDocumentoImpressao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pApartirDe)
        {
            this.Conexao = pConexao;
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
            this.Conexao = pConexao;
            this.Executar("update notafiscalservico set notafiscalservicoimpressaautomatica = 2 where grupo = @grupo and empresa = @empresa and filial = @filial and unidade = @unidade and diferenciadornumero = @diferenciadornumero and serie = @serie and numero = @numero and notafiscalservicoimpressaautomatica = 1",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade),
                Parametro("diferenciadornumero", pDiferenciadorNumero), Parametro("serie", pSerie), Parametro("numero", pNumero));
        }
        #endregion
    }
}
