/*
 * Builds SOAP requests for toll-voucher purchases, routes and carrier records, sends them through
 * the BasicHttpBinding_FreteTMSService client, and turns each reply into a RetornoWSDrateVio. Each
 * public operation follows the same order: build the authentication and request objects, open the
 * client on Configuracao.UrlWebService, set the security protocol, make the call, save the request
 * and response XML to disk and to the database, then hand the response to its matching Processa
 * method. Each Processa method shown treats a null Erro as success, copies Erro.MensagemErro into
 * MensagemCompleta otherwise, and logs that message against the current PEF. All of them read the
 * shared this.PEF record and Conexao, so both must be set before any operation runs.
 * ObtemTransportadorRequest maps the contracted party (PEF.Contratado) into a
 * TransportadorRequest, filling company fields or personal fields depending on the length of its
 * document number.
 */
using DrateVio.Virtual.Services.WS.PEF.TARGET2;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.Types.PEF.Enums;
using System;
using System.Linq;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Helpers;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.Services.PEF.Administradoras.Target;

namespace DrateVio.Virtual.Services.PEF.Administradoras.Target.Versao2
{
    /// <summary>
    /// Classe concreta que implementa os metodos da interface ITarget.
    /// </summary>    
    public partial class Target : ITarget
    {
        #region "GenericMethods"
        /// <summary>
        /// Copies PEF.Contratado into a new carrier request and sets the given instruction code.
        /// Several fields are parsed with int.Parse, long.Parse or DateTime.Parse, so missing or
        /// non-numeric source values throw here instead of being sent.
        /// </summary>
        private TransportadorRequest ObtemTransportadorRequest(int instrucao)
        {
            TransportadorRequest transportador = new TransportadorRequest();
            transportador.Instrucao = instrucao;
            // Pads the RNTRC to nine digits by prefixing zeros and keeping the last nine
            // characters, e.g. 12345 becomes 000000000 + 12345 and then 000012345.
            transportador.RNTRC = ("000000000" + this.PEF.Contratado.NumeroRntrc).Right(9);
            // The document number is used as-is; a null Codigo makes the Length check on the next
            // lines throw a NullReferenceException.
            transportador.CPFCNPJ = this.PEF.Contratado.Codigo;
            // Nome falls back to RazaoSocial when NomeFantasia is null or empty, and the personal
            // branch later derives Sobrenome from this value.
            transportador.Nome = string.IsNullOrEmpty(this.PEF.Contratado.NomeFantasia) ? this.PEF.Contratado.RazaoSocial : this.PEF.Contratado.NomeFantasia;
            // A document longer than 11 characters, such as a 14-digit CNPJ, is handled as a legal
            // entity; 11 characters or fewer, as with a CPF, is handled as a person.
            if (transportador.CPFCNPJ.Length > 11)
            {
                // Legal-entity branch: company name, state and municipal registrations and trade
                // name are sent, and every personal, contact and driver-licence field is forced to
                // null.
                transportador.RazaoSocial = PEF.Contratado.RazaoSocial;
                transportador.InscricaoEstadual = PEF.Contratado.InscricaoEstadual;
                transportador.InscricaoMunicipal = this.PEF.Contratado.InscricaoMunicipal;
                transportador.NomeFantasia = this.PEF.Contratado.NomeFantasia;
                transportador.Sobrenome = null;
                transportador.DataNascimento = null;
                transportador.RG = null;
                transportador.OrgaoEmissorRg = null;
                transportador.Sexo = null;
                transportador.Naturalidade = null;
                transportador.Nacionalidade = null;
                transportador.EstadoCivil = null;
                transportador.NomeContato = null;
                transportador.CargoContato = null;
                transportador.CPFCNPJContato = null;
                transportador.TelefoneFixoContato = null;
                transportador.TelefoneCelularContato = null;
                transportador.EmailContato = null;
                transportador.DataNascimentoContato = null;
                transportador.RGContato = null;
                transportador.OrgaoEmissorRgContato = null;
                transportador.CNH = null;
                transportador.TipoCNH = null;
                transportador.DataValidadeCNH = null;
            }
            else
            {
                // Person branch: company fields are nulled and the personal data and contact
                // custom fields of the contracted party are filled in.
                transportador.RazaoSocial = null;
                transportador.InscricaoEstadual = null;
                transportador.InscricaoMunicipal = null;
                transportador.NomeFantasia = null;
                // Sobrenome is the last space-separated word of Nome, so "Ana Maria Souza" gives
                // "Souza" and a single-word name gives the whole name.
                transportador.Sobrenome = transportador.Nome.Split(' ').Last();
                transportador.DataNascimento = PEF.Contratado.DtNascimento;
                transportador.RG = PEF.Contratado.Identidade;
                transportador.OrgaoEmissorRg = PEF.Contratado.OrgaoExpedicaoIdentidade;
                // Only Sexo equal to 1 maps to "M"; every other value, including 0 or an unset
                // value, maps to "F".
                transportador.Sexo = PEF.Contratado.Sexo == 1 ? "M" : "F";
                transportador.Naturalidade = PEF.Contratado.CidadeNaturalidade;
                transportador.Nacionalidade = PEF.Contratado.PaisNaturalidade;
                // The marital status code is translated by the shared ObtemEstadoCivilTarget
                // helper and then parsed, so a non-numeric result throws FormatException.
                transportador.EstadoCivil = int.Parse(Administradoras.Target.Target.ObtemEstadoCivilTarget(PEF.Contratado.EstadoCivil));
                // Contact fields come from custom fields looked up by the enum member name
                // converted to a string.
                transportador.NomeContato = PEF.Contratado.GetCustomFieldValue<string>(Types.Campos.CamposPersonalizados.Participante.NomeContato.ToString());
                transportador.CargoContato = PEF.Contratado.GetCustomFieldValue<string>(Types.Campos.CamposPersonalizados.Participante.CargoContato.ToString());
                transportador.CPFCNPJContato = PEF.Contratado.GetCustomFieldValue<string>(Types.Campos.CamposPersonalizados.Participante.CPFCNPJContato.ToString());
                // The contact phone is reset to null first and parsed to long only when the custom
                // field is non-empty, so an empty field is omitted while a value with non-digit
                // characters throws.
                transportador.TelefoneFixoContato = null;
                if (!string.IsNullOrEmpty(PEF.Contratado.GetCustomFieldValue<string>(Types.Campos.CamposPersonalizados.Participante.TelefoneFixoContato.ToString())))
                {
                    transportador.TelefoneFixoContato = long.Parse(PEF.Contratado.GetCustomFieldValue<string>(Types.Campos.CamposPersonalizados.Participante.TelefoneFixoContato.ToString()));
                }
                transportador.TelefoneCelularContato = null;
                if (!string.IsNullOrEmpty(PEF.Contratado.GetCustomFieldValue<string>(Types.Campos.CamposPersonalizados.Participante.CelularContato.ToString())))
                {
                    transportador.TelefoneCelularContato = long.Parse(PEF.Contratado.GetCustomFieldValue<string>(Types.Campos.CamposPersonalizados.Participante.CelularContato.ToString()));
                }
                transportador.EmailContato = PEF.Contratado.GetCustomFieldValue<string>(Types.Campos.CamposPersonalizados.Participante.EmailContato.ToString());
                transportador.DataNascimentoContato = null;
                // The contact birth date is parsed with DateTime.Parse, which follows the current
                // culture's date format; an empty field leaves it null.
                if (!string.IsNullOrEmpty(PEF.Contratado.GetCustomFieldValue<string>(Types.Campos.CamposPersonalizados.Participante.DataNascimentoContato.ToString())))
                {
                    transportador.DataNascimentoContato = DateTime.Parse(PEF.Contratado.GetCustomFieldValue<string>(Types.Campos.CamposPersonalizados.Participante.DataNascimentoContato.ToString()));
                }
                transportador.RGContato = PEF.Contratado.GetCustomFieldValue<string>(Types.Campos.CamposPersonalizados.Participante.IdentidadeContato.ToString());
                transportador.OrgaoEmissorRgContato = PEF.Contratado.GetCustomFieldValue<string>(Types.Campos.CamposPersonalizados.Participante.OrgaoExpedicaoIdentidadeContato.ToString());
                // CNH data is not taken from the contracted party, so it is null in both branches.
                transportador.CNH = null;
                transportador.TipoCNH = null;
                transportador.DataValidadeCNH = null;
            }
            // The registration date is set to one day before the current local time instead of the
            // current instant.
            transportador.DataInscricao = System.DateTime.Now.AddDays(-1);
            transportador.IdDmAtividadeEconomica = null;
            transportador.Endereco = this.PEF.Contratado.Endereco;
            // Numero is a nullable number: when present it is sent as text, otherwise as null.
            transportador.NumeroEndereco = this.PEF.Contratado.Numero.HasValue ? this.PEF.Contratado.Numero.Value.ToString() : null;
            transportador.EnderecoComplemento = PEF.Contratado.Complemento;
            transportador.Bairro = PEF.Contratado.Bairro;
            // Pads the CEP to eight digits, e.g. 1310100 becomes 01310100.
            transportador.CEP = ("00000000" + PEF.Contratado.Cep).Right(8);
            // The IBGE city code comes from a custom field and is always parsed, so a contracted
            // party without that field makes int.Parse throw and the request is never built.
            transportador.CodigoIBGEMunicipio = int.Parse(PEF.Contratado.GetCustomFieldValue<string>(Types.Campos.CamposPersonalizados.Cidade.CidadeCodigoIBGE.ToString()));
            transportador.IdentificadorEndereco = "Padrão";
            transportador.TelefoneFixo = null;
            // The landline is sent only when FoneSemDdd has content; the number itself comes from
            // ObtemFoneCadastro and must parse as a long.
            if (!string.IsNullOrEmpty(PEF.Contratado.FoneSemDdd))
            {
                transportador.TelefoneFixo = long.Parse(Administradoras.Target.Target.ObtemFoneCadastro(PEF.Contratado));
            }
            transportador.TelefoneCelular = null;
            if (!string.IsNullOrEmpty(PEF.Contratado.CelularSemDdd))
            {
                transportador.TelefoneCelular = long.Parse(Administradoras.Target.Target.ObtemCelularCadastro(PEF.Contratado));
            }
            transportador.Email = PEF.Contratado.Email;
            transportador.Usuario = null;
            transportador.CodigoBanco = null;
            transportador.CodigoAgencia = null;
            transportador.DigitoAgencia = null;
            transportador.ContaCorrente = PEF.Contratado.ContaDeposito;
            transportador.DigitoContaCorrente = null;
            // The account is flagged as savings only when TipoContaBancaria equals 2.
            transportador.FlagContaPoupanca = (PEF.Contratado.TipoContaBancaria == 2);
            transportador.VariacaoContaPoupanca = null;
            // Each XxxSpecified flag tells the XML serializer whether to emit the matching
            // value-type element, so every flag mirrors HasValue and null fields are left out of
            // the SOAP body. Instrucao is always emitted, FlagContaPoupanca always has a value
            // here, and IdDmAtividadeEconomica, which is always null, is never emitted.
            transportador.InstrucaoSpecified = true;
            transportador.CodigoIBGEMunicipioSpecified = transportador.CodigoIBGEMunicipio.HasValue;
            transportador.DataInscricaoSpecified = transportador.DataInscricao.HasValue;
            transportador.DataNascimentoContatoSpecified = transportador.DataNascimentoContato.HasValue;
            transportador.DataNascimentoSpecified = transportador.DataNascimento.HasValue;
            transportador.DataValidadeCNHSpecified = transportador.DataValidadeCNH.HasValue;
            transportador.EstadoCivilSpecified = transportador.EstadoCivil.HasValue;
            transportador.FlagContaPoupancaSpecified = transportador.FlagContaPoupanca.HasValue;
            transportador.IdDmAtividadeEconomicaSpecified = transportador.IdDmAtividadeEconomica.HasValue;
            transportador.TelefoneCelularContatoSpecified = transportador.TelefoneCelularContato.HasValue;
            transportador.TelefoneCelularSpecified = transportador.TelefoneCelular.HasValue;
            transportador.TelefoneFixoContatoSpecified = transportador.TelefoneFixoContato.HasValue;
            transportador.TelefoneFixoSpecified = transportador.TelefoneFixo.HasValue;
            return transportador;
        }


