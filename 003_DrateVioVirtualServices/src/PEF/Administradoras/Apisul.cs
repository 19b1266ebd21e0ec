/*
 * Sends freight electronic payment (PEF) operations to the Apisul administrator over SOAP and maps
 * each reply back into a RetornoWSDrateVio for the caller. Each public operation first checks that
 * the record exists, then loads the integration configuration once into a field, builds the XML
 * request through the BLL generators and rejects it if the export lot logged inconsistencies. It
 * then transmits through either the older or the newer Apisul proxy, depending on a configuration
 * flag, and saves the sent and returned XML. The synchronisation methods chain the CIOT and
 * payment queries, update the PEF and its instalments, and may close the operation and run again.
 * The connection and the configuration are shared by every call on one instance.
 */
using System;
using System.Data.OleDb;
using System.Linq;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.PEF;
using DrateVio.Virtual.BLL.PEF.Apisul;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using DrateVio.Virtual.Types.PEF.Exceptions;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Enums;
using DrateVio.Virtual.Util.Helpers;
using System.Web.Services.Protocols;
using System.Xml;
using System.ServiceModel;
using System.Security.Cryptography.X509Certificates;
using static DrateVio.Virtual.Services.Shared.Enums;

using ApisulNovo = DrateVio.Virtual.Services.WS.PEF.Apisul;
using ApisulAntigo = DrateVio.Virtual.Services.WS.PEF.Apisul.Antigo;
using ContaAPagar = DrateVio.Virtual.BLL.ContaAPagar;
using PagamentoEletronicoFrete = DrateVio.Virtual.BLL.PagamentoEletronicoFrete;
using LoteExportacaoEdi = DrateVio.Virtual.Types.LoteExportacaoEdi;

// ReSharper disable once CheckNamespace
namespace DrateVio.Virtual.Services.PEF.Administradoras {
  /// <summary>
  /// Operações disponíveis para transmissão do pagamento
  /// </summary>
  public class Apisul : BaseObject {
    #region Propriedades Privadas
    /// <summary>
    /// Database connection used by every BLL call in the class; the constructor is the only place
    /// it is set.
    /// </summary>
    private PelvivioConnection conexao;
    /// <summary>
    /// Null until CarregarConfiguracao first runs; after that it is never reloaded, so every later
    /// call on the same instance uses the configuration of the first grupo, empresa and PEF
    /// sequence it was loaded for.
    /// </summary>
    private ConfiguracaoIntegracaoAdministradora configuracao;

    #endregion

    #region Operações Públicas



    #region ConsultarPagamento
    /// <summary>
    /// Operação que recupera a situação do crédito de pagamento eletrônico.
    /// </summary>
    /// <param name="pGrupo">Parcela do PEF - Grupo</param>
    /// <param name="pEmpresa">Parcela do PEF - Empresa</param>
    /// <param name="pFilial">Parcela do PEF - Filial</param>
    /// <param name="pUnidade">Parcela do PEF - Unidade</param>
    /// <param name="pSequencia">Parcela do PEF - Sequencia</param>
    /// <returns></returns>
    public RetornoWSDrateVio ConsultarPagamento(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia)
    {

      // Built with the parameterless constructor, so the parcel identifiers reach the reply only
      // through Fill below, after the existence check and the configuration load have passed.
      RetornoWSDrateVio retorno = new RetornoWSDrateVio();
      // Every failure, whether a missing parcel, an invalid configuration, lot inconsistencies or
      // an exception raised while validating the reply, is turned into an ERRO reply instead of
      // being thrown to the caller.
      try
      {

        // Verifica se Pagamento Eletrônico de Frete da Parcela existe no Banco de Dados
        if (!ContaAPagar.Exists(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pSequencia))
          throw new Exception("Pagamento Eletrônico de Frete de Sequência " + pSequencia + " não encontrado.");

        // Obtem a Sequencia do PEF através de busca na tabela de Contas a Pagar
        long idPagamentoEletronico = ContaAPagar.ObterSequenciaPEF(conexao, pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);

        // Argumentos de processamento
        ArgumentContainter arguments = new ArgumentContainter(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia, idPagamentoEletronico);

        // Carrega Configuração de Integração
        this.CarregarConfiguracao(pGrupo, pEmpresa, idPagamentoEletronico);

        // If anything before this line throws, the returned object carries none of the identifiers
        // that Fill would have copied in.
        retorno.Fill(arguments);

        // Envia o arquivo ao Web Service e processa o retorno
        RetornoWSAdministradora retornoAdministradora = this.ExecutarServicoAdministradora(arguments, TipoProcessamento.ConsultarPagamento, DrateVio.Virtual.Types.PEF.Apisul.Enums.Servico.ConsultarPagamento);
        // The transmit methods catch their own exceptions and record them as messages, so an error
        // from the administrator arrives here as message text unless the validation step in
        // ExecutarServicoAdministradora throws.
        retorno.MensagemCompleta = retornoAdministradora.MensagemCompleta;
        retorno.NumeroCIOT = retornoAdministradora.NumeroCIOT;
        // The raw payment status text from the administrator is translated into the internal code,
        // using the layout version from the loaded configuration, so the same status text can map
        // differently per version.
        retorno.CodigoSituacaoDrateVio = (int)BLL.PEF.Parcela.ObterSituacaoInterna(this.conexao, retornoAdministradora.StatusParcelaConsultada, Adiministradora.Apisul, this.configuracao.Versao);
        retorno.CodigoSituacaoAdministradora = retornoAdministradora.StatusParcelaConsultada;
        // OK is set only after every mapping above has succeeded; an exception in the status
        // translation still ends in the catch with ERRO.
        retorno.SituacaoEnvio = SituacaoEnvio.OK;
      }
      catch (Exception ex)
      {
        // CodigoSituacaoDrateVio is left as constructed here. The synchronisation methods that
        // test it see that starting value.
        retorno.SituacaoEnvio = SituacaoEnvio.ERRO;
        // The inner exception is formatted through its ToString, which includes its type and
        // stack; when there is none the text ends in a bare tab, for example "Parcela inválida\t".
        retorno.MensagemCompleta = string.Format("{0}\t{1}", ex.Message, ex.InnerException);
      }
      return retorno;
    }
    #endregion


    #region CancelamentoOperacaoTransporte
    /// <summary>
    /// Cancelamento do PEF à pedido do Cliente.
    /// </summary>
    /// <param name="pGrupo">Contrato de Frato do PEF - Grupo</param>
    /// <param name="pEmpresa">Contrato de Frato do PEF - Empresa</param>
    /// <param name="pSequenciaPEF">Contrato de Frato do PEF - Sequencia</param>
    /// <param name="pMotivoCancelamento"></param>
    /// <returns></returns>
    public RetornoWSDrateVio CancelamentoOperacaoTransporte(int pGrupo, int pEmpresa, long pSequenciaPEF, string pMotivoCancelamento)
    {
      // Carries the cancellation reason as the justification that the cancel-file generator reads,
      // alongside the PEF keys.
      ArgumentContainter arguments = new ArgumentContainter(pGrupo, pEmpresa, pSequenciaPEF, pMotivoCancelamento);
      // Pre-filled with the arguments so that even an error reply identifies the PEF it concerns.
      RetornoWSDrateVio retorno = new RetornoWSDrateVio(arguments);
      // No configuration is loaded here; ExecutarServicoAdministradora loads it before generating
      // the file. The separate container passed to it holds the same values as the one used for
      // persistence.
      try
      {

        // Verifica se PEF existe no Banco de Dados
        if (!PagamentoEletronicoFrete.Exists(this.conexao, pGrupo, pEmpresa, pSequenciaPEF))
          throw new Exception("Pagamento Eletrônico de Frete de Sequência " + pSequenciaPEF + " não encontrado.");

        // Argumentos de processamento
        ArgumentContainter arguments2 = new ArgumentContainter(pGrupo, pEmpresa, pSequenciaPEF, pMotivoCancelamento);

        // Envia o arquivo ao Web Service e processa o retorno
        RetornoWSAdministradora retornoAdministradora = this.ExecutarServicoAdministradora(arguments2, TipoProcessamento.CancelarOperacaoTransporte, DrateVio.Virtual.Types.PEF.Apisul.Enums.Servico.CancelarOperacaoTransporte);
        // Records the cancel reply in the database before the response is filled; the final flag
        // is true here, for declare and for rectify, and false for close.
        BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(this.conexao, arguments, TipoProcessamento.CancelarOperacaoTransporte, retornoAdministradora, true);

        // Preenche o retorno da Operação
        retorno.MensagemCompleta = retornoAdministradora.MensagemCompleta;
        retorno.NumeroCIOT = retornoAdministradora.NumeroCIOT;
        // Cancelada is set whenever no exception occurred; it is not read from the administrator's
        // reply.
        retorno.CodigoSituacaoDrateVio = (int)SituacaoDrateVioFretePagamento.Cancelada;
        retorno.SituacaoEnvio = SituacaoEnvio.OK;
        // For this operation NumeroProtocolo carries the cancellation protocol rather than the
        // authorization protocol.
        retorno.NumeroProtocolo = retornoAdministradora.NumeroProtocoloCancelamento;
        
      }
      catch (Exception ex)
      {
        retorno.SituacaoEnvio = SituacaoEnvio.ERRO;
        // Unlike ConsultarPagamento and ConsultarCIOT, a failed cancel explicitly marks the
        // internal status as Erro.
        retorno.CodigoSituacaoDrateVio = (int)SituacaoDrateVioFretePagamento.Erro;
        retorno.MensagemCompleta = string.Format("{0}\t{1}", ex.Message, ex.InnerException);
      }
      return retorno;
    }
    #endregion


