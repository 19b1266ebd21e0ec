/*
 * Builds the G2KA request XML for a service invoice and reads G2KA's return files. The three
 * static GeraArquivo methods each open a G2KA instance on the given connection and call Documento.
 * Documento puts the branch's emitter code and the RPS key under the root element and checks that
 * the invoice exists. Any problem is added to the returned batch's log, and the method then
 * returns with pXml still null. Only the issue request copies the invoice columns and stores the
 * RPS key on the invoice; cancellation adds Motivo and reprint adds Vias. The two ProcessarRetorno
 * methods read a stored return through LerRetorno, which finds the invoice by RPS key, and the
 * issue path then writes the NFS-e access key to that invoice.
 */
using System;
using System.Data.Common;
using System.Xml;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.NFSe;
using DrateVio.Virtual.Types.NFSe.Enums;

namespace DrateVio.Virtual.BLL.NFSe
{
    /// <summary>
    /// The G2KA integration's files: the issue, cancellation and reprint requests built from the
    /// service invoice, and the reading of G2KA's return files once imported (xmlimportado).
    /// The RPS key of a document is its unit, differentiator, series and number, zero padded,
    /// as the request file names.
    /// </summary>
    public class G2KA : BaseBLL
    {
        #region Construtores
        public G2KA(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos estáticos
        /// <summary>The branch's emitter code at G2KA (filial_parametro.codigoemitenteg2ka); 0 when unset.</summary>
        public static int PegarCodigoEmitente(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial)
        {
            using (var lG2KA = new G2KA(pConexao))
            {
                // Null codes are filtered out, and when the branch has several parameter rows the
                // one with the lowest parametro is taken, so a row that has a code wins over
                // earlier rows without one.
                object lCodigo = lG2KA.Escalar("select codigoemitenteg2ka from filial_parametro where grupo = @grupo and empresa = @empresa and filial = @filial and codigoemitenteg2ka is not null order by parametro limit 1",
                    Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial));
                // No row (null) and a database null both map to 0, which is the value Documento
                // logs as unset.
                return lCodigo == null || lCodigo is DBNull ? 0 : Convert.ToInt32(lCodigo);
            }
        }

        /// <summary>
        /// The issue request: the emitter code, the RPS key and every column of the invoice. The
        /// key is written to the invoice. A missing invoice or emitter code is logged, not thrown.
        /// </summary>
        public static Types.LoteExportacaoEdi GeraArquivo_Envio(PelvivioConnection pConexao, out string pXml, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            var lLote = new Types.LoteExportacaoEdi();
            // pXml stays null on every early return, so a caller with a non-empty log gets no XML.
            pXml = null;
            using (var lG2KA = new G2KA(pConexao))
            {
                XmlDocument lDocumento = lG2KA.Documento(lLote, "EnvioRPS", pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, true);
                // Any log entry, from the emitter code or the invoice lookup, stops the method
                // here before the key is written, so a failed request leaves the invoice
                // unchanged.
                if (lLote.ChildLog.Count > 0)
                    return lLote;
                // The stored key is the same ChaveRPS that Documento wrote into the file, which
                // lets LerRetorno find this invoice later from the ChaveRPS element of G2KA's
                // return.
                lG2KA.Executar("update notafiscalservico set chaverps = @chaverps where grupo = @grupo and empresa = @empresa and filial = @filial and unidade = @unidade and diferenciadornumero = @diferenciadornumero and serie = @serie and numero = @numero",
                    Parametro("chaverps", ChaveRPS(pUnidade, pDiferenciadorNumero, pSerie, pNumero)), Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial),
                    Parametro("unidade", pUnidade), Parametro("diferenciadornumero", pDiferenciadorNumero), Parametro("serie", pSerie), Parametro("numero", pNumero));
                pXml = lDocumento.OuterXml;
            }
            return lLote;
        }

        /// <summary>The cancellation request: emitter code, RPS key and reason (required).</summary>
        public static Types.LoteExportacaoEdi GeraArquivo_Cancelamento(PelvivioConnection pConexao, out string pXml, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, string pMotivo)
        {
            var lLote = new Types.LoteExportacaoEdi();
            pXml = null;
            // A blank reason is logged, but the method still goes on to Documento so its own log
            // entries are collected too; the non-empty log then stops the method before any XML is
            // produced.
            if (string.IsNullOrWhiteSpace(pMotivo))
                lLote.ChildLog.Add(new Types.LoteExportacaoEdi_Log { Descricao = "Motivo do cancelamento não informado.", Complemento = null });
            using (var lG2KA = new G2KA(pConexao))
            {
                // With pCompleto false, only the emitter code and the key are written, and no
                // invoice columns.
                XmlDocument lDocumento = lG2KA.Documento(lLote, "CancelamentoRPS", pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, false);
                if (lLote.ChildLog.Count > 0)
                    return lLote;
                // Motivo is appended after CodigoEmitente and ChaveRPS, at the end of the root
                // element.
                Elemento(lDocumento.DocumentElement, "Motivo", pMotivo);
                pXml = lDocumento.OuterXml;
            }
            return lLote;
        }