        /// <summary>
        /// Turns the carrier registration or update response into RetornoWSDrateVio. Any non-null
        /// Erro is treated as failure, and the raw response is always kept in DataObject.
        /// </summary>
        private RetornoWSDrateVio ProcessaCadastrarAtualizarTransportadorResponse(TransportadorResponse retorno)
        {
            RetornoWSDrateVio retornoDrateVio = new RetornoWSDrateVio();

            // The raw response is kept in DataObject whatever the outcome, so callers can read any
            // returned data even on failure.
            retornoDrateVio.DataObject = retorno;

            // Success depends only on Erro being null; a null response object makes this line
            // throw a NullReferenceException.
            if (retorno.Erro is null)
            {
                retornoDrateVio.Sucesso = true;
            }
            else
            {
                retornoDrateVio.Sucesso = false;
                retornoDrateVio.MensagemCompleta = retorno.Erro.MensagemErro;
                // Logging the error is wrapped in an empty catch, so a failure to record the
                // message never changes the result returned to the caller.
                try { PagamentoEletronicoFrete_Retorno.Gravar(Conexao, this.PEF.Grupo, this.PEF.Empresa, this.PEF.SequenciaPEF, TipoProcessamento.Envio, string.Format("ProcessaCadastrarAtualizarParticipanteResponse: {0}", retornoDrateVio.MensagemCompleta)); } catch { }
            }

            return retornoDrateVio;
        }