    #region ConsultarCIOT
    /// <summary>
    /// Queries the administrator for the trip linked to a PEF and returns its CIOT, trip id,
    /// translated status and three protocol numbers. SincronizarContratoFrete is the caller that
    /// writes these values into the PEF record.
    /// </summary>
    public RetornoWSDrateVio ConsultarCIOT(int pGrupo, int pEmpresa, long pSequenciaPEF)
    {
      ArgumentContainter arguments = new ArgumentContainter(pGrupo, pEmpresa, pSequenciaPEF);
      // Pre-filled with the PEF keys so a failed query still identifies its contract.
      RetornoWSDrateVio retorno = new RetornoWSDrateVio(arguments);
      try
      {

        // Verifica se PEF existe no Banco de Dados
        if (!PagamentoEletronicoFrete.Exists(this.conexao, pGrupo, pEmpresa, pSequenciaPEF))
          throw new Exception("Pagamento Eletrônico de Frete de Sequência " + pSequenciaPEF + " não encontrado.");

        // Carrega Configuração de Integração
        this.CarregarConfiguracao(pGrupo, pEmpresa, pSequenciaPEF);

        // Envia o arquivo ao Web Service e processa o retorno
        RetornoWSAdministradora retornoAdministradora = this.ExecutarServicoAdministradora(arguments, TipoProcessamento.CONSULTARCIOT, DrateVio.Virtual.Types.PEF.Apisul.Enums.Servico.ConsultarCIOT);
        retorno.MensagemCompleta = retornoAdministradora.MensagemCompleta;
        retorno.NumeroCIOT = retornoAdministradora.NumeroCIOT;
        retorno.IdViagemAdministradora = retornoAdministradora.IdViagemAdministradora;
        // The trip status string comes from the enum name the transmit methods produce; it is
        // translated with the configured layout version into the internal contract status.
        retorno.CodigoSituacaoDrateVio = (int)BLL.PEF.ContratoFrete.ObterSituacaoInterna(this.conexao, retornoAdministradora.StatusViagemConsultada, Adiministradora.Apisul, this.configuracao.Versao);
        retorno.CodigoSituacaoAdministradora = retornoAdministradora.StatusViagemConsultada;
        retorno.SituacaoEnvio = SituacaoEnvio.OK;
        // Authorization, closing and cancellation protocols go to separate fields;
        // SincronizarContratoFrete copies them into the opening, closing and cancellation protocol
        // columns.
        retorno.NumeroProtocolo = retornoAdministradora.NumeroProtocolo;
        retorno.NumeroEncerramento = retornoAdministradora.NumeroProtocoloEncerramento;
        retorno.NumeroCancelamento = retornoAdministradora.NumeroProtocoloCancelamento;
        
      }
      catch (Exception ex)
      {
        // CodigoSituacaoDrateVio is left as the constructor set it, which SincronizarContratoFrete
        // never reads because it only acts on an OK reply.
        retorno.SituacaoEnvio = SituacaoEnvio.ERRO;
        retorno.MensagemCompleta = string.Format("{0}\t{1}", ex.Message, ex.InnerException);
      }
      return retorno;
    }
    #endregion

    #region Construtor
    /// <summary>
    /// Only the connection is stored; the company keys passed here are not kept, and the
    /// configuration comes from the first operation that calls CarregarConfiguracao.
    /// </summary>
    public Apisul(PelvivioConnection pConexao, int pGrupo, int pEmpresa)
    {
      this.conexao = pConexao;
    }
    #endregion
    #endregion

    #region Operações privadas

    #region Carregar Configuração
    /// <summary>
    /// Loads the administrator configuration once per instance and requires the client ID, the
    /// web-service user and the layout version to be filled.
    /// </summary>
    public void CarregarConfiguracao(int pGrupo, int pEmpresa, long pSequenciaPEF)
    {
      // Returns at once on any later call, whatever keys are passed, so the validations below run
      // only on the first call.
      if (this.configuracao != null) return;

      // The field is assigned before validation, so if a check below throws, a later call on this
      // instance returns early at the guard above and proceeds with that configuration.
      this.configuracao = Configuracao.Carregar(this.conexao, pGrupo, pEmpresa, pSequenciaPEF);
      if (string.IsNullOrEmpty(this.configuracao.Login.ID)) throw new Exception("ID.Cliente não informado nas configurações da Administradora de PEF");
      if (string.IsNullOrEmpty(this.configuracao.Login.Usuario)) throw new Exception("Usuário do Web Service não informado nas configurações da Administradora de PEF");
      // The version is needed later to translate administrator statuses into internal codes.
      if (string.IsNullOrEmpty(this.configuracao.Versao)) throw new Exception("Versão do Layout de Integração não informado nas configurações da Administradora de PEF");
    }
    #endregion

