/*
 * Routes e-frete operations for one freight contract (PEF) to one of three version-specific
 * handlers, EFrete1, EFrete2 or EFrete3, picked by the Versao string of the integration
 * configuration. Every public method follows the same path: load the contract with
 * CarregarDadosGenericos, build a default RetornoWSDrateVio from its keys, call
 * CarregarConfiguracao to fill the shared Configuracao and efreteHash fields, then build a fresh
 * handler and return its result unchanged. Any exception raised after the contract is loaded is
 * caught and turned into a returned error result, and is written to the console and to the
 * connection's log. An unknown version reaches that same path through a NotImplementedException.
 * Two methods answer Processado early without loading configuration: AdicionarViagem for contracts
 * that are not Agregado, and ObterTransacoes for free emissions.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.ServiceModel.Activation;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.BLL.PEF;
using DrateVio.Virtual.Types.PEF;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.Services.PEF.Administradoras
{
	/// <summary>
	/// Holds the connection and the grupo and empresa given at construction. The configuration
	/// fields stay unset until a public method calls CarregarConfiguracao, and every method calls
	/// it before it builds a handler.
	/// </summary>
	public class EFrete : DrateVio.Virtual.OpenAccess.BaseObject
	{
		/// <summary>
		/// Passed unchanged to contract loading, configuration loading, every handler constructor
		/// and the error log.
		/// </summary>
		private DrateVio.Virtual.OpenAccess.PelvivioConnection pelvivioConnection;
		/// <summary>
		/// Used with empresa to load the contract and handed to each handler. Configuration loading
		/// uses the Grupo and Empresa read from the loaded PEF instead.
		/// </summary>
		private int grupo;
		private int empresa;
		/// <summary>
		/// Read from record 1 of Aboutjetclass on each CarregarConfiguracao call and passed to the
		/// handler. It is null until the first call.
		/// </summary>
		private string efreteHash;
		/// <summary>
		/// Overwritten on each public call, so it describes the PEF of the most recent call. Its
		/// Versao string selects the handler.
		/// </summary>
		private DrateVio.Virtual.Types.ConfiguracaoIntegracaoAdministradora Configuracao;

		/// <summary>
		/// Stores only the references. No database access takes place until a public method runs.
		/// </summary>
		public EFrete(DrateVio.Virtual.OpenAccess.PelvivioConnection pConexao, int pGrupo, int pEmpresa)
		{
			this.grupo = pGrupo;
			this.empresa = pEmpresa;
			this.pelvivioConnection = pConexao;
		}

		/// <summary>
		/// Sets both fields the handlers need, so it must run before any handler is constructed.
		/// The hash comes from a single fixed record (Select(1)), while the configuration is keyed
		/// by the contract's own Grupo, Empresa and SequenciaPEF. Exceptions raised here are not
		/// handled locally and reach the calling method's catch block.
		/// </summary>
		private void CarregarConfiguracao(DrateVio.Virtual.Types.PEF.PEF pef)
		{
			DrateVio.Virtual.BLL.Aboutjetclass objConfiguracaoDratevio = new DrateVio.Virtual.BLL.Aboutjetclass(this.pelvivioConnection);

			this.efreteHash = objConfiguracaoDratevio.Select(1).eFretehash;
			// Here the keys come from the PEF, not from this instance's grupo and empresa. The two
			// pairs can differ if the loaded contract belongs elsewhere.
			this.Configuracao = DrateVio.Virtual.BLL.PEF.Configuracao.Carregar(this.pelvivioConnection, pef.Grupo, pef.Empresa, pef.SequenciaPEF);
		}

		/// <summary>
		/// Registers the transport operation for the contract with the handler of the configured
		/// version. The PEF is loaded before the try block, so a failure in CarregarDadosGenericos
		/// reaches the caller as an exception and not as an error result.
		/// </summary>
		public DrateVio.Virtual.Types.PEF.RetornoWSDrateVio AdicionarOperacaoTransporte(long pSequenciaPEF)
		{
			DrateVio.Virtual.Types.PEF.PEF pef = DrateVio.Virtual.BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);
			// Default result keyed by the loaded PEF. It is returned only after an exception,
			// because each successful branch returns the handler's own object.
			DrateVio.Virtual.Types.PEF.RetornoWSDrateVio retorno = new DrateVio.Virtual.Types.PEF.RetornoWSDrateVio(true) { GrupoPEF = pef.Grupo, EmpresaPEF = pef.Empresa, SequenciaPEF = pef.SequenciaPEF };
			try
			{
				this.CarregarConfiguracao(pef);

				// Versao is compared as an exact string. Only "1", "2" and "3" are accepted, so
				// values such as "01" or " 3" go to default.
				switch (this.Configuracao.Versao)
				{
					case "1":
						// A new handler is built on every call and is not kept. It receives this
						// instance's grupo and empresa, not those of the PEF.
						EFrete1 efrete1 = new EFrete1(this.pelvivioConnection, this.grupo, this.empresa, this.Configuracao, this.efreteHash);
						return efrete1.AdicionarOperacaoTransporte(pef);
					case "2":
						EFrete2 efrete2 = new EFrete2(this.pelvivioConnection, this.grupo, this.empresa, this.Configuracao, this.efreteHash);
						return efrete2.AdicionarOperacaoTransporte(pef);
					case "3":
						EFrete3 efrete3 = new EFrete3(this.pelvivioConnection, this.grupo, this.empresa, this.Configuracao, this.efreteHash);
						return efrete3.AdicionarOperacaoTransporte(pef);
					default:
						// Example: Versao "4" throws with the message "Versão 4 configurada para
						// e-frete não homologada", and the catch below copies that message into
						// MensagemCompleta.
						throw new NotImplementedException(string.Format("Versão {0} configurada para e-frete não homologada", this.Configuracao.Versao));
				}
			}
			catch (Exception exp)
			{
				// Every failure, including an unsupported version, is reported through
				// SituacaoEnvio Error and CodigoSituacaoDrateVio 1 with the exception message.
				retorno.SituacaoEnvio = DrateVio.Virtual.Types.PEF.Enums.SituacaoEnvio.ERRO;
				retorno.CodigoSituacaoDrateVio = 1;
				retorno.MensagemCompleta = exp.Message;
				// The message goes to the console, and both the message and the stack trace go to
				// the connection log at Erro level.
				Console.WriteLine("Situacao Dratevio:");
				Console.WriteLine(retorno.MensagemCompleta);

				this.pelvivioConnection.WriteLineLog(exp.Message, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
				this.pelvivioConnection.WriteLineLog(exp.StackTrace, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
			}

			return retorno;
		}

		/// <summary>
		/// Only version 3 supports this query. Versions 1 and 2 throw NotImplementedException,
		/// which the catch turns into an error result with Sucesso false.
		/// </summary>
		public DrateVio.Virtual.Types.PEF.RetornoWSDrateVio ConsultarTipoCarga(long pSequenciaPEF)
		{
			DrateVio.Virtual.Types.PEF.PEF pef = DrateVio.Virtual.BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);
			// Sucesso starts true here and is set false only in the catch block. The methods that
			// do not set it leave it at whatever the RetornoWSDrateVio(true) constructor gives.
			DrateVio.Virtual.Types.PEF.RetornoWSDrateVio retorno = new DrateVio.Virtual.Types.PEF.RetornoWSDrateVio(true) { GrupoPEF = pef.Grupo, EmpresaPEF = pef.Empresa, SequenciaPEF = pef.SequenciaPEF, Sucesso = true };
			try
			{
				this.CarregarConfiguracao(pef);

				// Compared with ==, so a null Versao also reaches the throw below, and
				// string.Format shows null as an empty string in the message.
				string versao = this.Configuracao.Versao;

				if (versao == "3")
				{
					EFrete3 efrete3 = new EFrete3(this.pelvivioConnection, this.grupo, this.empresa, this.Configuracao, this.efreteHash);
					// Returns the handler's result directly. The local retorno is used only if an
					// exception occurs.
					return efrete3.ConsultarTipoCarga(pef);
				}

				throw new NotImplementedException(string.Format("Versão {0} configurada para e-frete não homologada", this.Configuracao.Versao));
			}
			catch (Exception exp)
			{
				retorno.SituacaoEnvio = DrateVio.Virtual.Types.PEF.Enums.SituacaoEnvio.ERRO;
				retorno.CodigoSituacaoDrateVio = 1;
				retorno.MensagemCompleta = exp.Message;
				retorno.Sucesso = false;
				Console.WriteLine("Situacao Dratevio:");
				Console.WriteLine(retorno.MensagemCompleta);

				this.pelvivioConnection.WriteLineLog(exp.Message, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
				this.pelvivioConnection.WriteLineLog(exp.StackTrace, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
			}

			return retorno;
		}

		/// <summary>
		/// Sends the payment for the contract through the handler of the configured version. Unlike
		/// AdicionarOperacaoTransporte, its error path also sets Sucesso false.
		/// </summary>
		public DrateVio.Virtual.Types.PEF.RetornoWSDrateVio AdicionarPagamento(long pSequenciaPEF)
		{
			DrateVio.Virtual.Types.PEF.PEF pef = DrateVio.Virtual.BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);
			DrateVio.Virtual.Types.PEF.RetornoWSDrateVio retorno = new DrateVio.Virtual.Types.PEF.RetornoWSDrateVio(true) { GrupoPEF = pef.Grupo, EmpresaPEF = pef.Empresa, SequenciaPEF = pef.SequenciaPEF, Sucesso = true };
			try
			{
				this.CarregarConfiguracao(pef);
				// Uses the same three-way dispatch on Versao as the other methods. Any other value
				// throws and is converted by the catch.
				switch (this.Configuracao.Versao)
				{
					case "1":
						EFrete1 efrete1 = new EFrete1(this.pelvivioConnection, this.grupo, this.empresa, this.Configuracao, this.efreteHash);
						return efrete1.AdicionarPagamento(pef);
					case "2":
						EFrete2 efrete2 = new EFrete2(this.pelvivioConnection, this.grupo, this.empresa, this.Configuracao, this.efreteHash);
						return efrete2.AdicionarPagamento(pef);
					case "3":
						EFrete3 efrete3 = new EFrete3(this.pelvivioConnection, this.grupo, this.empresa, this.Configuracao, this.efreteHash);
						return efrete3.AdicionarPagamento(pef);
					default:
						throw new NotImplementedException(string.Format("Versão {0} configurada para e-frete não homologada", this.Configuracao.Versao));
				}
			}
			catch (Exception exp)
			{
				retorno.SituacaoEnvio = DrateVio.Virtual.Types.PEF.Enums.SituacaoEnvio.ERRO;
				retorno.CodigoSituacaoDrateVio = 1;
				retorno.MensagemCompleta = exp.Message;
				// Marks the failure in Sucesso as well as in SituacaoEnvio and
				// CodigoSituacaoDrateVio.
				retorno.Sucesso = false;
				Console.WriteLine("Situacao Dratevio:");
				Console.WriteLine(retorno.MensagemCompleta);

				this.pelvivioConnection.WriteLineLog(exp.Message, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
				this.pelvivioConnection.WriteLineLog(exp.StackTrace, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
			}

			return retorno;
		}

		/// <summary>
		/// Adds a further trip to the contract, but only when the loaded PEF is Agregado. Errors
		/// set Sucesso false as in AdicionarPagamento.
		/// </summary>
		public DrateVio.Virtual.Types.PEF.RetornoWSDrateVio AdicionarViagem(long pSequenciaPEF)
		{
			DrateVio.Virtual.Types.PEF.PEF pef = DrateVio.Virtual.BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);
			DrateVio.Virtual.Types.PEF.RetornoWSDrateVio retorno = new DrateVio.Virtual.Types.PEF.RetornoWSDrateVio(true) { GrupoPEF = pef.Grupo, EmpresaPEF = pef.Empresa, SequenciaPEF = pef.SequenciaPEF, Sucesso = true };
			try
			{
				// A contract that is not Agregado returns Processado before any configuration is
				// loaded. No call to the administrator is made and Sucesso stays true.
				if (!pef.Agregado)
				{
					retorno.SituacaoEnvio = DrateVio.Virtual.Types.PEF.Enums.SituacaoEnvio.Processado;
					retorno.MensagemCompleta = "CIOT terceiro não possui viagens adicionais.";

					return retorno;
				}


				// Configuration is loaded only for Agregado contracts, so a missing or broken
				// configuration cannot affect the early Processado answer above.
				this.CarregarConfiguracao(pef);
				switch (this.Configuracao.Versao)
				{
					case "1":
						EFrete1 efrete1 = new EFrete1(this.pelvivioConnection, this.grupo, this.empresa, this.Configuracao, this.efreteHash);
						return efrete1.AdicionarViagem(pef);
					case "2":
						EFrete2 efrete2 = new EFrete2(this.pelvivioConnection, this.grupo, this.empresa, this.Configuracao, this.efreteHash);
						return efrete2.AdicionarViagem(pef);
					case "3":
						EFrete3 efrete3 = new EFrete3(this.pelvivioConnection, this.grupo, this.empresa, this.Configuracao, this.efreteHash);
						// Every version receives only the PEF. No trip data is passed from this
						// method.
						return efrete3.AdicionarViagem(pef);
					default:
						throw new NotImplementedException(string.Format("Versão {0} configurada para e-frete não homologada", this.Configuracao.Versao));
				}

			}
			catch (Exception exp)
			{
				retorno.SituacaoEnvio = DrateVio.Virtual.Types.PEF.Enums.SituacaoEnvio.ERRO;
				retorno.CodigoSituacaoDrateVio = 1;
				retorno.MensagemCompleta = exp.Message;
				retorno.Sucesso = false;
				Console.WriteLine("Situacao Dratevio:");
				Console.WriteLine(retorno.MensagemCompleta);

				this.pelvivioConnection.WriteLineLog(exp.Message, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
				this.pelvivioConnection.WriteLineLog(exp.StackTrace, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
			}

			return retorno;
		}

		/// <summary>
		/// Cancels the registered operation. pMotivoCancelamento is forwarded unchanged to
		/// whichever handler is selected; this method does not check it for null or empty.
		/// </summary>
		public DrateVio.Virtual.Types.PEF.RetornoWSDrateVio CancelarOperacaoTransporte(long pSequenciaPEF, string pMotivoCancelamento)
		{
			DrateVio.Virtual.Types.PEF.PEF pef = DrateVio.Virtual.BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);
			DrateVio.Virtual.Types.PEF.RetornoWSDrateVio retorno = new DrateVio.Virtual.Types.PEF.RetornoWSDrateVio(true) { GrupoPEF = pef.Grupo, EmpresaPEF = pef.Empresa, SequenciaPEF = pef.SequenciaPEF };
			try
			{
				// Configuration is loaded before the switch, so a cancellation for a contract with
				// no usable configuration ends in the catch block.
				this.CarregarConfiguracao(pef);

				switch (this.Configuracao.Versao)
				{
					case "1":
						EFrete1 efrete1 = new EFrete1(this.pelvivioConnection, this.grupo, this.empresa, this.Configuracao, this.efreteHash);
						return efrete1.CancelarOperacaoTransporte(pef, pMotivoCancelamento);
					case "2":
						EFrete2 efrete2 = new EFrete2(this.pelvivioConnection, this.grupo, this.empresa, this.Configuracao, this.efreteHash);
						return efrete2.CancelarOperacaoTransporte(pef, pMotivoCancelamento);
					case "3":
						EFrete3 efrete3 = new EFrete3(this.pelvivioConnection, this.grupo, this.empresa, this.Configuracao, this.efreteHash);
						return efrete3.CancelarOperacaoTransporte(pef, pMotivoCancelamento);
					default:
						throw new NotImplementedException(string.Format("Versão {0} configurada para e-frete não homologada", this.Configuracao.Versao));
				}
			}
			catch (Exception exp)
			{
				retorno.SituacaoEnvio = DrateVio.Virtual.Types.PEF.Enums.SituacaoEnvio.ERRO;
				retorno.CodigoSituacaoDrateVio = 1;
				retorno.MensagemCompleta = exp.Message;
				Console.WriteLine("Situacao Dratevio:");
				Console.WriteLine(retorno.MensagemCompleta);

				this.pelvivioConnection.WriteLineLog(exp.Message, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
				this.pelvivioConnection.WriteLineLog(exp.StackTrace, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
			}

			return retorno;
		}

		/// <summary>
		/// Closes the transport operation, using the same dispatch as AdicionarOperacaoTransporte.
		/// On error, Sucesso is left as the constructor set it.
		/// </summary>
		public DrateVio.Virtual.Types.PEF.RetornoWSDrateVio EncerrarOperacaoTransporte(long pSequenciaPEF)
		{
			DrateVio.Virtual.Types.PEF.PEF pef = DrateVio.Virtual.BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);
			DrateVio.Virtual.Types.PEF.RetornoWSDrateVio retorno = new DrateVio.Virtual.Types.PEF.RetornoWSDrateVio(true) { GrupoPEF = pef.Grupo, EmpresaPEF = pef.Empresa, SequenciaPEF = pef.SequenciaPEF };
			try
			{
				// Any exception from here through the handler call becomes an error result and is
				// never rethrown.
				this.CarregarConfiguracao(pef);

				switch (this.Configuracao.Versao)
				{
					case "1":
						EFrete1 efrete1 = new EFrete1(this.pelvivioConnection, this.grupo, this.empresa, this.Configuracao, this.efreteHash);
						return efrete1.EncerrarOperacaoTransporte(pef);
					case "2":
						EFrete2 efrete2 = new EFrete2(this.pelvivioConnection, this.grupo, this.empresa, this.Configuracao, this.efreteHash);
						return efrete2.EncerrarOperacaoTransporte(pef);
					case "3":
						EFrete3 efrete3 = new EFrete3(this.pelvivioConnection, this.grupo, this.empresa, this.Configuracao, this.efreteHash);
						return efrete3.EncerrarOperacaoTransporte(pef);
					default:
						throw new NotImplementedException(string.Format("Versão {0} configurada para e-frete não homologada", this.Configuracao.Versao));
				}
			}
			catch (Exception exp)
			{
				retorno.SituacaoEnvio = DrateVio.Virtual.Types.PEF.Enums.SituacaoEnvio.ERRO;
				retorno.CodigoSituacaoDrateVio = 1;
				retorno.MensagemCompleta = exp.Message;
				Console.WriteLine("Situacao Dratevio:");
				Console.WriteLine(retorno.MensagemCompleta);

				this.pelvivioConnection.WriteLineLog(exp.Message, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
				this.pelvivioConnection.WriteLineLog(exp.StackTrace, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
			}

			return retorno;
		}

		/// <summary>
		/// Looks up the operation's identification code by the client-side operation id. Each
		/// handler gets only the loaded PEF and works out the lookup key from it.
		/// </summary>
		public DrateVio.Virtual.Types.PEF.RetornoWSDrateVio ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente(long pSequenciaPEF)
		{
			DrateVio.Virtual.Types.PEF.PEF pef = DrateVio.Virtual.BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);
			DrateVio.Virtual.Types.PEF.RetornoWSDrateVio retorno = new DrateVio.Virtual.Types.PEF.RetornoWSDrateVio(true) { GrupoPEF = pef.Grupo, EmpresaPEF = pef.Empresa, SequenciaPEF = pef.SequenciaPEF };
			try
			{
				this.CarregarConfiguracao(pef);

				switch (this.Configuracao.Versao)
				{
					case "1":
						EFrete1 efrete1 = new EFrete1(this.pelvivioConnection, this.grupo, this.empresa, this.Configuracao, this.efreteHash);
						return efrete1.ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente(pef);
					case "2":
						EFrete2 efrete2 = new EFrete2(this.pelvivioConnection, this.grupo, this.empresa, this.Configuracao, this.efreteHash);
						return efrete2.ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente(pef);
					case "3":
						EFrete3 efrete3 = new EFrete3(this.pelvivioConnection, this.grupo, this.empresa, this.Configuracao, this.efreteHash);
						return efrete3.ObterCodigoIdentificacaoOperacaoTransportePorIdOperacaoCliente(pef);
					default:
						throw new NotImplementedException(string.Format("Versão {0} configurada para e-frete não homologada", this.Configuracao.Versao));
				}
			}
			catch (Exception exp)
			{
				retorno.SituacaoEnvio = DrateVio.Virtual.Types.PEF.Enums.SituacaoEnvio.ERRO;
				retorno.CodigoSituacaoDrateVio = 1;
				retorno.MensagemCompleta = exp.Message;
				Console.WriteLine("Situacao Dratevio:");
				Console.WriteLine(retorno.MensagemCompleta);

				this.pelvivioConnection.WriteLineLog(exp.Message, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
				this.pelvivioConnection.WriteLineLog(exp.StackTrace, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
			}

			return retorno;
		}

		/// <summary>
		/// Retrieves the operation's PDF. pDocumentoViagem reaches only versions 2 and 3; the
		/// version 1 handler is called with the PEF alone, so for version 1 the argument has no
		/// effect.
		/// </summary>
		public DrateVio.Virtual.Types.PEF.RetornoWSDrateVio ObterOperacaoTransportePdf(long pSequenciaPEF, string pDocumentoViagem)
		{
			DrateVio.Virtual.Types.PEF.PEF pef = DrateVio.Virtual.BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);
			DrateVio.Virtual.Types.PEF.RetornoWSDrateVio retorno = new DrateVio.Virtual.Types.PEF.RetornoWSDrateVio(true) { GrupoPEF = pef.Grupo, EmpresaPEF = pef.Empresa, SequenciaPEF = pef.SequenciaPEF };
			try
			{
				this.CarregarConfiguracao(pef);

				switch (this.Configuracao.Versao)
				{
					case "1":
						EFrete1 efrete1 = new EFrete1(this.pelvivioConnection, this.grupo, this.empresa, this.Configuracao, this.efreteHash);
						return efrete1.ObterOperacaoTransportePdf(pef);
					case "2":
						EFrete2 efrete2 = new EFrete2(this.pelvivioConnection, this.grupo, this.empresa, this.Configuracao, this.efreteHash);
						// Versions 2 and 3 take the document identifier as a second argument, so
						// any change to its format affects both.
						return efrete2.ObterOperacaoTransportePdf(pef, pDocumentoViagem);
					case "3":
						EFrete3 efrete3 = new EFrete3(this.pelvivioConnection, this.grupo, this.empresa, this.Configuracao, this.efreteHash);
						return efrete3.ObterOperacaoTransportePdf(pef, pDocumentoViagem);
					default:
						throw new NotImplementedException(string.Format("Versão {0} configurada para e-frete não homologada", this.Configuracao.Versao));
				}
			}
			catch (Exception exp)
			{
				retorno.SituacaoEnvio = DrateVio.Virtual.Types.PEF.Enums.SituacaoEnvio.ERRO;
				retorno.CodigoSituacaoDrateVio = 1;
				retorno.MensagemCompleta = exp.Message;
				Console.WriteLine("Situacao Dratevio:");
				Console.WriteLine(retorno.MensagemCompleta);

				this.pelvivioConnection.WriteLineLog(exp.Message, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
				this.pelvivioConnection.WriteLineLog(exp.StackTrace, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
			}

			return retorno;
		}

		/// <summary>
		/// Queries the transactions of the contract. The contract is loaded with this instance's
		/// grupo and empresa and with pSequencia, which is widened from int to long for the call.
		/// </summary>
		public DrateVio.Virtual.Types.PEF.RetornoWSDrateVio ObterTransacoes(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pSequencia)
		{
			DrateVio.Virtual.Types.PEF.PEF pef = DrateVio.Virtual.BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequencia, 1);
			// Unlike the other methods, the default result is keyed by this instance's grupo and
			// empresa and the pSequencia argument, not by fields of the loaded PEF.
			DrateVio.Virtual.Types.PEF.RetornoWSDrateVio retorno = new DrateVio.Virtual.Types.PEF.RetornoWSDrateVio(true) { GrupoPEF = this.grupo, EmpresaPEF = this.empresa, SequenciaPEF = pSequencia };
			try
			{
				// A free emission (EfreteEmissaoGratuita == 1) returns Processado without loading
				// configuration or querying transactions, because payment is made by the client.
				if (pef.EfreteEmissaoGratuita == 1)
				{
					retorno.SituacaoEnvio = DrateVio.Virtual.Types.PEF.Enums.SituacaoEnvio.Processado;
					retorno.MensagemCompleta = "Emissão gratuita pagamento é por conta do cliente.";

					return retorno;
				}

				// Reached only when EfreteEmissaoGratuita is not 1. For example, 0 and 2 both
				// continue to the handler.
				this.CarregarConfiguracao(pef);
				switch (this.Configuracao.Versao)
				{
					case "1":
						EFrete1 efrete1 = new EFrete1(this.pelvivioConnection, this.grupo, this.empresa, this.Configuracao, this.efreteHash);
						return efrete1.ObterTransacoes(pef);
					case "2":
						EFrete2 efrete2 = new EFrete2(this.pelvivioConnection, this.grupo, this.empresa, this.Configuracao, this.efreteHash);
						return efrete2.ObterTransacoes(pef);
					case "3":
						EFrete3 efrete3 = new EFrete3(this.pelvivioConnection, this.grupo, this.empresa, this.Configuracao, this.efreteHash);
						// Each version's ObterTransacoes receives only the PEF, not the extra
						// identifiers passed to this method.
						return efrete3.ObterTransacoes(pef);
					default:
						throw new NotImplementedException(string.Format("Versão {0} configurada para e-frete não homologada", this.Configuracao.Versao));
				}
			}
			catch (Exception exp)
			{
				retorno.SituacaoEnvio = DrateVio.Virtual.Types.PEF.Enums.SituacaoEnvio.ERRO;
				retorno.CodigoSituacaoDrateVio = 1;
				retorno.MensagemCompleta = exp.Message;
				Console.WriteLine("Situacao Dratevio:");
				Console.WriteLine(retorno.MensagemCompleta);

				this.pelvivioConnection.WriteLineLog(exp.Message, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
				this.pelvivioConnection.WriteLineLog(exp.StackTrace, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
			}

			// Returned either after the free-emission branch returned early, or after an
			// exception. A successful handler call returns its own object.
			return retorno;
		}

		/// <summary>
		/// Obtains the transport link for the contract through the handler of the configured
		/// version. On error, Sucesso keeps the value set by the constructor.
		/// </summary>
		public DrateVio.Virtual.Types.PEF.RetornoWSDrateVio ObterVinculoParaTransporte(long pSequenciaPEF)
		{
			DrateVio.Virtual.Types.PEF.PEF pef = DrateVio.Virtual.BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);
			DrateVio.Virtual.Types.PEF.RetornoWSDrateVio retorno = new DrateVio.Virtual.Types.PEF.RetornoWSDrateVio(true) { GrupoPEF = pef.Grupo, EmpresaPEF = pef.Empresa, SequenciaPEF = pef.SequenciaPEF };
			try
			{
				// Reloading on each call means a configuration change applies to the next request
				// without building a new EFrete.
				this.CarregarConfiguracao(pef);

				switch (this.Configuracao.Versao)
				{
					case "1":
						EFrete1 efrete1 = new EFrete1(this.pelvivioConnection, this.grupo, this.empresa, this.Configuracao, this.efreteHash);
						return efrete1.ObterVinculoParaTransporte(pef);
					case "2":
						EFrete2 efrete2 = new EFrete2(this.pelvivioConnection, this.grupo, this.empresa, this.Configuracao, this.efreteHash);
						return efrete2.ObterVinculoParaTransporte(pef);
					case "3":
						EFrete3 efrete3 = new EFrete3(this.pelvivioConnection, this.grupo, this.empresa, this.Configuracao, this.efreteHash);
						return efrete3.ObterVinculoParaTransporte(pef);
					default:
						throw new NotImplementedException(string.Format("Versão {0} configurada para e-frete não homologada", this.Configuracao.Versao));
				}
			}
			catch (Exception exp)
			{
				retorno.SituacaoEnvio = DrateVio.Virtual.Types.PEF.Enums.SituacaoEnvio.ERRO;
				retorno.CodigoSituacaoDrateVio = 1;
				retorno.MensagemCompleta = exp.Message;
				Console.WriteLine("Situacao Dratevio:");
				Console.WriteLine(retorno.MensagemCompleta);

				this.pelvivioConnection.WriteLineLog(exp.Message, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
				this.pelvivioConnection.WriteLineLog(exp.StackTrace, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
			}

			return retorno;
		}

		/// <summary>
		/// Rectifies the registered operation. The handler receives the PEF loaded in this call, so
		/// it works with the contract data as stored at that moment.
		/// </summary>
		public DrateVio.Virtual.Types.PEF.RetornoWSDrateVio RetificarOperacaoTransporte(long pSequenciaPEF)
		{
			DrateVio.Virtual.Types.PEF.PEF pef = DrateVio.Virtual.BLL.PEF.ContratoFrete.CarregarDadosGenericos(pelvivioConnection, grupo, empresa, pSequenciaPEF, 1);
			DrateVio.Virtual.Types.PEF.RetornoWSDrateVio retorno = new DrateVio.Virtual.Types.PEF.RetornoWSDrateVio(true) { GrupoPEF = pef.Grupo, EmpresaPEF = pef.Empresa, SequenciaPEF = pef.SequenciaPEF };
			try
			{
				// As in every method here, CarregarConfiguracao must precede the switch because
				// the handler constructors read Configuracao and efreteHash.
				this.CarregarConfiguracao(pef);

				switch (this.Configuracao.Versao)
				{
					case "1":
						EFrete1 efrete1 = new EFrete1(this.pelvivioConnection, this.grupo, this.empresa, this.Configuracao, this.efreteHash);
						return efrete1.RetificarOperacaoTransporte(pef);
					case "2":
						EFrete2 efrete2 = new EFrete2(this.pelvivioConnection, this.grupo, this.empresa, this.Configuracao, this.efreteHash);
						return efrete2.RetificarOperacaoTransporte(pef);
					case "3":
						EFrete3 efrete3 = new EFrete3(this.pelvivioConnection, this.grupo, this.empresa, this.Configuracao, this.efreteHash);
						return efrete3.RetificarOperacaoTransporte(pef);
					default:
						throw new NotImplementedException(string.Format("Versão {0} configurada para e-frete não homologada", this.Configuracao.Versao));
				}
			}
			catch (Exception exp)
			{
				retorno.SituacaoEnvio = DrateVio.Virtual.Types.PEF.Enums.SituacaoEnvio.ERRO;
				retorno.CodigoSituacaoDrateVio = 1;
				retorno.MensagemCompleta = exp.Message;
				Console.WriteLine("Situacao Dratevio:");
				Console.WriteLine(retorno.MensagemCompleta);

				this.pelvivioConnection.WriteLineLog(exp.Message, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
				this.pelvivioConnection.WriteLineLog(exp.StackTrace, DrateVio.Virtual.OpenAccess.TipoMensagemLog.Erro);
			}

			// Reached only after an exception, with SituacaoEnvio ERRO, CodigoSituacaoDrateVio 1
			// and the exception message set.
			return retorno;
		}
	}
}