        #endregion

        #region Final

        /// <summary>
        /// Atualiza uma compra de vale-pedágio avulso
        /// </summary>
        /// <returns>RetornoWSDrateVio</returns>
        [Obsolete]
        public RetornoWSDrateVio AtualizarPedagioAvulso()
        {
            // Both request objects are built before the client is created, so a failure while
            // building them stops the call before any network traffic.
            AutenticacaoRequest autenticacao = ObtemAutenticacaoRequest();
            AtualizaCompraValePedagioRequest request = ObtemAtualizaCompraValePedagioRequest();

            // The using block disposes the generated client after the response has been processed
            // and returned.
            using (BasicHttpBinding_FreteTMSService service = new BasicHttpBinding_FreteTMSService())
            {
                service.Url = Configuracao.UrlWebService;
                // Sets the process-wide security protocol again before each call, so the call does
                // not depend on earlier setup.
                Administradoras.Target.Target.SetSecurityProtocol();

                // Sends the update for a standalone toll-voucher purchase; an exception from the
                // call skips both saves below.
                AtualizaCompraValePedagioResponse retorno = service.AtualizarPedagioAvulso(autenticacao, request);

                // The exchange is saved to disk and to the PEF file records before the response is
                // inspected, so failed replies are recorded as well.
                Administradoras.Target.Target.SaveXml("AtualizarPedagioAvulso", "", Xml.Serializer(request), Xml.Serializer(retorno));
                PagamentoEletronicoFrete_Arquivo.Gravar(Conexao, this.PEF.Grupo, this.PEF.Empresa, this.PEF.SequenciaPEF,
                    DrateVio.Virtual.Types.PEF.Enums.Adiministradora.TARGET2, TipoProcessamento.Envio, null, Xml.Serializer(request), Xml.Serializer(retorno), true);

                return ProcessaAtualizarPedagioAvulsoResponse(retorno);
            }
        }

