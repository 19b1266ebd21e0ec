/*
 * Exposes an ASMX SOAP service whose web methods send, query, cancel, void, synchronise and export
 * electronic fiscal documents by handing the work to service classes from the DrateVio.Virtual
 * libraries. Most methods follow the same path. First a TipoDocumento is picked: from an integer
 * argument, from the document's access key, or as a fixed value. Then GetConnection opens a
 * PelvivioConnection for that type's log, AddDebugMsg writes a debug line, and the service object
 * is called inside a using block so it is disposed. Most methods catch failures and return them as
 * a failed RetornoDrateVioVirtual2, RetornoDrateVioVirtual2Simples, a one-item list, or an XML
 * string whose message is the exception message, a tab and the inner exception text. The class has
 * no fields, so each call builds its own connections and services.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.Web.Services;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.DrateVioVirtual2;
using DrateVio.Virtual.Services.DrateVioVirtual2.CCe;
using DrateVio.Virtual.Services.DrateVioVirtual2.MDe;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Services.DrateVioVirtual2.NFe;
using DrateVio.Virtual.Services.DrateVioVirtual2.CTe;
using BLL = DrateVio.Virtual.BLL;
using MDe = DrateVio.Virtual.Services.DrateVioVirtual2.MDe;
using Types = DrateVio.Virtual.Types;

namespace DrateVio.EDIWS
{
/// <summary>
/// Descrição resumida de DrateVioVirtual2
/// </summary>
[WebService(Namespace = "http://www.ediws.example/ediws", Name = "DrateVioVirtual2", Description = "Web Service de Comunicação com o SEFAZ para envio e o processamento de documentos fiscais eletrônicos. <BR> Versão: 21.9.6")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
[ToolboxItem(false)]
public class DrateVioVirtual2 : WebService
{
    /// <summary>
    /// Retorna a conexão com o log indicado para tipo de documento
    /// </summary>
    public PelvivioConnection GetConnection(Int32 pTipoDocumento)
    {
        // The integer is turned into its string form and passed to EnumHelper.EnumValueOf, so the
        // match depends on how that helper reads the text. Web methods that receive pTipoDocumento
        // as Int32 and pass it straight in resolve to this overload. They end up with the same
        // connection the enum overload would give.
        var tipoDocumento = (TipoDocumento)EnumHelper.EnumValueOf(pTipoDocumento.ToString(), typeof(TipoDocumento));
        return GetConnection(tipoDocumento);
    }

    public PelvivioConnection GetConnection(TipoDocumento pTipoDocumento)
    {
        var siglaLog = BLL.DocumentoEletronicoLote.SiglaDocumento(pTipoDocumento);
        return PelvivioConnectionBase.LoadFromConfigOrDefault("drateviovirtual2", string.Format(@"DrateVioVirtual2\{0}\Log", siglaLog));
    }

	/// <summary>
	/// Writes one Debug message with the method name and its arguments in order. For example
	/// ("EnviarEventoCCe", 1, 2, "SP", 10) becomes "DrateVio.EDIWS.DrateVioVirtual2.EnviarEventoCCe
	/// (1, 2, SP, 10)". Any exception from formatting or from the log provider is swallowed, so
	/// logging never changes what a web method returns.
	/// </summary>
	private void AddDebugMsg(string nomeMetodo, params object[] parametros)
	{
		try
		{
			var msgDebug = string.Format("DrateVio.EDIWS.DrateVioVirtual2.{0} ({1})", nomeMetodo, string.Join(", ", parametros));
			LogProvider.LogAtual.AddMensagem(msgDebug, TipoMensagemLog.Debug);
		}
		catch (Exception)
		{
		}
	}

    /// <summary>
    /// Sends a correction letter event by one of two routes. If a CCeEletronica lot with this
    /// group, company, UF and number exists, the CCe RecepcaoEvento service sends it on the CCe log
    /// connection. Otherwise the call goes to EnviarLoteDocumentoEletronicoLote with a null access
    /// key and type EventoCCe; that method opens its own connection for that type and catches its
    /// own errors.
    /// </summary>
    [WebMethod(Description = "Faz o envio de evento de Carta de Correção Eletrônica.")]
    public RetornoDrateVioVirtual2 EnviarEventoCCe(Int32 pGrupo, Int32 pEmpresa, String pUF, Int64 pNumeroLote)
    {
        try
        {
            var conn = GetConnection(TipoDocumento.CCeEletronica);
            AddDebugMsg("EnviarEventoCCe", pGrupo, pEmpresa, pUF, pNumeroLote);

            var bllDocLote = new BLL.DocumentoEletronicoLote(conn);
            // This existence check alone decides which route is taken. The lot number is the same
            // Int64 that either route receives.
            if (bllDocLote.Exists(pGrupo, pEmpresa, pUF, (int)TipoDocumento.CCeEletronica, pNumeroLote))
                using (var wsRecepcao = new DrateVio.Virtual.Services.DrateVioVirtual2.CCe.RecepcaoEvento(conn))
                    return wsRecepcao.Enviar(pGrupo, pEmpresa, pUF, pNumeroLote);
			
			// This calls the other web method as an ordinary method, so its result, including its
			// own Exception result, is returned as is.
			return EnviarLoteDocumentoEletronicoLote(null, pGrupo, pEmpresa, pUF, (int)TipoDocumento.EventoCCe, pNumeroLote);
        }
        catch (Exception ex)
        {
            // Only failures from the connection, the Exists check or the RecepcaoEvento route land
            // here, because the fallback handles its own. The result echoes the inputs, is stamped
            // with CCeEletronica and reports SituacaoProcessamento.Exception.
            return new RetornoDrateVioVirtual2 {
                Grupo = pGrupo,
                Empresa = pEmpresa,
                UF = pUF,
                TipoDocumento = TipoDocumento.CCeEletronica,
                NumeroLote = pNumeroLote,
                Mensagem = String.Format("{0}\t{1}", ex.Message, ex.InnerException),
                SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.Exception
            };
        }
    }

    /// <summary>
    /// Builds the export from the document's key fields instead of an access key. Only two
    /// combinations produce XML: NotaFiscalEletronica with finalidade DistribuicaoCancelamento, and
    /// CCeEletronica with DistribuicaoEvento. Any other type or finalidade leaves retorno null.
    /// This method has no catch, so an exception from the enum conversion or a service reaches the
    /// caller as a SOAP fault, not as an error string.
    /// </summary>
    [WebMethod(Description = "Exportação de XML através da PK do documento. Tem o mesmo resultado que o método ExportXml, porém espera argumentos diferentes.")]
    public String ExportXmlDynamic(Int32 pFinalidade, Int32 pTipoDocumento, Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, String pCnpjCpfCodigo, String pDtEmissao, Int32 pDiferenciadorNumero, Int32 pSerie, Int32 pNumeroSequencia)
    {
        string retorno = null;
        var tipoDocumento = EnumHelper.EnumValueOf<TipoDocumento>(pTipoDocumento);
        switch (tipoDocumento)
        {
            case TipoDocumento.NotaFiscalEletronica:
                using (var reqConsArq = new DrateVio.Virtual.Services.DrateVioVirtual2.NFe.ArquivoXml(GetConnection(tipoDocumento)))
                {
                    AddDebugMsg("ExportXmlDynamic", pFinalidade, pTipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, pCnpjCpfCodigo, pDiferenciadorNumero, pSerie, pNumeroSequencia);
                    // The finalidade is compared as an integer against the enum value, so the
                    // caller must send exactly that numeric code.
                    if (pFinalidade == (int) FinalidadeArquivoXml.DistribuicaoCancelamento)
                        retorno = reqConsArq.DistribuicaoCancelamento(pGrupo, pEmpresa, pFilial, pUnidade, pCnpjCpfCodigo, pDiferenciadorNumero, pSerie, pNumeroSequencia);
                }
                break;
            case TipoDocumento.CCeEletronica:
                    using (var reqConsArq = new DrateVio.Virtual.Services.DrateVioVirtual2.CCe.ArquivoXML(GetConnection(tipoDocumento)))
                    {
                        AddDebugMsg("ExportXmlDynamic", pFinalidade, pTipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, pCnpjCpfCodigo, pDiferenciadorNumero, pSerie, pNumeroSequencia);
                        // The CCe export is identified by group, company, branch, unit,
                        // diferenciador and sequence number; CNPJ/CPF code and series are not part
                        // of its key here.
                        if (pFinalidade == (int)FinalidadeArquivoXml.DistribuicaoEvento)
                            retorno = reqConsArq.DistribuicaoEvento(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pNumeroSequencia);
                    }
                break;
        }
        return retorno;
    }


    /// <summary>
    /// Picks the ArquivoXml service by type. ConhecimentoEletronico and NotaFiscalEletronica each
    /// export from the access key on their own log connection; any other type returns null. On
    /// failure the caller still gets a string: a serialized RetornoDrateVioVirtual2Simples with
    /// success false and the message wrapped in an ERRO element.
    /// </summary>
    [WebMethod(Description = "Faz a exportação do XML de Documentos Eletrônicos.")]
    public string ExportXml(string pChaveAcessoWS, Int32 pTipoDocumento, string pChaveAcessoDocumento)
    {
        try
        {
            string retorno = null;
            var tipoDocumento = EnumHelper.EnumValueOf<TipoDocumento>(pTipoDocumento);
            switch (tipoDocumento)
            {
                case TipoDocumento.ConhecimentoEletronico:
                    using (var wsServicoArq = new DrateVio.Virtual.Services.DrateVioVirtual2.CTe.ArquivoXml(GetConnection(TipoDocumento.ConhecimentoEletronico)))
                        retorno = wsServicoArq.ExportXml(pChaveAcessoDocumento);
                    break;
                case TipoDocumento.NotaFiscalEletronica:
                    using (var wsServicoArq = new DrateVio.Virtual.Services.DrateVioVirtual2.NFe.ArquivoXml(GetConnection(TipoDocumento.NotaFiscalEletronica)))
                        retorno = wsServicoArq.ExportXml(pChaveAcessoDocumento);
                    break;
            }
            return retorno;
        }
        catch (Exception ex)
        {
            return new RetornoDrateVioVirtual2Simples(false, String.Format("<ERRO>{0}</ERRO>", String.Format("{0}\t{1}", ex.Message, ex.InnerException))).Serialize();
        }
    }

    /// <summary>
    /// Same dispatch as ExportXml but calls ExportXmlCancelamento on the chosen service. A document
    /// type added to one of the two switches has to be added to the other to keep both exports in
    /// step.
    /// </summary>
    [WebMethod(Description = "Faz a exportação do XML de Documentos Eletrônicos Cancelados.")]
    public string ExportXmlCancelamento(string pChaveAcessoWS, Int32 pTipoDocumento, string pChaveAcessoDocumento)
    {
        try
        {
            string retorno = null;
            var tipoDocumento = EnumHelper.EnumValueOf<TipoDocumento>(pTipoDocumento);
            switch (tipoDocumento)
            {
                case TipoDocumento.ConhecimentoEletronico:
                    using (var wsServicoArq = new DrateVio.Virtual.Services.DrateVioVirtual2.CTe.ArquivoXml(GetConnection(TipoDocumento.ConhecimentoEletronico)))
                        retorno = wsServicoArq.ExportXmlCancelamento(pChaveAcessoDocumento);
                    break;
                case TipoDocumento.NotaFiscalEletronica:
                    using (var wsServicoArq = new DrateVio.Virtual.Services.DrateVioVirtual2.NFe.ArquivoXml(GetConnection(TipoDocumento.NotaFiscalEletronica)))
                        retorno = wsServicoArq.ExportXmlCancelamento(pChaveAcessoDocumento);
                    break;
            }
            return retorno;
        }
        catch (Exception ex)
        {
            return new RetornoDrateVioVirtual2Simples(false, String.Format("<ERRO>{0}</ERRO>", String.Format("{0}\t{1}", ex.Message, ex.InnerException))).Serialize();
        }
    }

    /// <summary>
    /// Cancelamento gets the connection, the web service access key, group and company when it is
    /// built. The cancel call then receives the document's full key plus user code and
    /// justification. The Int32 overload of GetConnection picks the log.
    /// </summary>
    [WebMethod(Description = "Efetua o cancelamento de Documentos Eletrônicos.")]
    public RetornoDrateVioVirtual2Simples CancelamentoDocumentoEletronico(string pChaveAcessoWs, Int32 pTipoDocumento, Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, String pCnpjCpfCodigoEmissorDocumento, Int32 pDiferenciadorNumero, Int32 pSerie, Int32 pNumero, Int32 pCodigoUsuario, String pJustificativa)
    {
        try
        {
            using (var rsCancelamento = new Cancelamento(GetConnection(pTipoDocumento), pChaveAcessoWs, pGrupo, pEmpresa))
            {
                AddDebugMsg("CancelamentoDocumentoEletronico", pChaveAcessoWs, pTipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, pCnpjCpfCodigoEmissorDocumento, pDiferenciadorNumero, pSerie, pNumero, pCodigoUsuario, pJustificativa);
                return rsCancelamento.DocumentoEletronico(pTipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, pCnpjCpfCodigoEmissorDocumento, pDiferenciadorNumero, pSerie, pNumero, pCodigoUsuario, pJustificativa);
            }
        }
        catch (Exception ex)
        {
            // Unlike the other Simples error results, this message also carries the stack trace
            // after a CR LF, following the message, a tab and the inner exception.
            return new RetornoDrateVioVirtual2Simples(false, String.Format("{0}\t{1}\r\n{2}", ex.Message, ex.InnerException, ex.StackTrace));
        }
    }

    /// <summary>
    /// Sends a whole lot, identified by group, company, UF, type and lot number, through Envio.
    /// Envio is built with the connection for that type and the caller's access key.
    /// EnviarEventoCCe also calls this method directly with a null key.
    /// </summary>
    [WebMethod(Description = "Faz o envio de Documentos Eletrônicos ao SEFAZ.")]
    public RetornoDrateVioVirtual2 EnviarLoteDocumentoEletronicoLote(string pChaveAcessoWS, Int32 pGrupo, Int32 pEmpresa, string pUF, Int32 pTipoDocumento, Int64 pNumeroLote)
    {
        try
        {
            using (var wsEnvio = new Envio(GetConnection(pTipoDocumento), pChaveAcessoWS))
            {
                AddDebugMsg("EnviarLoteDocumentoEletronicoLote", pChaveAcessoWS, pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote);
                return wsEnvio.EnviarLote(pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote);
            }
        }
        catch (Exception ex)
        {
            // String.Format renders a null inner exception as empty text, so a message "Timeout"
            // with no inner exception becomes "Timeout\t". When an inner exception exists, its
            // full ToString text follows the tab.
            return new RetornoDrateVioVirtual2(pTipoDocumento) { Grupo = pGrupo, Empresa = pEmpresa, UF = pUF, Mensagem = String.Format("{0}\t{1}", ex.Message, ex.InnerException), SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.Exception };
        }
    }

    /// <summary>
    /// Variant of EnviarLoteDocumentoEletronicoLote that takes a branch code instead of a UF. The
    /// UF is read from the Filial record for that group, company and branch, and the lot is then
    /// sent exactly as in the UF-based method.
    /// </summary>
    [WebMethod(Description = "Faz o envio de Documentos Eletrônicos ao SEFAZ.")]
    public RetornoDrateVioVirtual2 EnviarLoteDocumentoEletronicoLoteCodigoFilial(string pChaveAcessoWS, Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pTipoDocumento, Int64 pNumeroLote)
    {
        // Declared outside the try so the error result can report the UF. It is still null when
        // the branch lookup itself failed.
        string ufDocumento = null;
        try
        {
            ufDocumento = new BLL.Filial().Select(pGrupo, pEmpresa, pFilial).Uf;
            // A null or empty UF stops the call before any connection is opened or anything is
            // sent; the thrown exception becomes the Exception result below.
            if (string.IsNullOrEmpty(ufDocumento))
                throw new Exception("Processo Abortado! Não foi possível definir a UF emissor do documento.");

            using (var wsEnvio = new Envio(GetConnection(pTipoDocumento), pChaveAcessoWS))
            {
                AddDebugMsg("EnviarLoteDocumentoEletronicoLote", pChaveAcessoWS, pGrupo, pEmpresa, ufDocumento, pTipoDocumento, pNumeroLote);
                return wsEnvio.EnviarLote(pGrupo, pEmpresa, ufDocumento, pTipoDocumento, pNumeroLote);
            }
        }
        catch (Exception ex)
        {
            return new RetornoDrateVioVirtual2(pTipoDocumento) { Grupo = pGrupo, Empresa = pEmpresa, UF = ufDocumento, Mensagem = String.Format("{0}\t{1}", ex.Message, ex.InnerException), SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.Exception };
        }
    }

    /// <summary>
    /// Second half of the asynchronous flow: after a lot is sent, the receipt number is queried
    /// through Consulta.ConsultarRecibo to get the processing outcome. The error result carries
    /// group and company but no UF, since none is known here.
    /// </summary>
    [WebMethod(Description = "Usado em casos onde o processamento do documento eletrônico é assíncrono (exige que seja feita um consulta depois de enviar o documento).")]
    public RetornoDrateVioVirtual2 RetornoRecepcaoDocumentoEletronicoLote(string pChaveAcessoWS, Int32 pTipoDocumento, Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, Int64 pNumeroRecibo)
    {
        try
        {
            using (var wsServicoCon = new Consulta(GetConnection(pTipoDocumento), pChaveAcessoWS))
            {
                AddDebugMsg("RetornoRecepcaoDocumentoEletronicoLote", pChaveAcessoWS, pTipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, pNumeroRecibo);
                return wsServicoCon.ConsultarRecibo(pTipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, pNumeroRecibo);
            }
        }
        catch (Exception ex)
        {
            return new RetornoDrateVioVirtual2(pTipoDocumento) { Grupo = pGrupo, Empresa = pEmpresa, Mensagem = String.Format("{0}\t{1}", ex.Message, ex.InnerException), SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.Exception };
        }
    }

    /// <summary>
    /// The document type, and so the log connection, comes from the access key itself via
    /// TipoDocumentoChaveAcesso. ConsultarSituacao receives false and zeros for group, company,
    /// branch and unit. ConsultarDocumentoEletronicoTerceiro passes true and the caller's
    /// identifiers instead.
    /// </summary>
    [WebMethod(Description = "Consulta um determinado documento no WS do SEFAZ, e retorna o XML com as informações.")]
    public XmlDocument ConsultarDocumentoEletronico(string pChaveAcessoWS, string pChaveAcessoDocumenento)
    {
        string retorno = null;
        try
        {
            var tipoDocumento = BLL.TipoDocumento.TipoDocumentoChaveAcesso(pChaveAcessoDocumenento);
            using (var wsServicoCon = new Consulta(GetConnection(tipoDocumento), pChaveAcessoWS))
            {
                AddDebugMsg("ConsultarDocumentoEletronico", pChaveAcessoWS, pChaveAcessoDocumenento);
                retorno = wsServicoCon.ConsultarSituacao(pChaveAcessoDocumenento, false, 0, 0, 0, 0);
            }
        }
        catch (Exception ex)
        {
            // An error becomes XML text too, so both outcomes go through the same parsing step
            // below.
            retorno = String.Format("<ERRO>{0}</ERRO>", String.Format("{0}\t{1}", ex.Message, ex.InnerException));
        }

        // Parsing runs after the try, so it applies both to the service result and to the ERRO
        // string from the catch. Text that is not well-formed XML makes LoadXml throw to the
        // caller.
        var doc = new XmlDocument();
        doc.LoadXml(retorno);
        return doc;
    }

    /// <summary>
    /// Same flow as ConsultarDocumentoEletronico, except that ConsultarSituacao receives true
    /// together with the caller's group, company, branch and unit.
    /// </summary>
    [WebMethod(Description = "Consulta um determinado documento no WS do SEFAZ, e retorna o XML com as informações.")]
    public XmlDocument ConsultarDocumentoEletronicoTerceiro(string pChaveAcessoWS, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pChaveAcessoDocumento)
    {
        string retorno = null;
        try
        {
            var tipoDocumento = BLL.TipoDocumento.TipoDocumentoChaveAcesso(pChaveAcessoDocumento);
            using (var wsServicoCon = new Consulta(GetConnection(tipoDocumento), pChaveAcessoWS))
            {
                AddDebugMsg("ConsultarDocumentoEletronicoProtocolo", pChaveAcessoWS, pChaveAcessoDocumento);
                retorno = wsServicoCon.ConsultarSituacao(pChaveAcessoDocumento, true, pGrupo, pEmpresa, pFilial, pUnidade);
            }
        }
        catch (Exception ex)
        {
            retorno = String.Format("<ERRO>{0}</ERRO>", String.Format("{0}\t{1}", ex.Message, ex.InnerException));
        }
        var doc = new XmlDocument();
        doc.LoadXml(retorno);
        return doc;
    }

    /// <summary>
    /// Asks Consulta.SincronizarSituacao to update the stored situation and protocol number from
    /// the tax authority's answer. As in the other access-key methods, the connection follows the
    /// type encoded in the key.
    /// </summary>
    [WebMethod(Description = "Consulta um documento no SEFAZ, e atualiza a situação e numero de protocolo.")]
    public RetornoDrateVioVirtual2Simples SincronizarDocumentoEletronico(string pChaveAcessoWS, string pChaveAcessoDocumenento)
    {
        try
        {
            var tipoDocumento = BLL.TipoDocumento.TipoDocumentoChaveAcesso(pChaveAcessoDocumenento);
            using (var wsSincronizar = new Consulta(GetConnection(tipoDocumento), pChaveAcessoWS))
            {
                AddDebugMsg("SincronizarDocumentoEletronico", pChaveAcessoWS, pChaveAcessoDocumenento);
                return wsSincronizar.SincronizarSituacao(pChaveAcessoDocumenento);
            }
        }
        catch (Exception ex)
        {
            return new RetornoDrateVioVirtual2Simples(false, String.Format("{0}\t{1}", ex.Message, ex.InnerException));
        }
    }

    /// <summary>
    /// Looks up the access key from the document's primary key, then runs the same synchronisation
    /// as SincronizarDocumentoEletronico. Three types are handled, each read through its own BLL
    /// object: ConhecimentoEletronico, NotaFiscalEletronica and ManifestoEletronico. Only the NF-e
    /// lookup uses the issuer CNPJ/CPF code.
    /// </summary>
    [WebMethod(Description = "Consulta um documento no SEFAZ, e atualiza a situação e numero de protocolo.")]
    public RetornoDrateVioVirtual2Simples SincronizarDocumentoEletronicoPKDoc(string pChaveAcessoWS, Int32 pTipoDocumento, Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, String pCnpjCpfCodigoEmissor, Int32 pDiferenciadorNumero, Int32 pSerie, Int32 pNumero)
    {
        try
        {
            string chaveAcessoDocumento = null;
            if (pTipoDocumento == (int)TipoDocumento.ConhecimentoEletronico)
                chaveAcessoDocumento = new BLL.Conhecimento().Select(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero).ChaveAcessoCTe;
            else if (pTipoDocumento == (int)TipoDocumento.NotaFiscalEletronica)
                chaveAcessoDocumento = new BLL.NotaFiscalSaida().Select(pGrupo, pEmpresa, pFilial, pUnidade, pCnpjCpfCodigoEmissor, pDiferenciadorNumero, pSerie, pNumero).ChaveAcessoNFe;
            else if (pTipoDocumento == (int)TipoDocumento.ManifestoEletronico)
                chaveAcessoDocumento = new BLL.ManifestoEletronico().Select(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero).ChaveAcessoMDFe;
            
            // Any other type, or a record with no stored key, leaves the key null or empty. That
            // ends in a failed Simples result carrying this message.
            if (string.IsNullOrEmpty(chaveAcessoDocumento))
                throw new Exception("Processo Abortado! Não foi possível definir a chave de acesso do documento.");
            
            // The connection follows the type read back from the key, not pTipoDocumento, matching
            // the methods that receive the key directly.
            var tipoDocumento = BLL.TipoDocumento.TipoDocumentoChaveAcesso(chaveAcessoDocumento);
            using (var wsSincronizar = new Consulta(GetConnection(tipoDocumento), pChaveAcessoWS))
            {
                AddDebugMsg("SincronizarDocumentoEletronico", pChaveAcessoWS, chaveAcessoDocumento);
                return wsSincronizar.SincronizarSituacao(chaveAcessoDocumento);
            }
        }
        catch (Exception ex)
        {
            return new RetornoDrateVioVirtual2Simples(false, String.Format("{0}\t{1}", ex.Message, ex.InnerException));
        }
    }

    /// <summary>
    /// Hands the key to Consulta.SincronizarEventos on the connection chosen from the key's type;
    /// any exception becomes a Simples result with success false.
    /// </summary>
    [WebMethod(Description = "Atualiza os eventos do documento no sistema com as informações provenientes do SEFAZ. Se o evento não existir no sistema, ele será criado.")]
    public RetornoDrateVioVirtual2Simples SincronizarEventos(string pChaveAcessoWS, string pChaveAcessoDocumento)
    {
        try
        {
            var tipoDocumento = BLL.TipoDocumento.TipoDocumentoChaveAcesso(pChaveAcessoDocumento);
            using (var wsSincronizar = new Consulta(GetConnection(tipoDocumento), pChaveAcessoWS))
            {
                AddDebugMsg("SincronizarEventos", pChaveAcessoWS, pChaveAcessoDocumento);
                return wsSincronizar.SincronizarEventos(pChaveAcessoDocumento);
            }
        }
        catch (Exception ex)
        {
            return new RetornoDrateVioVirtual2Simples(false, String.Format("{0}\t{1}", ex.Message, ex.InnerException));
        }
    }

    /// <summary>
    /// The connection comes from the type read from the access key. The service call receives the
    /// caller's pTipoDocumento unchanged, so the two are taken from different inputs.
    /// </summary>
    [WebMethod(Description = "Inutiliza o número de um documento através da sua chave de acesso.")]
    public RetornoDrateVioVirtual2Simples InutilizarDocumento(string pChaveAcessoWS, Int32 pTipoDocumento, string pChaveAcesso, string pJustificativa)
    {
        try
        {
            var tipoDocumento = BLL.TipoDocumento.TipoDocumentoChaveAcesso(pChaveAcesso);
            using (var wsInutilizar = new DrateVio.Virtual.Services.DrateVioVirtual2.Inutilizacao(GetConnection(tipoDocumento), pChaveAcessoWS))
            {
                AddDebugMsg("InutilizarDocumento", pChaveAcessoWS, pTipoDocumento, pChaveAcesso, pJustificativa);
                return wsInutilizar.InutilizarDocumento(pTipoDocumento, pChaveAcesso, pJustificativa);
            }
        }
        catch (Exception ex)
        {
            return new RetornoDrateVioVirtual2Simples(false, String.Format("{0}\t{1}", ex.Message, ex.InnerException));
        }
    }

    /// <summary>
    /// There is no access key here, so the type is mapped from its numeric code with
    /// TipoDocumentoCodigo. On failure a one-item list holding the failed result is returned, so
    /// callers always receive a list.
    /// </summary>
    [WebMethod(Description = "Faz a inutilização do número de todos os documentos do lote.")]
    public List<RetornoDrateVioVirtual2Simples> InutilizarLote(string pChaveAcessoWS, Int32 pTipoDocumento, Int32 pGrupo, Int32 pEmpresa, string pUF, Int64 pNumeroLote, string pJustificativa)
    {
        try
        {
            var tipoDocumento = BLL.TipoDocumento.TipoDocumentoCodigo(pTipoDocumento);
            using (var wsInutilizar = new DrateVio.Virtual.Services.DrateVioVirtual2.Inutilizacao(GetConnection(tipoDocumento), pChaveAcessoWS))
            {
                AddDebugMsg("InutilizarLote", pChaveAcessoWS, pTipoDocumento, pGrupo, pEmpresa, pUF, pNumeroLote, pJustificativa);
                return wsInutilizar.InutilizarLote(pTipoDocumento, pGrupo, pEmpresa, pUF, pNumeroLote, pJustificativa);
            }
        }
        catch (Exception ex)
        {
            return new List<RetornoDrateVioVirtual2Simples> { new RetornoDrateVioVirtual2Simples(false, String.Format("{0}\t{1}", ex.Message, ex.InnerException)) };
        }
    }

    /// <summary>
    /// Voids numbers pNumeroInicial to pNumeroFinal for one series and year of a branch and unit.
    /// The type comes from its numeric code, and the bounds are passed to the service unchanged
    /// with no check in this method.
    /// </summary>
    [WebMethod(Description = "Faz a inutilização de uma faixa de numeração de documentos.")]
    public RetornoDrateVioVirtual2Simples InutilizarFaixa(string pChaveAcessoWS, Int32 pTipoDocumento, Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, Int32 pSerie, Int32 pCodigoUsuario, Int32 pAno, Int32 pNumeroInicial, Int32 pNumeroFinal, string pJustificativa)
    {
        try
        {
            var tipoDocumento = BLL.TipoDocumento.TipoDocumentoCodigo(pTipoDocumento);
            using (var wsInutilizar = new DrateVio.Virtual.Services.DrateVioVirtual2.Inutilizacao(GetConnection(tipoDocumento), pChaveAcessoWS))
            {
                AddDebugMsg("InutilizarFaixa", pChaveAcessoWS, pTipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, pSerie, pCodigoUsuario, pAno, pNumeroInicial, pNumeroFinal, pJustificativa);
                return wsInutilizar.InutilizarFaixa(pTipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, pSerie, pCodigoUsuario, pAno, pNumeroInicial, pNumeroFinal, pJustificativa);
            }
        }
        catch (Exception ex)
        {
            return new RetornoDrateVioVirtual2Simples(false, String.Format("{0}\t{1}", ex.Message, ex.InnerException));
        }
    }

    /// <summary>
    /// Always uses the ManifestoDestinatario log connection and takes no web service access key.
    /// Its debug line is written before the connection is opened.
    /// </summary>
    [WebMethod(Description = "Consulta Notas Fiscais Eletrônicas no SEFAZ para Manifestação de Destinatário.")]
    public RetornoDrateVioVirtual2Simples ConsultarNFeDestinatario(int pGrupo, int pEmpresa, int pFilial, int pUnidade)
    {
        try
        {
            AddDebugMsg("ConsultarNFeDestinatario", pGrupo, pEmpresa, pFilial, pUnidade);
            using (var wsConsultaNFeDest = new MDe.ConsultaNFe(GetConnection(TipoDocumento.ManifestoDestinatario)))
                return wsConsultaNFeDest.Consultar(pGrupo, pEmpresa, pFilial, pUnidade);
        }
        catch (Exception ex)
        {
            return new RetornoDrateVioVirtual2Simples(false, String.Format("{0}\t{1}", ex.Message, ex.InnerException));
        }
    }

    /// <summary>
    /// Downloads the recipient's NF-e through MDe.ConsultaNFe.Download, selected by the user mark,
    /// on the ManifestoDestinatario connection that GetConnection opens.
    /// </summary>
    [WebMethod(Description = "Faz o Download das Notas Fiscais Eletrônicas no SEFAZ manifestadas pelo Destinatário.")]
    public RetornoDrateVioVirtual2Simples DownloadNFeDestinatario(int pGrupo, int pEmpresa, int pFilial, int pUsuarioMark)
    {
        try
        {
            var conn = new PelvivioConnection();
            using (var wsDownloadNFeDest = new MDe.ConsultaNFe(GetConnection(TipoDocumento.ManifestoDestinatario)))
            {
                AddDebugMsg("DownloadNFeDestinatario", pGrupo, pEmpresa, pFilial, pUsuarioMark);
                return wsDownloadNFeDest.Download(pGrupo, pEmpresa, pFilial, pUsuarioMark);
            }
        }
        catch (Exception ex)
        {
            return new RetornoDrateVioVirtual2Simples(false, String.Format("{0}\t{1}", ex.Message, ex.InnerException));
        }
    }

    /// <summary>
    /// Same as DownloadNFeDestinatario but selects the documents by sequence number through
    /// Download_Sequencia.
    /// </summary>
    [WebMethod(Description = "Faz o Download das Notas Fiscais Eletrônicas no SEFAZ manifestadas pelo Destinatário.")]
    public RetornoDrateVioVirtual2Simples DownloadNFeDestinatarioSeq(int pGrupo, int pEmpresa, int pFilial, int pSequencia)
    {
        try
        {
            var conn = new PelvivioConnection();
            using (var wsDownloadNFeDest = new MDe.ConsultaNFe(GetConnection(TipoDocumento.ManifestoDestinatario)))
            {
                AddDebugMsg("DownloadNFeDestinatarioSeq", pGrupo, pEmpresa, pFilial, pSequencia);
                return wsDownloadNFeDest.Download_Sequencia(pGrupo, pEmpresa, pFilial, pSequencia);
            }
        }
        catch (Exception ex)
        {
            return new RetornoDrateVioVirtual2Simples(false, String.Format("{0}\t{1}", ex.Message, ex.InnerException));
        }
    }

    /// <summary>
    /// Uses the DFe distribution service instead of the MDe one and downloads a single document by
    /// access key. It still logs through the ManifestoDestinatario connection.
    /// </summary>
    [WebMethod(Description = "Faz o Download das Notas Fiscais Eletrônicas no SEFAZ dos envolvidos no documento.")]
    public RetornoDrateVioVirtual2Simples DownloadNFeDistribuicaoDFe(int pGrupo, int pEmpresa, int pFilial, string pChaveAcesso)
    {
        try
        {
            var conn = new PelvivioConnection();
            using (var wsDownloadNFeDist = new DrateVio.Virtual.Services.DrateVioVirtual2.DFe.ConsultaNFe(GetConnection(TipoDocumento.ManifestoDestinatario)))
            {
                AddDebugMsg("DownloadNFeDistribuicaoDFe", pGrupo, pEmpresa, pFilial, pChaveAcesso);
                return wsDownloadNFeDist.Download_ChaveAcesso(pGrupo, pEmpresa, pFilial, pChaveAcesso);
            }
        }
        catch (Exception ex)
        {
            return new RetornoDrateVioVirtual2Simples(false, String.Format("{0}\t{1}", ex.Message, ex.InnerException));
        }
    }

    /// <summary>
    /// The type is converted only to choose the connection; the service receives the raw integer.
    /// An empty string is passed as the virtual contingency service, so the regular service is
    /// checked.
    /// </summary>
    [WebMethod(Description = "Verifica a situação do serviço do SEFAZ (se está ON LINE, Paralizado, etc...).")]
    public RetornoDrateVioVirtual2Simples ConsultarStatusServico(string pChaveAcessoWS, Int32 pTipoDocumento, Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade)
    {
        try
        {
            var tipoDocumento = EnumHelper.EnumValueOf<TipoDocumento>(pTipoDocumento);
            using (var wsStatus = new StatusServico(GetConnection(tipoDocumento), pChaveAcessoWS))
            {
                AddDebugMsg("ConsultarStatusServico", pChaveAcessoWS, pTipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade);
                return wsStatus.Consultar(pTipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, "");
            }
        }
        catch (Exception ex)
        {
            return new RetornoDrateVioVirtual2Simples(false, String.Format("{0}\t{1}", ex.Message, ex.InnerException));
        }
    }
    
	/// <summary>
	/// Identical to ConsultarStatusServico except that the caller's pServicoVirtualContingencia is
	/// forwarded instead of an empty string; that value is not written to the debug line.
	/// </summary>
	[WebMethod(Description = "Verifica a situação do serviço de SVC do SEFAZ (se está ON LINE, Paralizado, etc...).")]
	public RetornoDrateVioVirtual2Simples ConsultarStatusServicoVirtualContigencia(string pChaveAcessoWS, Int32 pTipoDocumento, Int32 pGrupo, Int32 pEmpresa, Int32 pFilial, Int32 pUnidade, string pServicoVirtualContingencia)
	{
		try
		{
			var tipoDocumento = EnumHelper.EnumValueOf<TipoDocumento>(pTipoDocumento);
			using (var wsStatus = new StatusServico(GetConnection(tipoDocumento), pChaveAcessoWS))
			{
				AddDebugMsg("ConsultarStatusServico", pChaveAcessoWS, pTipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade);
				return wsStatus.Consultar(pTipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, pServicoVirtualContingencia);
			}
		}
		catch (Exception ex)
		{
			return new RetornoDrateVioVirtual2Simples(false, String.Format("{0}\t{1}", ex.Message, ex.InnerException));
		}
	}

    /// <summary>
    /// Returns the string from DrateVio.Virtual.OpenAccess.Versao.Get, with no logging or error
    /// handling.
    /// </summary>
    [WebMethod(Description = "Verifica versão instalada do EDIWS.")]
    public string Versao()
    {
        return DrateVio.Virtual.OpenAccess.Versao.Get();
    }

	/// <summary>
	/// Generates QR codes for a lot identified by group, company, UF, type and lot number.
	/// GerarQRCode is built with the connection only, so the access key reaches just the debug
	/// line. pForcarGeracao is forwarded unchanged but not logged.
	/// </summary>
	[WebMethod(Description = "Gerar QrCode Documentos Eletrônico Lote Documento.")]
	public RetornoDrateVioVirtual2 GerarQRCodeDocumentoEletronicoLote(string pChaveAcessoWS, int pGrupo, int pEmpresa, string pUF, int pTipoDocumento, Int64 pNumeroLote, bool pForcarGeracao)
	{
		try
		{
			using (var wsGerarQRCode = new GerarQRCode(GetConnection(pTipoDocumento)))
			{
				AddDebugMsg("GerarQRCodeDocumentoEletronicoLote", pChaveAcessoWS, pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote);
				return wsGerarQRCode.GerarQRCodeLote(pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote, pForcarGeracao);
			}
		}
		catch (Exception ex)
		{
			// The error result mirrors the one from EnviarLoteDocumentoEletronicoLote: built from
			// pTipoDocumento, echoing group, company and UF, with SituacaoProcessamento.Exception.
			return new RetornoDrateVioVirtual2(pTipoDocumento) { Grupo = pGrupo, Empresa = pEmpresa, UF = pUF, Mensagem = String.Format("{0}\t{1}", ex.Message, ex.InnerException), SituacaoProcessamento = Types.DrateVioVirtual2.Enums.SituacaoProcessamento.Exception };
		}
	}
}
}
