/*
 * Sends electronic-document event requests, cancellations above all, to SEFAZ and records what
 * comes back. Enviar runs one request in stages: ValidaDados checks the handlers, TagAssinar and
 * the ArgumentContainter, and may fill in its lote or document from the database. The
 * configuration is then loaded, GerarArquivoEnvio builds the XML and AssinarXML signs it.
 * TransmitirDocumentoSEFAZ raises Transmitir and saves files and database rows, and the
 * ProcessarRetorno handler interprets the answer. A failing stage yields a RetornoDrateVioVirtual2
 * marked Erro instead of an exception. EnviarCancelamento wraps Enviar: it finds the document,
 * registers a cancellation event and afterwards stores the cancellation XML.
 */
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.DrateVioVirtual2;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Types.DrateVioVirtual2.Enums;
using DrateVio.Virtual.Types.Enums;
using Columns = DrateVio.Virtual.Types.Enums.Columns;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Helpers;
using System;
using System.Configuration;
using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using DrateVio.Virtual.Services.Maintenance;

namespace DrateVio.Virtual.Services.DrateVioVirtual2
{
    /// <summary>
    /// Serviço para recepção de Eventos do SEFAZ
    /// </summary>
    public abstract class RecepcaoEventoBase : ServiceBase
    {
        /// <summary>
        /// Código do Caque EDI
        /// </summary>
        public CaquEDICodigo CaquEDICodigo { get; set; }

        /// <summary>
        /// Tipo de Processamento SEFAZ (Lote ou Documento)
        /// </summary>
        public TipoProcessamentoSEFAZ TipoProcessamento { get; set; }

        /// <summary>
        /// Nome da tag onde o XML deve ser assinado
        /// </summary>
        public string TagAssinar { get; set; }
        /// <summary>
        /// Sufixo do arquivo XML de envio
        /// </summary>
        public string SufixoArquivoEnvio { get; set; }
        /// <summary>
        /// Sufixo do arquivo XML de Resposta
        /// </summary>
        public string SufixoArquivoRetorno { get; set; }
        /// <summary>
        /// Nome do arquivo XML de envio
        /// </summary>
        public string NomeArquivoEnvio { get; set; }
        /// <summary>
        /// Nome do arquivo XML de Retorno
        /// </summary>
        public string NomeArquivoRetorno { get; set; }

        /// <summary>
        /// Evento disparado para transmitir o XML de envio para o SEFAZ
        /// </summary>
        public event TransmitirXmlGenericoAddHandler Transmitir;

        /// <summary>
        /// Evento disparado depois que o Service Agent transmite o XML de envio para o SEFAZ
        /// </summary>
        public event ProcessarRetornoAddHandler ProcessarRetorno;

        /// <summary>
        /// Instancia um novo objeto da classe RecepcaoEventoBase;
        /// </summary>
        /// <param name="pConexao">Conexão do sistema</param>
        public RecepcaoEventoBase(PelvivioConnection pConexao) : base(pConexao)
        {
            // The defaults yield file names such as "<sequence>-env-lot.xml" and
            // "<sequence>-rec.xml" in PreecherNomeArquivos, unless NomeArquivoEnvio or
            // NomeArquivoRetorno are set.
            this.SufixoArquivoEnvio = "-env-lot";
            this.SufixoArquivoRetorno = "-rec";
            // Lote mode makes GravarXmlBanco store the SEFAZ answer as XmlRetornoProcessamento;
            // any other mode stores it as XmlRetornoEnvio.
            this.TipoProcessamento = TipoProcessamentoSEFAZ.Lote;
        }
        /// <summary>
        /// Instancia um novo objeto da classe Service para EVENTOS;
        /// </summary>
        /// <param name="pConexao">Conexão do sistema</param>
        /// <param name="pTipoDocumento">Tipo de Documento que faz a chamada do serviço</param>
        /// <param name="pServicoEnvio">Tipo do Serviço de Envio do Documento Eletrônico</param>
        /// <param name="pServicoRetorno">Tipo do serviço de Retorno do Documento Eletrônico</param>
        /// <param name="pCodigoCaquEDI">Código do caque que deve ser usado para enviar o EDI</param>
        public RecepcaoEventoBase(PelvivioConnection pConexao, Types.Enums.TipoDocumento pTipoDocumento, ServicoDocumentoEletronico pServicoEnvio, ServicoDocumentoEletronico pServicoRetorno, CaquEDICodigo pCodigoCaquEDI) : this(pConexao)
        {
            // TipoDocumento, ServicoEnvio and ServicoRetorno are inherited members. ServicoEnvio
            // selects the configuration loaded in Enviar, and both services select the folders
            // used by FileSystem.Save when the XML files are written.
            this.TipoDocumento = pTipoDocumento;
            this.ServicoEnvio = pServicoEnvio;
            this.ServicoRetorno = pServicoRetorno;
            this.CaquEDICodigo = pCodigoCaquEDI;
        }

