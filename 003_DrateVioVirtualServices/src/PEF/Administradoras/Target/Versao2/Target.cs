/*
 * Calls the WS.BasicHttpBinding_FreteTMSService web service for one PEF record and turns each
 * reply into a RetornoWSDrateVio. Each public operation runs the same steps. It builds an
 * authentication object and an operation-specific request, opens a proxy in a using block and
 * points it at Configuracao.UrlWebService. It then calls TARGET.SetSecurityProtocol, invokes the
 * remote method, passes the serialized request and response to TARGET.SaveXml and
 * PagamentoEletronicoFrete_Arquivo.Gravar, and hands the response to a matching
 * Processa...Response method. Those methods set Sucesso from the response's Erro field and, on
 * error, also record the message through PagamentoEletronicoFrete_Retorno.Gravar. Every database
 * write shares the stored connection and the Grupo, Empresa and SequenciaPEF of the PEF given to
 * the constructor.
 */
namespace DrateVio.Virtual.Services.PEF.Administradoras.Target.Versao2
{
	using System;

	using DrateVio.Virtual.Util;
	using DrateVio.Virtual.Util.Helpers;
	using DrateVio.Virtual.Types;
	using DrateVio.Virtual.BLL;
	using DrateVio.Virtual.DAL;
	using DrateVio.Virtual.Types.PEF;

    using DrateVio.Virtual.OpenAccess;

	using PELVIVIO = DrateVio.Virtual.DAL;

	using WS = DrateVio.Virtual.Services.WS.PEF.TARGET2;

	using TARGET = DrateVio.Virtual.Services.PEF.Administradoras.Target.Target;
	using Enums = DrateVio.Virtual.Types.PEF.Enums;

	public partial class Target : ITarget
	{
		#region Construtores
		/// <summary>
		/// Stores the connection, integration configuration and PEF record without checking them. A
		/// null argument surfaces only later, as a NullReferenceException in whichever operation
		/// first reads it.
		/// </summary>
		public Target(PelvivioConnection pConexao, ConfiguracaoIntegracaoAdministradora pConfiguracao, Types.PEF.PEF pPEF)
		{
			Conexao = pConexao;
			PEF = pPEF;

			Configuracao = pConfiguracao;
		}
		#endregion


		#region Atributos        
		/// <summary>
		/// Connection passed to every PagamentoEletronicoFrete_Arquivo.Gravar and
		/// PagamentoEletronicoFrete_Retorno.Gravar call made by this instance.
		/// </summary>
		private DrateVio.Virtual.OpenAccess.PelvivioConnection	Conexao	{ get; set; }
		/// <summary>
		/// Supplies UrlWebService, which each operation assigns to its proxy before the remote
		/// call.
		/// </summary>
		private ConfiguracaoIntegracaoAdministradora		Configuracao	{ get; set; }
		/// <summary>
		/// Its Grupo, Empresa and SequenciaPEF key every stored exchange and error. Its Motorista
		/// and Contratado codes feed the driver and contract requests.
		/// </summary>
		private Types.PEF.PEF								PEF	{ get; set; }
		#endregion

		#region Métodos Públicos