        /// <summary>The reprint request: emitter code, RPS key and number of copies.</summary>
        public static Types.LoteExportacaoEdi GeraArquivo_Reimpressao(PelvivioConnection pConexao, out string pXml, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, int pVias)
        {
            var lLote = new Types.LoteExportacaoEdi();
            pXml = null;
            using (var lG2KA = new G2KA(pConexao))
            {
                XmlDocument lDocumento = lG2KA.Documento(lLote, "ImpressaoRPS", pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero, false);
                if (lLote.ChildLog.Count > 0)
                    return lLote;
                // Vias follows the key at the end of the root element.
                Elemento(lDocumento.DocumentElement, "Vias", pVias.ToString());
                pXml = lDocumento.OuterXml;
            }
            return lLote;
        }

        /// <summary>The RPS key: unit (2), differentiator (2), series (3) and number (10), zero padded.</summary>
        public static string ChaveRPS(int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            // Example: unit 1, differentiator 0, series 5 and number 1234 give 01 + 00 + 005 +
            // 0000001234, that is 01000050000001234, which is 17 characters.
            return pUnidade.ToString().LPad(2, '0') + pDiferenciadorNumero.ToString().LPad(2, '0') + pSerie.ToString().LPad(3, '0') + pNumero.ToString().LPad(10, '0');
        }
        #endregion

        #region Métodos
        /// <summary>Reads an imported issue return: the invoice it names and G2KA's status, reason and keys.</summary>
        public RetornoProcessamentoNFSe ProcessarRetornoEmissao(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pCodigoUsuario, long pSequenciaXML)
        {
            // LerRetorno throws when the imported file or the invoice is missing, so no update is
            // attempted in those cases.
            RetornoProcessamentoNFSe lRetorno = this.LerRetorno(pGrupo, pEmpresa, pFilial, pSequenciaXML);
            // An absent or empty ChaveNFSe element leaves the stored access key untouched. The
            // update matches on chaverps within the branch, not on unit or number.
            if (!string.IsNullOrEmpty(lRetorno.ChaveNFSe))
                this.Executar("update notafiscalservico set chaveacessonfse = @chave where grupo = @grupo and empresa = @empresa and filial = @filial and chaverps = @chaverps",
                    Parametro("chave", lRetorno.ChaveNFSe), Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("chaverps", lRetorno.ChaveRPS));
            return lRetorno;
        }

        /// <summary>Reads an imported cancellation return: the invoice it names and G2KA's status and reason.</summary>
        public RetornoProcessamentoNFSe ProcessarRetornoCancelamento(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pCodigoUsuario, long pSequenciaXML)
        {
            // Nothing is written here; the caller gets the status and the reason.
            return this.LerRetorno(pGrupo, pEmpresa, pFilial, pSequenciaXML);
        }

        /// <summary>
        /// The return file (elements ChaveRPS, ChaveNFSe, CodigoStatus, Motivo) and the invoice
        /// whose RPS key it names; throws when the file or the invoice is not found.
        /// </summary>
        private RetornoProcessamentoNFSe LerRetorno(int pGrupo, int pEmpresa, int pFilial, long pSequenciaXML)
        {
            // The return's text is read from xmlimportado by its sequence alone; grupo, empresa
            // and filial only scope the invoice lookup below.
            object lConteudo = this.Escalar("select conteudo from xmlimportado where sequencia = @sequencia", Parametro("sequencia", pSequenciaXML));
            if (lConteudo == null || lConteudo is DBNull)
                throw new Exception(string.Format("Arquivo importado {0} não encontrado.", pSequenciaXML));
            var lXml = new XmlDocument();
            // The cast expects conteudo to be text, and malformed XML makes LoadXml throw an
            // XmlException.
            lXml.LoadXml((string)lConteudo);
            // "//" + n searches the whole document, so the first element with that name at any
            // depth is used; a missing element gives null instead of throwing.
            Func<string, string> lValor = n => lXml.DocumentElement.SelectSingleNode("//" + n) == null ? null : lXml.DocumentElement.SelectSingleNode("//" + n).InnerText;

            // numero is aliased to numerosequencia so that it fills NumeroSequencia, which the
            // next line tests as the sign that no invoice was found.
            var lRetorno = this.ConsultarUm<RetornoProcessamentoNFSe>(
                "select grupo, empresa, filial, unidade, diferenciadornumero, serie, numero as numerosequencia from notafiscalservico where grupo = @grupo and empresa = @empresa and filial = @filial and chaverps = @chaverps",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("chaverps", lValor("ChaveRPS")));
            if (lRetorno.NumeroSequencia == 0)
                throw new Exception(string.Format("Nota fiscal de serviço com chave RPS {0} não encontrada.", lValor("ChaveRPS")));
            lRetorno.ChaveRPS = lValor("ChaveRPS");
            lRetorno.ChaveNFSe = lValor("ChaveNFSe");
            lRetorno.MotivoRetorno = lValor("Motivo");
            // A missing CodigoStatus element gives null, which Convert.ToInt32 turns into 0;
            // non-numeric text throws a FormatException.
            lRetorno.CodigoStatus = (CodigoStatusG2KA)Convert.ToInt32(lValor("CodigoStatus"));
            return lRetorno;
        }

