/*
 * Registers drivers and carriers with the SemParar Empresas web service and builds the vehicle
 * registration request. ManterMotorista and ManterTransportador follow the same path: load the
 * freight payment (PEF) data if it was not passed in, authenticate, build the request, and call
 * the Rodocred client through the configured proxy over TLS 1.2. The response is then turned into
 * a RetornoWSAdministradora holding one message, and the request and response are archived. The
 * first message's type decides Aceito or Recusado. The Dados* and Transportador* helpers map a
 * Cadastro registration onto the service's carrier types, reading extra rows through the shared
 * pelvivioConnection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using DrateVio.Virtual.OpenAccess;

using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.Util.Structs;

using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;

using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.PEF;

using WsSP2 = DrateVio.Virtual.Services.WS.PEF.SemPararEmpresas2;


namespace DrateVio.Virtual.Services.PEF.Administradoras
{
  public partial class SemPararEmpresasVersao2 : BaseObject
  {
    #region Manter Motorista
    /// <summary>
    /// Returns Aceito only when the processed response's message is Sucesso; any exception inside
    /// the try turns into Recusado with code 1 and the exception text. The PEF reload runs before
    /// the try, so a failure while loading it reaches the caller.
    /// </summary>
    public RetornoWSDrateVio ManterMotorista(long pSequenciaPEF, Types.PEF.PEF pPef = null)
    {
      if (pPef == null)
      {
        pPef = Virtual.BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, (int)TipoProcessamento.EnvioAdministradora);
      }

      // The collector is created before any call so that both the success path and the catch block
      // fill the same object, keyed by the loaded PEF's grupo, empresa and sequence.
      RetornoWSDrateVio retColetor = new RetornoWSDrateVio(true)
      {
        GrupoPEF = pPef.Grupo,
        EmpresaPEF = pPef.Empresa,
        SequenciaPEF = pPef.SequenciaPEF
      };

      try
      {
        // A refused authentication is returned as it is, so the caller gets that object instead of
        // retColetor and no request is sent.
        RetornoWSDrateVio ret = AutenticarCliente(pSequenciaPEF, (int)pPef.Administradora);

        if (ret.SituacaoEnvio == SituacaoEnvio.Recusado)
        {
          return ret;
        }

        WsSP2.ManterMotoristaRequest pEnvio = GerarXMLManterMotorista(pPef);

        WsSP2.ManterMotoristaResponse pRetorno;

        using (WsSP2.Rodocred rod = new WsSP2.Rodocred())
        {
          rod.Proxy = Network.CreateWebProxy(proxy);
          rod.Url = Configuracao.UrlWebService;

          // This setting is process-wide on ServicePointManager, so it also applies to every other
          // connection the process opens after this point.
          System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

          pRetorno = rod.ManterMotorista(pEnvio);
        }

        // Processing serializes both the request and the response, so the archive below has
        // something to store whenever the call returned.
        RetornoWSAdministradora retAdministradora = ProcessarRetornoManterMotorista(pEnvio, pRetorno);
        // Errors while archiving are swallowed so that a storage failure cannot change the outcome
        // of a call that already reached the service.
        try
        {
          if (retAdministradora.ArquivoRetorno != null)
            PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, pPef.Grupo, pPef.Empresa, pPef.SequenciaPEF, retAdministradora.AdministradoraPEF, TipoProcessamento.EnvioMotorista, pPef.Motorista.Codigo, retAdministradora.ArquivoEnvio, retAdministradora.ArquivoRetorno, true);
        }
        catch
        {

        }

        SaveXml("ManterMotorista", pSequenciaPEF.ToString(), (System.Xml.XmlDocument)retAdministradora.ArquivoEnvio, (System.Xml.XmlDocument)retAdministradora.ArquivoRetorno);

        // ProcessarRetornoManterMotorista always adds exactly one message, so the first entry is
        // the only one and decides the status.
        if (retAdministradora.Mensagens.FirstOrDefault().Tipo == TipoMensagemRetorno.Sucesso)
        {
          retColetor.SituacaoEnvio = SituacaoEnvio.Aceito;
        }
        else
        {
          retColetor.SituacaoEnvio = SituacaoEnvio.Recusado;
        }

        // Descriptions are joined without a separator; with the single message this is just its
        // description, which stays null when the service sent no exception data.
        retAdministradora.Mensagens.ForEach(x =>
          {
            retColetor.MensagemCompleta += x.Descricao;
          });
      }
      catch (Exception e)
      {
        retColetor.SituacaoEnvio = SituacaoEnvio.Recusado;
        retColetor.CodigoSituacaoDrateVio = 1;
        retColetor.MensagemCompleta = e.Message;

        Console.WriteLine("Situacao Dratevio:");
        Console.WriteLine(retColetor.MensagemCompleta);

        // The error text is stored with a "DRATEVIO: " prefix under EnvioMotorista using the class
        // fields grupo and empresa; a failure here is ignored so the log lines below still run.
        try
        {
          PagamentoEletronicoFrete_Retorno.Gravar(pelvivioConnection, grupo, empresa, pSequenciaPEF, TipoProcessamento.EnvioMotorista, "DRATEVIO: " + retColetor.MensagemCompleta);
        }
        catch
        {

        }

        pelvivioConnection.WriteLineLog(e.Message, TipoMensagemLog.Erro);
        pelvivioConnection.WriteLineLog(e.StackTrace, TipoMensagemLog.Erro);
      }
      return retColetor;
    }

    /// <summary>
    /// Builds a single message from the response. Example: top-level status 0 and a driver entry
    /// with status 0 gives Sucesso; a non-zero top-level status, a null Motoristas list or a
    /// non-zero driver status gives Erro. The code and description come from the exception objects,
    /// and the driver-level one overwrites the top-level one when both exist.
    /// </summary>
    private RetornoWSAdministradora ProcessarRetornoManterMotorista(WsSP2.ManterMotoristaRequest pEnvio, WsSP2.ManterMotoristaResponse pRetorno)
    {
      RetornoWSAdministradora retAdministradora = new RetornoWSAdministradora(Adiministradora.SemPararEmpresas);

      MensagemRetorno retMensagemERRO = new MensagemRetorno();

      // Read first so that a driver-level exception below can replace it with the more specific
      // detail.
      if (pRetorno.RetornoMensagem.Excecao != null)
      {
        retMensagemERRO.CodigoErroAdministradora = pRetorno.RetornoMensagem.Excecao.CodigoExcecao;
        retMensagemERRO.Descricao = pRetorno.RetornoMensagem.Excecao.MensagemExcecao;
      }

      // Only the first driver entry is examined, whatever the number of entries returned.
      if (pRetorno.RetornoMensagem.StatusRetorno == 0 && pRetorno.Motoristas != null)
      {
        WsSP2.ManterMotoristaResponseMotoristas retMotorista = pRetorno.Motoristas.FirstOrDefault();

        if (retMotorista.Excecao != null)
        {
          retMensagemERRO.CodigoErroAdministradora = retMotorista.Excecao.CodigoExcecao;
          retMensagemERRO.Descricao = retMotorista.Excecao.MensagemExcecao;
        }

        if (retMotorista.StatusRetorno == 0)
        {
          retMensagemERRO.Tipo = TipoMensagemRetorno.Sucesso;
        }
        else
        {
          retMensagemERRO.Tipo = TipoMensagemRetorno.Erro;
        }
      }
      else
      {
        retMensagemERRO.Tipo = TipoMensagemRetorno.Erro;
      }

      // The message is added even when it holds no code or description, so callers always find one
      // entry.
      retAdministradora.Mensagens.Add(retMensagemERRO);

      // Grava Client Envio
      retAdministradora.ArquivoEnvio = Serializacao.Serialize(pEnvio, "URL Web Service: " + Configuracao.UrlWebService);

      // Grava Client Retorno
      retAdministradora.ArquivoRetorno = Serializacao.Serialize(pRetorno, "URL Web Service: " + Configuracao.UrlWebService);

      //Possivel Retorno TAGs;
      retAdministradora.TagRetorno = null;

      return retAdministradora;

    }
    #endregion

    #region Manter Transportador
    /// <summary>
    /// Builds an inclusion (INC) request with integration version "1.00"; with
    /// IdClienteResponsavelSpecified set to false, the XmlSerializer leaves the responsible-client
    /// element out.
    /// </summary>
    private WsSP2.ManterTransportadorRequest GerarXMLManterTransportador(string pCnpjCpfCodigo)
    {
      WsSP2.ManterTransportadorRequest ret = new WsSP2.ManterTransportadorRequest();
      ret.IdentificacaoIntegracao = IdentificacaoIntegracao("1.00");
      ret.Operacao = WsSP2.TipoOperacaoType.INC;
      ret.IdClienteResponsavelSpecified = false;
      ret.ListaTransportador = ManterTransportadorRequestListaTransportador(pCnpjCpfCodigo);

      return ret;
    }
    /// <summary>
    /// Asks the service to validate both the carrier and its fleet against ANTT and sends the
    /// one-entry carrier list as an array.
    /// </summary>
    private WsSP2.ManterTransportadorRequestListaTransportador ManterTransportadorRequestListaTransportador(string pCnpjCpfCodigo)
    {
      return new WsSP2.ManterTransportadorRequestListaTransportador()
      {
        DadosTransportador = DadosTransportador(pCnpjCpfCodigo).ToArray(),
        ValidaFrotaANTT = true,
        ValidaTransportadorANTT = true
      };
    }
    /// <summary>
    /// Always returns a list with exactly one entry; when no registration matches pCnpjCpfCodigo,
    /// that entry is an empty DadosTransportadorType with no fields set.
    /// </summary>
    private List<WsSP2.DadosTransportadorType> DadosTransportador(string pCnpjCpfCodigo)
    {
      List<WsSP2.DadosTransportadorType> ret = new List<WsSP2.DadosTransportadorType>();

      WsSP2.DadosTransportadorType dadosTransportador = new WsSP2.DadosTransportadorType();
      BLL.Cadastro tCadastro = new BLL.Cadastro(this.pelvivioConnection);
      Types.Cadastro cadastro = tCadastro.Select(pCnpjCpfCodigo);

      if (cadastro.HasRow)
      {
        dadosTransportador.Transportador = DadosTransportadorTypeTransportador(cadastro);
        // Order matters: a company registration classified as a client maps to CTC and is
        // checked first, any other company maps to ETC, and everything else maps to TAC.
        if (cadastro.Classificacao == (Int32)ClassificacaoCadastro.Cliente && cadastro.Tipo == (Int32)TipoCadastroVirtual.JuridicaEFilial)
        {
          dadosTransportador.TipoTransportador = WsSP2.TipoTransportadorType.CTC;
        }
        else if (cadastro.Tipo == (Int32)TipoCadastroVirtual.JuridicaEFilial)
        {
          dadosTransportador.TipoTransportador = WsSP2.TipoTransportadorType.ETC;
        }
        else
        {
          dadosTransportador.TipoTransportador = WsSP2.TipoTransportadorType.TAC;
        }

        dadosTransportador.Endereco = Endereco(cadastro);
        dadosTransportador.Contato = Contato(cadastro);

        // A company-and-branch registration gets the company block and an individual registration
        // gets the person block; any other type gets neither.
        if (cadastro.Tipo == (Int32)TipoCadastroVirtual.JuridicaEFilial)
        {
          dadosTransportador.TransportadorPJ = TransportadorPJ(cadastro);
        }
        else if (cadastro.Tipo == (Int32)TipoCadastroVirtual.Fisica)
        {
          dadosTransportador.TransportadorPF = TransportadorPF(cadastro);
        }

        // Picks the first SemPararEmpresas card that is both default and active and is used for
        // Leitura or LeituraCredito; without a match NumeroCartao stays unset.
        BLL.Cadastro_Cartao tCartao = new BLL.Cadastro_Cartao(pelvivioConnection);
        Types.Cadastro_Cartao cartao = tCartao.Select(pCnpjCpfCodigo)
          .Where(x => x.Administradora == (int)Adiministradora.SemPararEmpresas
            && x.Padrao == (int)DrateVio.Helpers.BLL.BOOLEANO.SIM && x.AtivoInativo == (int)DrateVio.Helpers.BLL.BOOLEANO.SIM
            && new List<Int32>() { (int)TipoCartao.Leitura, (int)TipoCartao.LeituraCredito }.Contains(x.Utilizacao))
          .FirstOrDefault();

        if (cartao != null)
          dadosTransportador.NumeroCartao = cartao.Numero;
      }

      ret.Add(dadosTransportador);

      return ret;
    }
    /// <summary>
    /// Identifies the carrier by the registration code, corporate name and RNTRC number, copied
    /// without changes.
    /// </summary>
    private WsSP2.DadosTransportadorTypeTransportador DadosTransportadorTypeTransportador(Types.Cadastro pCad)
    {
      return new WsSP2.DadosTransportadorTypeTransportador()
      {
        CNPJCPFTransportador = pCad.Codigo,
        NomeTransportador = pCad.RazaoSocial,
        RNTRC = pCad.NumeroRntrc
      };
    }
    /// <summary>
    /// Empty or "ISENTO" registration numbers are sent as "0". For example, InscricaoEstadual
    /// "ISENTO" becomes "0", while "123456" is passed through.
    /// </summary>
    private WsSP2.TransportadorPJType TransportadorPJ(Types.Cadastro pCad)
    {
      WsSP2.TransportadorPJType ret = new WsSP2.TransportadorPJType();

      if (string.IsNullOrEmpty(pCad.InscricaoMunicipal) ||
          pCad.InscricaoMunicipal == "ISENTO")
      {
        ret.InscricaoMunicipal = "0";
      }
      else
      {
        ret.InscricaoMunicipal = pCad.InscricaoMunicipal;
      }

      if (string.IsNullOrEmpty(pCad.InscricaoEstadual) ||
          pCad.InscricaoEstadual == "ISENTO")
      {
        ret.InscricaoEstadual = "0";
      }
      else
      {
        ret.InscricaoEstadual = pCad.InscricaoEstadual;
      }

      return ret;
    }
    /// <summary>
    /// Optional fields are filled only when present. The birth date is set only with a value. The
    /// issuing-body description is set only when its id is set and the lookup finds a row. Sexo 1
    /// maps to M, 2 maps to F, and any other value leaves SexoSpecified false so the element is
    /// omitted.
    /// </summary>
    private WsSP2.TransportadorPFType TransportadorPF(Types.Cadastro pCad)
    {
      WsSP2.TransportadorPFType ret = new WsSP2.TransportadorPFType();

      if (pCad.DtNascimento.HasValue)
      {
        ret.DataNascimento = pCad.DtNascimento.Value;
      }

      ret.Identidade = pCad.Identidade;

      if (pCad.IdOrgaoExpedidorIdentidade.HasValue)
      {
        BLL.OrgaoExpedidorIdentidade orgaoExpedidorIdentidade = new BLL.OrgaoExpedidorIdentidade(pelvivioConnection);
        Types.OrgaoExpedidorIdentidade tOrgaoExpedidorIdentidade = orgaoExpedidorIdentidade.Select(pCad.IdOrgaoExpedidorIdentidade.Value);

        if (tOrgaoExpedidorIdentidade.HasRow)
        {
          ret.OrgaoExpedidor = tOrgaoExpedidorIdentidade.Descricao;
        }
      }

      ret.SexoSpecified = false;

      if (pCad.Sexo == 1)
      {
        ret.Sexo = WsSP2.TransportadorPFTypeSexo.M;
        ret.SexoSpecified = true;
      }
      else if (pCad.Sexo == 2)
      {
        ret.Sexo = WsSP2.TransportadorPFTypeSexo.F;
        ret.SexoSpecified = true;
      }

      ret.NomeMae = pCad.NomeMae;

      return ret;
    }
    /// <summary>
    /// Contact type is R when the registration code has exactly 11 characters and C otherwise. The
    /// name prefers NomeFantasia over RazaoSocial. Phones join the area code and number only when
    /// both are present: DddFone "11" and FoneSemDdd "33334444" give "1133334444"; without an area
    /// code the bare number, possibly null, is sent.
    /// </summary>
    private WsSP2.ContatoType Contato(Types.Cadastro pCad)
    {
      WsSP2.ContatoType ret = new WsSP2.ContatoType();

      if (pCad.Codigo.Length == 11)
      {
        // Residencial
        ret.TipoContato = WsSP2.ContatoTypeTipoContato.R;
      }
      else
      {
        // Comercial
        ret.TipoContato = WsSP2.ContatoTypeTipoContato.C;
      }

      if (!string.IsNullOrEmpty(pCad.NomeFantasia))
      {
        ret.Nome = pCad.NomeFantasia;
      }
      else
      {
        ret.Nome = pCad.RazaoSocial;
      }

      if (!string.IsNullOrEmpty(pCad.DddFone) &&
          !string.IsNullOrEmpty(pCad.FoneSemDdd))
      {
        ret.Telefone = pCad.DddFone + pCad.FoneSemDdd;
      }
      else
      {
        ret.Telefone = pCad.FoneSemDdd;
      }

      if (!string.IsNullOrEmpty(pCad.DddCelular) &&
          !string.IsNullOrEmpty(pCad.CelularSemDdd))
      {
        ret.Celular = pCad.DddCelular + pCad.CelularSemDdd;
      }
      else
      {
        ret.Celular = pCad.CelularSemDdd;
      }

      ret.Email = pCad.Email;

      return ret;
    }

    /// <summary>
    /// Follows the same steps and outcome rules as ManterMotorista, except that the request is
    /// built from pCnpjCpfCodigo and the archive and error records use EnvioTransportador, keyed by
    /// that code.
    /// </summary>
    public RetornoWSDrateVio ManterTransportador(long pSequenciaPEF, string pCnpjCpfCodigo, Types.PEF.PEF pef = null)
    {
      if (pef == null)
      {
        pef = Virtual.BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, (int)TipoProcessamento.EnvioAdministradora);
      }

      RetornoWSDrateVio retColetor = new RetornoWSDrateVio(true)
      {
        GrupoPEF = pef.Grupo,
        EmpresaPEF = pef.Empresa,
        SequenciaPEF = pef.SequenciaPEF
      };

      try
      {
        RetornoWSDrateVio ret = AutenticarCliente(pSequenciaPEF, (int)pef.Administradora);

        if (ret.SituacaoEnvio == SituacaoEnvio.Recusado)
        {
          return ret;
        }

        WsSP2.ManterTransportadorRequest pEnvio = GerarXMLManterTransportador(pCnpjCpfCodigo);

        WsSP2.ManterTransportadorResponse pRetorno = null;

        using (WsSP2.Rodocred rod = new WsSP2.Rodocred())
        {
          rod.Proxy = Network.CreateWebProxy(proxy);
          rod.Url = Configuracao.UrlWebService;

          System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

          pRetorno = rod.ManterTransportador(pEnvio);
        }

        // The archive record is keyed by pCnpjCpfCodigo instead of a driver code, so each carrier
        // sent for the same PEF gets its own entry.
        RetornoWSAdministradora retAdministradora = ProcessarRetornoManterTransportador(pEnvio, pRetorno);
        try
        {
          if (retAdministradora.ArquivoRetorno != null)
            PagamentoEletronicoFrete_Arquivo.Gravar(pelvivioConnection, pef.Grupo, pef.Empresa, pef.SequenciaPEF, retAdministradora.AdministradoraPEF, TipoProcessamento.EnvioTransportador, pCnpjCpfCodigo, retAdministradora.ArquivoEnvio, retAdministradora.ArquivoRetorno, true);
        }
        catch
        {

        }

        SaveXml("ManterTransportador", pSequenciaPEF.ToString(), (System.Xml.XmlDocument)retAdministradora.ArquivoEnvio, (System.Xml.XmlDocument)retAdministradora.ArquivoRetorno);

        if (retAdministradora.Mensagens.FirstOrDefault().Tipo == TipoMensagemRetorno.Sucesso)
        {
          retColetor.SituacaoEnvio = SituacaoEnvio.Aceito;
        }
        else
        {
          retColetor.SituacaoEnvio = SituacaoEnvio.Recusado;
        }

        retAdministradora.Mensagens.ForEach(x =>
        {
          retColetor.MensagemCompleta += x.Descricao;
        });
      }
      catch (Exception e)
      {
        retColetor.SituacaoEnvio = SituacaoEnvio.Recusado;
        retColetor.CodigoSituacaoDrateVio = 1;
        retColetor.MensagemCompleta = e.Message;

        Console.WriteLine("Situacao Dratevio:");
        Console.WriteLine(retColetor.MensagemCompleta);

        try
        {
          PagamentoEletronicoFrete_Retorno.Gravar(pelvivioConnection, grupo, empresa, pSequenciaPEF, TipoProcessamento.EnvioTransportador, "DRATEVIO: " + retColetor.MensagemCompleta);
        }
        catch
        {

        }

        pelvivioConnection.WriteLineLog(e.Message, TipoMensagemLog.Erro);
        pelvivioConnection.WriteLineLog(e.StackTrace, TipoMensagemLog.Erro);
      }
      return retColetor;
    }

    /// <summary>
    /// Applies the same single-message rule as the driver response, reading the first
    /// TranportadorRetorno entry in place of the driver list.
    /// </summary>
    private RetornoWSAdministradora ProcessarRetornoManterTransportador(WsSP2.ManterTransportadorRequest pEnvio, WsSP2.ManterTransportadorResponse pRetorno)
    {
      RetornoWSAdministradora retAdministradora = new RetornoWSAdministradora(Adiministradora.SemPararEmpresas);

      MensagemRetorno retMensagemERRO = new MensagemRetorno();

      if (pRetorno.RetornoMensagem.Excecao != null)
      {
        retMensagemERRO.CodigoErroAdministradora = pRetorno.RetornoMensagem.Excecao.CodigoExcecao;
        retMensagemERRO.Descricao = pRetorno.RetornoMensagem.Excecao.MensagemExcecao;
      }

      // A null TranportadorRetorno or a non-zero top-level status is an error even if the
      // top-level exception is absent, leaving the description null.
      if (pRetorno.RetornoMensagem.StatusRetorno == 0 && pRetorno.TranportadorRetorno != null)
      {
        WsSP2.ManterTransportadorResponseTranportadorRetorno retTransportador = pRetorno.TranportadorRetorno.FirstOrDefault();

        if (retTransportador.Excecao != null)
        {
          retMensagemERRO.CodigoErroAdministradora = retTransportador.Excecao.CodigoExcecao;
          retMensagemERRO.Descricao = retTransportador.Excecao.MensagemExcecao;
        }

        if (retTransportador.StatusRetorno == 0)
        {
          retMensagemERRO.Tipo = TipoMensagemRetorno.Sucesso;
        }
        else
        {
          retMensagemERRO.Tipo = TipoMensagemRetorno.Erro;
        }
      }
      else
      {
        retMensagemERRO.Tipo = TipoMensagemRetorno.Erro;
      }

      retAdministradora.Mensagens.Add(retMensagemERRO);

      // Grava Client Envio
      retAdministradora.ArquivoEnvio = Serializacao.Serialize(pEnvio, "URL Web Service: " + Configuracao.UrlWebService);

      // Grava Client Retorno
      retAdministradora.ArquivoRetorno = Serializacao.Serialize(pRetorno, "URL Web Service: " + Configuracao.UrlWebService);

      //Possivel Retorno TAGs;
      retAdministradora.TagRetorno = null;

      return retAdministradora;

    }
    #endregion

    #region Manter Veiculo
    /// <summary>
    /// Builds an inclusion request with integration version "1.02". When the plate is not found,
    /// only identification and operation are set. When the owner registration is missing,
    /// Transportador stays unset, but the vehicle list is still built from the vehicle and the
    /// unmatched registration.
    /// </summary>
    private WsSP2.ManterVeiculoRequest GerarXMLManterVeiculo(string pPlacaVeiculo)
    {
      WsSP2.ManterVeiculoRequest ret = new WsSP2.ManterVeiculoRequest();

      ret.IdentificacaoIntegracao = IdentificacaoIntegracao("1.02");
      ret.Operacao = WsSP2.TipoOperacaoType.INC;
      ret.IdClienteResponsavelSpecified = false;

      BLL.Veiculo tVeiculo = new BLL.Veiculo(this.pelvivioConnection);
      Types.Veiculo veiculo = tVeiculo.Select(pPlacaVeiculo);

      if (veiculo.HasRow)
      {
        BLL.Cadastro tCadastro = new BLL.Cadastro(this.pelvivioConnection);
        Types.Cadastro cadastro = tCadastro.Select(veiculo.Proprietario);

        if (cadastro.HasRow)
        {
          ret.Transportador = ManterVeiculoRequestTransportador(cadastro);
        }

        ret.ListaVeiculos = ManterVeiculoRequestListaVeiculos(veiculo, cadastro);
      }

      return ret;
    }

    /// <summary>
    /// Carries the same three identification fields as the carrier block in ManterTransportador,
    /// taken from the vehicle owner's registration.
    /// </summary>
    private WsSP2.ManterVeiculoRequestTransportador ManterVeiculoRequestTransportador(Types.Cadastro pCadastro)
    {
      return new WsSP2.ManterVeiculoRequestTransportador()
      {
        CNPJCPFTransportador = pCadastro.Codigo,
        NomeTransportador = pCadastro.RazaoSocial,
        RNTRC = pCadastro.NumeroRntrc
      };
    }
    #endregion
  }
}
