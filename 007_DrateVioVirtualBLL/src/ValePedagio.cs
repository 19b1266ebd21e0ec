using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.IntegracaoValePedagio;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The toll vouchers (table valepedagio, six-part key), through DAL.ValePedagio: reading one,
    /// the step of its transmission recorded by the database function, its default administrator
    /// and its automatic release, and the print queue.
    /// </summary>
    public class ValePedagio : BaseBLL
    {
        #region Construtores
        public ValePedagio() : base()
        {
        }

        public ValePedagio(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos de instância
        public Types.ValePedagio Select(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            return new DAL.ValePedagio(this.Conexao).Select(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, this.ColunasCarregar());
        }

        /// <summary>The vouchers issued from pApartirDe on that wait for their automatic print.</summary>
        public IList<Types.ValePedagio> porDocumentoImpressao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pApartirDe)
        {
            return new DAL.ValePedagio(pConexao).listaNaoImpresso(pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe);
        }

        public void marcaComoImpresso(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, long pSequencia)
        {
            new DAL.ValePedagio(pConexao).marcaComoImpresso(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, (int)pSequencia);
        }

        /// <summary>
        /// Writes on the voucher what its administrator reports of the trip (its id, state and toll
        /// total; a null keeps the stored value), through the database function.
        /// </summary>
        public FncValePedagioProcSincronizar FncValePedagioProcSincronizar(int pUsuario, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia,
            string pIdViagemAdministradora, string pSituacaoAdministradora, decimal? pValorAdministradora)
        {
            return this.ConsultarUm<FncValePedagioProcSincronizar>(
                "select erro, mensagem from fnc_valepedagio_proc_sincronizar(@usuario, @grupo, @empresa, @filial, @unidade, @diferenciadorsequencia, @sequencia, @idviagem::varchar, @situacao::varchar, @valor::numeric)",
                Parametro("usuario", pUsuario), Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade),
                Parametro("diferenciadorsequencia", pDiferenciadorSequencia), Parametro("sequencia", pSequencia), Parametro("idviagem", pIdViagemAdministradora),
                Parametro("situacao", pSituacaoAdministradora), Parametro("valor", pValorAdministradora));
        }
        #endregion

        #region Métodos estáticos
        public static ValePedagioSelectRetorno SelectValePedagio(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            return new DAL.ValePedagio(pConexao).SelectValePedagio(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
        }

        public static List<ValePedagioSelectTrajetoRetorno> SelectTrajetoValePedagio(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            return new DAL.ValePedagio(pConexao).SelectTrajetoValePedagio(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
        }

        /// <summary>The columns that the GPS Pamcary integration reads; null for an unknown voucher.</summary>
        public static Types.ValePedagio PegarDadosIntegracaoGPSPamcary(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia)
        {
            return new DAL.ValePedagio(pConexao).PegarDadosIntegracaoGPSPamcary(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia);
        }

        /// <summary>
        /// Records a step of the voucher's transmission (database function): pConfirmado is the
        /// tag or card number the administrator confirmed the trip on.
        /// </summary>
        public static RetornoValePedagioProcessarTransmitir ValePedagioProcessarTransmitir(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorSequencia, int pSequencia,
            Types.IntegracaoValePedagio.Enums.TipoProcessamento pTipoProcessamento, string pIdViagemAdministradora, DateTime? pDtTransmissao, string pProtocolo, int? pSituacaoInterno, string pSituacaoAdministradora,
            decimal? pValor, string pConfirmado, string pIdRoteirizacaoAdministradora = null)
        {
            return new DAL.ValePedagio(pConexao).ValePedagioProcessarTransmitir(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorSequencia, pSequencia, pTipoProcessamento,
                pIdViagemAdministradora, pDtTransmissao, pProtocolo, pSituacaoInterno, pSituacaoAdministradora, pValor, pConfirmado, pIdRoteirizacaoAdministradora);
        }

        /// <summary>
        /// The administrator set as default for the company (IxlaNor: for its branch and unit);
        /// code 0 when none is set.
        /// </summary>
        public static Types.PEF.Enums.Adiministradora AdministradoraPefPadrao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, bool pIxlaNor = false, int pFilial = 0, int pUnidade = 0)
        {
            return (Types.PEF.Enums.Adiministradora)new DAL.ValePedagio(pConexao).CodigoAdministradoraPadrao(pGrupo, pEmpresa, pFilial, pUnidade, pIxlaNor);
        }

        public static bool LiberarAutomaticamente(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pIxlaNor)
        {
            return new DAL.ValePedagio(pConexao).LiberarAutomaticamente(pGrupo, pEmpresa, pIxlaNor);
        }

        public static void Update(PelvivioConnection pConexao, Types.ValePedagio pValePedagio)
        {
            new DAL.ValePedagio(pConexao).Update(pValePedagio);
        }
        #endregion
    }
}