        #region Operações sem interface com os fluxos
        /// <summary>
        /// Buscar Centro de Custo.
        /// </summary>
        /// <returns>Retorno de Operação</returns>
        [Obsolete]
        public RetornoWSDrateVio BuscarCentroDeCusto()
        {
            // Authentication and request are built before the proxy exists, so an exception while
            // building them leaves nothing to dispose and nothing recorded.
            WS.AutenticacaoRequest autenticacao = ObtemAutenticacaoRequest();
            WS.BuscaCentroDeCustoRequest requisicao = ObtemBuscaCentroDeCustoRequest();

            // The using block disposes the proxy when the method leaves it, whether through the
            // return inside it or through an exception from the remote call.
            using (WS.BasicHttpBinding_FreteTMSService servico = (new WS.BasicHttpBinding_FreteTMSService()))
            {
                // The address is read from the configuration on every call and replaces the
                // proxy's own default address.
                servico.Url = Configuracao.UrlWebService;
                // Called immediately before each remote call rather than once in the constructor,
                // so every operation applies it just before sending.
                TARGET.SetSecurityProtocol();
                // A transport or SOAP fault throws here and reaches the caller. In that case
                // neither SaveXml nor Gravar runs, so a failed call leaves no stored request or
                // response.
                WS.ResultadoPaginadoCentroDeCustoResponse retorno = servico.BuscarCentroDeCusto(autenticacao, requisicao);

                // Request and response are serialized here and serialized again for Gravar below;
                // both calls serialize the same two objects.
                TARGET.SaveXml("BuscarCentroDeCusto", "", Xml.Serializer(requisicao), Xml.Serializer(retorno));

				// Records the exchange with administrator TARGET2 and processing type Query.
				// Unlike the Retorno.Gravar calls in the Processa methods, it has no try/catch, so
				// a database failure here throws and the response is never processed.
				PagamentoEletronicoFrete_Arquivo.Gravar(
						Conexao,
						PEF.Grupo,
						PEF.Empresa,
						PEF.SequenciaPEF,
						DrateVio.Virtual.Types.PEF.Enums.Adiministradora.TARGET2,
						DrateVio.Virtual.Types.PEF.Enums.TipoProcessamento.Query,
						null,
						Xml.Serializer(requisicao),
						Xml.Serializer(retorno),
						true);

				// Returned from inside the using block; the proxy is disposed only after the
				// Processa call has finished.
				return ProcessaBuscarCentroDeCustoResponse(retorno);
            }
        }

        /// <summary>
        /// Processar resposta da Operação.
        /// </summary>
        /// <param name="retorno">Retorno.</param>
        /// <returns>Retorno de Operação</returns>
        RetornoWSDrateVio ProcessaBuscarCentroDeCustoResponse(WS.ResultadoPaginadoCentroDeCustoResponse retorno)
        {
            // The raw response goes into DataObject whatever the outcome, so callers can read
            // returned data even when Sucesso is false. Every Processa method in this class
            // follows this pattern.
            RetornoWSDrateVio resposta = new RetornoWSDrateVio();
            resposta.DataObject = retorno;

            // Success depends only on Erro being null, and a null retorno would throw
            // NullReferenceException here. Example: Erro with MensagemErro "x" gives Sucesso false
            // and MensagemCompleta "x".
            if (retorno.Erro == null)
            {
                resposta.Sucesso = true;
            }
            else
            {
                resposta.Sucesso = false;
                resposta.MensagemCompleta = retorno.Erro.MensagemErro;

                // Any failure while recording the error is swallowed, so the caller still gets the
                // response with Sucesso false. The message then exists only in MensagemCompleta.
                try
                {
					// The message is prefixed with the method name, for example
					// "ProcessaBuscarCentroDeCustoResponse: " followed by MensagemErro, so a
					// stored error can be traced to its operation.
					PagamentoEletronicoFrete_Retorno.Gravar(
						Conexao,
						PEF.Grupo,
						PEF.Empresa,
						PEF.SequenciaPEF,
						DrateVio.Virtual.Types.PEF.Enums.TipoProcessamento.Query,
						string.Format("ProcessaBuscarCentroDeCustoResponse: {0}", resposta.MensagemCompleta));

                }
                catch { }
            }
            return resposta;
        }


        /// <summary>
		/// Cadastrar ou atualizar centro de custo.
		/// </summary>
		/// <returns>Retorno de Operação</returns>
        [Obsolete]
		public RetornoWSDrateVio CadastrarAtualizarCentroDeCusto()
		{
			WS.AutenticacaoRequest	Autenticacao = ObtemAutenticacaoRequest();
			// ObtemCentroDeCustoRequest takes no arguments, so this operation cannot be steered by
			// the caller the way the card and driver operations are.
			WS.CentroDeCustoRequest	Requisicao = ObtemCentroDeCustoRequest();

			using (WS.BasicHttpBinding_FreteTMSService servico = new WS.BasicHttpBinding_FreteTMSService())
            {
				servico.Url = Configuracao.UrlWebService;
				TARGET.SetSecurityProtocol();
				// The reply is a single CentroDeCustoResponse, not the paginated result that
				// BuscarCentroDeCusto receives.
				WS.CentroDeCustoResponse	Retorno = servico.CadastrarAtualizarCentroDeCusto(Autenticacao, Requisicao);

                TARGET.SaveXml("CadastrarAtualizarCentroDeCusto", "", Xml.Serializer(Requisicao), Xml.Serializer(Retorno));

				// Recorded with processing type Query, like the lookups. Only
				// CadastrarAtualizarMotorista records its exchange as Autorizacao.
				PagamentoEletronicoFrete_Arquivo.Gravar(
						Conexao,
						PEF.Grupo,
						PEF.Empresa,
						PEF.SequenciaPEF,
						DrateVio.Virtual.Types.PEF.Enums.Adiministradora.TARGET2,
						DrateVio.Virtual.Types.PEF.Enums.TipoProcessamento.Query,
						null,
						Xml.Serializer(Requisicao),
						Xml.Serializer(Retorno),
						true);

				return ProcessaCadastrarAtualizarCentroDeCustoResponse(Retorno);
			}
		}

