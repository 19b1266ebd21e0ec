using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>The accounts payable that are instalments of a freight contract (pagamentoeletronicofrete_parcela).</summary>
    public class ContaAPagar : BaseBLL
    {
        #region Construtores
        private ContaAPagar(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos estáticos
        /// <summary>The accounts payable of the contract's instalments, in instalment order.</summary>
        public static List<Types.ContaAPagar> CarregarParcelasDoPEF(PelvivioConnection pConexao, int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            using (var lContaAPagar = new ContaAPagar(pConexao))
                return lContaAPagar.Consultar<Types.ContaAPagar>(
                    @"select grupo, empresa, filial, unidade, sequenciacontaapagar as sequencia from pagamentoeletronicofrete_parcela
                       where grupo = @grupo and empresa = @empresa and sequencia = @sequencia and sequenciacontaapagar is not null order by idparcelapef",
                    Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("sequencia", pSequenciaPEF));
        }

        /// <summary>The sequence of the contract the account payable is an instalment of (0 when it is none's).</summary>
        public static long ObterSequenciaPEF(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia)
        {
            using (var lContaAPagar = new ContaAPagar(pConexao))
                return Convert.ToInt64(lContaAPagar.Escalar(
                    @"select coalesce(max(sequencia), 0) from pagamentoeletronicofrete_parcela
                       where grupo = @grupo and empresa = @empresa and filial = @filial and unidade = @unidade and sequenciacontaapagar = @sequencia",
                    Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade), Parametro("sequencia", pSequencia)));
        }
        /// <summary>Whether the account payable is an instalment of a freight contract.</summary>
        public static bool Exists(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia)
        {
            return ObterSequenciaPEF(pConexao, pGrupo, pEmpresa, pFilial, pUnidade, pSequencia) != 0;
        }

        /// <summary>Whether the contract has instalments and every one's account payable is paid (contaapagar.dtpagamento).</summary>
        public static bool PefPago(PelvivioConnection pConexao, int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            using (var lContaAPagar = new ContaAPagar(pConexao))
                return Convert.ToBoolean(lContaAPagar.Escalar(
                    @"select count(*) > 0 and count(*) = count(c.dtpagamento) from pagamentoeletronicofrete_parcela p
                        left join contaapagar c on c.grupo = p.grupo and c.empresa = p.empresa and c.filial = p.filial and c.unidade = p.unidade and c.sequencia = p.sequenciacontaapagar
                       where p.grupo = @grupo and p.empresa = @empresa and p.sequencia = @sequencia",
                    Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("sequencia", pSequenciaPEF)));
        }
        #endregion
    }
}
