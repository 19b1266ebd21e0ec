/*
 * Loads the registered event, finds the latest authorisation protocol for its key and writes the
 * cancellation XML as text, parsing it into the result at the end. NF-e differs from CT-e and
 * MDF-e in root element, layout version and detail wrapper. The configuration supplies the
 * document type, environment and issuer CNPJ.
 */
using System;
using System.Security;
using System.Text;
using System.Xml;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.DrateVioVirtual2;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2
{
    /// <summary>
    /// Builds the XML of a registered event to send (a cancellation): envEvento with the evento of
    /// the NF-e, or the eventoCTe / eventoMDFe, with the document's authorisation protocol and the
    /// event's justification, for the loaded configuration (state, environment, issuer).
    /// </summary>
    public class GeradorXmlEvento : BaseBLL
    {
        private readonly Services.DrateVioVirtual2.Configuracao configuracao;

        public GeradorXmlEvento(PelvivioConnection pConexao, Services.DrateVioVirtual2.Configuracao pConfiguracao) : base(pConexao)
        {
            this.configuracao = pConfiguracao;
        }

        /// <summary>The event's XML (the event given by its sequence, else the one sent in the batch); ContemErros when it is not registered.</summary>
        public RetornoGeracaoXml GerarXmlEv(ArgumentContainter pArgs)
        {
            var lRetorno = new RetornoGeracaoXml(FormaGeracaoXml.ViaBllGeneratorXml);
            Types.DocumentoEletronicoEventoRegistrado lEvento;
            // With EventoEspecificado set, the event given by pArgs.Evento is used; otherwise it
            // is the one registered for the batch identified by group, company, state and batch
            // number.
            using (var lEventos = new DocumentoEletronicoEventoRegistrado(this.Conexao))
                lEvento = pArgs.EventoEspecificado ? lEventos.Select(pArgs.Evento.Sequencia) : lEventos.SelectByLote(pArgs.Lote.Grupo, pArgs.Lote.Empresa, pArgs.Lote.UF, pArgs.Lote.NumeroLote);
            // Every later step takes the key and the event type from IDEvento, so a missing row or
            // an empty Id stops here.
            if (!lEvento.HasRow || string.IsNullOrEmpty(lEvento.IDEvento))
            {
                lRetorno.ContemErros = true;
                lRetorno.MensagemErro = "Evento a transmitir não registrado.";
                return lRetorno;
            }

            string lChave = DocumentoEletronicoEventoRegistrado.ExtrairChaveAcesso(lEvento.IDEvento);
            // The newest batch (highest numerolote) with a protocol for this key supplies nProt;
            // when there is none, the value is null and string.Format writes an empty nProt.
            object lProtocolo = this.Escalar("select numeroprotocolo from documentoeletronicolote_documento where chaveacesso = @chaveacesso and numeroprotocolo is not null " +
                "order by numerolote desc limit 1", Parametro("chaveacesso", lChave));
            string lSigla = DocumentoEletronicoLote.SiglaDocumento(this.configuracao.TipoDocumento);
            // The NF-e event layout is fixed at 1.00; CT-e and MDF-e use the configured version
            // for both the root and versaoEvento.
            string lVersao = lSigla == "NFe" ? "1.00" : this.configuracao.Versao;

            var lXml = new StringBuilder();
            // NF-e wraps the event in envEvento, with idLote set to the event's sequence; the
            // others send a bare evento<Sigla>, for example eventoCTe in the .../cte namespace.
            if (lSigla == "NFe")
                lXml.AppendFormat("<envEvento xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"1.00\"><idLote>{0}</idLote><evento versao=\"1.00\">", lEvento.Sequencia);
            else
                lXml.AppendFormat("<evento{0} xmlns=\"http://www.portalfiscal.inf.br/{1}\" versao=\"{2}\">", lSigla, lSigla.ToLower(), lVersao);
            // cOrgao is the access key's first two digits, its state code; ch{4} becomes chNFe,
            // chCTe or chMDFe.
            lXml.AppendFormat("<infEvento Id=\"{0}\"><cOrgao>{1}</cOrgao><tpAmb>{2}</tpAmb><CNPJ>{3}</CNPJ><ch{4}>{5}</ch{4}>", lEvento.IDEvento, lChave.Substring(0, 2),
                (int)this.configuracao.AmbienteEmissao, this.configuracao.CnpjEmissor, lSigla, lChave);
            // Characters 2 to 7 of the event Id hold the six-digit event type.
            lXml.AppendFormat("<dhEvento>{0}</dhEvento><tpEvento>{1}</tpEvento><nSeqEvento>{2}</nSeqEvento>", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz"),
                lEvento.IDEvento.Substring(2, 6), lEvento.SequenciaEvento);
            // SecurityElement.Escape stops &, < or > in the justification from breaking the XML
            // text.
            string lDetalhe = string.Format("<descEvento>Cancelamento</descEvento><nProt>{0}</nProt><xJust>{1}</xJust>", lProtocolo, SecurityElement.Escape(lEvento.Descricao));
            if (lSigla == "NFe")
                lXml.AppendFormat("<verEvento>1.00</verEvento><detEvento versao=\"1.00\">{0}</detEvento></infEvento></evento></envEvento>", lDetalhe);
            else
                lXml.AppendFormat("<detEvento versaoEvento=\"{0}\"><evCanc{1}>{2}</evCanc{1}></detEvento></infEvento></evento{1}>", lVersao, lSigla, lDetalhe);

            lRetorno.XmlGerado = new XmlDocument();
            // Malformed text throws XmlException here instead of setting ContemErros.
            lRetorno.XmlGerado.LoadXml(lXml.ToString());
            return lRetorno;
        }
    }
}