        /// <summary>
        /// Valida os dados passados na estrutura para a execução do serviço
        /// </summary>
        /// <param name="args">estrutura com todos os dados</param>
        /// <returns>A string com o erro, vazia se não tiver nenhum erro</returns>
        private string ValidaDados(ArgumentContainter args)
        {
            // Every failed check adds its own line instead of stopping at the first, so the caller
            // sees all problems at once. Enviar treats any non-empty result as failure.
            StringBuilder erro = new StringBuilder();
            // Both events are called without further null checks later: Transmitir through
            // TentarTransmitir and ProcessarRetorno directly in Enviar. A missing handler is
            // therefore rejected here.
            if (this.Transmitir == null)
            {
                erro.AppendLine("O evento \"Transmitir\" precisa ser informado.");
            }
            if (this.ProcessarRetorno == null)
            {
                erro.AppendLine("O evento \"ProcessarRetorno\" precisa ser informado.");
            }
            // AssinarXML passes TagAssinar to the signer as the element to sign, so an empty value
            // is refused before any XML is built.
            if (string.IsNullOrEmpty(this.TagAssinar))
            {
                erro.AppendLine("A Propriedade \"TagAssinar\" precisa ser informado.");
            }
            // ObjetoEnvio.Nenhum means no object kind was chosen. The three checks that follow
            // require the matching data, for example Documento together with
            // DocumentoEspecificado.
            if (args.ObjetoEnvio == ObjetoEnvio.Nenhum)
            {
                erro.AppendLine("Especifique o tipo de objeto a ser transmitido (Lote, Documento ou Evento).");
            }
            // Zero counts as "not provided" for Grupo, Empresa and TipoDocumento.
            if (args.Grupo == 0)
            {
                erro.AppendLine("Especifique o grupo do objeto a ser transmitido.");
            }
            if (args.Empresa == 0)
            {
                erro.AppendLine("Especifique o grupo do objeto a ser transmitido.");
            }
            if (args.TipoDocumento == 0)
            {
                erro.AppendLine("Especifique o grupo do objeto a ser transmitido.");
            }
            if ((args.ObjetoEnvio == ObjetoEnvio.Documento) && (!args.DocumentoEspecificado))
            {
                erro.AppendLine("O tipo de objeto a ser enviado é \"Documento\" mas os dados do documento não foram especificados.");
            }
            if ((args.ObjetoEnvio == ObjetoEnvio.Lote) && (!args.LoteEspecificado))
            {
                erro.AppendLine("O tipo de objeto a ser enviado é \"Lote\" mas os dados do lote não foram especificados.");
            }
            if ((args.ObjetoEnvio == ObjetoEnvio.Evento) && (!args.EventoEspecificado))
            {
                erro.AppendLine("O tipo de objeto a ser enviado é \"Evento\" mas os dados do evento não foram especificados.");
            }
            //Garantir que o lote não foi transmitido se o evento for Lote
            BLL.DocumentoEletronicoLote bllLote = new BLL.DocumentoEletronicoLote(this.Conexao);
            if ((args.ObjetoEnvio == ObjetoEnvio.Lote) && (args.LoteEspecificado))
            {
                // A lote that does not exist produces an error and skips the situation check, so
                // Select is never run on a missing row.
                if (!bllLote.Exists(args.Lote.Grupo, args.Lote.Empresa, args.Lote.UF, (int)args.Lote.TipoDocumento, args.Lote.NumeroLote))
                {
                    erro.AppendLine("Lote não encontrado no sistema DrateVio.");
                }
                else
                {
                    // Only the Situacao column is requested before Select. The lote passes when
                    // Situacao equals 1 or when LoteRejeitado reports it as rejected; any other
                    // value counts as already transmitted.
                    int situacao = bllLote.AddColumn(Columns.DocumentoEletronicoLote.Situacao).Select(args.Lote.Grupo, args.Lote.Empresa, args.Lote.UF, (int)args.Lote.TipoDocumento, args.Lote.NumeroLote).Situacao.Value;
                    if ((situacao != 1) && (!bllLote.LoteRejeitado(args.Lote.Grupo, args.Lote.Empresa, args.Lote.UF, (int)args.Lote.TipoDocumento, args.Lote.NumeroLote)))
                    {
                        erro.AppendLine("Este Lote já foi transmitido.");
                    }
                }
            }
            else if ((args.ObjetoEnvio == ObjetoEnvio.Documento) && (args.DocumentoEspecificado))
            {
                // In Documento mode the lote that contains the document is looked up. When it is
                // found, PreencheLote copies its key into args, so the later stages can use the
                // lote data. When it is not found, no error is added.
                Types.DocumentoEletronicoLote lote = bllLote.SelectPorDocumento(args.TipoDocumento, args.Documento.Grupo, args.Documento.Empresa, args.Documento.Filial, args.Documento.Unidade, args.Documento.CnpjEmissor, args.Documento.DiferenciadorNumero, args.Documento.Serie, args.Documento.Numero);
                if (lote.HasRow)
                {
                    args.PreencheLote(lote.Grupo, lote.Empresa, args.TipoDocumento, lote.Uf, lote.NumeroLote);
                }

            }
            else if ((args.ObjetoEnvio == ObjetoEnvio.Evento) && (args.EventoEspecificado))
            {
                // The columns requested here are the ones read below by PreencheLote,
                // PreencheDocumento and the cancellation check. A column left out would not be
                // loaded by Select.
                var bllEvento = new BLL.DocumentoEletronicoEventoRegistrado(this.Conexao);
                bllEvento.AddColumn(Columns.DocumentoEletronicoEventoRegistrado.GrupoDocumento);
                bllEvento.AddColumn(Columns.DocumentoEletronicoEventoRegistrado.EmpresaDocumento);
                bllEvento.AddColumn(Columns.DocumentoEletronicoEventoRegistrado.FilialDocumento);
                bllEvento.AddColumn(Columns.DocumentoEletronicoEventoRegistrado.UnidadeDocumento);
                bllEvento.AddColumn(Columns.DocumentoEletronicoEventoRegistrado.CnpjCpfCodigoEmissorDocumento);
                bllEvento.AddColumn(Columns.DocumentoEletronicoEventoRegistrado.DiferenciadorNumeroDocumento);
                bllEvento.AddColumn(Columns.DocumentoEletronicoEventoRegistrado.TipoDocumento);
                bllEvento.AddColumn(Columns.DocumentoEletronicoEventoRegistrado.NumeroLote);
                bllEvento.AddColumn(Columns.DocumentoEletronicoEventoRegistrado.NumeroSequenciaDocumento);
                bllEvento.AddColumn(Columns.DocumentoEletronicoEventoRegistrado.SerieDocumento);
                bllEvento.AddColumn(Columns.DocumentoEletronicoEventoRegistrado.DocumentoEletronicoEvento);
                bllEvento.AddColumn(Columns.DocumentoEletronicoEventoRegistrado.UfEmissorDocumento);
                Types.DocumentoEletronicoEventoRegistrado evento = bllEvento.Select(args.Evento.Sequencia);
                if (evento.HasRow)
                {
                    // The event is linked to a lote only when NumeroLote has a value. The lote is
                    // then filled with TipoDocumento.DocumentoEletronicoLote rather than
                    // args.TipoDocumento.
                    if (evento.NumeroLote.HasValue)
                    {
                        args.PreencheLote(evento.GrupoDocumento.Value, evento.EmpresaDocumento.Value, Types.Enums.TipoDocumento.DocumentoEletronicoLote, evento.UfEmissorDocumento, evento.NumeroLote.Value);
                    }
                    // The document key is always copied from the event row. The nullable fields
                    // are read with .Value, so they must be filled on any event row that is found.
                    args.PreencheDocumento(evento.GrupoDocumento.Value, evento.EmpresaDocumento.Value, evento.FilialDocumento.Value, evento.UnidadeDocumento.Value, evento.CnpjCpfCodigoEmissorDocumento, evento.DiferenciadorNumeroDocumento.Value, evento.SerieDocumento.Value, evento.NumeroSequenciaDocumento.Value);
                    // The stored event code is mapped back to the enum. Only a cancellation event
                    // is checked against an earlier cancellation of the same document; other event
                    // types pass without this check.
                    if ((TipoEventoDocumentoEletronico)EnumHelper.EnumValueOf<TipoEventoDocumentoEletronico>(evento.DocumentoEletronicoEvento.Value) == TipoEventoDocumentoEletronico.CancelamentoDocumentoICMS)
                    {
                        var bllCancelamento = new BLL.DocumentoEletronicoCancelamento(this.Conexao);
                        if (bllCancelamento.DocumentoEstaCancelado(evento.TipoDocumento.Value, evento.GrupoDocumento.Value, evento.EmpresaDocumento.Value, evento.FilialDocumento.Value, evento.UnidadeDocumento.Value, evento.CnpjCpfCodigoEmissorDocumento, evento.DiferenciadorNumeroDocumento.Value, evento.SerieDocumento.Value, evento.NumeroSequenciaDocumento.Value))
                        {
                            erro.AppendLine("O documento já foi cancelado anteriormente.");
                        }
                    }
                }
            }            
            // An empty string means every check passed. Enviar tests it with IsNullOrEmpty.
            return erro.ToString();
        }

