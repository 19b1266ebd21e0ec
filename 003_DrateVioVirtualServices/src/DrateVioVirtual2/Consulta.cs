using System;
using System.Security;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento;

namespace DrateVio.Virtual.Services.DrateVioVirtual2
{
    /// <summary>
    /// Queries the authority about a batch's receipt or a document's situation, through the
    /// services of the document type (NF-e, CT-e, MDF-e; by the access key's model for a document).
    /// </summary>
    public class Consulta : BLL.BaseBLL
    {
        /// <param name="pChaveAcessoWS">The caller's web service key, which the queries do not need.</param>
        public Consulta(PelvivioConnection pConexao, string pChaveAcessoWS)
            : base(pConexao)
        {
        }

        #region Métodos Públicos
        /// <summary>The processing of the batch delivered under receipt pNumeroRecibo, written to it.</summary>
        public RetornoDrateVioVirtual2 ConsultarRecibo(int pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade, long pNumeroRecibo)
        {
            TipoDocumento lTipoDocumento = EnumHelper.EnumValueOf<TipoDocumento>(pTipoDocumento);
            Types.DocumentoEletronicoLote lLote;
            using (var lLotes = new BLL.DocumentoEletronicoLote(this.Conexao))
                lLote = lLotes.SelectPorRecibo(pGrupo, pEmpresa, pFilial, pTipoDocumento, pNumeroRecibo);
            if (!lLote.HasRow)
                return new RetornoDrateVioVirtual2(pTipoDocumento)
                {
                    Grupo = pGrupo, Empresa = pEmpresa, SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.Erro,
                    Mensagem = string.Format("Lote do recibo {0} não localizado.", pNumeroRecibo)
                };

            using (ConsultaReciboBase lConsulta = this.ConsultaRecibo(lTipoDocumento))
                return lConsulta.Consultar(pGrupo, pEmpresa, lLote.Uf, lLote.NumeroLote);
        }

        /// <summary>The authority's answer about the document, as XML (an ERRO element when there is none); nothing is written.</summary>
        public string ConsultarSituacao(string pChaveAcesso, bool pConsultarTerceiro, int pGrupo, int pEmpresa, int pFilial, int pUnidade)
        {
            using (ConsultaSituacaoBase lConsulta = this.ConsultaSituacao(pChaveAcesso, TipoProcessamentoConsulta.Nenhum))
            {
                RetornoDrateVioVirtual2Simples lRetorno = lConsulta.Consultar(pChaveAcesso, pConsultarTerceiro, pGrupo, pEmpresa, pFilial, pUnidade);
                return lConsulta.XmlRetorno ?? string.Format("<ERRO>{0}</ERRO>", SecurityElement.Escape(lRetorno.DescricaoRetorno));
            }
        }

        /// <summary>The document's situation and protocol at the authority, written to it.</summary>
        public RetornoDrateVioVirtual2Simples SincronizarSituacao(string pChaveAcesso)
        {
            using (ConsultaSituacaoBase lConsulta = this.ConsultaSituacao(pChaveAcesso, TipoProcessamentoConsulta.Completo))
                return lConsulta.Consultar(pChaveAcesso);
        }

        /// <summary>The document's events at the authority, written to the registered events.</summary>
        public RetornoDrateVioVirtual2Simples SincronizarEventos(string pChaveAcesso)
        {
            using (ConsultaSituacaoBase lConsulta = this.ConsultaSituacao(pChaveAcesso, TipoProcessamentoConsulta.Eventos))
                return lConsulta.Consultar(pChaveAcesso);
        }
        #endregion

        #region Métodos Privados
        private ConsultaReciboBase ConsultaRecibo(TipoDocumento pTipoDocumento)
        {
            switch (pTipoDocumento)
            {
                case TipoDocumento.NotaFiscalEletronica:
                    return new NFe.ConsultaRecibo(this.Conexao);
                case TipoDocumento.ConhecimentoTransporteTercerizacao:
                    return new CTe.ConsultaRecibo(this.Conexao);
                case TipoDocumento.ManifestoEletronicoDeDocumentosFiscais:
                    return new MDFe.ConsultaRecibo(this.Conexao);
                default:
                    throw new NotImplementedException(string.Format("Tipo de documento {0} não homologado para consulta de recibo.", EnumHelper.DescriptionOf(pTipoDocumento)));
            }
        }

        private ConsultaSituacaoBase ConsultaSituacao(string pChaveAcesso, TipoProcessamentoConsulta pTipoProcessamento)
        {
            ConsultaSituacaoBase lConsulta;
            switch (BLL.TipoDocumento.TipoDocumentoChaveAcesso(pChaveAcesso))
            {
                case TipoDocumento.NotaFiscal:
                    lConsulta = new NFe.ConsultaSituacao(this.Conexao);
                    break;
                case TipoDocumento.ConhecimentoEletronico:
                    lConsulta = new CTe.ConsultaSituacao(this.Conexao);
                    break;
                default:
                    lConsulta = new MDFe.ConsultaSituacao(this.Conexao);
                    break;
            }
            lConsulta.TipoProcessamento = pTipoProcessamento;
            return lConsulta;
        }
        #endregion
    }
}