        /// <summary>
        /// Maps the update reply with the same null-Erro rule used for the other operations and
        /// logs any error message against this PEF.
        /// </summary>
        private RetornoWSDrateVio ProcessaAtualizarPedagioAvulsoResponse(AtualizaCompraValePedagioResponse retorno)
        {
            RetornoWSDrateVio retornoDrateVio = new RetornoWSDrateVio();

            retornoDrateVio.DataObject = retorno;

            if (retorno.Erro is null)
            {
                retornoDrateVio.Sucesso = true;
            }
            else
            {
                retornoDrateVio.Sucesso = false;
                retornoDrateVio.MensagemCompleta = retorno.Erro.MensagemErro;
                // Any exception from the log write is discarded, so the failure result with its
                // message is still returned.
                try { PagamentoEletronicoFrete_Retorno.Gravar(Conexao, this.PEF.Grupo, this.PEF.Empresa, this.PEF.SequenciaPEF, TipoProcessamento.Envio, string.Format("ProcessaCadastrarAtualizarParticipanteResponse: {0}", retornoDrateVio.MensagemCompleta)); } catch { }
            }

            return retornoDrateVio;
        }

        /// <summary>
        /// Cadastra uma compra de vale-pedágio
        /// </summary>
        /// <returns>RetornoWSDrateVio</returns>
        [Obsolete]
        public RetornoWSDrateVio ComprarPedagioAvulso()
        {
            // Purchase flow: same sequence as the update, with a CompraValePedagioRequest built
            // from the current PEF.
            AutenticacaoRequest autenticacao = ObtemAutenticacaoRequest();
            CompraValePedagioRequest request = ObtemCompraValePedagioRequest();

            using (BasicHttpBinding_FreteTMSService service = new BasicHttpBinding_FreteTMSService())
            {
                service.Url = Configuracao.UrlWebService;
                Administradoras.Target.Target.SetSecurityProtocol();

                // Submits the standalone toll-voucher purchase; the reply type differs from the
                // update, so it has its own Processa method.
                CompraValePedagioResponse retorno = service.ComprarPedagioAvulso(autenticacao, request);

                // The operation name passed to SaveXml labels the saved request and response for
                // this call.
                Administradoras.Target.Target.SaveXml("ComprarPedagioAvulso", "", Xml.Serializer(request), Xml.Serializer(retorno));
                PagamentoEletronicoFrete_Arquivo.Gravar(Conexao, this.PEF.Grupo, this.PEF.Empresa, this.PEF.SequenciaPEF,
                    DrateVio.Virtual.Types.PEF.Enums.Adiministradora.TARGET2, TipoProcessamento.Envio, null, Xml.Serializer(request), Xml.Serializer(retorno), true);

                return ProcessaComprarPedagioAvulsoResponse(retorno);
            }
        }