        /// <summary>
        /// Enviar um evento de cancelamento
        /// </summary>
        /// <param name="pGrupo">Grupo do documento a ser cancelado</param>
        /// <param name="pEmpresa">Empresa do documento a ser cancelado</param>
        /// <param name="pFilial">Filial do documento a ser cancelado</param>
        /// <param name="pUnidade">Unidade do documento a ser cancelado</param>
        /// <param name="pCnpjCpfCodigoEmissor">CNPJ ou CPF do emissor do documento a ser cancelado</param>
        /// <param name="pDiferenciadorNumero">Diferenciador número do documento a ser cancelado</param>
        /// <param name="pSerie">Série do documento a ser cancelado</param>
        /// <param name="pNumero">Número do documento a ser cancelado</param>
        /// <param name="pCodigoUsuario">Código do usuário que está cancelando</param>
        /// <param name="pJustificativa">Justificativa do cancelamento</param>
        /// <returns>Retorno do envio do cancelamento</returns>
        public virtual RetornoDrateVioVirtual2Simples EnviarCancelamento(int pGrupo,int pEmpresa,int pFilial,int pUnidade,string pCnpjCpfCodigoEmissor,int pDiferenciadorNumero,int pSerie,int pNumero,int pCodigoUsuario,string pJustificativa)
        {
            // A fresh argument container is built for the document's grupo and empresa and for
            // this service's TipoDocumento. It is switched to Evento mode below.
            ArgumentContainter args = new ArgumentContainter(pGrupo, pEmpresa, this.TipoDocumento);
            // The document is located by its full key. If it is not found, the method returns
            // failure at once, without registering an event or calling Enviar.
            var doc = BLL.DocumentoEletronicoLote_Documento.DocumentoGenericoByDoc(this.Conexao,(int)this.TipoDocumento,pGrupo,pEmpresa,pFilial,pUnidade,pCnpjCpfCodigoEmissor,pDiferenciadorNumero,pSerie,pNumero);
            if (!doc.HasRow)
                return new RetornoDrateVioVirtual2Simples(false, string.Format("Documento de Numero {0} não localizado para cancelamento.", pNumero));
            BLL.DocumentoEletronicoEventoRegistrado bllEventos = new BLL.DocumentoEletronicoEventoRegistrado(this.Conexao);
            args.ObjetoEnvio = ObjetoEnvio.Evento;

            // GerarEvento registers a cancellation event with the justification and the user. Its
            // returned sequence becomes args.Evento.Sequencia, and ValidaDados, file naming and
            // GravarXmlEvento all use that sequence to load the event.
            args.Evento.Sequencia = bllEventos.GerarEvento(doc, TipoEventoDocumentoEletronico.CancelamentoDocumentoICMS, pJustificativa, pCodigoUsuario, false, true, true);
            // Enviar does not throw for its own stage failures; it returns them in
            // SituacaoProcessamento and Mensagem.
            var retorno = this.Enviar(args);

            SalvarXMLDistribuicao bllXml = new SalvarXMLDistribuicao(this.Conexao);
            // The cancellation XML for distribution is saved after Enviar, whatever result Enviar
            // returned, using the event sequence and the document's access key.
            bllXml.SalvarXMLCancelamento(args.Evento.Sequencia, doc.ChaveAcesso,(int)this.TipoDocumento, pGrupo, pEmpresa, pFilial, pUnidade, pCnpjCpfCodigoEmissor, pDiferenciadorNumero, pSerie, pNumero);

            // Success means any situation other than Erro. The message from Enviar becomes
            // DescricaoRetorno.
            return new RetornoDrateVioVirtual2Simples{Sucesso = (retorno.SituacaoProcessamento != SituacaoProcessamento.Erro),DescricaoRetorno = retorno.Mensagem};
        }