		/// <summary>
		/// Processar resposta da Operação.
		/// </summary>
		/// <param name="retorno">Retorno.</param>
		/// <returns>Retorno de Operação</returns>
		RetornoWSDrateVio ProcessaCadastrarAtualizarCentroDeCustoResponse(WS.CentroDeCustoResponse retorno)
		{
			// Same rule as ProcessaBuscarCentroDeCustoResponse, applied to the cost centre
			// registration reply.
			RetornoWSDrateVio resposta = new RetornoWSDrateVio();
            resposta.DataObject = retorno;

            if (retorno.Erro == null)
            {
                resposta.Sucesso = true;
            }
            else
            {
                resposta.Sucesso = false;
                resposta.MensagemCompleta = retorno.Erro.MensagemErro;

                try
                {
					// Swallowed on failure; the prefix names this method so the stored error is
					// told apart from the cost centre lookup.
					PagamentoEletronicoFrete_Retorno.Gravar(
						Conexao,
						PEF.Grupo,
						PEF.Empresa,
						PEF.SequenciaPEF,
						DrateVio.Virtual.Types.PEF.Enums.TipoProcessamento.Query,
						string.Format("ProcessaCadastrarAtualizarCentroDeCustoResponse: {0}", resposta.MensagemCompleta));

                }
                catch { }
            }
            return resposta;
		}

        #endregion Operações sem interface com os fluxos.

		//buscar cartões para emissão de combustível
        /// <summary>
        /// Buscar combustível avulso por cartão.
        /// </summary>
        /// <returns>Retorno de Operação</returns>
        [Obsolete]
        public RetornoWSDrateVio BuscarCombustivelAvulsoCartao()
        {
            WS.AutenticacaoRequest autenticacao = ObtemAutenticacaoRequest();
            // The request is built without arguments, so the caller cannot choose which cards are
            // searched.
            WS.BuscaCombustivelAvulsoCartaoRequest requisicao = ObtemBuscaCombustiveAbulsoCartaoRequest();

            using (WS.BasicHttpBinding_FreteTMSService servico = (new WS.BasicHttpBinding_FreteTMSService()))
            {
                servico.Url = Configuracao.UrlWebService;
                TARGET.SetSecurityProtocol();
                // The reply type is paginated; this method returns it whole in DataObject and
                // leaves reading the pages to the caller.
                WS.ResultadoPaginadoBuscaCombustivelAvulsoCartaoResponse retorno = servico.BuscarCombustivelAvulsoCartao(autenticacao, requisicao);

                TARGET.SaveXml("BuscarCombustivelAvulsoCartao", "", Xml.Serializer(requisicao), Xml.Serializer(retorno));

				PagamentoEletronicoFrete_Arquivo.Gravar(
						Conexao,
						PEF.Grupo,
						PEF.Empresa,
						PEF.SequenciaPEF,
						DrateVio.Virtual.Types.PEF.Enums.Adiministradora.TARGET2,
						DrateVio.Virtual.Types.PEF.Enums.TipoProcessamento.Query,
						null,
						Xml.Serializer(requisicao),
						Xml.Serializer(retorno),
						true);

                return ProcessaBuscarCombustivelAvulsoCartaoResponse(retorno);
            }
        }

