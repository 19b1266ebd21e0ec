using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The charter documents (table afretamento) and their automatic print.</summary>
    public class Afretamento : BaseBLL
    {
        #region Construtores
        public Afretamento() : base()
        {
        }
        #endregion

        #region Impressão automática
        /// <summary>The documents of the unit issued from pApartirDe on that wait for their automatic print (afretamentoimpressaautomatica 1).</summary>
        public IList<Types.Afretamento> porDocumentoImpressao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pApartirDe)
        {
            this.Conexao = pConexao;
            return this.Consultar<Types.Afretamento>("select * from afretamento where grupo = @grupo and empresa = @empresa and filial = @filial and unidade = @unidade " +
                "and dtemissao >= @apartirde and afretamentoimpressaautomatica = 1",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade), Parametro("apartirde", pApartirDe));
        }

        /// <summary>Moves the document from the automatic print state 1 (waiting) to 2 (printed); any other state is kept.</summary>
        public void marcaComoImpresso(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pNumero)
        {
            this.Conexao = pConexao;
            this.Executar("update afretamento set afretamentoimpressaautomatica = 2 where grupo = @grupo and empresa = @empresa and filial = @filial and unidade = @unidade and diferenciadornumero = @diferenciadornumero and numero = @numero and afretamentoimpressaautomatica = 1",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade),
                Parametro("diferenciadornumero", pDiferenciadorNumero), Parametro("numero", pNumero));
        }
        #endregion
    }
}