        /// <summary>
        /// Enviar uma requisição ao SEFAZ
        /// </summary>
        /// <param name="args">argumentos com os dados do objeto a ser transmitido</param>
        /// <returns>retorno da requisição</returns>
        public virtual RetornoDrateVioVirtual2 Enviar(ArgumentContainter args)
        {
            XmlDocument xmlEnvio, xmlResposta;
            RetornoGeracaoXml retornoGeracao;

            //Criar um documento de retorno genérico
            RetornoDrateVioVirtual2 retornoDrateVioVirtual2 = new RetornoDrateVioVirtual2 { TipoDocumento = args.TipoDocumento, Grupo = args.Lote.Grupo, Empresa = args.Lote.Empresa, UF = args.Lote.UF, NumeroLote = args.Lote.NumeroLote };

            // Validation comes first because later stages rely on what it ensures: non-null
            // events, a set TagAssinar, and the lote or document data it may fill into args.
            string erro = this.ValidaDados(args);
            if (!string.IsNullOrEmpty(erro))
            {
                retornoDrateVioVirtual2.SituacaoProcessamento = SituacaoProcessamento.Erro;
                retornoDrateVioVirtual2.Mensagem = erro;
                return retornoDrateVioVirtual2;
            }

            //Carregar as configurações
            try
            {
                this.Conexao.WriteLineLog("Carregando as Configurações.", TipoMensagemLog.Informacao);
                // The configuration must be loaded before generation, signing and transmission,
                // because GerarArquivoEnvio, AssinarXML (certificate serial) and
                // TransmitirDocumentoSEFAZ all read this.Configuracao.
                this.Configuracao.Carregar(args, this.ServicoEnvio);
                retornoDrateVioVirtual2.AmbienteEmissao = this.Configuracao.AmbienteEmissao;
            }
            catch (Exception e)
            {
                retornoDrateVioVirtual2.SituacaoProcessamento = SituacaoProcessamento.Erro;
                retornoDrateVioVirtual2.SetMensagem("Ocorreu um erro ao Carregar as Configurações", e);
                this.Conexao.WriteLineLog(retornoDrateVioVirtual2.Mensagem, TipoMensagemLog.Erro);
                return retornoDrateVioVirtual2;
            }
            //Gerar o arquivo de envio
            try
            {
                this.Conexao.WriteLineLog("Iniciando Geração do Arquivo Xml.", TipoMensagemLog.Informacao);
                retornoGeracao = GerarArquivoEnvio(args);
                // Generation errors come back as data rather than exceptions. The log text depends
                // on FormaGeracao: for ViaRelatorioEDI it points to the EDI export log by lote
                // sequence. For any other form the text stays null and a null message is written
                // to the log.
                if (retornoGeracao.ContemErros)
                {
                    string mensagemLogErroXml = null;
                    retornoDrateVioVirtual2.SituacaoProcessamento = SituacaoProcessamento.Erro;
                    retornoDrateVioVirtual2.Mensagem = retornoGeracao.MensagemErro;
                    if (retornoGeracao.FormaGeracao == FormaGeracaoXml.ViaRelatorioEDI)
                    {
                        mensagemLogErroXml = string.Format("Verifique o relatório de Log de Exportação de EDI, Sequência do Lote {0}.", retornoGeracao.LoteExportacaoEdi.Sequencia);
                    }
                    else if (retornoGeracao.FormaGeracao == FormaGeracaoXml.ViaBllGeneratorXml)
                    {
                        mensagemLogErroXml = string.Format("Erro ao gerar o Xml.");
                    }
                    this.Conexao.WriteLineLog(mensagemLogErroXml, TipoMensagemLog.Erro);
                    return retornoDrateVioVirtual2;
                }
                xmlEnvio = retornoGeracao.XmlGerado;
            }
            catch (Exception e)
            {
                retornoDrateVioVirtual2.SituacaoProcessamento = SituacaoProcessamento.Erro;
                retornoDrateVioVirtual2.SetMensagem("Ocorreu um erro ao tentar gerar o arquivo de Envio do Documento", e);
                this.Conexao.WriteLineLog(retornoDrateVioVirtual2.Mensagem, TipoMensagemLog.Erro);
                return retornoDrateVioVirtual2;
            }
            //Transmitir o edi.
            try
            {
                this.Conexao.WriteLineLog("Iniciando Transmissão do Arquivo Xml.", TipoMensagemLog.Informacao);
                // Signing happens inside this try block, so an error in AssinarXML is reported as
                // a transmission error as well. The XML passed on is the signed one.
                xmlResposta = this.TransmitirDocumentoSEFAZ(args, this.AssinarXML(xmlEnvio));
            }
            catch (XmlException e)
            {
                retornoDrateVioVirtual2.SituacaoProcessamento = SituacaoProcessamento.Erro;
                retornoDrateVioVirtual2.SetMensagem("Ocorreu um erro na transmissão do arquivo", e);
                this.Conexao.WriteLineLog(retornoDrateVioVirtual2.Mensagem, TipoMensagemLog.Erro);
                if (args.LoteEspecificado)
                {
                    using (BLL.DocumentoEletronicoLote bllLote = new BLL.DocumentoEletronicoLote(this.Conexao))
                    {
                        // When a lote is known, its record receives the exception message through
                        // UpdateFalhaSchemaEnvio.
                        bllLote.UpdateFalhaSchemaEnvio(args.Lote.Grupo, args.Lote.Empresa, args.Lote.UF, (int)args.Lote.TipoDocumento, args.Lote.NumeroLote, e.Message);
                    }
                }
                return retornoDrateVioVirtual2;
            }
            catch (Exception e)
            {
                retornoDrateVioVirtual2.SituacaoProcessamento = SituacaoProcessamento.Erro;
                retornoDrateVioVirtual2.SetMensagem("Ocorreu um erro na transmissão do arquivo", e);
                this.Conexao.WriteLineLog(retornoDrateVioVirtual2.Mensagem, TipoMensagemLog.Erro);
                return retornoDrateVioVirtual2;
            }

            //Processar o Retorno
            try
            {
                this.Conexao.WriteLineLog("Iniciando Processamento do Retorno do Sefaz.", TipoMensagemLog.Informacao);

                // The handler gets the unsigned generated XML, the SEFAZ answer, the
                // configuration, the result object built so far and the full args. It may replace
                // RetornoProcessamento or set Rejeitar.
                ProcessarRetornoEventoSefazEventArgs eventArgs = new ProcessarRetornoEventoSefazEventArgs(xmlEnvio, xmlResposta, this.Configuracao) { RetornoProcessamento = retornoDrateVioVirtual2, Propriedades = args};
                
                this.ProcessarRetorno(eventArgs);

                // The handler's RetornoProcessamento is taken as the result. Setting Erro through
                // eventArgs on the next lines therefore changes the same object that is returned.
                retornoDrateVioVirtual2 = eventArgs.RetornoProcessamento;
                if (eventArgs.Rejeitar)
                {
                    eventArgs.RetornoProcessamento.SituacaoProcessamento = SituacaoProcessamento.Erro;
                }
            }
            catch (Exception e)
            {
                retornoDrateVioVirtual2.SituacaoProcessamento = SituacaoProcessamento.Erro;
                retornoDrateVioVirtual2.SetMensagem("Ocorreu um erro ao tentar processar o retorno de envio do documento eletrônico", e);
                this.Conexao.WriteLineLog(retornoDrateVioVirtual2.Mensagem, TipoMensagemLog.Erro);
            }

            return retornoDrateVioVirtual2;
        }