        /// <summary>
        /// Success is decided only by Erro; the purchase data in the reply is not inspected here
        /// and stays available through DataObject.
        /// </summary>
        private RetornoWSDrateVio ProcessaComprarPedagioAvulsoResponse(CompraValePedagioResponse retorno)
        {
            RetornoWSDrateVio retornoDrateVio = new RetornoWSDrateVio();

            retornoDrateVio.DataObject = retorno;

            if (retorno.Erro is null)
            {
                retornoDrateVio.Sucesso = true;
            }
            else
            {
                retornoDrateVio.Sucesso = false;
                retornoDrateVio.MensagemCompleta = retorno.Erro.MensagemErro;
                try { PagamentoEletronicoFrete_Retorno.Gravar(Conexao, this.PEF.Grupo, this.PEF.Empresa, this.PEF.SequenciaPEF, TipoProcessamento.Envio, string.Format("ProcessaCadastrarAtualizarParticipanteResponse: {0}", retornoDrateVio.MensagemCompleta)); } catch { }
            }

            return retornoDrateVio;
        }


        /// <summary>
        /// Consulta uma compra de vale-pedágio
        /// </summary>
        /// <returns>RetornoWSDrateVio</returns>
        [Obsolete]
        public RetornoWSDrateVio BuscarCompraValePedagio()
        {
            // Lookup flow: the request comes from ObtemBuscaCompraValePedagioRequest and the reply
            // is a paged result.
            AutenticacaoRequest autenticacao = ObtemAutenticacaoRequest();
            BuscaCompraValePedagioRequest request = ObtemBuscaCompraValePedagioRequest();

            using (BasicHttpBinding_FreteTMSService service = new BasicHttpBinding_FreteTMSService())
            {
                service.Url = Configuracao.UrlWebService;
                Administradoras.Target.Target.SetSecurityProtocol();

                // The lookup returns a paged result object, which is stored whole and not unpacked
                // in this class.
                ResultadoPaginadoBuscaCompraValePedagioResponse retorno = service.BuscarCompraValePedagio(autenticacao, request);

                Administradoras.Target.Target.SaveXml("BuscarCompraValePedagio", "", Xml.Serializer(request), Xml.Serializer(retorno));
                PagamentoEletronicoFrete_Arquivo.Gravar(Conexao, this.PEF.Grupo, this.PEF.Empresa, this.PEF.SequenciaPEF,
                    DrateVio.Virtual.Types.PEF.Enums.Adiministradora.TARGET2, TipoProcessamento.Envio, null, Xml.Serializer(request), Xml.Serializer(retorno), true);

                return ProcessaBuscarCompraValePedagioResponse(retorno);
            }
        }