    #region ExecutarServicoAdministradora
    /// <summary>
    /// Gera arquivo de acordo com a operação do Web Services.
    /// </summary>
    /// <param name="pArguments">Argumentos de processamento.</param>
    /// <param name="pTipoProcessamento"></param>
    /// <param name="pMetodo"></param>
    /// <returns></returns>
    public RetornoWSAdministradora ExecutarServicoAdministradora(ArgumentContainter pArguments, TipoProcessamento pTipoProcessamento, DrateVio.Virtual.Types.PEF.Apisul.Enums.Servico pMetodo)
    {

      // Carrega Configuração de Integração
      this.CarregarConfiguracao(pArguments.Grupo, pArguments.Empresa, pArguments.SequenciaPEF);

      // Gera arquivo para Envio ao WebService
      string fileSend = null;
      // Stays null unless the generator logged child entries for the lot.
      string _inconsistencias = null;
      // For a service value with no matching case, this empty lot and a null send file are what
      // the following steps receive.
      LoteExportacaoEdi _loteLog = new LoteExportacaoEdi();
      // Each case writes the XML to send into fileSend and returns the lot log. Declare, close and
      // rectify use the assisted trip type; cancel also passes the justification; the payment
      // query is keyed by the parcel's filial, unidade and sequence instead of the PEF sequence.
      switch (pMetodo)
      {
        case DrateVio.Virtual.Types.PEF.Apisul.Enums.Servico.DeclararOperacaoTransporte:
          _loteLog = DrateVio.Virtual.BLL.PEF.Apisul.Apisul.GeraArquivo_DeclararOperacaoViagem(this.conexao, out fileSend, pArguments.Grupo, pArguments.Empresa, pArguments.SequenciaPEF, DrateVio.Virtual.Types.PEF.Apisul.Enums.TipoViagem.Assistida, this.configuracao.Login.ID, this.configuracao.IxlaNor);
          break;
        case DrateVio.Virtual.Types.PEF.Apisul.Enums.Servico.EncerrarOperacaoTransporte:
          _loteLog = DrateVio.Virtual.BLL.PEF.Apisul.Apisul.GeraArquivo_EncerrarOperacaoViagem(this.conexao, out fileSend, pArguments.Grupo, pArguments.Empresa, pArguments.SequenciaPEF, DrateVio.Virtual.Types.PEF.Apisul.Enums.TipoViagem.Assistida, this.configuracao.Login.ID, this.configuracao.IxlaNor);
          break;
        case DrateVio.Virtual.Types.PEF.Apisul.Enums.Servico.RetificarOperacaoTransporte:
          _loteLog = DrateVio.Virtual.BLL.PEF.Apisul.Apisul.GeraArquivo_RetificarOperacaoViagem(this.conexao, out fileSend, pArguments.Grupo, pArguments.Empresa, pArguments.SequenciaPEF, DrateVio.Virtual.Types.PEF.Apisul.Enums.TipoViagem.Assistida, this.configuracao.Login.ID, this.configuracao.IxlaNor);
          break;
        case DrateVio.Virtual.Types.PEF.Apisul.Enums.Servico.CancelarOperacaoTransporte:
          _loteLog = DrateVio.Virtual.BLL.PEF.Apisul.Apisul.GeraArquivo_CancelarOperacaoViagem(this.conexao, out fileSend, pArguments.Grupo, pArguments.Empresa, pArguments.SequenciaPEF, this.configuracao.Login.ID, pArguments.Justificativa, this.configuracao.IxlaNor);
          break;
        case DrateVio.Virtual.Types.PEF.Apisul.Enums.Servico.ConsultarCIOT:
          _loteLog = DrateVio.Virtual.BLL.PEF.Apisul.Apisul.GeraArquivo_ConsultarCIOT(this.conexao, out fileSend, pArguments.Grupo, pArguments.Empresa, pArguments.SequenciaPEF, this.configuracao.Login.ID, this.configuracao.IxlaNor);
          break;
        case DrateVio.Virtual.Types.PEF.Apisul.Enums.Servico.ConsultarPagamento:
          // The PEF sequence in the arguments is still used later for saving files and validating
          // the reply, even though the generated file is keyed by the parcel.
          _loteLog = DrateVio.Virtual.BLL.PEF.Apisul.Apisul.GeraArquivo_ConsultarPagamento(this.conexao, out fileSend, pArguments.Grupo, pArguments.Empresa,
            pArguments.Filial, pArguments.Unidade, pArguments.Sequencia, this.configuracao.Login.ID, this.configuracao.IxlaNor);
          break;
        default:
          break;
      }


      // Inconsistências no Processamento do Lote
      if (_loteLog.ChildLog.Count > 0)
      {
        // Turns the logged child entries into a single message that becomes the exception text
        // below.
        _inconsistencias = DrateVio.Virtual.BLL.LoteExportacaoEdi.GeraMsgLote(_loteLog);
      }

      // O arquivo contem inconsistência. Retorna para o usuário.
      if (!string.IsNullOrEmpty(_inconsistencias))
      {
        // Salva o XML ENVIO no Banco de Dados (antes de estourar Exceção)
        PagamentoEletronicoFrete_Arquivo.Gravar(this.conexao, pArguments.Grupo, pArguments.Empresa, pArguments.SequenciaPEF, Adiministradora.Apisul, pTipoProcessamento, null, fileSend, null, true);

        // Thrown after the rejected file was stored with no reply, so the public caller's catch
        // turns it into an ERRO reply and nothing is transmitted.
        throw new Exception(_inconsistencias);
      }

      // Envia o arquivo ao Web Service e processa o retorno
      RetornoWSAdministradora resultadoProcessamento = null;

      //Condicao de Resolução
      if (configuracao.AtivarResolucao58672019)
      {
        // The configuration flag selects the proxy; both transmit methods follow the same steps
        // and differ only in the generated service types.
        resultadoProcessamento = this.TransmiteArquivoResolucao5867(pMetodo, fileSend);
      }
      else
      {
        resultadoProcessamento = this.TransmiteArquivo(pMetodo, fileSend);
      }

      // Salva o arquivo Envio e Retorno no Banco de Dados
      this.SaveXml(pMetodo, pArguments.SequenciaPEF.ToString(), (XmlDocument)resultadoProcessamento.ArquivoEnvio, (XmlDocument)resultadoProcessamento.ArquivoRetorno);
      // Only declare, both close types and cancel store the sent and returned XML in the PEF file
      // table; queries and rectify are kept only as files by SaveXml.
      switch (pTipoProcessamento)
      {
        case TipoProcessamento.DeclararOperacao:
        case TipoProcessamento.EncerrarOperacao:
        case TipoProcessamento.CancelarOperacaoTransporte:
        case TipoProcessamento.EncerrarOperacaoTransporte:
          PagamentoEletronicoFrete_Arquivo.Gravar(this.conexao, pArguments.Grupo, pArguments.Empresa, pArguments.SequenciaPEF, Adiministradora.Apisul, pTipoProcessamento, null, resultadoProcessamento.ArquivoEnvio, resultadoProcessamento.ArquivoRetorno, true);
          break;
        default:
          break;
      }

      // Processa o Retorno do Web Service
      BLL.PEF.ContratoFrete.ValidarRetornoAdministradora(resultadoProcessamento, this.conexao, pTipoProcessamento, pArguments.Grupo, pArguments.Empresa, pArguments.SequenciaPEF);

      // Reached only when the reply validation did not throw; callers then copy fields from this
      // object into their own reply.
      return resultadoProcessamento;
    }
    #endregion

    /// <summary>
    /// Calls the older Apisul SOAP proxy: it turns the generated XML into the request type for the
    /// operation, sends it, keeps serialized copies of both request and reply, and maps the reply
    /// fields. All exceptions, including an unsupported operation, are caught and returned as error
    /// messages.
    /// </summary>
    public RetornoWSAdministradora TransmiteArquivo(DrateVio.Virtual.Types.PEF.Apisul.Enums.Servico pOperacao, string pArquivo)
    {

      // Variáveis locais para controle
      ApisulAntigo.Autenticacao autenticacao = new ApisulAntigo.Autenticacao();
      // Its message list decides the MensagemCompleta that callers read; with no message added, an
      // unsuccessful reply carries no error text.
      RetornoWSAdministradora retorno = new RetornoWSAdministradora(Adiministradora.Apisul);

      #region --> Realiza chamada do Web Service
      // The URL depends on the administrator and on the configured emission environment; every
      // operation uses the URL resolved for sending.
      String urlWebServices = BLL.PEF.ContratoFrete.PegaUrlWebService(this.conexao, Adiministradora.Apisul, this.configuracao.AmbienteEmissao, Operacao.Envio);

      BasicHttpBinding wsBinding = new BasicHttpBinding();
      wsBinding.HostNameComparisonMode = System.ServiceModel.HostNameComparisonMode.StrongWildcard;
      wsBinding.UseDefaultWebProxy = true;
      wsBinding.TransferMode = System.ServiceModel.TransferMode.Buffered;
      wsBinding.TextEncoding = System.Text.Encoding.UTF8;
      wsBinding.MessageEncoding = WSMessageEncoding.Text;

      // Identificação da URL do Web Service
      var endpoint = new EndpointAddress(new Uri(urlWebServices));
      // Instância do Serviço
      ApisulAntigo.IntegracaoSoapClient ws = new ApisulAntigo.IntegracaoSoapClient();
      // Replaces the client's default endpoint address with the URL resolved for this environment.
      ws.Endpoint.Address = new System.ServiceModel.EndpointAddress(urlWebServices);
      
      // Seta Credenciais
      autenticacao.Usuario = configuracao.Login.Usuario;
      // Declare and the CIOT query set these credentials on the request property; the other
      // operations pass them to the request constructor.
      autenticacao.Senha = configuracao.Login.Senha;
      

      try
      {
        switch (pOperacao)
        {
          #region TipoProcessamento.DeclararOperacao

          case DrateVio.Virtual.Types.PEF.Apisul.Enums.Servico.DeclararOperacaoTransporte:
            var dOT = new ApisulAntigo.DeclararOperacaoTransporteRequest();
            dOT.Autenticacao = autenticacao;
            // For declare, the generated file holds only the inner payload, which is wrapped in a
            // new request carrying the credentials.
            dOT.declararCiot = Serializacao.DeSerialize<ApisulAntigo.DeclararOperacaoTransporteIntegrada>(pArquivo);

            // Salva o arquivo Envio e Retorno no Banco de Dados
            retorno.ArquivoEnvio = Serializacao.Serialize(dOT);

            // The call goes through the IntegracaoSoap interface to use the request and response
            // message types.
            ApisulAntigo.DeclararOperacaoTransporteRetorno dOTRetorno = ((ApisulAntigo.IntegracaoSoap)ws).DeclararOperacaoTransporte(dOT).DeclararOperacaoTransporteResult;

            // Serialized before checking Sucesso, so the reply is saved whether or not the
            // operation succeeded.
            retorno.ArquivoRetorno = Serializacao.Serialize(dOTRetorno);

            if (dOTRetorno.Sucesso)
            {
              // On success the CIOT number, the trip id as text and the notice for the carrier are
              // copied.
              retorno.NumeroCIOT = dOTRetorno.NumeroCiot;
              retorno.IdViagemAdministradora = dOTRetorno.IdentificacaoViagem.ToString();
              retorno.AvisoTransportador = dOTRetorno.AvisoTransportador;
              retorno.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Sucesso, "Declaração de Operação de Transporte realizada com Sucesso."));
            }
            else
            {
              // The CIOT number is copied even when the declaration failed.
              retorno.NumeroCIOT = dOTRetorno.NumeroCiot;
              // Por enquanto não consideramos o erro de quando o campo não foi preenchido
              // Na melhoria dos exemplos para geração do arquivo para a certificação APISUL, pode ser alterada esta validação
              // visto que no cenário atual, ele entraria na condição de ERRO
              if (dOTRetorno.IdentificacaoViagem > 0)
                retorno.IdViagemAdministradora = dOTRetorno.IdentificacaoViagem.ToString();
              // A failure with no Excecao object adds no message at all.
              if (dOTRetorno.Excecao != null)
                retorno.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Erro, dOTRetorno.Excecao.Codigo, dOTRetorno.Excecao.Mensagem));
            }
            break;
          #endregion