        /// <summary>
        /// Gera o arquivo XML de envio
        /// </summary>
        /// <param name="args">argumentos com os dados do lote a ser gerado</param>
        /// <returns>Um retorno de geração de Xml</returns>
        public virtual RetornoGeracaoXml GerarArquivoEnvio(ArgumentContainter args)
        {
            // Generation is delegated to the event XML interface from ClassFactory, built with the
            // current connection and the configuration loaded in Enviar. The method is virtual, so
            // a subclass can supply another generator.
            return ClassFactory.GetXmlEventoInterface(this.Conexao, this.Configuracao).GerarXmlEv(args);
        }

       
        #region METODOS PRIVADOS
        /// <summary>
        /// Transmite o EDI para o SEFAZ
        /// </summary>
        /// <param name="args">argumentos com os dados do lote a ser transmitido</param>
        /// <param name="xmlEnvio">Xml a ser transmitido</param>
        private XmlDocument TransmitirDocumentoSEFAZ(ArgumentContainter args, XmlDocument xmlEnvio)
        {
            // The file system is scoped to the grupo and empresa of args. The names computed next
            // are used for both the send file and the answer file.
            BLL.DrateVioVirtual2.FileSystem fileSystem = new BLL.DrateVioVirtual2.FileSystem(args.Grupo, args.Empresa);
            string nomeArquivoEnvio, nomeArquivoRetorno;
            this.PreecherNomeArquivos(args, out nomeArquivoEnvio, out nomeArquivoRetorno);
            using (ValidaDocumento validador = new ValidaDocumento(this.Conexao))
            {
                // A non-empty result from schema validation causes the XML to be written to disk
                // before transmission, so the file exists even if the transmission below throws.
                if (!string.IsNullOrEmpty(validador.ValidarSchema(xmlEnvio, this.TipoDocumento, this.Configuracao)))
                {
                    fileSystem.Save(this.ServicoEnvio, nomeArquivoEnvio, xmlEnvio);
                    fileSystem.Dispose();
                }
            }

            //Transmitir o Xml
            TransmitirXmlSefazEventArgs eventArgs = new TransmitirXmlSefazEventArgs(CertificadoDigital.GetCertificado(this.Configuracao.SerialCertificadoDigital), xmlEnvio, this.Configuracao);
            // TentarTransmitir raises Transmitir. The answer is read from eventArgs.XmlResposta
            // afterwards, so the handler has to place the SEFAZ response there.
            this.TentarTransmitir(Transmitir, eventArgs);
            XmlDocument xmlResposta = eventArgs.XmlResposta;
            // Both XML files are saved only after a transmission that did not throw, the answer
            // under the return service with its own file name.
            fileSystem.Save(this.ServicoEnvio, nomeArquivoEnvio, xmlEnvio);
            fileSystem.Save(this.ServicoRetorno, nomeArquivoRetorno, xmlResposta);
            fileSystem.Dispose();

            //Grava o Xml no banco de dados
            if (args.LoteEspecificado)
            {
                this.GravarXmlBanco(args.Lote.Grupo, args.Lote.Empresa, args.Lote.UF, args.Lote.NumeroLote, xmlEnvio, xmlResposta);
            }
            if (args.EventoEspecificado)
            {
                this.GravarXmlEvento(args.Evento.Sequencia, xmlEnvio, xmlResposta);
            }
            //Atualiza o lote dizendo que ele já foi enviado
            if (args.LoteEspecificado)
            {
                // Only the lote key and a dtenvio special value set to the current date-time are
                // sent to Update. The lote's tipo comes from this.TipoDocumento, not from
                // args.Lote.TipoDocumento.
                Types.DocumentoEletronicoLote lote = new Types.DocumentoEletronicoLote { Grupo = args.Grupo, Empresa = args.Empresa, TipoDocumento = (int)this.TipoDocumento, Uf = args.Lote.UF, NumeroLote = args.Lote.NumeroLote };
                lote.AddSpecialValues("dtenvio", Types.Enums.BancoDados.SpecialValues.DtHrAtual);
                BLL.DocumentoEletronicoLote.Update(this.Conexao, lote);
            }

            // The pattern takes the first three-digit cStat and the xMotivo after it from the
            // serialized answer, ignoring case. A non-matching answer leaves the groups empty, and
            // the comparison with "678" then fails.
            Match match = Regex.Match(xmlResposta.OuterXml, "<cStat>(?<cStat>\\d{3})</cStat>.*?<xMotivo>(?<xMotivo>.*?)</xMotivo>", RegexOptions.IgnoreCase);
            // This extra log entry is written only for status "678" and only when the
            // LogarUtilizacaoServicosSefaz app setting parses as true. Convert.ToBoolean returns
            // false for a missing setting.
            if (match.Groups["cStat"].Value == "678" && Convert.ToBoolean(ConfigurationManager.AppSettings["LogarUtilizacaoServicosSefaz"]) && match.Groups["cStat"].Value == "678")
            {
                // StackFrame(1) names the method that called TransmitirDocumentoSEFAZ, which is
                // recorded as the origin of the log entry.
                string metodoOrigem = new StackFrame(1).GetMethod().ToString();
                var mensagemLog = new LogSistema().ConsultaLogSistema(this.Conexao, "Envio de Evento Documento Eletronico ao SEFAZ");
                string retornoLogSefaz = "Envio de Evento Documento Eletronico ao SEFAZ - Uso Indevido";
                LogSistema.GeraLogConsultas(this.Conexao, 1, metodoOrigem, mensagemLog.ToString(), retornoLogSefaz);
            }

            // With the same setting enabled, every transmission is logged with the lote key taken
            // from args.Lote, four stack frames up as origin.
            if (Convert.ToBoolean(ConfigurationManager.AppSettings["LogarUtilizacaoServicosSefaz"]))
            {
                string metodoOrigem = new StackFrame(4).GetMethod().ToString();
                var mensagemLog = new StringBuilder();
                mensagemLog.AppendFormat(string.Format("Tipo Documento: {0} ", args.Lote.TipoDocumento));
                mensagemLog.AppendFormat(string.Format("Grupo: {0} ", args.Lote.Grupo));
                mensagemLog.AppendFormat(string.Format("Empresa: {0} ", args.Lote.Empresa));
                mensagemLog.AppendFormat(string.Format("UF: {0} ", args.Lote.UF));
                mensagemLog.AppendFormat(string.Format("Número Lote: {0} ", args.Lote.NumeroLote));
                string retornoLogSefaz = "Envio de Evento Documento Eletronico ao SEFAZ";
                LogSistema.GeraLogConsultas(this.Conexao, 1, metodoOrigem, mensagemLog.ToString(), retornoLogSefaz);
            }

            // The raw answer is returned to Enviar, which hands it to ProcessarRetorno together
            // with the XML sent.
            return xmlResposta;
        }