        /// <summary>
        /// Processar resposta da Operação.
        /// </summary>
        /// <param name="retorno">Retorno.</param>
        /// <returns>Retorno de Operação</returns>
        RetornoWSDrateVio ProcessaBuscarCombustivelAvulsoCartaoResponse(WS.ResultadoPaginadoBuscaCombustivelAvulsoCartaoResponse retorno)
        {
            RetornoWSDrateVio resposta = new RetornoWSDrateVio();
            resposta.DataObject = retorno;

            if (retorno.Erro == null)
            {
                resposta.Sucesso = true;
            }
            else
            {
                resposta.Sucesso = false;
                resposta.MensagemCompleta = retorno.Erro.MensagemErro;

                try
                {
					// Enums.TipoProcessamento is the same type as the fully qualified name used in
					// other methods, through the alias declared at the top.
					PagamentoEletronicoFrete_Retorno.Gravar(
							Conexao,
							PEF.Grupo,
							PEF.Empresa,
							PEF.SequenciaPEF,
							Enums.TipoProcessamento.Query,
							string.Format("ProcessaBuscarCombustivelAvulsoCartaoResponse: {0}", resposta.MensagemCompleta));

                }
                catch { }
            }
            return resposta;
        }
		

        /// <summary>
        /// Operação de associação/substituição de cartão.
        /// </summary>
        /// <returns>Retorno de Operação</returns>
        public RetornoWSDrateVio AssociarSubstituirCartao(string numerocartao, string cpfportador, string cnpjempresa = "")
        {
            WS.AutenticacaoRequest autenticacao = ObtemAutenticacaoRequest();
            // The three arguments go straight into the request. Because cnpjempresa defaults to
            // "", callers that omit it send no company CNPJ.
            WS.AssociacaoSubstituicaoCartaoRequest requisicao = ObtemAssociacaoSubstituicaoCartaoRequest(numerocartao, cpfportador, cnpjempresa);

            using (WS.BasicHttpBinding_FreteTMSService servico = new WS.BasicHttpBinding_FreteTMSService())
            {
                servico.Url = Configuracao.UrlWebService;
                TARGET.SetSecurityProtocol();
                // The remote call either associates a new card or substitutes an existing one;
                // which happens is decided by the service from the request, not by this code.
                WS.AssociacaoSubstituicaoCartaoResponse retorno = servico.AssociarSubstituirCartao(autenticacao, requisicao);

                TARGET.SaveXml("AssociarSubstituirCartao", "", Xml.Serializer(requisicao), Xml.Serializer(retorno));

				PagamentoEletronicoFrete_Arquivo.Gravar(
						Conexao,
						PEF.Grupo,
						PEF.Empresa,
						PEF.SequenciaPEF,
						DrateVio.Virtual.Types.PEF.Enums.Adiministradora.TARGET2,
						DrateVio.Virtual.Types.PEF.Enums.TipoProcessamento.Query,
						null,
						Xml.Serializer(requisicao),
						Xml.Serializer(retorno),
						true);


                // The response reaches the caller through
                // ProcessaAssociarSubstituirCartaoResponse, so Sucesso reflects only the service's
                // Erro field.
                return ProcessaAssociarSubstituirCartaoResponse(retorno);
            }
        }

        /// <summary>
        /// Obter a requisicao da Operação
        /// </summary>
        /// <returns>Requisição da Operação</returns>
        /// <param name="numerocartao">Numero do cartao</param>
        /// <param name="cpfportador">Cpf do portador</param>
        /// <param name="cnpjempresa">Cnpj da empresa</param>
        WS.AssociacaoSubstituicaoCartaoRequest ObtemAssociacaoSubstituicaoCartaoRequest(string numerocartao, string cpfportador, string cnpjempresa)
        {
            WS.AssociacaoSubstituicaoCartaoRequest requisicao = new WS.AssociacaoSubstituicaoCartaoRequest();

            // Card number and holder CPF are copied unchanged; unlike the driver lookup, no zero
            // padding is applied.
            requisicao.NumeroNovoCartao = numerocartao;
            requisicao.CpfPortadorCartao = cpfportador;
            
            // A null or empty CNPJ skips the assignment. For example, cnpjempresa "" leaves
            // CnpjCartaoEmpresarial as the request object's default.
            if(!string.IsNullOrEmpty(cnpjempresa))
                requisicao.CnpjCartaoEmpresarial = cnpjempresa;

            // Follows the XmlSerializer Specified convention: the MotivoCancelamento element is
            // written only when this flag is true. Here the flag mirrors whether the request
            // already holds a value, since this method never assigns one.
            requisicao.MotivoCancelamentoSpecified = requisicao.MotivoCancelamento.HasValue;

            return requisicao;
        }

