using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;
using PEFEnums = DrateVio.Virtual.Types.PEF.Enums;

namespace DrateVio.Virtual.BLL.PEF
{
    /// <summary>
    /// The instalments of the freight contracts as accounts payable (contaapagar), each tied to its
    /// contract by pagamentoeletronicofrete_parcela (filial, unidade, sequenciacontaapagar).
    /// </summary>
    public class Parcela : BaseBLL
    {
        #region Construtores
        private Parcela(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos estáticos
        /// <summary>The administrator of the contract the instalment belongs to (0 when it belongs to none).</summary>
        public static PEFEnums.Adiministradora ObterAdministradoraParcela(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia)
        {
            using (var lParcela = new Parcela(pConexao))
                return (PEFEnums.Adiministradora)Convert.ToInt32(lParcela.Escalar(
                    @"select coalesce(max(f.administradora), 0) from pagamentoeletronicofrete_parcela p
                        join pagamentoeletronicofrete f on f.grupo = p.grupo and f.empresa = p.empresa and f.sequencia = p.sequencia
                       where p.grupo = @grupo and p.empresa = @empresa and p.filial = @filial and p.unidade = @unidade and p.sequenciacontaapagar = @sequencia",
                    Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade), Parametro("sequencia", pSequencia)));
        }

        /// <summary>The contracts' instalments of the company that the user marked, in key order.</summary>
        public static List<Types.ContaAPagar> CarregaMarcadas(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pUsuarioMark)
        {
            using (var lParcela = new Parcela(pConexao))
                return lParcela.Consultar<Types.ContaAPagar>(
                    @"select c.grupo, c.empresa, c.filial, c.unidade, c.sequencia from contaapagar c
                       where c.grupo = @grupo and c.empresa = @empresa and c.usuariomark = @usuario
                         and exists (select 1 from pagamentoeletronicofrete_parcela p where p.grupo = c.grupo and p.empresa = c.empresa
                                        and p.filial = c.filial and p.unidade = c.unidade and p.sequenciacontaapagar = c.sequencia)
                       order by c.filial, c.unidade, c.sequencia",
                    Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("usuario", pUsuarioMark));
        }

        /// <summary>The account-payable sequences of the branch's instalments whose payment the administrator is still processing.</summary>
        public static List<long> CarregaParcelasEmProcessamento(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade)
        {
            using (var lParcela = new Parcela(pConexao))
                return lParcela.Consultar<long>(
                    @"select sequenciacontaapagar::int8 from pagamentoeletronicofrete_parcela
                       where grupo = @grupo and empresa = @empresa and filial = @filial and unidade = @unidade and situacaoenvio = @situacao
                       order by sequenciacontaapagar",
                    Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade),
                    Parametro("situacao", (int)PEFEnums.SituacaoEnvio.EmProcessamento));
        }

        /// <summary>Writes the state at the administrator of the contract's instalment that is the branch's account payable pSequencia.</summary>
        public static void AtualizarSituacaoEnvio(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia, PEFEnums.SituacaoEnvio pSituacaoEnvio)
        {
            using (var lParcela = new Parcela(pConexao))
                lParcela.Executar(
                    @"update pagamentoeletronicofrete_parcela set situacaoenvio = @situacao
                       where grupo = @grupo and empresa = @empresa and filial = @filial and unidade = @unidade and sequenciacontaapagar = @sequencia",
                    Parametro("situacao", (int)pSituacaoEnvio), Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa),
                    Parametro("filial", pFilial), Parametro("unidade", pUnidade), Parametro("sequencia", pSequencia));
        }

        /// <summary>Takes the account payable out of its user's marking (once it went to the administrator).</summary>
        public static void Desmarcar(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia)
        {
            using (var lParcela = new Parcela(pConexao))
                lParcela.Executar(
                    "update contaapagar set usuariomark = null where grupo = @grupo and empresa = @empresa and filial = @filial and unidade = @unidade and sequencia = @sequencia",
                    Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade), Parametro("sequencia", pSequencia));
        }
        /// <summary>The internal situation of an instalment that the administrator reports as pSituacaoAdministradora (administradorapef_situacao, tipo "Parcela"); a situation with none throws.</summary>
        public static PEFEnums.SituacaoDrateVioPagamento ObterSituacaoInterna(PelvivioConnection pConexao, string pSituacaoAdministradora, PEFEnums.Adiministradora pAdministradora, string pVersao)
        {
            return (PEFEnums.SituacaoDrateVioPagamento)new AdministradoraPEF_Situacao(pConexao).ObterSituacaoInterna("Parcela", pSituacaoAdministradora, pAdministradora, pVersao);
        }

        /// <summary>
        /// Writes on the contract's instalment that is the branch's account payable pSequencia the situation the
        /// administrator pAdministradora reported and its internal one; pDataPagamento, when given, is the day it was paid.
        /// </summary>
        public static void AtualizaSituacao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia, PEFEnums.Adiministradora pAdministradora, int pSituacaoInterna, string pSituacaoAdministradora, DateTime? pDataPagamento)
        {
            using (var lParcela = new Parcela(pConexao))
                lParcela.Executar(
                    @"update pagamentoeletronicofrete_parcela p set situacaointerna = @situacaointerna, situacaoadministradora = @situacaoadministradora,
                             dtpagamento = coalesce(@dtpagamento, p.dtpagamento)
                       where p.grupo = @grupo and p.empresa = @empresa and p.filial = @filial and p.unidade = @unidade and p.sequenciacontaapagar = @sequencia
                         and exists (select 1 from pagamentoeletronicofrete f where f.grupo = p.grupo and f.empresa = p.empresa and f.sequencia = p.sequencia and f.administradora = @administradora)",
                    Parametro("situacaointerna", pSituacaoInterna), Parametro("situacaoadministradora", pSituacaoAdministradora), Parametro("dtpagamento", pDataPagamento),
                    Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade),
                    Parametro("sequencia", pSequencia), Parametro("administradora", (int)pAdministradora));
        }
        #endregion
    }
}
