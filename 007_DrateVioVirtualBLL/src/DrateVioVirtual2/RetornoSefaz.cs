using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Types.DrateVioVirtual2.Enums;
using DrateVio.Virtual.Types.Enums;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2
{
    /// <summary>
    /// Grava os retornos do SEFAZ de um documento de transporte eletrônico (CT-e, MDF-e), cujos leiautes só
    /// diferem no sufixo dos elementos (retEnviCte/retEnviMDFe, protCTe/protMDFe, chCTe/chMDFe...): a recepção
    /// do lote, a consulta do recibo, a consulta de situação de um documento, os eventos que ela traz e o
    /// retorno de um evento. Grava no lote (documentoeletronicolote), nos seus documentos
    /// (documentoeletronicolote_documento) e nos eventos registrados (documentoeletronicoeventoregistrado).
    /// </summary>
    public abstract class RetornoSefaz : BaseBLL
    {
        #region Constantes
        private const int LoteRecebido = 103;
        private const int LoteProcessado = 104;
        private const int LoteEmProcessamento = 105;
        #endregion

        #region Construtores
        /// <param name="pSufixo">O sufixo dos elementos do leiaute: "CTe" ou "MDFe".</param>
        protected RetornoSefaz(PelvivioConnection pConexao, IConfiguracao pConfiguracao, Types.Enums.TipoDocumento pTipoDocumento, string pSufixo) : base(pConexao)
        {
            this.Configuracao = pConfiguracao;
            this.TipoDocumento = pTipoDocumento;
            this.Sufixo = pSufixo;
        }
        #endregion

        #region Propriedades
        protected IConfiguracao Configuracao { get; private set; }
        protected Types.Enums.TipoDocumento TipoDocumento { get; private set; }
        protected string Sufixo { get; private set; }
        #endregion

        #region Eventos
        /// <summary>Levantado para cada rejeição achada na consulta do recibo (do lote ou de um documento).</summary>
        public event DocumentoEletronicoRejeicaoEventHandler DocumentoRejeitado;
        #endregion

        #region Métodos Protegidos
        /// <summary>
        /// O retorno da recepção do lote (retEnvi...). Lote recebido (cStat 103): fica enviado com o número do
        /// recibo (infRec/nRec) para a consulta, e o retorno fica pendente. Outro cStat: o lote e os seus
        /// documentos ficam rejeitados com o código e o motivo (RetornoErro).
        /// </summary>
        protected RetornoDrateVioVirtual2 GravarRecepcao(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, XmlDocument pXmlResposta)
        {
            RetornoDrateVioVirtual2 lRetorno = this.NovoRetorno(pGrupo, pEmpresa, pUF, pNumeroLote);
            XmlElement lRaiz = Raiz(pXmlResposta, "retEnvi");
            int lStatus = Convert.ToInt32(Valor(lRaiz, "cStat"));
            string lMotivo = Valor(lRaiz, "xMotivo");
            lRetorno.Mensagem = lStatus + " - " + lMotivo;

            if (lStatus == LoteRecebido)
            {
                this.Executar("update documentoeletronicolote set situacao = @situacao, codigostatusenvio = @cstat, codigostatusresposta = @cstat, descricaostatusresposta = @xmotivo, " +
                              "numeroreciboentrega = @nrec, dtresposta = @agora where " + ChaveLote,
                    this.ParametrosLote(pGrupo, pEmpresa, pUF, pNumeroLote, Parametro("situacao", (int)SituacaoLote.Enviado), Parametro("cstat", lStatus), Parametro("xmotivo", lMotivo),
                        Parametro("nrec", Convert.ToInt64(Valor(lRaiz, "infRec/*[local-name()='nRec']"))), Parametro("agora", Generico.DataHoraServidor(this.Conexao))));
                lRetorno.SituacaoProcessamento = SituacaoProcessamento.Pendente;
                return lRetorno;
            }

            this.RejeitarLote(pGrupo, pEmpresa, pUF, pNumeroLote, lStatus, lMotivo);
            lRetorno.SituacaoProcessamento = SituacaoProcessamento.RetornoErro;
            return lRetorno;
        }

        /// <summary>
        /// O retorno da consulta do recibo (retConsReci...). Lote processado (cStat 104): cada protocolo do
        /// retorno grava o seu documento, autorizado (cStat 100 ou 150) ou rejeitado, e o lote fica concluído;
        /// Sucesso quando todos foram autorizados, senão ProcessadoComErro. Lote em processamento (105): o lote
        /// continua pendente, a não ser que PrazoProcessamentoExcedido diga que já passou do prazo, quando vira
        /// rejeição. Qualquer outro cStat é rejeição do lote; um motivo com "[nRec:...]" traz o recibo do
        /// primeiro envio do lote, que passa a ser o recibo do lote (NumeroReciboEntregaOriginal). Cada rejeição
        /// levanta DocumentoRejeitado; sem CancelarUpdateSituacao ela é gravada, e quando tratada (Handled) a
        /// mensagem e a situação de reprocessamento viram o retorno do lote.
        /// </summary>
        protected RetornoDrateVioVirtual2 GravarConsultaRecibo(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, XmlDocument pXmlResposta)
        {
            RetornoDrateVioVirtual2 lRetorno = this.NovoRetorno(pGrupo, pEmpresa, pUF, pNumeroLote);
            XmlElement lRaiz = Raiz(pXmlResposta, "retConsReci");
            int lStatus = Convert.ToInt32(Valor(lRaiz, "cStat"));
            string lMotivo = Valor(lRaiz, "xMotivo");
            lRetorno.Mensagem = lStatus + " - " + lMotivo;

            if (lStatus == LoteProcessado)
            {
                bool lTodosAutorizados = true;
                List<string> lMensagens = new List<string>();
                foreach (XmlElement lProtocolo in lRaiz.SelectNodes("*[local-name()='prot" + this.Sufixo + "']/*[local-name()='infProt']"))
                {
                    string lChave = Valor(lProtocolo, "ch" + this.Sufixo);
                    int lStatusDocumento = Convert.ToInt32(Valor(lProtocolo, "cStat"));
                    string lMotivoDocumento = Valor(lProtocolo, "xMotivo");
                    bool lAutorizado = Autorizado(lStatusDocumento);
                    lTodosAutorizados &= lAutorizado;
                    lMensagens.Add(lChave + ": " + lStatusDocumento + " - " + lMotivoDocumento);

                    DocumentoEletronicoRejeicaoEventArgs lRejeicao = lAutorizado ? null :
                        this.Rejeicao(pGrupo, pEmpresa, pUF, pNumeroLote, lChave, lStatusDocumento, lMotivoDocumento, LocalRejeicao.Documento);
                    if (lRejeicao == null || !lRejeicao.CancelarUpdateSituacao)
                        this.GravarDocumento(pGrupo, pEmpresa, pUF, pNumeroLote, lChave, lAutorizado, lStatusDocumento, lMotivoDocumento, Valor(lProtocolo, "nProt"));
                }
                this.Executar("update documentoeletronicolote set situacao = @situacao, codigostatusresposta = @cstat, descricaostatusresposta = @xmotivo, dtresposta = @agora where " + ChaveLote,
                    this.ParametrosLote(pGrupo, pEmpresa, pUF, pNumeroLote, Parametro("situacao", (int)SituacaoLote.Concluido), Parametro("cstat", lStatus), Parametro("xmotivo", lMotivo),
                        Parametro("agora", Generico.DataHoraServidor(this.Conexao))));
                lRetorno.SituacaoProcessamento = lTodosAutorizados ? SituacaoProcessamento.Sucesso : SituacaoProcessamento.ProcessadoComErro;
                lRetorno.Mensagem = string.Join(Environment.NewLine, lMensagens.ToArray());
                return lRetorno;
            }

            if (lStatus == LoteEmProcessamento && !this.PrazoProcessamentoExcedido(pGrupo, pEmpresa, pUF, pNumeroLote))
            {
                lRetorno.SituacaoProcessamento = SituacaoProcessamento.Pendente;
                return lRetorno;
            }

            Match lReciboOriginal = Regex.Match(lMotivo, @"\[nRec:(?<recibo>\d+)\]", RegexOptions.IgnoreCase);
            if (lReciboOriginal.Success)
            {
                lRetorno.NumeroReciboEntregaOriginal = Convert.ToInt64(lReciboOriginal.Groups["recibo"].Value);
                this.Executar("update documentoeletronicolote set numeroreciboentrega = @nrec where " + ChaveLote,
                    this.ParametrosLote(pGrupo, pEmpresa, pUF, pNumeroLote, Parametro("nrec", lRetorno.NumeroReciboEntregaOriginal)));
            }

            DocumentoEletronicoRejeicaoEventArgs lRejeicaoLote = this.Rejeicao(pGrupo, pEmpresa, pUF, pNumeroLote, null, lStatus, lMotivo, LocalRejeicao.Lote);
            if (!lRejeicaoLote.CancelarUpdateSituacao)
                this.RejeitarLote(pGrupo, pEmpresa, pUF, pNumeroLote, lStatus, lMotivo);
            lRetorno.SituacaoProcessamento = SituacaoProcessamento.RetornoErro;
            if (lRejeicaoLote.Handled)
            {
                lRetorno.SituacaoProcessamento = lRejeicaoLote.SituacaoReprocessamento;
                lRetorno.Mensagem = lRejeicaoLote.MensagemReprocessamento;
            }
            return lRetorno;
        }

        /// <summary>
        /// Se um lote em processamento (cStat 105) já passou do prazo de espera e deve ser tratado como
        /// rejeição; o lote espera sem prazo quando o documento não tem um.
        /// </summary>
        protected virtual bool PrazoProcessamentoExcedido(int pGrupo, int pEmpresa, string pUF, long pNumeroLote)
        {
            return false;
        }

        /// <summary>
        /// O retorno da consulta de situação (retConsSit...) do documento dado: o código e o motivo vão para
        /// o seu registro mais recente nos lotes, que fica autorizado quando o cStat é de autorização (100 ou
        /// 150). Sucesso quando o SEFAZ conhece o documento com protocolo válido (cStat 100, 101, 132 ou 150).
        /// </summary>
        protected RetornoDrateVioVirtual2Simples GravarConsultaSituacao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, XmlDocument pXmlResposta)
        {
            XmlElement lRaiz = Raiz(pXmlResposta, "retConsSit");
            int lStatus = Convert.ToInt32(Valor(lRaiz, "cStat"));
            string lMotivo = Valor(lRaiz, "xMotivo");

            List<Types.DocumentoEletronicoLote_Documento> lDocumentos = this.Consultar<Types.DocumentoEletronicoLote_Documento>(
                "select * from documentoeletronicolote_documento where grupo = @grupo and empresa = @empresa and tipodocumento = @tipodocumento and filialdocumento = @filial " +
                "and unidadedocumento = @unidade and diferenciadornumerodocumento = @diferenciador and seriedocumento = @serie and numerosequenciadocumento = @numero order by numerolote desc limit 1",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("tipodocumento", (int)this.TipoDocumento), Parametro("filial", pFilial), Parametro("unidade", pUnidade),
                Parametro("diferenciador", pDiferenciadorNumero), Parametro("serie", pSerie), Parametro("numero", (long)pNumero));
            foreach (Types.DocumentoEletronicoLote_Documento lDocumento in lDocumentos)
                this.GravarDocumento(lDocumento.Grupo, lDocumento.Empresa, lDocumento.Uf, lDocumento.NumeroLote, lDocumento.ChaveAcesso, Autorizado(lStatus), lStatus, lMotivo,
                    Valor(lRaiz, "prot" + this.Sufixo + "/*[local-name()='infProt']/*[local-name()='nProt']"));

            return new RetornoDrateVioVirtual2Simples(lStatus == 100 || lStatus == 101 || lStatus == 132 || lStatus == 150, lStatus + " - " + lMotivo);
        }

        /// <summary>
        /// Os eventos que a consulta de situação traz (procEvento...): cada um grava o seu registro
        /// (documentoeletronicoeventoregistrado, pelo Id do evento) com o retorno do SEFAZ, concluído quando
        /// registrado (cStat 135 ou 136) e rejeitado senão; um evento que o sistema não tem é criado para o
        /// documento dado.
        /// </summary>
        protected RetornoDrateVioVirtual2Simples GravarEventos(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, XmlDocument pXmlResposta)
        {
            XmlElement lRaiz = Raiz(pXmlResposta, "retConsSit");
            int lQuantidade = 0;
            foreach (XmlElement lProcEvento in lRaiz.SelectNodes("*[local-name()='procEvento" + this.Sufixo + "']"))
            {
                XmlElement lEvento = (XmlElement)lProcEvento.SelectSingleNode("*[local-name()='evento" + this.Sufixo + "']/*[local-name()='infEvento']");
                XmlElement lRetEvento = (XmlElement)lProcEvento.SelectSingleNode("*[local-name()='retEvento" + this.Sufixo + "']/*[local-name()='infEvento']");
                if (lEvento == null || lRetEvento == null)
                    continue;

                string lId = lEvento.GetAttribute("Id");
                if (Convert.ToInt32(this.Escalar("select count(*) from documentoeletronicoeventoregistrado where idevento = @idevento", Parametro("idevento", lId))) == 0)
                    this.Executar("insert into documentoeletronicoeventoregistrado (sequencia, idevento, tipodocumento, grupodocumento, empresadocumento, filialdocumento, unidadedocumento, " +
                                  "ufemissordocumento, diferenciadornumerodocumento, seriedocumento, numerosequenciadocumento, documentoeletronicoevento, sequenciaevento, ambienteemissao) values " +
                                  "((select coalesce(max(sequencia), 0) + 1 from documentoeletronicoeventoregistrado), @idevento, @tipodocumento, @grupo, @empresa, @filial, @unidade, @uf, " +
                                  "@diferenciador, @serie, @numero, @tpevento, @nseqevento, @tpamb)",
                        Parametro("idevento", lId), Parametro("tipodocumento", (int)this.TipoDocumento), Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial),
                        Parametro("unidade", pUnidade), Parametro("uf", UfIBGE(Valor(lEvento, "cOrgao"))), Parametro("diferenciador", pDiferenciadorNumero), Parametro("serie", pSerie),
                        Parametro("numero", pNumero), Parametro("tpevento", DocumentoEletronicoEventoRegistrado.TipoEvento(Valor(lEvento, "tpEvento"))), Parametro("nseqevento", Convert.ToInt32(Valor(lEvento, "nSeqEvento"))),
                        Parametro("tpamb", Convert.ToInt32(Valor(lEvento, "tpAmb"))));
                this.GravarEvento("idevento = @idevento", lRetEvento, Parametro("idevento", lId));
                lQuantidade++;
            }
            return new RetornoDrateVioVirtual2Simples(true, lQuantidade + " evento(s) sincronizado(s).");
        }

        /// <summary>
        /// O retorno do SEFAZ a um evento (retEvento...) enviado no lote dado ou direto: os eventos do lote
        /// e o do Id do retorno gravam o retorno, concluídos quando registrados (cStat 135 ou 136) e rejeitados senão, e o lote fica concluído
        /// ou rejeitado da mesma forma (Sucesso ou RetornoErro).
        /// </summary>
        protected RetornoDrateVioVirtual2 GravarRetornoEvento(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, XmlDocument pXmlResposta)
        {
            RetornoDrateVioVirtual2 lRetorno = this.NovoRetorno(pGrupo, pEmpresa, pUF, pNumeroLote);
            XmlElement lInfEvento = (XmlElement)Raiz(pXmlResposta, "retEvento").SelectSingleNode("*[local-name()='infEvento']");
            int lStatus = Convert.ToInt32(Valor(lInfEvento, "cStat"));
            string lMotivo = Valor(lInfEvento, "xMotivo");
            bool lRegistrado = this.GravarEvento("(grupodocumento = @grupo and empresadocumento = @empresa and ufemissordocumento = @uf and numerolote = @numerolote) or idevento = @idevento", lInfEvento,
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("uf", pUF), Parametro("numerolote", pNumeroLote),
                Parametro("idevento", "ID" + Valor(lInfEvento, "tpEvento") + Valor(lInfEvento, "ch" + this.Sufixo) + Convert.ToInt32("0" + Valor(lInfEvento, "nSeqEvento")).ToString("00")));

            this.Executar("update documentoeletronicolote set situacao = @situacao, codigostatusresposta = @cstat, descricaostatusresposta = @xmotivo, dtresposta = @agora where " + ChaveLote,
                this.ParametrosLote(pGrupo, pEmpresa, pUF, pNumeroLote, Parametro("situacao", (int)(lRegistrado ? SituacaoLote.Concluido : SituacaoLote.Rejeitado)), Parametro("cstat", lStatus),
                    Parametro("xmotivo", lMotivo), Parametro("agora", Generico.DataHoraServidor(this.Conexao))));
            lRetorno.SituacaoProcessamento = lRegistrado ? SituacaoProcessamento.Sucesso : SituacaoProcessamento.RetornoErro;
            lRetorno.Mensagem = lStatus + " - " + lMotivo;
            return lRetorno;
        }
        #endregion

        #region Métodos Privados
        private const string ChaveLote = "grupo = @grupo and empresa = @empresa and uf = @uf and tipodocumento = @tipodocumento and numerolote = @numerolote";

        private Npgsql.NpgsqlParameter[] ParametrosLote(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, params Npgsql.NpgsqlParameter[] pOutros)
        {
            List<Npgsql.NpgsqlParameter> lParametros = new List<Npgsql.NpgsqlParameter>(pOutros)
            {
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("uf", pUF), Parametro("tipodocumento", (int)this.TipoDocumento), Parametro("numerolote", pNumeroLote)
            };
            return lParametros.ToArray();
        }

        private RetornoDrateVioVirtual2 NovoRetorno(int pGrupo, int pEmpresa, string pUF, long pNumeroLote)
        {
            return new RetornoDrateVioVirtual2() { TipoDocumento = this.TipoDocumento, Grupo = pGrupo, Empresa = pEmpresa, UF = pUF, NumeroLote = pNumeroLote, AmbienteEmissao = this.Configuracao.AmbienteEmissao };
        }

        private DocumentoEletronicoRejeicaoEventArgs Rejeicao(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, string pChaveAcesso, int pStatus, string pMotivo, LocalRejeicao pLocal)
        {
            DocumentoEletronicoRejeicaoEventArgs lArgs = new DocumentoEletronicoRejeicaoEventArgs()
            {
                Grupo = pGrupo, Empresa = pEmpresa, Uf = pUF, TipoDocumento = (int)this.TipoDocumento, NumeroLote = pNumeroLote,
                ChaveAcesso = pChaveAcesso, CodigoStatus = pStatus, Motivo = pMotivo, LocalRejeicao = pLocal
            };
            if (this.DocumentoRejeitado != null)
                this.DocumentoRejeitado(this, lArgs);
            return lArgs;
        }

        /// <summary>O lote rejeitado com o código e o motivo, e os seus documentos com o mesmo retorno.</summary>
        private void RejeitarLote(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, int pStatus, string pMotivo)
        {
            Npgsql.NpgsqlParameter[] lParametros = this.ParametrosLote(pGrupo, pEmpresa, pUF, pNumeroLote, Parametro("situacao", (int)SituacaoLote.Rejeitado),
                Parametro("cstat", pStatus), Parametro("xmotivo", pMotivo), Parametro("agora", Generico.DataHoraServidor(this.Conexao)));
            this.Executar("update documentoeletronicolote set situacao = @situacao, codigostatusresposta = @cstat, descricaostatusresposta = @xmotivo, dtresposta = @agora where " + ChaveLote, lParametros);
            this.Executar("update documentoeletronicolote_documento set situacao = @situacaodocumento, codigostatusresposta = @cstat, descricaostatusresposta = @xmotivo where " + ChaveLote,
                this.ParametrosLote(pGrupo, pEmpresa, pUF, pNumeroLote, Parametro("situacaodocumento", (int)SituacaoProcessamento.RetornoErro), Parametro("cstat", pStatus), Parametro("xmotivo", pMotivo)));
        }

        /// <summary>O retorno do documento; autorizado, ele fica concluído (SituacaoLote.Concluido) com o protocolo pProtocolo.</summary>
        private void GravarDocumento(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, string pChaveAcesso, bool pAutorizado, int pStatus, string pMotivo, string pProtocolo)
        {
            this.Executar("update documentoeletronicolote_documento set situacao = case when @autorizado then @autorizada else situacao end, codigostatusresposta = @cstat, " +
                          "descricaostatusresposta = @xmotivo, numeroprotocolo = case when @autorizado then @nprot else numeroprotocolo end where " + ChaveLote + " and chaveacesso = @chaveacesso",
                this.ParametrosLote(pGrupo, pEmpresa, pUF, pNumeroLote, Parametro("autorizado", pAutorizado), Parametro("autorizada", (int)SituacaoLote.Concluido),
                    Parametro("cstat", pStatus), Parametro("xmotivo", pMotivo), Parametro("chaveacesso", pChaveAcesso),
                    Parametro("nprot", pProtocolo.Length > 0 ? (object)Convert.ToInt64(pProtocolo) : null)));
        }

        /// <summary>Grava o retorno pInfEvento nos eventos que pFiltro acha; true quando o evento foi registrado (cStat 135 ou 136).</summary>
        private bool GravarEvento(string pFiltro, XmlElement pInfEvento, params Npgsql.NpgsqlParameter[] pParametros)
        {
            int lStatus = Convert.ToInt32(Valor(pInfEvento, "cStat"));
            bool lRegistrado = lStatus == 135 || lStatus == 136;
            string lProtocolo = Valor(pInfEvento, "nProt");
            string lData = Valor(pInfEvento, "dhRegEvento");
            List<Npgsql.NpgsqlParameter> lParametros = new List<Npgsql.NpgsqlParameter>(pParametros)
            {
                Parametro("situacao", (int)(lRegistrado ? SituacaoLote.Concluido : SituacaoLote.Rejeitado)), Parametro("cstat", lStatus), Parametro("xmotivo", Valor(pInfEvento, "xMotivo")),
                Parametro("nprot", lRegistrado && lProtocolo.Length > 0 ? (object)Convert.ToInt64(lProtocolo) : null),
                Parametro("dhregevento", lRegistrado && lData.Length > 0 ? (object)DateTimeOffset.Parse(lData).DateTime : null)
            };
            this.Executar("update documentoeletronicoeventoregistrado set situacaoevento = @situacao, codigostatusresposta = @cstat, descricaostatusresposta = @xmotivo, " +
                          "numeroprotocolo = @nprot, dhregistroevento = @dhregevento where " + pFiltro, lParametros.ToArray());
            return lRegistrado;
        }

        /// <summary>A sigla da UF pelo seu código do IBGE (tabela estado); o próprio código quando não há.</summary>
        private string UfIBGE(string pCodigo)
        {
            object lUf = this.Escalar("select uf from estado where codigoibge = @codigo limit 1", Parametro("codigo", Convert.ToInt32(pCodigo)));
            return lUf == null ? pCodigo : lUf.ToString();
        }

        private static bool Autorizado(int pStatus)
        {
            return pStatus == 100 || pStatus == 150;
        }

        /// <summary>O primeiro elemento de pXml cujo nome começa com pPrefixo (o retorno, com ou sem envelope).</summary>
        private static XmlElement Raiz(XmlDocument pXml, string pPrefixo)
        {
            XmlElement lRaiz = (XmlElement)pXml.SelectSingleNode("//*[starts-with(local-name(), '" + pPrefixo + "')]");
            if (lRaiz == null)
                throw new XmlException("O retorno do SEFAZ não contém o elemento " + pPrefixo + "...");
            return lRaiz;
        }

        /// <summary>O texto do caminho pCaminho (nomes locais, a partir de pElemento); vazio quando não há.</summary>
        private static string Valor(XmlElement pElemento, string pCaminho)
        {
            string[] lPartes = pCaminho.Split('/');
            lPartes[0] = "*[local-name()='" + lPartes[0] + "']";
            XmlNode lNo = pElemento.SelectSingleNode(string.Join("/", lPartes));
            return lNo == null ? string.Empty : lNo.InnerText.Trim();
        }
        #endregion
    }
}