        /// <summary>
        /// Processar resposta da Operação.
        /// </summary>
        /// <param name="retorno">Retorno.</param>
        /// <returns>Retorno de Operação</returns>
        RetornoWSDrateVio ProcessaAssociarSubstituirCartaoResponse(WS.AssociacaoSubstituicaoCartaoResponse retorno)
        {
            // Same processing pattern as the other responses, with the raw association result kept
            // in DataObject.
            RetornoWSDrateVio resposta = new RetornoWSDrateVio();
            resposta.DataObject = retorno;

            if (retorno.Erro == null)
            {
                resposta.Sucesso = true;
            }
            else
            {
                resposta.Sucesso = false;
                resposta.MensagemCompleta = retorno.Erro.MensagemErro;

                try
                {
					// Failures here are swallowed, and the stored text is prefixed with this
					// method's name.
					PagamentoEletronicoFrete_Retorno.Gravar(
						Conexao,
						PEF.Grupo,
						PEF.Empresa,
						PEF.SequenciaPEF,
						DrateVio.Virtual.Types.PEF.Enums.TipoProcessamento.Query,
						string.Format("ProcessaAssociarSubstituirCartaoResponse: {0}", resposta.MensagemCompleta));

                }
                catch { }
            }
            return resposta;
        }

		/// <summary>
        /// Buscar Cartão do portador.
        /// </summary>
        /// <returns>Retorno de Operação</returns>
        public RetornoWSDrateVio BuscarCartoesPortador(string cpfportador)
        {
            WS.AutenticacaoRequest autenticacao = ObtemAutenticacaoRequest();
            // The CPF is passed unchanged as CPFCNPJ, so the caller must supply it in the form the
            // service expects.
            WS.BuscaCartoesRequest requisicao = ObtemBuscaCartoesRequest(cpfportador);

            using (WS.BasicHttpBinding_FreteTMSService servico = (new WS.BasicHttpBinding_FreteTMSService()))
            {
                servico.Url = Configuracao.UrlWebService;
                TARGET.SetSecurityProtocol();
                // The whole BuscarCartoesResponse is returned in DataObject; this class does not
                // look into the card list.
                WS.BuscarCartoesResponse retorno = servico.BuscarCartoesPortador(autenticacao, requisicao);

                TARGET.SaveXml("BuscarCartoesPortador", "", Xml.Serializer(requisicao), Xml.Serializer(retorno));

				PagamentoEletronicoFrete_Arquivo.Gravar(
						Conexao,
						PEF.Grupo,
						PEF.Empresa,
						PEF.SequenciaPEF,
						DrateVio.Virtual.Types.PEF.Enums.Adiministradora.TARGET2,
						DrateVio.Virtual.Types.PEF.Enums.TipoProcessamento.Query,
						null,
						Xml.Serializer(requisicao),
						Xml.Serializer(retorno),
						true);

                return ProcessaBuscarCartoesPortadorResponse(retorno);
            }
        }

        /// <summary>
        /// Obter a requisicao da Operação
        /// </summary>
        /// <returns>Requisição da Operação</returns>
        WS.BuscaCartoesRequest ObtemBuscaCartoesRequest(string cpfportador)
        {
            // Only CPFCNPJ is set, so any other filters stay at the request object's defaults.
            return new WS.BuscaCartoesRequest()
            {
                CPFCNPJ = cpfportador
            };
        }

        /// <summary>
        /// Processar resposta da Operação.
        /// </summary>
        /// <param name="retorno">Retorno.</param>
        /// <returns>Retorno de Operação</returns>
        RetornoWSDrateVio ProcessaBuscarCartoesPortadorResponse(WS.BuscarCartoesResponse retorno)
        {
            RetornoWSDrateVio resposta = new RetornoWSDrateVio();
            resposta.DataObject = retorno;

            if (retorno.Erro == null)
            {
                resposta.Sucesso = true;
            }
            else
            {
                resposta.Sucesso = false;
                resposta.MensagemCompleta = retorno.Erro.MensagemErro;

                try
                {
					// Recording failures are swallowed, so an error while saving never hides the
					// service error from the caller.
					PagamentoEletronicoFrete_Retorno.Gravar(
						Conexao,
						PEF.Grupo,
						PEF.Empresa,
						PEF.SequenciaPEF,
						DrateVio.Virtual.Types.PEF.Enums.TipoProcessamento.Query,
						string.Format("ProcessaBuscarCartoesPortadorResponse: {0}", resposta.MensagemCompleta));


                }
                catch { }
            }
            return resposta;
        }