        /// <summary>
        /// A paged lookup with no matches but a null Erro still counts as success, because only
        /// Erro is checked.
        /// </summary>
        private RetornoWSDrateVio ProcessaBuscarCompraValePedagioResponse(ResultadoPaginadoBuscaCompraValePedagioResponse retorno)
        {
            RetornoWSDrateVio retornoDrateVio = new RetornoWSDrateVio();

            retornoDrateVio.DataObject = retorno;

            if (retorno.Erro is null)
            {
                retornoDrateVio.Sucesso = true;
            }
            else
            {
                retornoDrateVio.Sucesso = false;
                retornoDrateVio.MensagemCompleta = retorno.Erro.MensagemErro;
                try { PagamentoEletronicoFrete_Retorno.Gravar(Conexao, this.PEF.Grupo, this.PEF.Empresa, this.PEF.SequenciaPEF, TipoProcessamento.Envio, string.Format("ProcessaCadastrarAtualizarParticipanteResponse: {0}", retornoDrateVio.MensagemCompleta)); } catch { }
            }

            return retornoDrateVio;
        }

        /// <summary>
        /// Cancela uma compra de vale-pedágio
        /// </summary>
        /// <returns>RetornoWSDrateVio</returns>
        [Obsolete]
        public RetornoWSDrateVio CancelarCompraValePedagio()
        {
            // Cancellation flow: the cancel request is built from the current PEF before the
            // client is opened.
            AutenticacaoRequest autenticacao = ObtemAutenticacaoRequest();
            CancelaCompraValePedagioRequest request = ObtemCancelaCompraValePedagioRequest();

            using (BasicHttpBinding_FreteTMSService service = new BasicHttpBinding_FreteTMSService())
            {
                service.Url = Configuracao.UrlWebService;
                Administradoras.Target.Target.SetSecurityProtocol();

                // Sends the cancellation; the reply is saved in the same way as the other
                // operations before it is interpreted.
                CancelaCompraValePedagioResponse retorno = service.CancelarCompraValePedagio(autenticacao, request);

                Administradoras.Target.Target.SaveXml("CancelarCompraValePedagio", "", Xml.Serializer(request), Xml.Serializer(retorno));
                PagamentoEletronicoFrete_Arquivo.Gravar(Conexao, this.PEF.Grupo, this.PEF.Empresa, this.PEF.SequenciaPEF,
                    DrateVio.Virtual.Types.PEF.Enums.Adiministradora.TARGET2, TipoProcessamento.Envio, null, Xml.Serializer(request), Xml.Serializer(retorno), true);

                return ProcessaCancelarCompraValePedagioResponse(retorno);
            }
        }


        /// <summary>
        /// A cancellation is reported as failed only when the reply carries an Erro, and its
        /// message becomes MensagemCompleta.
        /// </summary>
        private RetornoWSDrateVio ProcessaCancelarCompraValePedagioResponse(CancelaCompraValePedagioResponse retorno)
        {
            RetornoWSDrateVio retornoDrateVio = new RetornoWSDrateVio();

            retornoDrateVio.DataObject = retorno;

            if (retorno.Erro is null)
            {
                retornoDrateVio.Sucesso = true;
            }
            else
            {
                retornoDrateVio.Sucesso = false;
                retornoDrateVio.MensagemCompleta = retorno.Erro.MensagemErro;
                try { PagamentoEletronicoFrete_Retorno.Gravar(Conexao, this.PEF.Grupo, this.PEF.Empresa, this.PEF.SequenciaPEF, TipoProcessamento.Envio, string.Format("ProcessaCadastrarAtualizarParticipanteResponse: {0}", retornoDrateVio.MensagemCompleta)); } catch { }
            }

            return retornoDrateVio;
        }