        /// <summary>
        /// Assina o documento EDI
        /// </summary>
        /// <param name="xmlAssinar">Xml a ser Assinado</param>
        private XmlDocument AssinarXML(XmlDocument xmlAssinar)
        {
            //Carregar o certificado digital
            using (AssinaturaDigital assinadorXml = new AssinaturaDigital())
            {
                // The certificate is chosen by the serial from the loaded configuration, so this
                // method must run after Configuracao.Carregar.
                var certficado = CertificadoDigital.GetCertificado(this.Configuracao.SerialCertificadoDigital);
                // The signature is enveloped, inside the element named by TagAssinar. The signed
                // document returned here, not the input, is what gets transmitted.
                return assinadorXml.AssinaDocumento(certficado, this.TagAssinar, xmlAssinar, TipoAssinatura.Envelopada);
            }
        }

        /// <summary>
        /// Grava o XML no Banco de Dados
        /// </summary>
        /// <param name="pGrupo">Grupo do Lote que gerou o XML</param>
        /// <param name="pEmpresa">Empresa do Lote que gerou o XML</param>
        /// <param name="pUF">Estado de Origem do Lote que gerou o XML</param>
        /// <param name="pNumeroLote">Número do Lote que gerou o XML</param>
        /// <param name="pXmlEnvio">Xml de envio do Lote</param>
        /// <param name="pXmlResposta">Xml de resposta do Lote</param>
        private void GravarXmlBanco(int pGrupo, int pEmpresa, string pUF, long pNumeroLote, XmlDocument pXmlEnvio, XmlDocument pXmlResposta)
        {
            try
            {
                // The send XML is always stored. The answer goes to one of two columns, chosen by
                // TipoProcessamento.
                Types.XmlDocumentoEletronicoLote objXml = new Types.XmlDocumentoEletronicoLote { Grupo = pGrupo, Empresa = pEmpresa, TipoDocumento = (int)this.TipoDocumento, Uf = pUF, NumeroLote = pNumeroLote, XmlEnvio = pXmlEnvio.OuterXml };
                if (this.TipoProcessamento == TipoProcessamentoSEFAZ.Lote)
                {
                    objXml.XmlRetornoProcessamento = pXmlResposta.OuterXml;
                }
                else
                {
                    objXml.XmlRetornoEnvio = pXmlResposta.OuterXml;
                }
                // DtInc is set to the current date-time on insert and on update alike.
                objXml.AddSpecialValues("DtInc", Types.Enums.BancoDados.SpecialValues.DtHrAtual);

                BLL.XmlDocumentoEletronicoLote bll = new BLL.XmlDocumentoEletronicoLote(this.Conexao);
                // Insert or update by the lote key, so sending the same lote again replaces its
                // stored XML rather than adding a row.
                if (!bll.Exists(pGrupo, pEmpresa, pUF, this.TipoDocumento, pNumeroLote))
                {
                    bll.Insert(objXml);
                }
                else
                {
                    bll.Update(objXml);
                }
            }
            catch (Exception e)
            {
                // Any failure is rethrown as a plain Exception whose text joins the original
                // message and its inner exception with a tab. It reaches Enviar's general
                // transmission handler.
                throw new Exception(string.Format("Ocorreu um erro ao tentar gravar o XML no Banco de Dados: {0}\t{1}", e.Message, e.InnerException));
            }
        }
        /// <summary>
        /// Grava o XML no Banco de Dados
        /// </summary>
        /// <param name="pSequenciaEvento">Número da Sequência do EVento</param>
        /// <param name="pXmlEnvio">Xml de envio do Lote</param>
        /// <param name="pXmlResposta">Xml de resposta do Lote</param>
        private void GravarXmlEvento(long pSequenciaEvento,XmlDocument pXmlEnvio, XmlDocument pXmlResposta)
        {
            // The event is reloaded without extra columns. Its code decides the event type, and
            // its IDEvento yields the identifier used as the key of the XML cancellation row.
            var evento = new BLL.DocumentoEletronicoEventoRegistrado(this.Conexao).Select(pSequenciaEvento);
            var tipoEvento = (TipoEventoDocumentoEletronico)EnumHelper.EnumValueOf<TipoEventoDocumentoEletronico>(evento.DocumentoEletronicoEvento.Value);
            string idEvento = BLL.DocumentoEletronicoEventoRegistrado.ExtrairChaveAcesso(evento.IDEvento);
            // Only cancellation events are persisted here; other event types write nothing in this
            // method.
            if (tipoEvento == TipoEventoDocumentoEletronico.CancelamentoDocumentoICMS)
            {
                using (BLL.DocumentoEletronicoCancelamento bllCancelar = new BLL.DocumentoEletronicoCancelamento(this.Conexao))
                {
                    // The existing cancellation of the document is read with only Justificativa
                    // and NumeroProtocolo, which is enough for the protocol test below.
                    Types.DocumentoEletronicoCancelamento dadosCancelamento = bllCancelar.AddColumn(Columns.DocumentoEletronicoCancelamento.Justificativa).AddColumn(Columns.DocumentoEletronicoCancelamento.NumeroProtocolo)
                    .SelectByDoc(evento.TipoDocumento.Value, evento.GrupoDocumento.Value, evento.EmpresaDocumento.Value, evento.FilialDocumento.Value, evento.UnidadeDocumento.Value, evento.CnpjCpfCodigoEmissorDocumento, evento.DiferenciadorNumeroDocumento.Value, evento.SerieDocumento.Value, evento.NumeroSequenciaDocumento.Value);
                    // The cancellation row is filled only while it has no protocol, null or zero.
                    // A cancellation that already holds a protocol keeps its data.
                    if (!dadosCancelamento.NumeroProtocolo.HasValue || dadosCancelamento.NumeroProtocolo.Value == 0)
                    {
                        dadosCancelamento.Grupo = evento.GrupoDocumento.Value;
                        dadosCancelamento.Empresa = evento.EmpresaDocumento.Value;
                        dadosCancelamento.Uf = evento.UfEmissorDocumento;
                        dadosCancelamento.TipoDocumento = evento.TipoDocumento.Value;
                        dadosCancelamento.AmbienteEmissao = evento.AmbienteEmissao;
                        dadosCancelamento.Usuario = evento.CodigoUsuario.Value;
                        dadosCancelamento.FilialDocumento = evento.FilialDocumento.Value;
                        dadosCancelamento.UnidadeDocumento = evento.UnidadeDocumento.Value;
                        dadosCancelamento.CnpjCpfCodigoEmissorDocumento = evento.CnpjCpfCodigoEmissorDocumento;
                        dadosCancelamento.DiferenciadorNumeroDocumento = evento.DiferenciadorNumeroDocumento;
                        dadosCancelamento.SerieDocumento = evento.SerieDocumento.Value;
                        dadosCancelamento.NumeroSequenciaDocumento = evento.NumeroSequenciaDocumento.Value;
                        dadosCancelamento.Justificativa = evento.Descricao;
                        // Status code, motive and protocol number are parsed from the SEFAZ
                        // answer, and the processing time from the dhEvento of the XML sent.
                        dadosCancelamento.CodigoStatusResposta = XmlExtractorSefaz.ExtrairCodigoStatus(pXmlResposta.OuterXml);
                        dadosCancelamento.DescricaoStatusResposta = XmlExtractorSefaz.ExtrairMotivo(pXmlResposta.OuterXml);
                        dadosCancelamento.NumeroProtocolo = XmlExtractorSefaz.ExtrairNumeroProtocolo(pXmlResposta.OuterXml);
                        dadosCancelamento.DtProcessamento = XmlExtractorSefaz.ExtrairDhEvento(pXmlEnvio);

                        if (pXmlEnvio != null)
                        {
                            dadosCancelamento.XmlEnvio = pXmlEnvio.OuterXml;
                        }
                        if (pXmlResposta != null)
                        {
                            dadosCancelamento.XmlRetornoProcessamento = pXmlResposta.OuterXml;
                        }
                        // HasRow tells whether SelectByDoc found a row. If it did, the row is
                        // updated with dtalt; otherwise a new sequence is generated per grupo,
                        // empresa, UF and tipo, and the row is inserted with dtinc.
                        if (dadosCancelamento.HasRow)
                        {
                            dadosCancelamento.AddSpecialValues("dtalt", BancoDados.SpecialValues.DtHrAtual);
                            bllCancelar.Update(dadosCancelamento);
                        }
                        else
                        {
                            dadosCancelamento.Sequencia = bllCancelar.GeraSequencia(evento.GrupoDocumento.Value, evento.EmpresaDocumento.Value, evento.UfEmissorDocumento, evento.TipoDocumento.Value);
                            dadosCancelamento.AddSpecialValues("dtinc", BancoDados.SpecialValues.DtHrAtual);
                            bllCancelar.Insert(dadosCancelamento);
                        }

                    }
                }
                // A cancellation XML row is inserted on every call for a cancellation event, even
                // when the block above skipped the update because a protocol already existed.
                using (BLL.XmlDocumentoEletronicoCancelamento bllXmlCancelamento = new BLL.XmlDocumentoEletronicoCancelamento(this.Conexao))
                {
                    bllXmlCancelamento.Insert(idEvento, XmlExtractorSefaz.ExtrairDhEvento(pXmlEnvio), pXmlEnvio, pXmlResposta);
                }
            }
        }