        /// <summary>
        /// Obter informações do cartão.
        /// </summary>
        /// <returns>Retorno de Operação</returns>
        public RetornoWSDrateVio ObterInformacaoCartao(string numerocartao)
        {
            WS.AutenticacaoRequest autenticacao = ObtemAutenticacaoRequest();
            // The card number given by the caller is the only input to this lookup.
            WS.InformacaoCartaoRequest requisicao = ObtemInformacaoCartaoRequest(numerocartao);

            using (WS.BasicHttpBinding_FreteTMSService servico = (new WS.BasicHttpBinding_FreteTMSService()))
            {
                servico.Url = Configuracao.UrlWebService;
                TARGET.SetSecurityProtocol();
                // The reply is returned unchanged in DataObject, and success again depends only on
                // Erro.
                WS.InformacaoCartaoResponse retorno = servico.ObterInformacaoCartao(autenticacao, requisicao);

                TARGET.SaveXml("ObterInformacaoCartao", "", Xml.Serializer(requisicao), Xml.Serializer(retorno));

				PagamentoEletronicoFrete_Arquivo.Gravar(
						Conexao,
						PEF.Grupo,
						PEF.Empresa,
						PEF.SequenciaPEF,
						DrateVio.Virtual.Types.PEF.Enums.Adiministradora.TARGET2,
						DrateVio.Virtual.Types.PEF.Enums.TipoProcessamento.Query,
						null,
						Xml.Serializer(requisicao),
						Xml.Serializer(retorno),
						true);


                return ProcessaObterInformacaoCartaoResponse(retorno);
            }
        }

        /// <summary>
        /// Obter a requisicao da Operação
        /// </summary>
        /// <returns>Requisição da Operação</returns>
        WS.InformacaoCartaoRequest ObtemInformacaoCartaoRequest(string numerocartao)
        {
            // Only NumeroCartao is set; other request fields stay at their defaults.
            return new WS.InformacaoCartaoRequest()
            {
                NumeroCartao = numerocartao
            };
        }

        /// <summary>
        /// Processar resposta da Operação.
        /// </summary>
        /// <param name="retorno">Retorno.</param>
        /// <returns>Retorno de Operação</returns>
        RetornoWSDrateVio ProcessaObterInformacaoCartaoResponse(WS.InformacaoCartaoResponse retorno)
        {
            RetornoWSDrateVio resposta = new RetornoWSDrateVio();
            resposta.DataObject = retorno;

            if (retorno.Erro == null)
            {
                resposta.Sucesso = true;
            }
            else
            {
                resposta.Sucesso = false;
                resposta.MensagemCompleta = retorno.Erro.MensagemErro;

                try
                {					
						// The stored message is prefixed with this method's name, for example
						// "ProcessaObterInformacaoCartaoResponse: " plus MensagemErro.
						PagamentoEletronicoFrete_Retorno.Gravar(
						Conexao,
						PEF.Grupo,
						PEF.Empresa,
						PEF.SequenciaPEF,
						Enums.TipoProcessamento.Query,
						string.Format("ProcessaObterInformacaoCartaoResponse: {0}", resposta.MensagemCompleta));
                }
                catch { }
            }
            return resposta;
        }