        /// <summary>
        /// Consulta um roteiro
        /// </summary>
        /// <returns>RetornoWSDrateVio</returns>
        [Obsolete]
        public RetornoWSDrateVio BuscarRoteiro()
        {
            // Route lookup flow: same sequence, using a BuscaRoteiroRequest.
            AutenticacaoRequest autenticacao = ObtemAutenticacaoRequest();
            BuscaRoteiroRequest request = ObtemBuscaRoteiroRequest();

            using (BasicHttpBinding_FreteTMSService service = new BasicHttpBinding_FreteTMSService())
            {
                service.Url = Configuracao.UrlWebService;
                Administradoras.Target.Target.SetSecurityProtocol();

                // The route lookup also returns a paged result, stored unchanged in DataObject by
                // the matching Processa method.
                ResultadoPaginadoRoteiroResponse retorno = service.BuscarRoteiro(autenticacao, request);

                Administradoras.Target.Target.SaveXml("BuscarRoteiro", "", Xml.Serializer(request), Xml.Serializer(retorno));
                PagamentoEletronicoFrete_Arquivo.Gravar(Conexao, this.PEF.Grupo, this.PEF.Empresa, this.PEF.SequenciaPEF,
                    DrateVio.Virtual.Types.PEF.Enums.Adiministradora.TARGET2, TipoProcessamento.Envio, null, Xml.Serializer(request), Xml.Serializer(retorno), true);

                return ProcessaBuscarRoteiroResponse(retorno);
            }
        }


        /// <summary>
        /// Marks the route lookup as successful whenever Erro is null and otherwise logs the error
        /// message for this PEF.
        /// </summary>
        private RetornoWSDrateVio ProcessaBuscarRoteiroResponse(ResultadoPaginadoRoteiroResponse retorno)
        {
            RetornoWSDrateVio retornoDrateVio = new RetornoWSDrateVio();

            retornoDrateVio.DataObject = retorno;

            if (retorno.Erro is null)
            {
                retornoDrateVio.Sucesso = true;
            }
            else
            {
                retornoDrateVio.Sucesso = false;
                retornoDrateVio.MensagemCompleta = retorno.Erro.MensagemErro;
                try { PagamentoEletronicoFrete_Retorno.Gravar(Conexao, this.PEF.Grupo, this.PEF.Empresa, this.PEF.SequenciaPEF, TipoProcessamento.Envio, string.Format("ProcessaCadastrarAtualizarParticipanteResponse: {0}", retornoDrateVio.MensagemCompleta)); } catch { }
            }

            return retornoDrateVio;
        }

        /// <summary>
        /// Cadastra um roteiro
        /// </summary>
        /// <returns>RetornoWSDrateVio</returns>
        [Obsolete]
        public RetornoWSDrateVio CadastrarRoteiro()
        {
            // Route registration flow: the route request is built first, then sent through a new
            // client.
            AutenticacaoRequest autenticacao = ObtemAutenticacaoRequest();
            RoteiroRequest request = ObtemRoteiroRequest();

            using (BasicHttpBinding_FreteTMSService service = new BasicHttpBinding_FreteTMSService())
            {
                service.Url = Configuracao.UrlWebService;
                Administradoras.Target.Target.SetSecurityProtocol();

                // Registers the route; the reply is saved under the operation name
                // CadastrarRoteiro.
                RoteiroResponse retorno = service.CadastrarRoteiro(autenticacao, request);

                Administradoras.Target.Target.SaveXml("CadastrarRoteiro", "", Xml.Serializer(request), Xml.Serializer(retorno));
                PagamentoEletronicoFrete_Arquivo.Gravar(Conexao, this.PEF.Grupo, this.PEF.Empresa, this.PEF.SequenciaPEF,
                    DrateVio.Virtual.Types.PEF.Enums.Adiministradora.TARGET2, TipoProcessamento.Envio, null, Xml.Serializer(request), Xml.Serializer(retorno), true);

                // ProcessaCadastrarRoteiroResponse turns the RoteiroResponse into the
                // RetornoWSDrateVio returned to the caller, after the client has been disposed.
                return ProcessaCadastrarRoteiroResponse(retorno);
            }
        }

        #endregion Final
    }
}