        /// <summary>
        /// Preenche os nomes dos arquivos de envio e de retorno
        /// </summary>
        /// <param name="args">argumentos com os dados do objeto a ser transmitido</param>
        /// <param name="nomeArquivoEnvio">Nome do arquivo XML de envio</param>
        /// <param name="nomeArquivoRetorno">Nome do arquivo XML de retorno</param>
        private void PreecherNomeArquivos(ArgumentContainter args, out string nomeArquivoEnvio, out string nomeArquivoRetorno)
        {
            // The base part of the file name is chosen in order: from the event data, from the
            // padded lote number, and finally from the current time.
            string sequenciaArquivo = string.Empty;
            BLL.DocumentoEletronicoEventoRegistrado bllEvento = new BLL.DocumentoEletronicoEventoRegistrado(this.Conexao);
            bllEvento.AddColumn(Columns.DocumentoEletronicoEventoRegistrado.DocumentoEletronicoEvento);
            bllEvento.AddColumn(Columns.DocumentoEletronicoEventoRegistrado.SequenciaEvento);
            bllEvento.AddColumn(Columns.DocumentoEletronicoEventoRegistrado.IDEvento);
            Types.DocumentoEletronicoEventoRegistrado retornoEvento = new Types.DocumentoEletronicoEventoRegistrado();
            // A lote holding exactly one document takes its name from that document's event. Any
            // other count uses the lote number padded to eight digits, so lote 123 gives
            // "00000123".
            if (args.LoteEspecificado)
            {
                if (BLL.DocumentoEletronicoLote.QuantidadeDocumentos(this.Conexao, args.Lote.Grupo, args.Lote.Empresa, args.Lote.UF, (int)args.Lote.TipoDocumento, args.Lote.NumeroLote) == 1)
                {
                    retornoEvento = bllEvento.SelectByLote(args.Lote.Grupo, args.Lote.Empresa, args.Lote.UF, args.Lote.NumeroLote);
                }
                else
                {
                    sequenciaArquivo = args.Lote.NumeroLote.ToString().PadLeft(8, '0');
                }
            }
            else if (args.EventoEspecificado)
            {
                retornoEvento = bllEvento.Select(args.Evento.Sequencia);
            }
            else
            {
                // Args with neither lote nor event, such as a Documento request whose lote was not
                // found in ValidaDados, stop here with NotImplementedException. Enviar reports it
                // as a transmission error.
                throw new NotImplementedException("Forma de envio de pedido de registro de evento não implementada.");
            }

            // A found event with an IDEvento gives "<access key>-<event code>-<event sequence>".
            // It replaces the padded lote number.
            if (retornoEvento.HasRow && retornoEvento.IDEvento != null)
            {
                string chaveAcesso = BLL.DocumentoEletronicoEventoRegistrado.ExtrairChaveAcesso(retornoEvento.IDEvento);
                sequenciaArquivo = chaveAcesso + "-" + retornoEvento.DocumentoEletronicoEvento.Value + "-"+retornoEvento.SequenciaEvento;
            }
            bllEvento.Dispose();
            retornoEvento.Dispose();

            // With no event name and no lote number, the current local time in yyyyMMddHHmmss
            // form, 14 digits, is used as the base.
            if (string.IsNullOrEmpty(sequenciaArquivo))
            {
                sequenciaArquivo = DateTime.Now.ToString("yyyyMMddHHmmss");
            }
            //Nome do arquivo XML
            nomeArquivoEnvio = string.IsNullOrEmpty(this.NomeArquivoEnvio) ? sequenciaArquivo + this.SufixoArquivoEnvio + ".xml" : this.NomeArquivoEnvio;
            nomeArquivoRetorno = string.IsNullOrEmpty(this.NomeArquivoRetorno) ? sequenciaArquivo + this.SufixoArquivoRetorno + ".xml" : this.NomeArquivoRetorno;
        }
        #endregion
        #region DELEGATES

        /// <summary>
        /// Delegate do evento de processamento do retorno do SEFAZ
        /// </summary>
        /// <param name="e">Dados do retorno a ser processado</param>
        public delegate void ProcessarRetornoAddHandler(ProcessarRetornoEventoSefazEventArgs e);
        #endregion
    }
}