		/// <summary>
        /// Buscar Informações do contrato em nome portador.
        /// </summary>
        /// <returns>Retorno de Operação</returns>
        public RetornoWSDrateVio BuscarInformacoesContratacao()
        {
            WS.AutenticacaoRequest autenticacao = ObtemAutenticacaoRequest();
            // The request is built from the stored PEF, not from arguments. A PEF without
            // Contratado throws here, before any proxy is created.
            WS.BuscaInformacoesContratacaoRequest requisicao = ObtemBuscaInformacoesCointratacaoRequest();

            using (WS.BasicHttpBinding_FreteTMSService servico = (new WS.BasicHttpBinding_FreteTMSService()))
            {
                servico.Url = Configuracao.UrlWebService;
                TARGET.SetSecurityProtocol();
                // The result is stored and returned like the other lookups; nothing from it is
                // written back into PEF.
                WS.BuscaInformacoesContratacaoResponse retorno = servico.BuscarInformacoesContratacao(autenticacao, requisicao);

                TARGET.SaveXml("BuscarInformacoesContratacao", "", Xml.Serializer(requisicao), Xml.Serializer(retorno));

				PagamentoEletronicoFrete_Arquivo.Gravar(
						Conexao,
						PEF.Grupo,
						PEF.Empresa,
						PEF.SequenciaPEF,
						DrateVio.Virtual.Types.PEF.Enums.Adiministradora.TARGET2,
						DrateVio.Virtual.Types.PEF.Enums.TipoProcessamento.Query,
						null,
						Xml.Serializer(requisicao),
						Xml.Serializer(retorno),
						true);

                return ProcessaBuscarInformacoesContratacaoResponse(retorno);
            }
        }

        /// <summary>
        /// Obter a requisicao da Operação
        /// </summary>
        /// <returns>Requisição da Operação</returns>
        WS.BuscaInformacoesContratacaoRequest ObtemBuscaInformacoesCointratacaoRequest()
        {
            // The contracted party's Codigo is sent as CpfCnpj exactly as stored, with no padding
            // or formatting.
            return new WS.BuscaInformacoesContratacaoRequest()
            {
                CpfCnpj = PEF.Contratado.Codigo
            };
        }

        /// <summary>
        /// Processar resposta da Operação.
        /// </summary>
        /// <param name="retorno">Retorno.</param>
        /// <returns>Retorno de Operação</returns>
        RetornoWSDrateVio ProcessaBuscarInformacoesContratacaoResponse(WS.BuscaInformacoesContratacaoResponse retorno)
        {
            RetornoWSDrateVio resposta = new RetornoWSDrateVio();
            resposta.DataObject = retorno;

            if (retorno.Erro == null)
            {
                resposta.Sucesso = true;
            }
            else
            {
                resposta.Sucesso = false;
                resposta.MensagemCompleta = retorno.Erro.MensagemErro;

                try
                {
						// Recording failures are swallowed, and the stored text carries this
						// method's name as prefix.
						PagamentoEletronicoFrete_Retorno.Gravar(
						Conexao,
						PEF.Grupo,
						PEF.Empresa,
						PEF.SequenciaPEF,
						Enums.TipoProcessamento.Query,
						string.Format("ProcessaBuscarInformacoesContratacaoResponse: {0}", resposta.MensagemCompleta));

                }
                catch { }
            }
            return resposta;
        }

		/// <summary>
        /// Buscar motorista.
        /// </summary>
        /// <returns>Retorno de Operação</returns>
        public RetornoWSDrateVio BuscarMotorista(bool ativo)
        {
            WS.AutenticacaoRequest autenticacao = ObtemAutenticacaoRequest();
            // The CPF comes from PEF.Motorista, and ativo only sets the Ativo filter.
            WS.BuscaMotoristaRequest requisicao = ObtemBuscaMotoristaRequest(ativo);

            using (WS.BasicHttpBinding_FreteTMSService servico = (new WS.BasicHttpBinding_FreteTMSService()))
            {
                servico.Url = Configuracao.UrlWebService;
                TARGET.SetSecurityProtocol();
                // The reply is paginated, but the request asks for page 1 with one item, so at
                // most the first matching driver is expected.
                WS.ResultadoPaginadoMotoristaResponse retorno = servico.BuscarMotorista(autenticacao, requisicao);

                TARGET.SaveXml("BuscarMotorista", "", Xml.Serializer(requisicao), Xml.Serializer(retorno));

				PagamentoEletronicoFrete_Arquivo.Gravar(
						Conexao,
						PEF.Grupo,
						PEF.Empresa,
						PEF.SequenciaPEF,
						DrateVio.Virtual.Types.PEF.Enums.Adiministradora.TARGET2,
						DrateVio.Virtual.Types.PEF.Enums.TipoProcessamento.Query,
						null,
						Xml.Serializer(requisicao),
						Xml.Serializer(retorno),
						true);

                return ProcessaBuscarMotoristaResponse(retorno);
            }
        }