        /// <summary>
        /// A request document pRaiz with the emitter code and the RPS key (and, with pCompleto,
        /// every column of the invoice); what is missing goes to pLote's log.
        /// </summary>
        private XmlDocument Documento(Types.LoteExportacaoEdi pLote, string pRaiz, int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero, bool pCompleto)
        {
            // The root element is named after pRaiz, and every later element is appended to it in
            // order.
            var lDocumento = new XmlDocument();
            lDocumento.AppendChild(lDocumento.CreateElement(pRaiz));
            // This goes through the static lookup, which opens a second G2KA on the same
            // connection.
            int lEmitente = PegarCodigoEmitente(this.Conexao, pGrupo, pEmpresa, pFilial);
            // A missing code is logged, but CodigoEmitente is still written as 0 and the invoice
            // lookup still runs, so one call can log both problems.
            if (lEmitente == 0)
                pLote.ChildLog.Add(new Types.LoteExportacaoEdi_Log { Descricao = "Código do emitente G2KA não informado nos parâmetros da filial.", Complemento = string.Format("Filial {0}", pFilial) });
            Elemento(lDocumento.DocumentElement, "CodigoEmitente", lEmitente.ToString());
            Elemento(lDocumento.DocumentElement, "ChaveRPS", ChaveRPS(pUnidade, pDiferenciadorNumero, pSerie, pNumero));

            // The reader is created and disposed inside the callback, and lExiste is whatever the
            // callback returns: true only when a row was read.
            bool lExiste = this.Conexao.Executar("select * from notafiscalservico where grupo = @grupo and empresa = @empresa and filial = @filial and unidade = @unidade and diferenciadornumero = @diferenciadornumero and serie = @serie and numero = @numero",
                new[] { Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial), Parametro("unidade", pUnidade),
                        Parametro("diferenciadornumero", pDiferenciadorNumero), Parametro("serie", pSerie), Parametro("numero", pNumero) },
                c =>
                {
                    using (DbDataReader lLeitor = c.ExecuteReader())
                    {
                        // When there is no row, nothing is added under the root, and the false
                        // result is logged after the callback.
                        if (!lLeitor.Read())
                            return false;
                        if (pCompleto)
                        {
                            XmlElement lNota = Elemento(lDocumento.DocumentElement, "NotaFiscalServico", null);
                            // Each non-null column becomes a child element named after the column,
                            // and null columns are left out instead of being written empty.
                            // InvariantCulture keeps numbers and dates independent of the server's
                            // culture, so 12.5 is written as 12.5 and not 12,5.
                            for (int i = 0; i < lLeitor.FieldCount; i++)
                                if (!lLeitor.IsDBNull(i))
                                    Elemento(lNota, lLeitor.GetName(i), Convert.ToString(lLeitor.GetValue(i), System.Globalization.CultureInfo.InvariantCulture));
                        }
                        return true;
                    }
                });
            // The log's complement carries only the series and number, not the unit or
            // differentiator.
            if (!lExiste)
                pLote.ChildLog.Add(new Types.LoteExportacaoEdi_Log { Descricao = "Nota fiscal de serviço não encontrada.", Complemento = string.Format("Série {0} Número {1}", pSerie, pNumero) });
            return lDocumento;
        }

        /// <summary>
        /// A null pValor leaves the element empty, which is how the NotaFiscalServico container is
        /// made before its children are added. The new element is returned so callers can nest
        /// elements under it.
        /// </summary>
        private static XmlElement Elemento(XmlElement pPai, string pNome, string pValor)
        {
            XmlElement lElemento = pPai.OwnerDocument.CreateElement(pNome);
            if (pValor != null)
                lElemento.InnerText = pValor;
            pPai.AppendChild(lElemento);
            return lElemento;
        }
        #endregion
    }
}
