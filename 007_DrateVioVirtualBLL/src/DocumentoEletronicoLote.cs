using System;
using System.Linq;
using DrateVio.Virtual.DAL.ComandoSql;
using DrateVio.Virtual.OpenAccess;
using Enums = DrateVio.Virtual.Types.Enums;

namespace DrateVio.Virtual.BLL
{
    /// <summary>
    /// The batches of electronic documents sent to the tax authorities (documentoeletronicolote),
    /// read and written through DAL.DocumentoEletronicoLote.
    /// </summary>
    public class DocumentoEletronicoLote : BaseBLL
    {
        #region Construtores
        /// <summary>Works on the default connection (Generico.SetDefaultConnection).</summary>
        public DocumentoEletronicoLote() : base()
        {
        }

        public DocumentoEletronicoLote(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos estáticos
        /// <summary>
        /// The acronym of a document type as the authorities' XML names it (consSitCTe, chNFe,
        /// consReciMDFe…), also the folder of its log and files; other types go by their name.
        /// </summary>
        public static string SiglaDocumento(Enums.TipoDocumento pTipoDocumento)
        {
            switch (pTipoDocumento)
            {
                case Enums.TipoDocumento.ConhecimentoTransporteTercerizacao:
                    return "CTe";
                case Enums.TipoDocumento.NotaFiscalEletronica:
                    return "NFe";
                case Enums.TipoDocumento.ManifestoEletronicoDeDocumentosFiscais:
                    return "MDFe";
                case Enums.TipoDocumento.NFServico:
                    return "NFSe";
                default:
                    return pTipoDocumento.ToString();
            }
        }
        #endregion

        #region Métodos
        /// <summary>Asks for the column pColuna in the next Select (all columns when none is asked).</summary>
        public DocumentoEletronicoLote AddColumn(Enum pColuna)
        {
            this.AdicionarColuna(pColuna);
            return this;
        }

        /// <summary>The batch with the columns asked by AddColumn; HasRow false when there is none.</summary>
        public Types.DocumentoEletronicoLote Select(int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote)
        {
            string[] lColunas = this.ColunasCarregar();
            var lDal = new DAL.DocumentoEletronicoLote(this.Conexao);
            if (lColunas.Length == 0)
                return lDal.Select(pGrupo, pEmpresa, pUf, pTipoDocumento, pNumeroLote);
            string lWhere = Where.Format("grupo", "int4", OperadorRelacional.Igual, pGrupo)
                + Where.Format("empresa", "int4", OperadorRelacional.Igual, pEmpresa, OperadorLogico.AND)
                + Where.Format("uf", "varchar", OperadorRelacional.Igual, pUf, OperadorLogico.AND)
                + Where.Format("tipodocumento", "int4", OperadorRelacional.Igual, pTipoDocumento, OperadorLogico.AND)
                + Where.Format("numerolote", "int8", OperadorRelacional.Igual, pNumeroLote, OperadorLogico.AND);
            return lDal.Select<Types.DocumentoEletronicoLote>(lWhere, lColunas);
        }

        public bool Exists(int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote)
        {
            return new DAL.DocumentoEletronicoLote(this.Conexao).Select(pGrupo, pEmpresa, pUf, pTipoDocumento, pNumeroLote).HasRow;
        }

        /// <summary>
        /// Whether the authority refused the batch: its last status (the answer's, else the
        /// send's) is a rejection, which the authorities' manuals number from 200 up (1xx codes
        /// tell that a batch was received or processed). A batch that does not exist was not refused.
        /// </summary>
        public bool LoteRejeitado(int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote)
        {
            Types.DocumentoEletronicoLote lLote = new DAL.DocumentoEletronicoLote(this.Conexao).Select(pGrupo, pEmpresa, pUf, pTipoDocumento, pNumeroLote);
            int? lStatus = lLote.CodigoStatusResposta ?? lLote.CodigoStatusEnvio;
            return lLote.HasRow && lStatus >= CodigoRejeicaoInicial;
        }

        /// <summary>
        /// Records that the batch's XML failed the schema before it was sent: status 225 (the
        /// authorities' "Falha no Schema XML") with pMensagem, so the batch counts as refused and
        /// may be sent again.
        /// </summary>
        public void UpdateFalhaSchemaEnvio(int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote, string pMensagem)
        {
            var lDal = new DAL.DocumentoEletronicoLote(this.Conexao);
            Types.DocumentoEletronicoLote lLote = lDal.Select(pGrupo, pEmpresa, pUf, pTipoDocumento, pNumeroLote);
            if (!lLote.HasRow)
                return;
            lLote.CodigoStatusEnvio = CodigoFalhaSchema;
            lLote.DescricaoStatusEnvio = pMensagem;
            lLote.CodigoStatusResposta = null;
            lLote.DescricaoStatusResposta = null;
            lDal.Update(lLote);
        }

        public void Update(Types.DocumentoEletronicoLote pDocumentoEletronicoLote)
        {
            new DAL.DocumentoEletronicoLote(this.Conexao).Update(pDocumentoEletronicoLote);
        }
        #endregion

        #region EFD-Reinf
        /// <summary>
        /// The batches whose documents carry events of the Reinf declaration, each once, in the
        /// order of their numbers; empty when none does.
        /// </summary>
        public System.Collections.Generic.List<Types.DocumentoEletronicoLote> SelectByReinf(long pIdReinfDeclaracao)
        {
            return this.Consultar<Types.DocumentoEletronicoLote>(
                @"select l.* from documentoeletronicolote l
                   where exists (select 1 from documentoeletronicolote_documento d
                                   join ixlanor.reinf_declaracao_evento e on e.idreinfdeclaracaoevento = d.idreinfdeclaracaoevento
                                  where e.idreinfdeclaracao = @declaracao and d.grupo = l.grupo and d.empresa = l.empresa and d.uf = l.uf
                                    and d.tipodocumento = l.tipodocumento and d.numerolote = l.numerolote)
                   order by l.numerolote", Parametro("declaracao", pIdReinfDeclaracao));
        }
        #endregion

        #region Constantes
        private const int CodigoRejeicaoInicial = 200;
        private const int CodigoFalhaSchema = 225;
        #endregion

        #region Documentos eletrônicos (NF-e, CT-e, MDF-e)
        /// <summary>Pede as colunas da chave do lote no próximo Select.</summary>
        public DocumentoEletronicoLote AddColumnsPK()
        {
            foreach (string lColuna in new[] { "grupo", "empresa", "uf", "tipodocumento", "numerolote" })
                if (!this.Colunas.Contains(lColuna))
                    this.Colunas.Add(lColuna);
            return this;
        }

        /// <summary>
        /// O lote mais recente que contém o documento (documentoeletronicolote_documento); com
        /// pSomentePendente, só um lote ainda a enviar (situação 1). HasRow falso quando não há.
        /// </summary>
        public Types.DocumentoEletronicoLote SelectPorDocumento(Enums.TipoDocumento pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpjCpfCodigoEmissor,
            int pDiferenciadorNumero, int pSerie, int pNumero, bool pSomentePendente = false)
        {
            string lColunas = string.Join(", ", this.ColunasCarregar().Select(c => "l." + c));
            return this.ConsultarUm<Types.DocumentoEletronicoLote>("select " + (lColunas.Length == 0 ? "l.*" : lColunas) + " from documentoeletronicolote l " +
                "join documentoeletronicolote_documento d on d.grupo = l.grupo and d.empresa = l.empresa and d.uf = l.uf and d.tipodocumento = l.tipodocumento and d.numerolote = l.numerolote " +
                "where l.tipodocumento = @tipodocumento and l.grupo = @grupo and l.empresa = @empresa and d.filialdocumento = @filial and d.unidadedocumento = @unidade " +
                "and coalesce(d.cnpjcpfcodigoemissordocumento, '') = coalesce(@cnpjcpfcodigoemissor, coalesce(d.cnpjcpfcodigoemissordocumento, '')) " +
                "and d.diferenciadornumerodocumento = @diferenciadornumero and d.seriedocumento = @serie and d.numerosequenciadocumento = @numero " +
                "and (not @somentependente or l.situacao = 1) order by l.numerolote desc limit 1",
                Parametro("tipodocumento", (int)pTipoDocumento), Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade),
                Parametro("cnpjcpfcodigoemissor", pCnpjCpfCodigoEmissor), Parametro("diferenciadornumero", pDiferenciadorNumero), Parametro("serie", pSerie),
                Parametro("numero", (long)pNumero), Parametro("somentependente", pSomentePendente));
        }

        /// <summary>Guarda o DigestValue da assinatura do XML enviado (o do primeiro documento), que identifica o que foi transmitido.</summary>
        public void UpdateDigestValueEnvio(int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote, System.Xml.XmlDocument pXmlEnvio)
        {
            System.Xml.XmlNode lDigest = pXmlEnvio.GetElementsByTagName("DigestValue", "http://www.w3.org/2000/09/xmldsig#").Cast<System.Xml.XmlNode>().FirstOrDefault();
            this.Executar("update documentoeletronicolote set digestvalueenvio = @digest where grupo = @grupo and empresa = @empresa and uf = @uf and tipodocumento = @tipodocumento and numerolote = @numerolote",
                Parametro("digest", lDigest == null ? null : lDigest.InnerText), Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("uf", pUf),
                Parametro("tipodocumento", pTipoDocumento), Parametro("numerolote", pNumeroLote));
        }

        /// <summary>O número do recibo de entrega do lote; 0 quando não há.</summary>
        public static long PegarNumeroRecibo(PelvivioConnection pConexao, int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote)
        {
            using (var lLote = new DocumentoEletronicoLote(pConexao))
                return lLote.AddColumn(Types.Enums.Columns.DocumentoEletronicoLote.NumeroReciboEntrega).Select(pGrupo, pEmpresa, pUf, pTipoDocumento, pNumeroLote).NumeroReciboEntrega ?? 0;
        }

        /// <summary>Se o lote foi emitido em contingência: guarda o serviço virtual de contingência (SVC) pelo qual saiu.</summary>
        public static bool LoteEmissaoContingencia(PelvivioConnection pConexao, int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote)
        {
            using (var lLote = new DocumentoEletronicoLote(pConexao))
                return !string.IsNullOrEmpty(lLote.AddColumn(Types.Enums.Columns.DocumentoEletronicoLote.ServicoVirtualContingencia)
                    .Select(pGrupo, pEmpresa, pUf, pTipoDocumento, pNumeroLote).ServicoVirtualContingencia);
        }

        /// <summary>Grava pLote (a linha da sua chave).</summary>
        public static void Update(PelvivioConnection pConexao, Types.DocumentoEletronicoLote pLote)
        {
            using (var lLote = new DocumentoEletronicoLote(pConexao))
                lLote.Update(pLote);
        }

        /// <summary>Quantos documentos o lote tem.</summary>
        public static int QuantidadeDocumentos(PelvivioConnection pConexao, int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote)
        {
            using (var lLote = new DocumentoEletronicoLote(pConexao))
                return Convert.ToInt32(lLote.Escalar("select count(*) from documentoeletronicolote_documento where grupo = @grupo and empresa = @empresa and uf = @uf " +
                    "and tipodocumento = @tipodocumento and numerolote = @numerolote", Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("uf", pUf),
                    Parametro("tipodocumento", pTipoDocumento), Parametro("numerolote", pNumeroLote)));
        }

        /// <summary>O lote da filial entregue com o recibo pNumeroRecibo; HasRow falso quando não há.</summary>
        public Types.DocumentoEletronicoLote SelectPorRecibo(int pGrupo, int pEmpresa, int pFilial, int pTipoDocumento, long pNumeroRecibo)
        {
            return this.ConsultarUm<Types.DocumentoEletronicoLote>("select * from documentoeletronicolote where grupo = @grupo and empresa = @empresa " +
                "and coalesce(filial, @filial) = @filial and tipodocumento = @tipodocumento and numeroreciboentrega = @recibo order by numerolote desc limit 1",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("tipodocumento", pTipoDocumento), Parametro("recibo", pNumeroRecibo));
        }

        /// <summary>
        /// Dá por concluído o lote cujo retorno foi obtido de outro modo (a consulta de situação de cada
        /// documento), com a data da troca como data de resposta.
        /// </summary>
        public static void TrocaSituacao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, string pUf, int pTipoDocumento, long pNumeroLote)
        {
            using (var lLote = new DocumentoEletronicoLote(pConexao))
                lLote.Executar("update documentoeletronicolote set situacao = @situacao, dtresposta = localtimestamp where grupo = @grupo and empresa = @empresa and uf = @uf " +
                    "and tipodocumento = @tipodocumento and numerolote = @numerolote", Parametro("situacao", (int)Types.Enums.SituacaoLote.Concluido), Parametro("grupo", pGrupo),
                    Parametro("empresa", pEmpresa), Parametro("uf", pUf), Parametro("tipodocumento", pTipoDocumento), Parametro("numerolote", pNumeroLote));
        }
        #endregion
    }
}