        /// <summary>
        /// Obter a requisicao da Operação
        /// </summary>
        /// <returns>Requisição da Operação</returns>
        WS.BuscaMotoristaRequest ObtemBuscaMotoristaRequest(bool ativo)
        {
            WS.BuscaMotoristaRequest requisicao = new WS.BuscaMotoristaRequest();

			// Page size 1 and page 1 limit the search to the first match for the CPF.
			requisicao.QuantidadeItensPorPagina = 1;
			requisicao.NumeroPagina = 1; 
			// Pads the driver code to 11 characters with leading zeros; for example "1234567890"
			// becomes "01234567890". Longer codes pass unchanged, and a null Motorista or Codigo
			// throws here.
			requisicao.CPF = this.PEF.Motorista.Codigo.PadLeft(11, '0');
			requisicao.Ativo = ativo;
			// Ativo is assigned from a non-null bool just above, so this flag is always true and
			// the filter is always sent.
			requisicao.AtivoSpecified = requisicao.Ativo.HasValue;
			// IdMotorista is never assigned here, so this flag only mirrors whatever value the
			// request object already holds.
			requisicao.IdMotoristaSpecified = requisicao.IdMotorista.HasValue;
			// Both paging elements are flagged explicitly so the serializer writes them even
			// though their values are fixed.
			requisicao.NumeroPaginaSpecified = true;
			requisicao.QuantidadeItensPorPaginaSpecified = true;
			

			return requisicao;
        }

        /// <summary>
        /// Processar resposta da Operação.
        /// </summary>
        /// <param name="retorno">Retorno.</param>
        /// <returns>Retorno de Operação</returns>
        RetornoWSDrateVio ProcessaBuscarMotoristaResponse(WS.ResultadoPaginadoMotoristaResponse retorno)
        {
            RetornoWSDrateVio resposta = new RetornoWSDrateVio();
            resposta.DataObject = retorno;

            if (retorno.Erro == null)
            {
                resposta.Sucesso = true;
            }
            else
            {
                resposta.Sucesso = false;
                resposta.MensagemCompleta = retorno.Erro.MensagemErro;

                try
                {
						// Recording failures are swallowed, and the stored text is prefixed with
						// this method's name.
						PagamentoEletronicoFrete_Retorno.Gravar(
						Conexao,
						PEF.Grupo,
						PEF.Empresa,
						PEF.SequenciaPEF,
						Enums.TipoProcessamento.Query,
						string.Format("ProcessaBuscarMotoristaResponse: {0}", resposta.MensagemCompleta));					
                }
                catch { }
            }
            return resposta;
        }

		/// <summary>
        /// Cadastrar ou atualizar motorista.
        /// </summary>
        /// <returns>Retorno de Operação</returns>
        public RetornoWSDrateVio CadastrarAtualizarMotorista(int instrucao)
        {
            WS.AutenticacaoRequest autenticacao = ObtemAutenticacaoRequest();
            // instrucao is passed unchanged to ObtemMotoristaRequest, which decides how it shapes
            // the request.
            WS.MotoristaRequest requisicao = ObtemMotoristaRequest(instrucao);

            using (WS.BasicHttpBinding_FreteTMSService servico = (new WS.BasicHttpBinding_FreteTMSService()))
            {
                servico.Url = Configuracao.UrlWebService;
                TARGET.SetSecurityProtocol();
                // Same call pattern as the lookups, but this operation sends driver data to the
                // service instead of only reading it.
                WS.MotoristaResponse retorno = servico.CadastrarAtualizarMotorista(autenticacao, requisicao);

                TARGET.SaveXml("CadastrarAtualizarMotorista", "", Xml.Serializer(requisicao), Xml.Serializer(retorno));

				// Recorded with processing type Autorizacao instead of Query, the only operation
				// in this class to do so.
				PagamentoEletronicoFrete_Arquivo.Gravar(
						Conexao,
						PEF.Grupo,
						PEF.Empresa,
						PEF.SequenciaPEF,
						DrateVio.Virtual.Types.PEF.Enums.Adiministradora.TARGET2,
						DrateVio.Virtual.Types.PEF.Enums.TipoProcessamento.Autorizacao,
						null,
						Xml.Serializer(requisicao),
						Xml.Serializer(retorno),
						true);

                // Returned from inside the using block, so the proxy is disposed after the
                // response has been processed.
                return ProcessaCadastrarAtualizarMotoristaResponse(retorno);
            }
        }
        
		#endregion
	}
}
