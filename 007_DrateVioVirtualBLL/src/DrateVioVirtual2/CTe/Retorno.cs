/*
 * Writes the SEFAZ answers for CT-e into the database by passing each public call to the matching
 * Gravar method of RetornoSefaz, which this class sets up for TipoDocumento.CTe and the "CTe"
 * layout suffix. Inutilização is handled here instead, with one row inserted per answer. A status
 * check reads the company's CT-e waiting time, so a lote in processing counts as overdue once that
 * many hours have passed since it was sent.
 */
using System;
using System.Xml;
using DrateVio.Virtual.OpenAccess;
using static DrateVio.Virtual.BLL.DrateVioVirtual2.XmlExtractorSefaz;
using DrateVio.Virtual.Types.DrateVioVirtual2;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2.CTe
{
    /// <summary>Grava os retornos do SEFAZ ao CT-e (leiaute retEnviCte, retConsReciCTe, protCTe, retConsSitCTe, retEventoCTe): ver RetornoSefaz.</summary>
    public class Retorno : RetornoSefaz
    {
        #region Construtores
        /// <summary>
        /// The document type and the "CTe" suffix go to RetornoSefaz. Every inherited Gravar call
        /// and this.TipoDocumento below depend on them.
        /// </summary>
        public Retorno(PelvivioConnection pConexao, IConfiguracao pConfiguracao) : base(pConexao, pConfiguracao, Types.Enums.TipoDocumento.CTe, "CTe")
        {
        }
        #endregion

        #region Métodos Públicos
        public RetornoDrateVioVirtual2 Recepcao(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, XmlDocument pXmlResposta)
        {
            return this.GravarRecepcao(pGrupo, pEmpresa, pUF, pNumeroLote, pXmlResposta);
        }

        public RetornoDrateVioVirtual2 ConsultaRecibo(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, XmlDocument pXmlResposta)
        {
            return this.GravarConsultaRecibo(pGrupo, pEmpresa, pUF, pNumeroLote, pXmlResposta);
        }

        public RetornoDrateVioVirtual2Simples ConsultaSituacao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pUF, string pCnpjCpfCodigoEmissor, int pDiferenciadorNumero, int pSerie, int pNumero, XmlDocument pXmlResposta)
        {
            // The events in the answer are written first. Only the result of
            // GravarConsultaSituacao reaches the caller, so an outcome from GravarEventos is not
            // returned.
            this.GravarEventos(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, pXmlResposta);
            return this.GravarConsultaSituacao(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, pXmlResposta);
        }

        /// <summary>
        /// Unlike ConsultaSituacao, this writes only the events and returns the GravarEventos
        /// result.
        /// </summary>
        public RetornoDrateVioVirtual2Simples SincronizacapEventos(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pUF, string pCnpjCpfCodigoEmissor, int pDiferenciadorNumero, int pSerie, int pNumero, XmlDocument pXmlResposta)
        {
            return this.GravarEventos(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, pXmlResposta);
        }

        /// <summary>
        /// O retorno da inutilização (retInutCTe) gravado com a faixa, a justificativa, o que foi enviado e o que
        /// o SEFAZ respondeu (documentoeletronicoinutilizacao); sucesso quando homologada (cStat 102).
        /// </summary>
        public RetornoDrateVioVirtual2Simples RetornoInutilizacao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pUF, int pSerie, int pCodigoUsuario,
            int pDiferenciadorNumero, XmlDocument pXmlEnvio, XmlDocument pXmlResposta)
        {
            // The range and the justification come from the request sent. The answer supplies only
            // the status and the protocol.
            XmlNode lInutilizacao = pXmlEnvio.SelectSingleNode("//*[local-name()='infInut']");
            // Only an infInut inside retInutCTe counts. An answer with any other root element
            // fails the check below.
            XmlNode lRetorno = pXmlResposta.SelectSingleNode("//*[local-name()='retInutCTe']/*[local-name()='infInut']");
            if (lInutilizacao == null || lRetorno == null)
                throw new XmlException("O envio ou o retorno da inutilização do CT-e não contém o elemento infInut.");
            int lStatus = Convert.ToInt32(Valor(lRetorno, "cStat"));
            string lMotivo = Valor(lRetorno, "xMotivo");
            // Each call inserts a new row, so repeating the same answer gives duplicate rows. The
            // protocol is stored as the text read, and dtinc uses the database clock.
            this.Executar("insert into documentoeletronicoinutilizacao (grupo, empresa, filial, unidade, uf, tipodocumento, diferenciadornumero, serie, numeroinicial, numerofinal, " +
                "codigousuario, justificativa, codigostatusresposta, descricaostatusresposta, numeroprotocolo, xmlenvio, xmlretorno, dtinc) values (@grupo, @empresa, @filial, " +
                "@unidade, @uf, @tipodocumento, @diferenciador, @serie, @inicial, @final, @usuario, @justificativa, @cstat, @xmotivo, @nprot, @xmlenvio, @xmlretorno, now())",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade), Parametro("uf", pUF),
                Parametro("tipodocumento", (int)this.TipoDocumento), Parametro("diferenciador", pDiferenciadorNumero), Parametro("serie", pSerie),
                Parametro("inicial", Convert.ToInt32(Valor(lInutilizacao, "nCTIni"))), Parametro("final", Convert.ToInt32(Valor(lInutilizacao, "nCTFin"))), Parametro("usuario", pCodigoUsuario),
                Parametro("justificativa", Valor(lInutilizacao, "xJust")), Parametro("cstat", lStatus), Parametro("xmotivo", lMotivo), Parametro("nprot", Valor(lRetorno, "nProt")),
                Parametro("xmlenvio", pXmlEnvio.OuterXml), Parametro("xmlretorno", pXmlResposta.OuterXml));
            // Only cStat 102 (homologada) is success. For example, a cStat of 241 returns false
            // with the message "241 - " followed by the reason.
            return new RetornoDrateVioVirtual2Simples(lStatus == 102, lStatus + " - " + lMotivo);
        }

        public RetornoDrateVioVirtual2 RecepcaoEvento(ArgumentContainter pPropriedades, XmlDocument pXmlResposta)
        {
            // The lote key (grupo, empresa, UF, número) is taken from pPropriedades.Lote. The
            // other properties are not used here.
            return this.GravarRetornoEvento(pPropriedades.Lote.Grupo, pPropriedades.Lote.Empresa, pPropriedades.Lote.UF, pPropriedades.Lote.NumeroLote, pXmlResposta);
        }
        #endregion

        #region Métodos Protegidos
        /// <summary>
        /// Um lote de CT-e em processamento passa do prazo quando foi enviado há mais horas que o prazo da
        /// empresa para o CT-e aguardando processamento (Empresa_Configuracao.PrazoCteAguardandoProcessarChaveacesso);
        /// sem prazo configurado ou sem data de envio, espera.
        /// </summary>
        protected override bool PrazoProcessamentoExcedido(int pGrupo, int pEmpresa, string pUF, long pNumeroLote)
        {
            // The text setting is trimmed and cast to whole hours, and a blank value becomes null.
            // For example, dtenvio at 10:00 with prazo '4' is overdue once localtimestamp passes
            // 14:00. A null prazo or dtenvio makes the comparison null.
            object lExcedido = this.Escalar(
                "select l.dtenvio + make_interval(hours => nullif(trim(c.prazocteaguardandoprocessarchaveacesso), '')::int) < localtimestamp from documentoeletronicolote l " +
                "join empresa_configuracao c on c.grupo = l.grupo and c.empresa = l.empresa where l.grupo = @grupo and l.empresa = @empresa and l.uf = @uf " +
                "and l.tipodocumento = @tipodocumento and l.numerolote = @numerolote",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("uf", pUF), Parametro("tipodocumento", (int)this.TipoDocumento), Parametro("numerolote", pNumeroLote));
            // A null result, whether from a missing setting or date or from no matching lote, is
            // not a bool, so the lote is treated as still within the waiting time.
            return lExcedido is bool && (bool)lExcedido;
        }
        #endregion
    }
}
