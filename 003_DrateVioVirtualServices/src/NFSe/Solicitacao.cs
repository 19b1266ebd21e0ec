using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.NFSe;
using DrateVio.Virtual.Types.NFSe.Enums;
using System;

namespace DrateVio.Virtual.Services.NFSe
{
    /// <summary>
    /// Entry point that routes each request (issue, cancellation, reprint) to the integrator's
    /// class, as Consulta does: the integrator is Invoicy, and only G2KA has a request class
    /// (G2KA_Solicitacao), so with Invoicy each method answers "não homologado".
    /// </summary>
    public class Solicitacao
    {
        #region [ Construtores ]
        private PelvivioConnection conexao;

        /// <summary>
        /// Construtor padrão do objeto.
        /// </summary>
        /// <param name="pConexao">Conexão utilizada na solicitação</param>
        public Solicitacao(PelvivioConnection pConexao)
        {
            this.conexao = pConexao;
        }
        #endregion

        #region [ Métodos ]
        /// <summary>
        /// Solicita a emissão da NFS-e à integradora.
        /// </summary>
        public RetornoNFSe Emissao(Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, Int32 pDiferenciadorNumero, Int32 pSerie, Int32 pNumero)
        {
            Integradora vIntegradora = Integradora.Invoicy;
            switch (vIntegradora)
            {
                case Integradora.G2KA: //G2KA
                    return new G2KA_Solicitacao(conexao, pGrupo, pEmpresa, pFilial, pUnidade).Emissao(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
                default:
                    throw new NotImplementedException(String.Format("Método \"Emissao\" não homologado para a integração da NFS-e {0}", EnumHelper.DescriptionOf(vIntegradora)));
            }
        }

        /// <summary>
        /// Solicita o cancelamento da NFS-e à integradora; pCodigoUsuario é o usuário que o pede.
        /// </summary>
        public RetornoNFSe Cancelamento(Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, Int32 pDiferenciadorNumero, Int32 pSerie, Int32 pNumero, String pMotivo, Int32 pCodigoUsuario)
        {
            Integradora vIntegradora = Integradora.Invoicy;
            switch (vIntegradora)
            {
                case Integradora.G2KA: //G2KA
                    return new G2KA_Solicitacao(conexao, pGrupo, pEmpresa, pFilial, pUnidade).Cancelamento(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, pMotivo);
                default:
                    throw new NotImplementedException(String.Format("Método \"Cancelamento\" não homologado para a integração da NFS-e {0}", EnumHelper.DescriptionOf(vIntegradora)));
            }
        }

        /// <summary>
        /// Solicita a reimpressão da NFS-e à integradora.
        /// </summary>
        public RetornoNFSe Reimpressao(Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, Int32 pDiferenciadorNumero, Int32 pSerie, Int32 pNumero)
        {
            Integradora vIntegradora = Integradora.Invoicy;
            switch (vIntegradora)
            {
                case Integradora.G2KA: //G2KA
                    return new G2KA_Solicitacao(conexao, pGrupo, pEmpresa, pFilial, pUnidade).Reimpressao(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
                default:
                    throw new NotImplementedException(String.Format("Método \"Reimpressao\" não homologado para a integração da NFS-e {0}", EnumHelper.DescriptionOf(vIntegradora)));
            }
        }
        #endregion
    }
}
