using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.NFSe;
using DrateVio.Virtual.Types.NFSe.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrateVio.Virtual.Services.NFSe
{
    /// <summary>
    /// Entry point that routes the processing of the integrator's returns to its class, as
    /// Consulta does: the integrator is Invoicy, so calls go to MIGRATE_Retorno (G2KA_Retorno
    /// reads G2KA's return folder and has no per-document processing).
    /// </summary>
    public class Retorno
    {
        #region [ Construtores ]
        private PelvivioConnection conexao;

        /// <summary>
        /// Construtor padrão do objeto.
        /// </summary>
        /// <param name="pConexao">Conexão utilizada no processamento</param>
        public Retorno(PelvivioConnection pConexao)
        {
            this.conexao = pConexao;
        }
        #endregion

        #region [ Métodos ]
        /// <summary>
        /// Processa os retornos pendentes da unidade: um item por documento (ou mensagem) retornado.
        /// </summary>
        public List<RetornoNFSe> BuscarRetornoDiretorio(Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, Int32 pCodigoUsuario)
        {
            Integradora vIntegradora = Integradora.Invoicy;
            switch (vIntegradora)
            {
                case Integradora.G2KA: //G2KA
                    return new G2KA_Retorno(conexao, pGrupo, pEmpresa, pFilial, pUnidade).BuscarRetornoDiretorio(pGrupo, pEmpresa, pFilial, pUnidade, pCodigoUsuario);
                case Integradora.Invoicy: //Migrate
                    return new MIGRATE_Retorno(conexao, pGrupo, pEmpresa, pFilial, pUnidade).BuscarRetornoDiretorio(pGrupo, pEmpresa, pFilial, pUnidade, pCodigoUsuario);
                default:
                    throw new NotImplementedException(String.Format("Método \"BuscarRetornoDiretorio\" não homologado para a integração da NFS-e {0}", EnumHelper.DescriptionOf(vIntegradora)));
            }
        }

        /// <summary>
        /// Processa o retorno de um documento: o item que a integradora devolveu para ele (o
        /// primeiro, quando houver mensagens); sem item, um erro que identifica o documento.
        /// </summary>
        public RetornoNFSe ProcessarRetornoNFSe(Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, Int32 pDiferenciadorNumero, Int32 pSerie, Int32 pNumero)
        {
            Integradora vIntegradora = Integradora.Invoicy;
            List<RetornoNFSe> vRetornos;
            switch (vIntegradora)
            {
                case Integradora.Invoicy: //Migrate
                    vRetornos = new MIGRATE_Retorno(conexao, pGrupo, pEmpresa, pFilial, pUnidade).ProcessarRetorno(pGrupo, pEmpresa, pFilial, pUnidade, pNumero, pNumero, pSerie);
                    break;
                default:
                    throw new NotImplementedException(String.Format("Método \"ProcessarRetornoNFSe\" não homologado para a integração da NFS-e {0}", EnumHelper.DescriptionOf(vIntegradora)));
            }
            return vRetornos.FirstOrDefault(r => r.NumeroSequencia == pNumero) ?? vRetornos.FirstOrDefault() ?? new RetornoNFSe
            {
                Grupo = pGrupo,
                Empresa = pEmpresa,
                Filial = pFilial,
                Unidade = pUnidade,
                DiferenciadorNumero = pDiferenciadorNumero,
                Serie = pSerie,
                NumeroSequencia = pNumero,
                TipoDocumento = Types.Enums.TipoDocumento.NFSe,
                SituacaoProcessamento = SituacaoProcessamento.Erro,
                Mensagem = "Nenhum retorno da integradora para o documento."
            };
        }
        #endregion
    }
}
