using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;
using Enums = DrateVio.Virtual.Types.Enums;

namespace DrateVio.Virtual.BLL.SolriRa
{
    /// <summary>
    /// A document's (CT-e) trip for Apisul's SMP service (version 2.0): the last risk management
    /// request made for the document holds the trip and the number and year Apisul gave its SMP.
    /// </summary>
    public partial class SolriRa
    {
        #region Apisul 2.0
        /// <summary>The SMP of the document's last request; throws when the document has none.</summary>
        public Types.SolriRa.Apisul.DocumentoTransporte CarregaViagem(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumeroSequencia)
        {
            long lSequenciaGR = this.SequenciaDocumento(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumeroSequencia);
            GerenciamentoRiscoSelectRetorno lGR = new GerenciamentoRisco(this.Conexao).SelectGerenciamentoRisco(lSequenciaGR);
            Configuracao lConfiguracao = ObterConfiguracao(this.Conexao, lSequenciaGR);
            return new Types.SolriRa.Apisul.DocumentoTransporte
            {
                SequenciaGR = lSequenciaGR,
                SMP = new Apisul.SMPModeloIntegracao(this.Conexao).GerarSMPModeloIntegracao(lConfiguracao, lGR)
            };
        }

        /// <summary>The SMP to cancel: the number and year Apisul gave the document's last request.</summary>
        public Types.SolriRa.Apisul.CancelaSMPModeloIntegracao CarregaDocCancelamento200(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumeroSequencia)
        {
            return this.CarregaDocCancelamento200(this.SequenciaDocumento(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumeroSequencia));
        }

        /// <summary>The SMP to cancel: the number and year Apisul gave the request pSequenciaGR.</summary>
        public Types.SolriRa.Apisul.CancelaSMPModeloIntegracao CarregaDocCancelamento200(long pSequenciaGR)
        {
            Types.GerenciamentoRisco lGR = new GerenciamentoRisco(this.Conexao).Select(pSequenciaGR);
            if (!lGR.HasRow)
                throw new Exception(string.Format("Gerenciamento de risco de sequência {0} não encontrado.", pSequenciaGR));
            int lNumero;
            if (!int.TryParse(lGR.NumeroGerenciamentoRisco, out lNumero))
                throw new Exception("Viagem não foi enviada à gerenciadora de risco, não é possível cancelar.");
            return new Types.SolriRa.Apisul.CancelaSMPModeloIntegracao { NumeroSMP = lNumero, AnoSMP = (short)lGR.anoGerenciamentoRisco };
        }

        /// <summary>Keeps the number and year Apisul gave the SMP of the document on its last request.</summary>
        public static void RetornoInsereSMP200(PelvivioConnection pConexao, int pNumeroSMP, int pAnoSMP, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumeroSequencia)
        {
            using (var lSolriRa = new SolriRa(pConexao))
            {
                long lSequenciaGR = lSolriRa.SequenciaDocumento(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumeroSequencia);
                lSolriRa.Executar("update gerenciamentorisco set numerogerenciamentorisco = @numero, anogerenciamentorisco = @ano where sequencia = @sequencia",
                    Parametro("numero", pNumeroSMP.ToString()), Parametro("ano", pAnoSMP), Parametro("sequencia", lSequenciaGR));
            }
        }
        #endregion

        #region Métodos Privados
        /// <summary>The last request made for the CT-e; throws when there is none.</summary>
        private long SequenciaDocumento(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumeroSequencia)
        {
            return this.SequenciaDocumento(Enums.TipoDocumento.CTe, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumeroSequencia);
        }

        /// <summary>The last request made for the document; throws when there is none.</summary>
        private long SequenciaDocumento(Enums.TipoDocumento pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumeroSequencia)
        {
            object lSequencia = this.Escalar(
                @"select max(sequencia) from gerenciamentorisco
                   where tipodocumentoorigem = @tipo and grupodocumentoorigem = @grupo and empresadocumentoorigem = @empresa and filialdocumentoorigem = @filial
                     and unidadedocumentoorigem = @unidade and diferenciadornumerodocumentoorigem = @diferenciador and seriedocumentoorigem = @serie
                     and numerosequenciadocumentoorigem = @numero",
                Parametro("tipo", (int)pTipoDocumento), Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade),
                Parametro("diferenciador", pDiferenciadorNumero), Parametro("serie", pSerie), Parametro("numero", pNumeroSequencia));
            if (!(lSequencia is long))
                throw new Exception(string.Format("Documento {0} sem gerenciamento de risco.", pNumeroSequencia));
            return (long)lSequencia;
        }
        #endregion
    }
}