          #region TipoProcessamento.EncerrarOperacao

          case DrateVio.Virtual.Types.PEF.Apisul.Enums.Servico.EncerrarOperacaoTransporte:
            // Unlike declare, the whole close payload comes from the file and the request is built
            // with credentials and payload together.
            var eOT = Serializacao.DeSerialize<ApisulAntigo.EncerrarOperacaoTransporte>(pArquivo);
            var eOTRequest = new ApisulAntigo.EncerrarOperacaoTransporteRequest(autenticacao, eOT);

            // Salva o arquivo Envio e Retorno no Banco de Dados
            retorno.ArquivoEnvio = Serializacao.Serialize(eOTRequest);

            
            var eOTRetorno = ((ApisulAntigo.IntegracaoSoap)ws).EncerrarOperacaoTransporte(eOTRequest).EncerrarOperacaoTransporteResult;
            

            retorno.ArquivoRetorno = Serializacao.Serialize(eOTRetorno);

            if (eOTRetorno.Sucesso)
            {
              retorno.NumeroCIOT = eOTRetorno.NumeroCiot;
              // The closing protocol is read only on success; EncerrarOperacaoTransporte returns
              // it as NumeroProtocolo.
              retorno.NumeroProtocoloEncerramento = eOTRetorno.ProtocoloEncerramento;
              retorno.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Sucesso, "Encerramento de Operação de Transporte realizada com Sucesso."));
            }
            else
            {
              if (eOTRetorno.Excecao != null)
                retorno.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Erro, eOTRetorno.Excecao.Codigo, eOTRetorno.Excecao.Mensagem));
            }
            break;
          #endregion

          #region TipoProcessamento.RetificarOperacao

          case DrateVio.Virtual.Types.PEF.Apisul.Enums.Servico.RetificarOperacaoTransporte:
            // Rectify follows the same pattern as close.
            var rOT = Serializacao.DeSerialize<ApisulAntigo.RetificarOperacaoTransporte>(pArquivo);
            var rOTRequest = new ApisulAntigo.RetificarOperacaoTransporteRequest(autenticacao, rOT);

            // Salva o arquivo Envio e Retorno no Banco de Dados
            retorno.ArquivoEnvio = Serializacao.Serialize(rOTRequest);

            var rOTRetorno = ((ApisulAntigo.IntegracaoSoap)ws).RetificarOperacaoTransporte(rOTRequest).RetificarOperacaoTransporteResult;

            retorno.ArquivoRetorno = Serializacao.Serialize(rOTRetorno);

            if (rOTRetorno.Sucesso)
            {
              // A successful rectify yields only the CIOT number; no protocol field is set here.
              retorno.NumeroCIOT = rOTRetorno.NumeroCiot;
              retorno.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Sucesso, "Retificação de Operação de Transporte realizada com Sucesso."));
            }
            else
            {
              if (rOTRetorno.Excecao != null)
                retorno.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Erro, rOTRetorno.Excecao.Codigo, rOTRetorno.Excecao.Mensagem));
            }
            break;
          #endregion

          #region TipoProcessamento.CancelarOperacao

          case DrateVio.Virtual.Types.PEF.Apisul.Enums.Servico.CancelarOperacaoTransporte:
            // The cancel payload includes the justification that the generator took from the
            // arguments.
            var cOT = Serializacao.DeSerialize<ApisulAntigo.CancelarOperacaoTransporte>(pArquivo);
            var cOTRequest = new ApisulAntigo.CancelarOperacaoTransporteRequest(autenticacao, cOT);

            // Salva o arquivo Envio e Retorno no Banco de Dados
            retorno.ArquivoEnvio = Serializacao.Serialize(cOTRequest);

            var cOTRetorno = ((ApisulAntigo.IntegracaoSoap)ws).CancelarOperacaoTransporte(cOTRequest).CancelarOperacaoTransporteResult;

            retorno.ArquivoRetorno = Serializacao.Serialize(cOTRetorno);

            if (cOTRetorno.Sucesso)
            {
              retorno.NumeroCIOT = cOTRetorno.NumeroCiot;
              // The cancellation protocol becomes NumeroProtocolo in
              // CancelamentoOperacaoTransporte.
              retorno.NumeroProtocoloCancelamento = cOTRetorno.ProtocoloCancelamento;
              retorno.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Sucesso, "Cancelamento de Operação de Transporte realizada com Sucesso."));
            }
            else
            {
              if (cOTRetorno.Excecao != null)
                retorno.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Erro, cOTRetorno.Excecao.Codigo, cOTRetorno.Excecao.Mensagem));
            }
            break;
          #endregion

          #region TipoProcessamento.ConsultarCIOT
          case DrateVio.Virtual.Types.PEF.Apisul.Enums.Servico.ConsultarCIOT:
            // For the CIOT query the file deserializes into the full request, and the credentials
            // are set on it afterwards.
            var cCIOT = Serializacao.DeSerialize<ApisulAntigo.ConsultarCiotRequest>(pArquivo);
            cCIOT.Autenticacao = autenticacao;

            // Salva o arquivo Envio e Retorno no Banco de Dados
            retorno.ArquivoEnvio = Serializacao.Serialize(cCIOT);
            
            
            var cCIOTRetorno = ((ApisulAntigo.IntegracaoSoap)ws).ConsultarCiot(cCIOT).ConsultarCiotResult;
            
            retorno.ArquivoRetorno = Serializacao.Serialize(cCIOTRetorno);

            // The trip is read without checking a success flag; if Viagem is absent the resulting
            // exception lands in the catch below as an error message.
            retorno.NumeroCIOT = cCIOTRetorno.Viagem.NumeroCiot;
            retorno.NumeroProtocolo = cCIOTRetorno.Viagem.ProtocoloAutorizacao;
            retorno.NumeroProtocoloCancelamento = cCIOTRetorno.Viagem.ProtocoloCancelamento;
            retorno.NumeroProtocoloEncerramento = cCIOTRetorno.Viagem.ProtocoloEncerramento;
            retorno.IdViagemAdministradora = cCIOTRetorno.Viagem.Id.ToString();
            // The status is the enum member's name, which ConsultarCIOT later translates to the
            // internal status.
            retorno.StatusViagemConsultada = cCIOTRetorno.Viagem.Status.ToString();
            // A trip id of "0" is treated as not found; for example, a reply with Viagem.Id 0 adds
            // an error message instead of a success one.
            if (string.IsNullOrEmpty(retorno.IdViagemAdministradora) || retorno.IdViagemAdministradora == "0")
            {
              retorno.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Erro, "CIOT não encontrado no sistema da Administradora."));
            }
            else
            {
              retorno.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Sucesso, "Consulta de CIOT realizada com Sucesso."));
            }
            break;
            #endregion
          #region TipoProcessamento.ConsultarPagamento
          case DrateVio.Virtual.Types.PEF.Apisul.Enums.Servico.ConsultarPagamento:
            var cParcela = Serializacao.DeSerialize<ApisulAntigo.ConsultarPagamentoWs>(pArquivo);
            var cParcelaRequest = new ApisulAntigo.ConsultarPagamentoRequest(autenticacao, cParcela);

            // Salva o arquivo Envio e Retorno no Banco de Dados
            retorno.ArquivoEnvio = Serializacao.Serialize(cParcelaRequest);

            
            var cParcelaRetorno = ((ApisulAntigo.IntegracaoSoap)ws).ConsultarPagamento(cParcelaRequest).ConsultarPagamentoResult;
            

            retorno.ArquivoRetorno = Serializacao.Serialize(cParcelaRetorno);

            // The reply is an array; an empty array means not found, otherwise only the first
            // element is used.
            if (cParcelaRetorno.Length == 0)
            {
              retorno.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Erro, "Pagamento não localizado no sistema Apisul."));
            }
            else
            {
              retorno.IdParcela = cParcelaRetorno[0].IdPagamento;
              // The status is stored as the enum member's name for later translation in
              // ConsultarPagamento.
              retorno.StatusParcelaConsultada = cParcelaRetorno[0].StatusPagamento.ToString();
              retorno.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Sucesso, "Consulta de Pagamento realizada com Sucesso."));
            }
            break;
            #endregion

          default:
            // Thrown inside the try, so it is caught below and returned as an error message with
            // no request or reply serialized.
            throw new NotImplementedException(String.Format("O método \"{0}\" não está homologado.", pOperacao.ToString()));

        }

      }
      catch (Exception excecao)
      {
        // The exception's message and, when present, its inner message are added as separate error
        // entries; the reply XML stays unset when the call itself failed.
        retorno.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Erro, excecao.Message));
        if (excecao.InnerException != null)
          retorno.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Erro, excecao.InnerException.Message));
      }

      return retorno;
    }
    #endregion


    /// <summary>
    /// Same flow as TransmiteArquivo, but built on the newer Apisul proxy types; it is chosen when
    /// the configuration flag for the resolution is active.
    /// </summary>
    public RetornoWSAdministradora TransmiteArquivoResolucao5867(DrateVio.Virtual.Types.PEF.Apisul.Enums.Servico pOperacao, string pArquivo)
    {

      // Variáveis locais para controle
      ApisulNovo.Autenticacao autenticacao = new ApisulNovo.Autenticacao();
      // Its message list becomes MensagemCompleta for the caller.
      RetornoWSAdministradora retorno = new RetornoWSAdministradora(Adiministradora.Apisul);

      #region --> Realiza chamada do Web Service
      // The URL is resolved exactly as in TransmiteArquivo, from the emission environment and the
      // sending operation.
      String urlWebServices = BLL.PEF.ContratoFrete.PegaUrlWebService(this.conexao, Adiministradora.Apisul, this.configuracao.AmbienteEmissao, Operacao.Envio);

      BasicHttpBinding wsBinding = new BasicHttpBinding();
      wsBinding.HostNameComparisonMode = System.ServiceModel.HostNameComparisonMode.StrongWildcard;
      wsBinding.UseDefaultWebProxy = true;
      wsBinding.TransferMode = System.ServiceModel.TransferMode.Buffered;
      wsBinding.TextEncoding = System.Text.Encoding.UTF8;
      wsBinding.MessageEncoding = WSMessageEncoding.Text;

      // Identificação da URL do Web Service
      var endpoint = new EndpointAddress(new Uri(urlWebServices));
      // Instância do Serviço
      ApisulNovo.IntegracaoSoapClient ws = new ApisulNovo.IntegracaoSoapClient();
      // The generated client's default address is replaced by the resolved URL.
      ws.Endpoint.Address = new System.ServiceModel.EndpointAddress(urlWebServices);

      // Seta Credenciais
      autenticacao.Usuario = configuracao.Login.Usuario;
      // Credentials are attached to each request in the same way as in the older variant.
      autenticacao.Senha = configuracao.Login.Senha;


      try
      {
        switch (pOperacao)
        {
          #region TipoProcessamento.DeclararOperacao

          case DrateVio.Virtual.Types.PEF.Apisul.Enums.Servico.DeclararOperacaoTransporte:
            var dOT = new ApisulNovo.DeclararOperacaoTransporteRequest();
            dOT.Autenticacao = autenticacao;
            // Only the inner declaration payload comes from the file; the request wrapper adds the
            // credentials.
            dOT.declararCiot = Serializacao.DeSerialize<ApisulNovo.DeclararOperacaoTransporteIntegrada>(pArquivo);

            // Salva o arquivo Envio e Retorno no Banco de Dados
            retorno.ArquivoEnvio = Serializacao.Serialize(dOT);

            // Called through the service interface to send the request message type.
            ApisulNovo.DeclararOperacaoTransporteRetorno dOTRetorno = ((ApisulNovo.IntegracaoSoap)ws).DeclararOperacaoTransporte(dOT).DeclararOperacaoTransporteResult;

            // Serialized before checking success, so failed replies are also stored.
            retorno.ArquivoRetorno = Serializacao.Serialize(dOTRetorno);

            if (dOTRetorno.Sucesso)
            {
              retorno.NumeroCIOT = dOTRetorno.NumeroCiot;
              retorno.IdViagemAdministradora = dOTRetorno.IdentificacaoViagem.ToString();
              retorno.AvisoTransportador = dOTRetorno.AvisoTransportador;
              retorno.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Sucesso, "Declaração de Operação de Transporte realizada com Sucesso."));
            }
            else
            {
              // The CIOT number is kept even on failure.
              retorno.NumeroCIOT = dOTRetorno.NumeroCiot;
              // Por enquanto não consideramos o erro de quando o campo não foi preenchido
              // Na melhoria dos exemplos para geração do arquivo para a certificação APISUL, pode ser alterada esta validação
              // visto que no cenário atual, ele entraria na condição de ERRO
              if (dOTRetorno.IdentificacaoViagem > 0)
                retorno.IdViagemAdministradora = dOTRetorno.IdentificacaoViagem.ToString();
              if (dOTRetorno.Excecao != null)
                retorno.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Erro, dOTRetorno.Excecao.Codigo, dOTRetorno.Excecao.Mensagem));
            }
            break;
          #endregion

          #region TipoProcessamento.EncerrarOperacao

          case DrateVio.Virtual.Types.PEF.Apisul.Enums.Servico.EncerrarOperacaoTransporte:
            // The close payload comes whole from the file and is combined with the credentials in
            // the request constructor.
            var eOT = Serializacao.DeSerialize<ApisulNovo.EncerrarOperacaoTransporte>(pArquivo);
            var eOTRequest = new ApisulNovo.EncerrarOperacaoTransporteRequest(autenticacao, eOT);

            // Salva o arquivo Envio e Retorno no Banco de Dados
            retorno.ArquivoEnvio = Serializacao.Serialize(eOTRequest);


            var eOTRetorno = ((ApisulNovo.IntegracaoSoap)ws).EncerrarOperacaoTransporte(eOTRequest).EncerrarOperacaoTransporteResult;


            retorno.ArquivoRetorno = Serializacao.Serialize(eOTRetorno);

            if (eOTRetorno.Sucesso)
            {
              retorno.NumeroCIOT = eOTRetorno.NumeroCiot;
              // The closing protocol is captured only when Sucesso is true.
              retorno.NumeroProtocoloEncerramento = eOTRetorno.ProtocoloEncerramento;
              retorno.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Sucesso, "Encerramento de Operação de Transporte realizada com Sucesso."));
            }
            else
            {
              if (eOTRetorno.Excecao != null)
                retorno.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Erro, eOTRetorno.Excecao.Codigo, eOTRetorno.Excecao.Mensagem));
            }
            break;
          #endregion

          #region TipoProcessamento.RetificarOperacao

          case DrateVio.Virtual.Types.PEF.Apisul.Enums.Servico.RetificarOperacaoTransporte:
            // Rectify deserializes into the newer proxy's payload type.
            var rOT = Serializacao.DeSerialize<ApisulNovo.RetificarOperacaoTransporte>(pArquivo);
            var rOTRequest = new ApisulNovo.RetificarOperacaoTransporteRequest(autenticacao, rOT);

            // Salva o arquivo Envio e Retorno no Banco de Dados
            retorno.ArquivoEnvio = Serializacao.Serialize(rOTRequest);

            var rOTRetorno = ((ApisulNovo.IntegracaoSoap)ws).RetificarOperacaoTransporte(rOTRequest).RetificarOperacaoTransporteResult;

            retorno.ArquivoRetorno = Serializacao.Serialize(rOTRetorno);

            if (rOTRetorno.Sucesso)
            {
              // No protocol is set for a successful rectify.
              retorno.NumeroCIOT = rOTRetorno.NumeroCiot;
              retorno.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Sucesso, "Retificação de Operação de Transporte realizada com Sucesso."));
            }
            else
            {
              if (rOTRetorno.Excecao != null)
                retorno.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Erro, rOTRetorno.Excecao.Codigo, rOTRetorno.Excecao.Mensagem));
            }
            break;
          #endregion

          #region TipoProcessamento.CancelarOperacao

          case DrateVio.Virtual.Types.PEF.Apisul.Enums.Servico.CancelarOperacaoTransporte:
            // The cancel payload carries the justification generated from the arguments.
            var cOT = Serializacao.DeSerialize<ApisulNovo.CancelarOperacaoTransporte>(pArquivo);
            var cOTRequest = new ApisulNovo.CancelarOperacaoTransporteRequest(autenticacao, cOT);

            // Salva o arquivo Envio e Retorno no Banco de Dados
            retorno.ArquivoEnvio = Serializacao.Serialize(cOTRequest);

            var cOTRetorno = ((ApisulNovo.IntegracaoSoap)ws).CancelarOperacaoTransporte(cOTRequest).CancelarOperacaoTransporteResult;

            retorno.ArquivoRetorno = Serializacao.Serialize(cOTRetorno);

            if (cOTRetorno.Sucesso)
            {
              retorno.NumeroCIOT = cOTRetorno.NumeroCiot;
              // The cancellation protocol is returned to the caller as NumeroProtocolo.
              retorno.NumeroProtocoloCancelamento = cOTRetorno.ProtocoloCancelamento;
              retorno.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Sucesso, "Cancelamento de Operação de Transporte realizada com Sucesso."));
            }
            else
            {
              if (cOTRetorno.Excecao != null)
                retorno.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Erro, cOTRetorno.Excecao.Codigo, cOTRetorno.Excecao.Mensagem));
            }
            break;
          #endregion

          #region TipoProcessamento.ConsultarCIOT
          case DrateVio.Virtual.Types.PEF.Apisul.Enums.Servico.ConsultarCIOT:
            // The file deserializes into the complete request; credentials are set afterwards.
            var cCIOT = Serializacao.DeSerialize<ApisulNovo.ConsultarCiotRequest>(pArquivo);
            cCIOT.Autenticacao = autenticacao;

            // Salva o arquivo Envio e Retorno no Banco de Dados
            retorno.ArquivoEnvio = Serializacao.Serialize(cCIOT);


            var cCIOTRetorno = ((ApisulNovo.IntegracaoSoap)ws).ConsultarCiot(cCIOT).ConsultarCiotResult;

            retorno.ArquivoRetorno = Serializacao.Serialize(cCIOTRetorno);

            // The trip is read with no success check; a missing trip leads to the catch and an
            // error message.
            retorno.NumeroCIOT = cCIOTRetorno.Viagem.NumeroCiot;
            retorno.NumeroProtocolo = cCIOTRetorno.Viagem.ProtocoloAutorizacao;
            retorno.NumeroProtocoloCancelamento = cCIOTRetorno.Viagem.ProtocoloCancelamento;
            retorno.NumeroProtocoloEncerramento = cCIOTRetorno.Viagem.ProtocoloEncerramento;
            retorno.IdViagemAdministradora = cCIOTRetorno.Viagem.Id.ToString();
            retorno.StatusViagemConsultada = cCIOTRetorno.Viagem.Status.ToString();
            // A trip id of "0" produces a not-found error message.
            if (string.IsNullOrEmpty(retorno.IdViagemAdministradora) || retorno.IdViagemAdministradora == "0")
            {
              retorno.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Erro, "CIOT não encontrado no sistema da Administradora."));
            }
            else
            {
              retorno.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Sucesso, "Consulta de CIOT realizada com Sucesso."));
            }
            break;
          #endregion
          #region TipoProcessamento.ConsultarPagamento
          case DrateVio.Virtual.Types.PEF.Apisul.Enums.Servico.ConsultarPagamento:
            var cParcela = Serializacao.DeSerialize<ApisulNovo.ConsultarPagamentoWs>(pArquivo);
            var cParcelaRequest = new ApisulNovo.ConsultarPagamentoRequest(autenticacao, cParcela);

            // Salva o arquivo Envio e Retorno no Banco de Dados
            retorno.ArquivoEnvio = Serializacao.Serialize(cParcelaRequest);


            var cParcelaRetorno = ((ApisulNovo.IntegracaoSoap)ws).ConsultarPagamento(cParcelaRequest).ConsultarPagamentoResult;


            retorno.ArquivoRetorno = Serializacao.Serialize(cParcelaRetorno);

            // An empty array means the payment was not found; otherwise only the first entry is
            // read.
            if (cParcelaRetorno.Length == 0)
            {
              retorno.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Erro, "Pagamento não localizado no sistema Apisul."));
            }
            else
            {
              retorno.IdParcela = cParcelaRetorno[0].IdPagamento;
              // The payment status is kept as the enum name for translation by the caller.
              retorno.StatusParcelaConsultada = cParcelaRetorno[0].StatusPagamento.ToString();
              retorno.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Sucesso, "Consulta de Pagamento realizada com Sucesso."));
            }
            break;
          #endregion

          default:
            // Caught below and returned as an error message, like any other exception.
            throw new NotImplementedException(String.Format("O método \"{0}\" não está homologado.", pOperacao.ToString()));

        }

      }
      catch (Exception excecao)
      {
        // Message and inner message are added as separate error entries.
        retorno.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Erro, excecao.Message));
        if (excecao.InnerException != null)
          retorno.Mensagens.Add(new MensagemRetorno(TipoMensagemRetorno.Erro, excecao.InnerException.Message));
      }

      return retorno;
    }
    #endregion
    #region SaveXml
    /// <summary>
    /// Gravar arquivo XML em modo de diretório.
    /// </summary>
    /// <param name="pMetodo">Método do Web Service do Apisul.</param>
    /// <param name="pComplementoNome">Complementa o nome do arquivo.</param>
    /// <param name="pXmlEnvio">XML de envio para o WebService</param>
    /// <param name="pXmlRetorno">XML de retorno do WebService</param>
    private void SaveXml(DrateVio.Virtual.Types.PEF.Apisul.Enums.Servico pMetodo, string pComplementoNome, XmlDocument pXmlEnvio, XmlDocument pXmlRetorno)
    {
      // The folder is built from the service name, the partner name and the operation name; the
      // file name is completed with the PEF sequence, for example operation
      // DeclararOperacaoTransporte and complement "123".
      FileSystemHelper fsh = new FileSystemHelper();
      fsh.DirectoryStyle = DirectoryStyle.Default;
      // The enum name "PEF" becomes the service part of the path.
      fsh.ServiceName = DrateVio.Virtual.Services.Shared.Enums.TipoIntegracao.PEF.ToString();
      fsh.PartnerName = "APISUL";
      fsh.PartnerServiceName = pMetodo.ToString();
      fsh.SaveXml(pComplementoNome, pXmlEnvio, pXmlRetorno);
      // Dispose runs only when SaveXml returns normally.
      fsh.Dispose();
    }
    #endregion
    #region EncerrarOperacaoTransporte
    /// <summary>
    /// Encerramento do PEF à pedido do Cliente.
    /// </summary>
    /// <param name="pGrupo">Contrato de Frato do PEF - Grupo</param>
    /// <param name="pEmpresa">Contrato de Frato do PEF - Empresa</param>
    /// <param name="pSequenciaPEF">Contrato de Frato do PEF - Sequencia</param>
    /// <returns></returns>
    public RetornoWSDrateVio EncerrarOperacaoTransporte(int pGrupo, int pEmpresa, long pSequenciaPEF) {
      // The same container is used for the service call and for recording the reply.
      ArgumentContainter arguments = new ArgumentContainter(pGrupo, pEmpresa, pSequenciaPEF);
      RetornoWSDrateVio retorno = new RetornoWSDrateVio(arguments);
      try {

        // Verifica se PEF existe no Banco de Dados
        if (!PagamentoEletronicoFrete.Exists(this.conexao, pGrupo, pEmpresa, pSequenciaPEF))
          throw new Exception("Pagamento Eletrônico de Frete de Sequência " + pSequenciaPEF + " não encontrado.");

        // Envia o arquivo ao Web Service e processa o retorno
        RetornoWSAdministradora retornoAdministradora = this.ExecutarServicoAdministradora(arguments, TipoProcessamento.EncerrarOperacaoTransporte, DrateVio.Virtual.Types.PEF.Apisul.Enums.Servico.EncerrarOperacaoTransporte);
        // Records the close reply; the final flag is false here, unlike declare, rectify and
        // cancel.
        BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(this.conexao, arguments, TipoProcessamento.EncerrarOperacaoTransporte, retornoAdministradora, false);

        // Preenche o retorno da Operação
        retorno.MensagemCompleta = retornoAdministradora.MensagemCompleta;
        retorno.NumeroCIOT = retornoAdministradora.NumeroCIOT;
        // Encerrada is set whenever no exception occurred, without reading a status from the
        // reply.
        retorno.CodigoSituacaoDrateVio = (int) SituacaoDrateVioFretePagamento.Encerrada;
        retorno.SituacaoEnvio = SituacaoEnvio.OK;
        // NumeroProtocolo carries the closing protocol for this operation.
        retorno.NumeroProtocolo = retornoAdministradora.NumeroProtocoloEncerramento;
      } catch (Exception ex) {
        retorno.SituacaoEnvio = SituacaoEnvio.ERRO;
        // A failed close marks the internal status as Erro; SincronizarContratoFrete reads
        // SituacaoEnvio from this reply to decide whether to run again.
        retorno.CodigoSituacaoDrateVio = (int) SituacaoDrateVioFretePagamento.Erro;
        retorno.MensagemCompleta = string.Format("{0}\t{1}", ex.Message, ex.InnerException);
      }
      return retorno;
    }
    #endregion
    #region RetificarOperacaoTransporte
    /// <summary>
    /// Operação que possibilita a Retificação de dados já informados ao sistema da administradora.
    /// </summary>
    /// <param name="pGrupo">Contrato de Frato do PEF - Grupo</param>
    /// <param name="pEmpresa">Contrato de Frato do PEF - Empresa</param>
    /// <param name="pSequenciaPEF">Contrato de Frato do PEF - Sequencia</param>
    /// <returns></returns>
    public RetornoWSDrateVio RetificarOperacaoTransporte(int pGrupo, int pEmpresa, long pSequenciaPEF) {
      // The container holds only the PEF keys, with no justification.
      ArgumentContainter arguments = new ArgumentContainter(pGrupo, pEmpresa, pSequenciaPEF);
      RetornoWSDrateVio retorno = new RetornoWSDrateVio(arguments);
      try {

        // Verifica se PEF existe no Banco de Dados
        if (!PagamentoEletronicoFrete.Exists(this.conexao, pGrupo, pEmpresa, pSequenciaPEF))
          throw new Exception("Pagamento Eletrônico de Frete de Sequência " + pSequenciaPEF + " não encontrado.");

        // Envia o arquivo ao Web Service e processa o retorno
        RetornoWSAdministradora retornoAdministradora = this.ExecutarServicoAdministradora(arguments, TipoProcessamento.RetificarOperacao, DrateVio.Virtual.Types.PEF.Apisul.Enums.Servico.RetificarOperacaoTransporte);
        // Records the rectify reply in the database before the contract is re-synchronised.
        BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(this.conexao, arguments, TipoProcessamento.RetificarOperacao, retornoAdministradora, true);

        // Replaces the reply with the result of SincronizarContratoFrete, which re-queries the
        // CIOT, updates the PEF record and may close the operation; SituacaoEnvio and the internal
        // status come from that result, even when it reports ERRO.
        retorno = this.SincronizarContratoFrete(pGrupo, pEmpresa, pSequenciaPEF);

        // Preenche o retorno da Operação
        retorno.MensagemCompleta = retornoAdministradora.MensagemCompleta;
        // The rectify branch of the transmit methods does not set NumeroProtocolo, so this
        // overwrites the authorization protocol that the CIOT query supplied with whatever the
        // reply object holds.
        retorno.NumeroProtocolo = retornoAdministradora.NumeroProtocolo;
      } catch (Exception ex) {
        retorno.SituacaoEnvio = SituacaoEnvio.ERRO;
        retorno.CodigoSituacaoDrateVio = (int) SituacaoDrateVioFretePagamento.Erro;
        // An exception from any step, including the synchronisation, marks the reply as Erro.
        retorno.MensagemCompleta = string.Format("{0}\t{1}", ex.Message, ex.InnerException);
      }
      return retorno;
    }
    #endregion
    #region DeclararOperacaoTransporte
    /// <summary>
    /// Declaração do PEF à Administradora.
    /// </summary>
    /// <param name="pGrupo">Contrato de Frato do PEF - Grupo</param>
    /// <param name="pEmpresa">Contrato de Frato do PEF - Empresa</param>
    /// <param name="pSequenciaPEF">Contrato de Frato do PEF - Sequencia</param>
    /// <returns></returns>
    public RetornoWSDrateVio DeclararOperacaoTransporte(int pGrupo, int pEmpresa, long pSequenciaPEF)
    {

      // Declare does its own file generation and transmission instead of calling
      // ExecutarServicoAdministradora, so it does not store the rejected file, does not write to
      // the PEF file table and does not run the reply validation step.
      string _inconsistencias = null;
      ArgumentContainter arguments = new ArgumentContainter(pGrupo, pEmpresa, pSequenciaPEF);
      RetornoWSDrateVio retorno = new RetornoWSDrateVio(arguments);
      try
      {

        // Verifica se PEF existe no Banco de Dados
        if (!PagamentoEletronicoFrete.Exists(this.conexao, pGrupo, pEmpresa, pSequenciaPEF))
          throw new Exception("Pagamento Eletrônico de Frete de Sequência " + pSequenciaPEF + " não encontrado.");

        // Carrega Configuração de Integração
        this.CarregarConfiguracao(pGrupo, pEmpresa, pSequenciaPEF);

        // Gera arquivo para Envio ao WebService
        string fileSend;
        // The file is generated for an assisted trip with the configured client ID.
        LoteExportacaoEdi _loteLog = DrateVio.Virtual.BLL.PEF.Apisul.Apisul.GeraArquivo_DeclararOperacaoViagem(this.conexao, out fileSend, pGrupo, pEmpresa,
          pSequenciaPEF, DrateVio.Virtual.Types.PEF.Apisul.Enums.TipoViagem.Assistida, this.configuracao.Login.ID, this.configuracao.IxlaNor);

        // Inconsistências no Processamento do Lote
        if (_loteLog.ChildLog.Count > 0)
        {
          _inconsistencias = DrateVio.Virtual.BLL.LoteExportacaoEdi.GeraMsgLote(_loteLog);
        }

        // O arquivo contem inconsistência. Retorna para o usuário.
        if (!string.IsNullOrEmpty(_inconsistencias))
        {
          // The rejected file is not saved before this exception, unlike in
          // ExecutarServicoAdministradora.
          throw new Exception(_inconsistencias);
        }

        // Tratamento da Resolução 5867 - 2019
        RetornoWSAdministradora rwsAdministradora = null;

            // The configuration flag decides which proxy the declaration goes through.
            if (configuracao.AtivarResolucao58672019) { 

            rwsAdministradora = this.TransmiteArquivoResolucao5867(DrateVio.Virtual.Types.PEF.Apisul.Enums.Servico.DeclararOperacaoTransporte, fileSend);
            
            }else{

            rwsAdministradora = this.TransmiteArquivo(DrateVio.Virtual.Types.PEF.Apisul.Enums.Servico.DeclararOperacaoTransporte, fileSend);
             
            }

        // Salva Arquivo Processado
        this.SaveXml(DrateVio.Virtual.Types.PEF.Apisul.Enums.Servico.DeclararOperacaoTransporte, pSequenciaPEF.ToString(), (XmlDocument)rwsAdministradora.ArquivoEnvio, (XmlDocument)rwsAdministradora.ArquivoRetorno);

        // Processa o retorno da Administradora
        BLL.PEF.ContratoFrete.ProcessarRetornoAdministradora(this.conexao, arguments, TipoProcessamento.DeclararOperacao, rwsAdministradora, true);

        // Preenche o retorno da Operação
        retorno.MensagemCompleta = rwsAdministradora.MensagemCompleta;
        // CIOT number and trip id come from the declaration reply and are returned to the caller.
        retorno.NumeroCIOT = rwsAdministradora.NumeroCIOT;
        retorno.IdViagemAdministradora = rwsAdministradora.IdViagemAdministradora;
        // Aberta is set whenever no exception occurred.
        retorno.CodigoSituacaoDrateVio = (int) SituacaoDrateVioFretePagamento.Aberta;
        retorno.SituacaoEnvio = SituacaoEnvio.OK;
        // The declare branch of the transmit methods does not set NumeroProtocolo, so this is
        // whatever the reply object holds.
        retorno.NumeroProtocolo = rwsAdministradora.NumeroProtocolo;
      }
      catch (RetornoAdmistradoraException ex)
      {
        // This exception type is caught first and its message is returned without the inner
        // exception text that the general handler appends.
        retorno.SituacaoEnvio = SituacaoEnvio.ERRO;
        retorno.CodigoSituacaoDrateVio = (int) SituacaoDrateVioFretePagamento.Erro;
        retorno.MensagemCompleta = ex.Message;
      }
      catch (Exception ex)
      {
        retorno.SituacaoEnvio = SituacaoEnvio.ERRO;
        retorno.CodigoSituacaoDrateVio = (int) SituacaoDrateVioFretePagamento.Erro;
        retorno.MensagemCompleta = string.Format("{0}\t{1}", ex.Message, ex.InnerException);
      }
      return retorno;
    }
    #endregion
    #region SincronizarContratoFrete
    /// <summary>
    /// Brings the PEF record in line with the administrator. It queries the CIOT, writes the
    /// returned status, CIOT, trip id and protocols, and, unless the contract is already closed,
    /// checks whether every instalment is paid. When all are paid it closes the operation and runs
    /// itself again to record the closed state.
    /// </summary>
    public RetornoWSDrateVio SincronizarContratoFrete(int pGrupo, int pEmpresa, long pSequenciaPEF)
    {
      // Replaced at once by the CIOT query result; the catch below fills the PEF keys again in
      // case that object lacks them.
      RetornoWSDrateVio retorno = new RetornoWSDrateVio(new ArgumentContainter(pGrupo, pEmpresa, pSequenciaPEF));
      try
      {
        retorno = this.ConsultarCIOT(pGrupo, pEmpresa, pSequenciaPEF);
        // Nothing is written when the CIOT query failed; the query's error reply is returned
        // unchanged.
        if (retorno.SituacaoEnvio == SituacaoEnvio.OK)
        {

          PagamentoEletronicoFrete __pagamentoEletronicoFrete = new PagamentoEletronicoFrete(this.conexao);
          // Built only from the query reply, so any of these fields missing from that reply are
          // written as their empty values.
          DrateVio.Virtual.Types.PagamentoEletronicoFrete __pefRegistro = new DrateVio.Virtual.Types.PagamentoEletronicoFrete
          {
            Grupo = pGrupo,
            Empresa = pEmpresa,
            Sequencia = pSequenciaPEF,
            SituacaoAdministradora = retorno.CodigoSituacaoAdministradora,
            SituacaoInterno = retorno.CodigoSituacaoDrateVio,
            NumeroCIOT = retorno.NumeroCIOT,
            IDViagemAdministradora = retorno.IdViagemAdministradora,
            NumeroProtocoloAbertura = retorno.NumeroProtocolo,
            NumeroProtocoloEncerramento = retorno.NumeroEncerramento,
            NumeroProtocoloCancelamento = retorno.NumeroCancelamento

          };
          __pagamentoEletronicoFrete.Update(__pefRegistro);
          retorno.SituacaoEnvio = SituacaoEnvio.OK;

          if (retorno.CodigoSituacaoDrateVio != (int)SituacaoDrateVioFretePagamento.Encerrada)
          {
            // The Integracao column is added and the record re-read so that the integration flag
            // is available for the check below.
            __pagamentoEletronicoFrete.AddColumn(DrateVio.Virtual.Types.Enums.Columns.PagamentoEletronicoFrete.Integracao);
            __pefRegistro = __pagamentoEletronicoFrete.Select(pGrupo, pEmpresa, pSequenciaPEF);

            // Starts false, so with Integracao 1 and no instalments the loop never runs and the
            // operation is not closed.
            bool itensChecados = false;
            var parcelas = ContaAPagar.CarregarParcelasDoPEF(this.conexao, pGrupo, pEmpresa, pSequenciaPEF);
            // With Integracao 1 each instalment is queried at the administrator; any other value
            // relies on the local paid check.
            if (__pefRegistro.Integracao == 1)
            {
              foreach (var item in parcelas)
              {
                // Stops at the first instalment not reported as Pago; for example, with three
                // instalments and the second unpaid, the loop breaks with false and nothing is
                // closed.
                itensChecados = Convert.ToBoolean(this.ConsultarPagamento(item.Grupo, item.Empresa, item.Filial, item.Unidade, item.Sequencia).CodigoSituacaoDrateVio == (int)SituacaoDrateVioPagamento.Pago);
                // Todos os itens não foram pagos
                if (!itensChecados)
                  break;
              }
            }
            else
            {
              // Local check of whether the PEF is paid, with no call to the administrator.
              itensChecados = ContaAPagar.PefPago(this.conexao, pGrupo, pEmpresa, pSequenciaPEF);
            }
            if (itensChecados)
            {
              // After a successful close the method runs again, and its new CIOT query sees the
              // closed status and stops at the Encerrada check. The reply of that second run is
              // discarded; this call returns the pre-close data.
              RetornoWSDrateVio retEncerrar = this.EncerrarOperacaoTransporte(pGrupo, pEmpresa, pSequenciaPEF);
              if (retEncerrar.SituacaoEnvio == SituacaoEnvio.OK)
                this.SincronizarContratoFrete(pGrupo, pEmpresa, pSequenciaPEF);
              else
              {
                // A failed close is reported through this reply together with the close message.
                retorno.SituacaoEnvio = SituacaoEnvio.ERRO;
                retorno.MensagemCompleta = retEncerrar.MensagemCompleta;
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        // The PEF keys are set again so the error reply identifies the contract even after the
        // reply object was replaced.
        retorno.GrupoPEF = pGrupo;
        retorno.EmpresaPEF = pEmpresa;
        retorno.SequenciaPEF = pSequenciaPEF;
        retorno.SituacaoEnvio = SituacaoEnvio.ERRO;
        retorno.MensagemCompleta = ex.Message;
        return retorno;
      }
      return retorno;
    }
    #endregion
    #region SincronizarSituacaoParcela
    /// <summary>
    /// Operação que recupera a situação do crédito de pagamento eletrônico.
    /// </summary>
    /// <param name="pGrupo">Parcela do PEF - Grupo</param>
    /// <param name="pEmpresa">Parcela do PEF - Empresa</param>
    /// <param name="pFilial">Parcela do PEF - Filial</param>
    /// <param name="pUnidade">Parcela do PEF - Unidade</param>
    /// <param name="pSequencia">Parcela do PEF - Sequencia</param>
    /// <returns></returns>
    public RetornoWSDrateVio SincronizarSituacaoParcela(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia) {
      // The parcel keys are set first so that an exception while looking up the PEF still returns
      // an error that names the parcel.
      RetornoWSDrateVio retorno = new RetornoWSDrateVio(true);
      retorno.GrupoParcela = pGrupo;
      retorno.EmpresaParcela = pEmpresa;
      retorno.FilialParcela = pFilial;
      retorno.UnidadeParcela = pUnidade;
      retorno.SequenciaParcela = pSequencia;
      try {
        retorno.GrupoPEF = pGrupo;
        retorno.EmpresaPEF = pEmpresa;
        // These preset PEF values are discarded on the next line, where the reply is replaced;
        // they reach the caller only when the lookup throws.
        retorno.SequenciaPEF = ContaAPagar.ObterSequenciaPEF(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
        // The payment query catches its own failures, so this line returns a reply object rather
        // than throwing.
        retorno = this.ConsultarPagamento(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
        // The internal status is applied to the instalment only when it is zero or greater. On a
        // failed query the code keeps whatever value RetornoWSDrateVio starts with.
        if (retorno.CodigoSituacaoDrateVio >= 0) {
          // Writes both the internal code and the administrator's raw status to the instalment.
          BLL.PEF.Parcela.AtualizaSituacao(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pSequencia, Adiministradora.Apisul, retorno.CodigoSituacaoDrateVio, retorno.CodigoSituacaoAdministradora, null);
          // OK is set only when the status was applied; otherwise the query's own SituacaoEnvio
          // stands.
          retorno.SituacaoEnvio = SituacaoEnvio.OK;
        }
      }
      catch (Exception ex)
      {
        retorno.SituacaoEnvio = SituacaoEnvio.ERRO;
        // Only the message is returned here, without the inner exception text.
        retorno.MensagemCompleta = ex.Message;
        return retorno;
      }
      return retorno;
    }
    #endregion

    #region SincronizarPagamento
    /// <summary>
    /// Operação que recupera a situação do crédito de pagamento eletrônico, para sincronizar Bancario
    /// </summary>
    /// <param name="pGrupo">Parcela do PEF - Grupo</param>
    /// <param name="pEmpresa">Parcela do PEF - Empresa</param>
    /// <param name="pFilial">Parcela do PEF - Filial</param>
    /// <param name="pUnidade">Parcela do PEF - Unidade</param>
    /// <param name="pSequencia">Parcela do PEF - Sequencia</param>
    /// <returns></returns>
    public RetornoWSDrateVio SincronizarPagamento(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia)
    {
      // Used for bank synchronisation: a paid instalment is recorded and its contract
      // re-synchronised; any other result un-marks the instalment so it does not block
      // synchronisation.
      RetornoWSDrateVio retorno = new RetornoWSDrateVio(true);
      retorno.GrupoParcela = pGrupo;
      retorno.EmpresaParcela = pEmpresa;
      retorno.FilialParcela = pFilial;
      retorno.UnidadeParcela = pUnidade;
      retorno.SequenciaParcela = pSequencia;
      try
      {
        retorno.GrupoPEF = pGrupo;
        retorno.EmpresaPEF = pEmpresa;
        // Lost when the reply is replaced on the next line; it survives only when this lookup
        // throws.
        retorno.SequenciaPEF = ContaAPagar.ObterSequenciaPEF(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
        retorno = this.ConsultarPagamento(pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
        // Only the Pago code triggers the update; every other code goes to Desmarcar.
        if (retorno.CodigoSituacaoDrateVio == (int)SituacaoDrateVioPagamento.Pago) // operação realizada
        {
          // Records the paid status and the administrator's raw status on the instalment.
          BLL.PEF.Parcela.AtualizaSituacao(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pSequencia, Adiministradora.Apisul, retorno.CodigoSituacaoDrateVio, retorno.CodigoSituacaoAdministradora, null);
          retorno.SituacaoEnvio = SituacaoEnvio.OK;
          // Uses the PEF sequence held by the reply after the query replaced it; the
          // synchronisation result is discarded, so its errors do not change this reply.
          this.SincronizarContratoFrete(pGrupo, pEmpresa, retorno.SequenciaPEF);
        }else
        {
          // The instalment is un-marked without recording the status the query returned.
          BLL.PEF.Parcela.Desmarcar(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
        }
      }
      catch (Exception ex)
      {
        // Desmarca a Parcela para que não impeça a sincronização
        BLL.PEF.Parcela.Desmarcar(this.conexao, pGrupo, pEmpresa, pFilial, pUnidade, pSequencia);
        // Não faz nada, sincronização continua.
        retorno.SituacaoEnvio = SituacaoEnvio.ERRO;
        // The reply keeps only the exception message, and the instalment has already been
        // un-marked above.
        retorno.MensagemCompleta = ex.Message;
        return retorno;
      }
      return retorno;
    }
    #endregion
    #endregion
  }
}
