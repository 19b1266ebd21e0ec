using System;
using System.Collections.Generic;
using System.Xml;
using DrateVio.Virtual.OpenAccess;
using static DrateVio.Virtual.BLL.DrateVioVirtual2.XmlExtractorSefaz;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Types.DrateVioVirtual2.Enums;
using DrateVio.Virtual.Types.Enums;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2.CCe
{
    /// <summary>
    /// Processa o retorno do SEFAZ ao envio de um lote de Cartas de Correção da NF-e (retEnvEvento): grava
    /// a resposta no lote (documentoeletronicolote) e em cada evento registrado do lote
    /// (documentoeletronicoeventoregistrado).
    /// </summary>
    public class Retorno : BaseBLL
    {
        #region Constantes
        /// <summary>cStat do lote de eventos processado.</summary>
        private const int LoteProcessado = 128;
        #endregion

        #region Construtores
        public Retorno(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// Grava o retEnvEvento pXmlResposta do lote pNumeroLote. Lote não processado (cStat diferente de 128):
        /// o lote e todos os seus eventos ficam rejeitados com o código e o motivo do lote (RetornoErro). Lote
        /// processado: o lote fica concluído e cada evento achado no retorno fica concluído com protocolo e data
        /// de registro (cStat 135 ou 136) ou rejeitado com o seu código e motivo; Sucesso quando todos foram
        /// registrados, ProcessadoComErro quando algum foi rejeitado. A mensagem lista o retorno de cada evento.
        /// </summary>
        public RetornoDrateVioVirtual2 ProcessarRetEnvCCe(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, XmlDocument pXmlResposta, string pVersao)
        {
            return this.ProcessarRetEnvEvento(pGrupo, pEmpresa, pUF, pNumeroLote, pXmlResposta, Types.Enums.TipoDocumento.CCe);
        }

        /// <summary>O retEnvEvento de um lote de eventos de NF-e do tipo pTipoDocumento (CC-e, MD-e), como ProcessarRetEnvCCe.</summary>
        internal RetornoDrateVioVirtual2 ProcessarRetEnvEvento(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, XmlDocument pXmlResposta, Types.Enums.TipoDocumento pTipoDocumento)
        {
            RetornoDrateVioVirtual2 lRetorno = new RetornoDrateVioVirtual2()
            {
                TipoDocumento = pTipoDocumento,
                Grupo = pGrupo,
                Empresa = pEmpresa,
                UF = pUF,
                NumeroLote = pNumeroLote
            };
            XmlElement lRetEnvEvento = (XmlElement)pXmlResposta.SelectSingleNode("//*[local-name()='retEnvEvento']");
            if (lRetEnvEvento == null)
                throw new XmlException("O retorno do SEFAZ não contém o elemento retEnvEvento.");

            int lStatusLote = Convert.ToInt32(Valor(lRetEnvEvento, "cStat"));
            string lMotivoLote = Valor(lRetEnvEvento, "xMotivo");
            DateTime lAgora = Generico.DataHoraServidor(this.Conexao);
            bool lProcessado = lStatusLote == LoteProcessado;

            this.Executar("update documentoeletronicolote set situacao = @situacao, codigostatusresposta = @cstat, descricaostatusresposta = @xmotivo, dtresposta = @agora " +
                          "where grupo = @grupo and empresa = @empresa and uf = @uf and tipodocumento = @tipodocumento and numerolote = @numerolote",
                Parametro("situacao", (int)(lProcessado ? SituacaoLote.Concluido : SituacaoLote.Rejeitado)), Parametro("cstat", lStatusLote), Parametro("xmotivo", lMotivoLote),
                Parametro("agora", lAgora), Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("uf", pUF),
                Parametro("tipodocumento", (int)pTipoDocumento), Parametro("numerolote", pNumeroLote));

            if (!lProcessado)
            {
                this.Executar("update documentoeletronicoeventoregistrado set situacaoevento = @situacao, codigostatusresposta = @cstat, descricaostatusresposta = @xmotivo " +
                              "where grupodocumento = @grupo and empresadocumento = @empresa and ufemissordocumento = @uf and numerolote = @numerolote",
                    Parametro("situacao", (int)SituacaoLote.Rejeitado), Parametro("cstat", lStatusLote), Parametro("xmotivo", lMotivoLote),
                    Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("uf", pUF), Parametro("numerolote", pNumeroLote));
                lRetorno.SituacaoProcessamento = SituacaoProcessamento.RetornoErro;
                lRetorno.Mensagem = lStatusLote + " - " + lMotivoLote;
                return lRetorno;
            }

            bool lTodosRegistrados = true;
            List<string> lMensagens = new List<string>();
            foreach (XmlElement lInfEvento in lRetEnvEvento.SelectNodes("*[local-name()='retEvento']/*[local-name()='infEvento']"))
            {
                int lStatus = Convert.ToInt32(Valor(lInfEvento, "cStat"));
                string lMotivo = Valor(lInfEvento, "xMotivo");
                string lChave = Valor(lInfEvento, "chNFe");
                bool lRegistrado = lStatus == 135 || lStatus == 136;
                string lProtocolo = Valor(lInfEvento, "nProt");
                string lDataRegistro = Valor(lInfEvento, "dhRegEvento");
                lTodosRegistrados &= lRegistrado;
                lMensagens.Add(lChave + ": " + lStatus + " - " + lMotivo);

                this.Executar("update documentoeletronicoeventoregistrado set situacaoevento = @situacao, codigostatusresposta = @cstat, descricaostatusresposta = @xmotivo, " +
                              "numeroprotocolo = @nprot, dhregistroevento = @dhregevento where grupodocumento = @grupo and empresadocumento = @empresa " +
                              "and ufemissordocumento = @uf and numerolote = @numerolote and idevento = @idevento",
                    Parametro("situacao", (int)(lRegistrado ? SituacaoLote.Concluido : SituacaoLote.Rejeitado)), Parametro("cstat", lStatus), Parametro("xmotivo", lMotivo),
                    Parametro("nprot", lRegistrado && lProtocolo.Length > 0 ? (object)Convert.ToInt64(lProtocolo) : null),
                    Parametro("dhregevento", lRegistrado && lDataRegistro.Length > 0 ? (object)DateTimeOffset.Parse(lDataRegistro).DateTime : null),
                    Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("uf", pUF), Parametro("numerolote", pNumeroLote),
                    Parametro("idevento", "ID" + Valor(lInfEvento, "tpEvento") + lChave + Convert.ToInt32(Valor(lInfEvento, "nSeqEvento")).ToString("00")));
            }

            lRetorno.SituacaoProcessamento = lTodosRegistrados ? SituacaoProcessamento.Sucesso : SituacaoProcessamento.ProcessadoComErro;
            lRetorno.Mensagem = string.Join(Environment.NewLine, lMensagens.ToArray());
            return lRetorno;
        }
        #endregion
    }
}
