/*
 * Routes risk-management work to a per-provider class chosen from stored data. This covers sending
 * trip manifests, sending, cancelling and querying risk records, pre-records, driver and vehicle
 * registration and searches, route registration, and print downloads. Each public method first
 * loads a record or a configuration through the SolriRa business class. It then branches on its
 * GerenciadoraRisco value, and for Apisul also on VersaoLayout, and returns the provider's result
 * as is. When no branch applies, it builds a Falha response with a message instead. The only state
 * shared between calls is the connection given to the constructor, which is passed to every helper
 * created. Each public method except the constructor wraps its work in try/catch, so failures come
 * back as Falha responses rather than as exceptions.
 */
using DrateVio.Virtual.BLL.SolriRa;
using DrateVio.Virtual.BLL.Manutencao;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.SolriRa;
using DrateVio.Virtual.Services.WS.SolriRa.OpentechPelvivioOLD;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.SolriRa;
using DrateVio.Virtual.Types.SolriRa.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using PELVIVIOTypes = DrateVio.Virtual.Types;

namespace DrateVio.Virtual.Services.SolriRa
{
	using SolriRa = DrateVio.Virtual.BLL.SolriRa.SolriRa;

	public class Viagem
	{
		/// <summary>
		/// The connection handed to every SolriRa, Apisul, Raster and other helper built in this
		/// class. Nothing here opens or closes it, so its lifetime belongs to whoever constructs
		/// Viagem.
		/// </summary>
		PelvivioConnection pelvivioConnection;
		private GerenciamentoRiscoSelectRetorno GerenciamentoRiscoSelect;

		public Viagem(PelvivioConnection pConexao)
		{
			pelvivioConnection = pConexao;
		}

		/// <summary>
		/// Sends the manifests the user has marked for the given unit, taking one provider path per
		/// call. OpenTech goes first if any marked record uses it, then Apisul v1_00, then Apisul
		/// v2_00. Only the first matching branch runs, so a batch mixing v1_00 and v2_00 Apisul
		/// records sends only the v1_00 ones in this call.
		/// </summary>
		public List<RetornoWSDrateVio> EnviarDocumentosMarcados(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pCodigoUsuario)
		{
			List<RetornoWSDrateVio> response = new List<RetornoWSDrateVio>();
			try
			{
				List<DUVResumido> dataset = new SolriRa(pelvivioConnection).CarregaManifestosMarcadosPK(pGrupo, pEmpresa, pFilial, pUnidade, pCodigoUsuario);

				// The two filters split Apisul records by layout. Records of any other provider
				// fall into neither list and are never sent by this method.
				List<DUVResumido> datasetApisul = (from x in dataset where x.GerenciadoraRisco == GerenciadoraRisco.Apisul && x.VersaoLayout == VersaoLayout.v1_00 select x).ToList();
				List<DUVResumido> datasetApisul200 = (from x in dataset where x.GerenciadoraRisco == GerenciadoraRisco.Apisul && x.VersaoLayout == VersaoLayout.v2_00 select x).ToList();
				// The OpenTech check wins over both Apisul lists. If even one marked record uses
				// OpenTech, the web service is called and the method returns at once, so no Apisul
				// record in the same dataset is sent here.
				if ((from x in dataset where x.GerenciadoraRisco == GerenciadoraRisco.OpenTech select x).ToList().Count > 0)
				{
					WS.SolriRa.OpentechPelvivioOLD.SolriRa wOpentech = new WS.SolriRa.OpentechPelvivioOLD.SolriRa();
					wOpentech.Url = string.Format(@"http://{0}/SolriRa/SolriRa.asmx", Environment.MachineName);
					// SituacaoEnvio is set to Falha here and is not changed after the call, so
					// this entry carries Falha whatever the service answers. Only Mensagem holds
					// the returned text.
					var retorno = new RetornoWSDrateVio { Grupo = pGrupo, Empresa = pEmpresa, Filial = pFilial, Unidade = pUnidade, SituacaoEnvio = SituacaoEnvio.Falha };
					// The service receives just the unit keys and the user code, not the
					// DUVResumido list loaded above.
					retorno.Mensagem = wOpentech.EnviarDocumentos(pGrupo, pEmpresa, pFilial, pUnidade, pCodigoUsuario);

					response.Add(retorno);

					return response;
				}
				else if (datasetApisul.Count > 0)
				{
					Apisul clsApisul = new Apisul(pelvivioConnection);
					// Apisul v1_00 takes the whole filtered list in one call, and its result
					// entries are appended in the order returned.
					var datasetRetorno = clsApisul.EnviarViagens(datasetApisul);
					response.AddRange(datasetRetorno);
				}
				else if (datasetApisul200.Count > 0)
				{
					Apisul200 clsApisul = new Apisul200(pelvivioConnection);
					// The v2_00 path runs only when there are no v1_00 records. Apisul200 receives
					// the full v2_00 list at once.
					var datasetRetorno = clsApisul.EnviarViagem(datasetApisul200);
					response.AddRange(datasetRetorno);
				}
				else
				{
					// Reached when the load returned nothing or only records of providers other
					// than OpenTech and the two Apisul layouts. Unlike the catch entry, this one
					// carries no Grupo, Empresa, Filial or Unidade.
					var retorno = new RetornoWSDrateVio { SituacaoEnvio = SituacaoEnvio.Falha, Mensagem = "Nenhum manifesto deste usuário encontrado para APISUL" };
					response.Add(retorno);
				}
			}
			catch (Exception ex)
			{
				// Any exception from loading or from a provider adds one Falha entry. It holds the
				// unit keys and ex.Message only, without the inner exception text that later
				// methods append.
				var retorno = new RetornoWSDrateVio { Grupo = pGrupo, Empresa = pEmpresa, Filial = pFilial, Unidade = pUnidade, SituacaoEnvio = SituacaoEnvio.Falha, Mensagem = ex.Message };
				response.Add(retorno);
			}
			return response;
		}

		/// <summary>
		/// Same dispatch as EnviarDocumentosMarcados, but for a single manifest identified by its
		/// full key. Unlike the batch method, OpenTech here adds a failure entry and does not
		/// return early.
		/// </summary>
		public List<RetornoWSDrateVio> EnviarDocumento(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
		{
			List<RetornoWSDrateVio> response = new List<RetornoWSDrateVio>();
			try
			{
				List<DUVResumido> dataset = new SolriRa(pelvivioConnection).CarregaManifestoPK(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);

				List<DUVResumido> datasetApisul = (from x in dataset where x.GerenciadoraRisco == GerenciadoraRisco.Apisul && x.VersaoLayout == VersaoLayout.v1_00 select x).ToList();
				List<DUVResumido> datasetApisul200 = (from x in dataset where x.GerenciadoraRisco == GerenciadoraRisco.Apisul && x.VersaoLayout == VersaoLayout.v2_00 select x).ToList();
				// Execution continues into the Apisul checks below after this entry is added. A
				// manifest load that yields only OpenTech records therefore ends with two Falha
				// entries: this one and "Manifesto não encontrado".
				if ((from x in dataset where x.GerenciadoraRisco == GerenciadoraRisco.OpenTech select x).ToList().Count > 0)
				{
					var retorno = new RetornoWSDrateVio { SituacaoEnvio = SituacaoEnvio.Falha, Mensagem = "Gerenciadora não homologada." };
					response.Add(retorno);
				}

				// v1_00 still wins over v2_00: when both lists are non-empty, only the v1_00
				// records are sent.
				if (datasetApisul.Count > 0)
				{
					Apisul clsApisul = new Apisul(pelvivioConnection);
					var datasetRetorno = clsApisul.EnviarViagens(datasetApisul);
					response.AddRange(datasetRetorno);
				}
				else if (datasetApisul200.Count > 0)
				{
					Apisul200 clsApisul = new Apisul200(pelvivioConnection);
					var datasetRetorno = clsApisul.EnviarViagem(datasetApisul200);
					response.AddRange(datasetRetorno);
				}
				else
				{
					// Also reached when CarregaManifestoPK returns an empty list. As above, this
					// entry carries no unit keys.
					var retorno = new RetornoWSDrateVio { SituacaoEnvio = SituacaoEnvio.Falha, Mensagem = "Manifesto não encontrado" };
					response.Add(retorno);
				}
			}
			catch (Exception ex)
			{
				// The failure entry repeats the unit keys passed in and ex.Message. Entries
				// already added, such as the OpenTech one, stay in front of it.
				var retorno = new RetornoWSDrateVio { Grupo = pGrupo, Empresa = pEmpresa, Filial = pFilial, Unidade = pUnidade, SituacaoEnvio = SituacaoEnvio.Falha, Mensagem = ex.Message };
				response.Add(retorno);
			}
			return response;
		}

		/// <summary>
		/// Sends one risk-management record, located by its sequence, to the provider named on the
		/// record itself. The sequence is stamped on the local response so that refusals and caught
		/// exceptions still identify the record. Provider results are returned as the provider
		/// built them.
		/// </summary>
		public RetornoWSDrateVio EnviarGerenciamentoRisco(long pSequenciaGR)
		{
			RetornoWSDrateVio response = new RetornoWSDrateVio();
			var dataset = new DUVResumido();
			response.SequenciaGegerenciamentoRisco = pSequenciaGR;
			try
			{
				// Overwrites the placeholder created above. If this load throws, the catch reports
				// the message on a response that already holds the sequence.
				dataset = new SolriRa(pelvivioConnection).CarregarGerenciamentoRisco(pSequenciaGR);

				// Only records awaiting processing are sent. Any other stored state is refused
				// here without contacting a provider.
				if (dataset.SituacaoEnvioGR != SituacaoEnvioGR.AguardandoProcessamento)
				{
					response.SituacaoEnvio = SituacaoEnvio.Falha;
					response.Mensagem = "Gerenciamento de risco não encontra-se em situação que possa ser enviado.";
					return response;
				}

				if (dataset.GerenciadoraRisco == GerenciadoraRisco.OpenTech)
				{
					OpenTech openTech = new OpenTech(pelvivioConnection);

					// Every provider's EnviarViagem takes a list, so the single record is wrapped
					// in a one-element list. The same pattern repeats in each branch below.
					List<DUVResumido> manifesto = new List<DUVResumido>() { dataset };
					return openTech.EnviarViagem(manifesto);
				}
				else if (dataset.GerenciadoraRisco == GerenciadoraRisco.Apisul && dataset.VersaoLayout == VersaoLayout.v1_00)
				{
					Apisul clsApisul = new Apisul(pelvivioConnection);

					List<DUVResumido> manifesto = new List<DUVResumido>() { dataset };
					// Apisul v1_00 returns a list. FirstOrDefault takes its first entry, or the
					// type's default value (null for a class) when the list comes back empty.
					return clsApisul.EnviarViagens(manifesto).FirstOrDefault();
				}
				else if (dataset.GerenciadoraRisco == GerenciadoraRisco.Apisul && dataset.VersaoLayout == VersaoLayout.v2_00)
				{
					// Layout v2_00 goes through Apisul200IxlaNor here, while the batch methods
					// above use Apisul200.
					Apisul200IxlaNor clsApisul = new Apisul200IxlaNor(pelvivioConnection);

					List<DUVResumido> manifesto = new List<DUVResumido>() { dataset };
					// The v2_00 branch returns the provider's single response directly, like the
					// non-Apisul branches below.
					return clsApisul.EnviarViagem(manifesto);
				}
				else if (dataset.GerenciadoraRisco == GerenciadoraRisco.AngelLira)
				{
					AngelLira angelLira = new AngelLira(pelvivioConnection);

					List<DUVResumido> duv = new List<DUVResumido>() { dataset };
					return angelLira.EnviarViagem(duv);
				}
				else if (dataset.GerenciadoraRisco == GerenciadoraRisco.Raster)
				{
					Raster raster = new Raster(pelvivioConnection);

					List<DUVResumido> duv = new List<DUVResumido>() { dataset };
					return raster.EnviarViagem(duv);
				}
				else if (dataset.GerenciadoraRisco == GerenciadoraRisco.BrasilRisk)
				{
					BrasilRisk clsBrasilRisk = new BrasilRisk(pelvivioConnection);

					List<DUVResumido> duv = new List<DUVResumido>() { dataset };
					return clsBrasilRisk.EnviarViagem(duv);
				}
				else if (dataset.GerenciadoraRisco == GerenciadoraRisco.Monisat)
				{
					Monisat monisat = new Monisat(pelvivioConnection);

					List<DUVResumido> duv = new List<DUVResumido>() { dataset };
					return monisat.EnviarViagem(duv);
				}
				else if (dataset.GerenciadoraRisco == GerenciadoraRisco.AtlasConnect)
				{
					AtlasConnect clsAtlasConnect = new AtlasConnect(pelvivioConnection);

					List<DUVResumido> duv = new List<DUVResumido>() { dataset };
					return clsAtlasConnect.EnviarViagem(duv);
				}
				else if (dataset.GerenciadoraRisco == GerenciadoraRisco.InfoLog)
				{
					InfoLog clsInfoLog = new InfoLog(pelvivioConnection);

					List<DUVResumido> duv = new List<DUVResumido>() { dataset };
					return clsInfoLog.EnviarViagem(duv);
				}
				else if (dataset.GerenciadoraRisco == GerenciadoraRisco.Buonny)
				{
					Buonny clsBuonny = new Buonny(pelvivioConnection);

					List<DUVResumido> duv = new List<DUVResumido>() { dataset };
					return clsBuonny.EnviarViagem(duv);
				}
				else if (dataset.GerenciadoraRisco == GerenciadoraRisco.Monytor)
				{
					Monytor monytor = new Monytor(pelvivioConnection);

					List<DUVResumido> duv = new List<DUVResumido>() { dataset };
					return monytor.EnviarViagem(duv);
				}

				// Reached by providers not matched above, and by Apisul records whose layout is
				// neither v1_00 nor v2_00.
				response.SituacaoEnvio = SituacaoEnvio.Falha;
				response.Mensagem = "Gerenciadora não homologada.";
			}
			catch (Exception ex)
			{
				// Exceptions give Falha with ex.Message alone. The SequenciaGegerenciamentoRisco
				// set before the try is kept.
				response.SituacaoEnvio = SituacaoEnvio.Falha;
				response.Mensagem = ex.Message;
			}
			return response;
		}

		/// <summary>
		/// Sends a pre-risk-management record by its id; only Raster handles it. Each validation
		/// failure is thrown and caught below, so it reaches the caller as Falha carrying the
		/// thrown text.
		/// </summary>
		public RetornoWSDrateVio EnviarPreGerenciamentoRisco(long pID)
		{
			RetornoWSDrateVio response = new RetornoWSDrateVio();
			response.SequenciaGegerenciamentoRisco = pID;
			try
			{

				var pregr = new GerarDocumentoAutomatico_PreGerenciamentoRisco(pelvivioConnection).Select(pID);
				// An id of 0 on the loaded record is the not-found signal used here. The checks
				// run in order, and the first one that fails decides the message.
				if (pregr.id == 0)
				{
					throw new Exception("Pré-Gerenciamento de Risco não encontrado.");
				}
				// A set cancellation date blocks sending. The message covers both cancelled and
				// rejected records.
				if (pregr.DtCancelamento != null) { throw new Exception("Pré-Gerenciamento de Risco cancelado/rejeitado não pode ser enviado."); }
				// The configuration comes from the pre-record's group, company and provider id.
				// Its GerenciadoraRisco value decides the branch below.
				var cfg = SolriRa.ObterConfiguracao(pelvivioConnection, pregr.Grupo, pregr.Empresa, pregr.idGerenciadoraRisco);
				if (cfg.GerenciadoraRisco == GerenciadoraRisco.Raster)
				{
					Raster raster = new Raster(pelvivioConnection);

					// Raster receives the resolved configuration and the same id, and its response
					// is returned unchanged.
					return raster.EnviarPreGerenciamentoRisco(cfg, pID);
				}
				response.SituacaoEnvio = SituacaoEnvio.Falha;
				response.Mensagem = "Gerenciadora não homologada.";
			}
			catch (Exception ex)
			{
				response.SituacaoEnvio = SituacaoEnvio.Falha;
				response.Mensagem = ex.Message;
			}
			return response;
		}

		/// <summary>
		/// Cancels a trip identified by its electronic-manifest key, using the provider configured
		/// for that document. The response is pre-filled with the key so any Falha built here still
		/// names the document.
		/// </summary>
		public RetornoWSDrateVio CancelarViagem(int pGrupo, int pEmpresa, int pFilial, int pUnidade, int pDiferenciador, int pSerie, int pNumero, string pJustificativa)
		{
			var response = new RetornoWSDrateVio { Grupo = pGrupo, Empresa = pEmpresa, Filial = pFilial, Unidade = pUnidade, DiferenciadorNumero = pDiferenciador, Serie = pSerie, NumeroSequencia = pNumero };

			try
			{
				var cfg = SolriRa.ObterConfiguracao(pelvivioConnection, PELVIVIOTypes.Enums.TipoDocumento.ManifestoEletronicoDoc, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciador, pSerie, pNumero);
				// Only OpenTech and Apisul have cases. For any other provider the switch does
				// nothing, and the pre-filled response returns with no message and SituacaoEnvio
				// not assigned by this method.
				switch (cfg.GerenciadoraRisco)
				{
					case GerenciadoraRisco.OpenTech:
						WS.SolriRa.OpentechPelvivioOLD.SolriRa openTech = new WS.SolriRa.OpentechPelvivioOLD.SolriRa();
						openTech.Url = string.Format(@"http://{0}/SolriRa/SolriRa.asmx", Environment.MachineName);
						// Uses the same local-machine service address as EnviarDocumentosMarcados.
						// The service's returned text goes into Mensagem.
						response.Mensagem = openTech.CancelarViagem(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciador, pSerie, pNumero, pJustificativa);
						// Sucesso is set whenever the call returns without throwing, regardless of
						// the text that came back.
						response.SituacaoEnvio = SituacaoEnvio.Sucesso;
						break;

					case GerenciadoraRisco.Apisul:
						// v1_00 goes to Apisul and every other layout goes to Apisul200. Both
						// calls pass 0 and an empty string in their last two positions, and
						// neither forwards pJustificativa.
						if (cfg.VersaoLayout == VersaoLayout.v1_00)
						{
							Apisul clsApisul = new Apisul(pelvivioConnection);

							return clsApisul.CancelarViagem(PELVIVIOTypes.Enums.TipoDocumento.ManifestoEletronicoDoc, pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciador, pSerie, pNumero, 0, "");
						}
						else
						{
							Apisul200 clsApisul = new Apisul200(pelvivioConnection);

							return clsApisul.CancelarViagem(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciador, pSerie, pNumero, 0, "");
						}
				}
			}
			catch (Exception ex)
			{
				response.SituacaoEnvio = SituacaoEnvio.Falha;
				// The tab joins the message and the inner exception. With no inner exception,
				// string.Format writes null as empty text, so Mensagem ends in a tab. When one
				// exists, its ToString output, including type and stack trace, is appended.
				response.Mensagem = string.Format("{0}\t{1}", ex.Message, ex.InnerException);
			}
			return response;
		}

		/// <summary>
		/// Cancels a risk record by its sequence. The record is loaded first to fill the response
		/// keys, so refusals and failures still name the document. The configuration, read by the
		/// same sequence, then picks the provider.
		/// </summary>
		public RetornoWSDrateVio CancelarGerenciamentoRisco(long pSequenciaGR, string pJustificativa)
		{
			RetornoWSDrateVio response = new RetornoWSDrateVio();
			try
			{
				var manifesto = new SolriRa(pelvivioConnection).CarregarGerenciamentoRisco(pSequenciaGR);
				response.Grupo = manifesto.Grupo;
				response.Empresa = manifesto.Empresa;
				response.Filial = manifesto.Filial;
				response.Unidade = manifesto.Unidade;
				response.DiferenciadorNumero = manifesto.DiferenciadorNumero;
				response.Serie = manifesto.Serie;
				// The record's NumeroSequencia goes into NumeroDocumento here, while
				// CancelarViagem fills NumeroSequencia instead.
				response.NumeroDocumento = manifesto.NumeroSequencia;

				// Only Autorizado records may be cancelled; any other state returns Falha without a
				// provider call.
				if (manifesto.SituacaoEnvioGR != SituacaoEnvioGR.Autorizado)
				{
					response.SituacaoEnvio = SituacaoEnvio.Falha;
					response.Mensagem = "Gerenciamento de risco não encontra-se em situação que possa ser cancelado.";
					return response;
				}

				// The provider is chosen from the configuration read by sequence, not from the
				// loaded record's GerenciadoraRisco field as EnviarGerenciamentoRisco does.
				var cfg = SolriRa.ObterConfiguracao(pelvivioConnection, pSequenciaGR);
				if (cfg.GerenciadoraRisco == GerenciadoraRisco.Apisul)
				{
					if (cfg.VersaoLayout == VersaoLayout.v1_00)
					{
						Apisul clsApisul = new Apisul(pelvivioConnection);

						// v1_00 cancels by the manifest key plus the sequence. An empty string is
						// passed where other providers receive pJustificativa.
						return clsApisul.CancelarViagem(PELVIVIOTypes.Enums.TipoDocumento.ManifestoEletronicoDoc, manifesto.Grupo, manifesto.Empresa, manifesto.Filial, manifesto.Unidade, manifesto.DiferenciadorNumero, manifesto.Serie, manifesto.NumeroSequencia, pSequenciaGR, "");
					}
					else
					{
						// Every non-v1_00 Apisul layout cancels through Apisul200IxlaNor with the
						// configuration, sequence and justification. This is the same call shape
						// as the providers below.
						Apisul200IxlaNor clsApisul = new Apisul200IxlaNor(pelvivioConnection);

						return clsApisul.CancelarViagem(cfg, pSequenciaGR, pJustificativa);
					}
				}
				else if (cfg.GerenciadoraRisco == GerenciadoraRisco.AngelLira)
				{
					AngelLira angelLira = new AngelLira(pelvivioConnection);

					return angelLira.CancelarViagem(cfg, pSequenciaGR, pJustificativa);
				}
				else if (cfg.GerenciadoraRisco == GerenciadoraRisco.OpenTech)
				{
					OpenTech openTech = new OpenTech(pelvivioConnection);

					return openTech.CancelarViagem(cfg, pSequenciaGR, pJustificativa);
				}
				else if (cfg.GerenciadoraRisco == GerenciadoraRisco.Raster)
				{
					Raster raster = new Raster(pelvivioConnection);

					return raster.CancelarViagem(cfg, pSequenciaGR, pJustificativa);
				}
				else if (cfg.GerenciadoraRisco == GerenciadoraRisco.BrasilRisk)
				{
					BrasilRisk brasilRisk = new BrasilRisk(pelvivioConnection);

					return brasilRisk.CancelarViagem(cfg, pSequenciaGR, pJustificativa);
				}
				else if (cfg.GerenciadoraRisco == GerenciadoraRisco.InfoLog)
				{
					InfoLog clsInfoLog = new InfoLog(pelvivioConnection);

					return clsInfoLog.CancelarViagem(cfg, pSequenciaGR, pJustificativa);
				}
				else if (cfg.GerenciadoraRisco == GerenciadoraRisco.AtlasConnect)
				{
					AtlasConnect clsAtlasConnect = new AtlasConnect(pelvivioConnection);

					return clsAtlasConnect.CancelarViagem(cfg, pSequenciaGR, pJustificativa);
				}
				else if (cfg.GerenciadoraRisco == GerenciadoraRisco.Buonny)
				{
					Buonny clsBuonny = new Buonny(pelvivioConnection);

					return clsBuonny.CancelarViagem(cfg, pSequenciaGR, pJustificativa);
				}
				else if (cfg.GerenciadoraRisco == GerenciadoraRisco.Monytor)
				{
					Monytor monytor = new Monytor(pelvivioConnection);

					return monytor.CancelarViagem(cfg, pSequenciaGR, pJustificativa);
				}
				// Providers with no branch above reach this failure, Monisat among them, although
				// EnviarGerenciamentoRisco does send Monisat records.
				response.SituacaoEnvio = SituacaoEnvio.Falha;
				response.Mensagem = "Cancelamento não homologado para gerenciadora de risco.";
			}
			catch (Exception ex)
			{
				response.SituacaoEnvio = SituacaoEnvio.Falha;
				response.Mensagem = string.Format("{0}\t{1}", ex.Message, ex.InnerException);
			}
			return response;
		}

		/// <summary>
		/// Asks the provider for the current status of a risk record that is Enviado or Autorizado.
		/// Only Apisul v2_00 and Monytor support this.
		/// </summary>
		public RetornoWSDrateVio ConsultarStatusGerenciamentoRisco(long pSequenciaGR)
		{
			RetornoWSDrateVio response = new RetornoWSDrateVio();
			try
			{
				// The record is loaded both to fill the response keys and to check its state
				// before any provider is contacted.
				var manifesto = new SolriRa(pelvivioConnection).CarregarGerenciamentoRisco(pSequenciaGR);
				response.Grupo = manifesto.Grupo;
				response.Empresa = manifesto.Empresa;
				response.Filial = manifesto.Filial;
				response.Unidade = manifesto.Unidade;
				response.DiferenciadorNumero = manifesto.DiferenciadorNumero;
				response.Serie = manifesto.Serie;
				response.NumeroDocumento = manifesto.NumeroSequencia;

				// A record that is neither Enviado nor Autorizado is refused without a provider
				// call.
				if (manifesto.SituacaoEnvioGR != SituacaoEnvioGR.Enviado && manifesto.SituacaoEnvioGR != SituacaoEnvioGR.Autorizado)
				{
					response.SituacaoEnvio = SituacaoEnvio.Falha;
					response.Mensagem = "Processo Abortado! Gerenciamento de risco deve estar nas situações aguardando processamento ou autorizado para que possa ser executada a consulta de status.";
					return response;
				}

				var cfg = SolriRa.ObterConfiguracao(pelvivioConnection, pSequenciaGR);
				if (cfg.GerenciadoraRisco == GerenciadoraRisco.Apisul)
				{
					// Apisul v1_00 sets the failure but does not return. Control falls through to
					// the final return with that response.
					if (cfg.VersaoLayout == VersaoLayout.v1_00)
					{
						response.SituacaoEnvio = SituacaoEnvio.Falha;
						response.Mensagem = "Consuta Status não homologado para gerenciadora de risco.";
					}
					else
					{
						Apisul200IxlaNor clsApisul = new Apisul200IxlaNor(pelvivioConnection);

						// Apisul layouts other than v1_00 query status through Apisul200IxlaNor,
						// the same class used to send and cancel them.
						return clsApisul.ConsultarStatusViagem(cfg, pSequenciaGR);
					}
				}
				else if (cfg.GerenciadoraRisco == GerenciadoraRisco.Monytor)
				{
					Monytor monytor = new Monytor(pelvivioConnection);

					return monytor.ConsultarStatusViagem(cfg, pSequenciaGR);
				}
				else
				{
					response.SituacaoEnvio = SituacaoEnvio.Falha;
					response.Mensagem = "Consuta Status não homologado para gerenciadora de risco.";
				}
			}
			catch (Exception ex)
			{
				response.SituacaoEnvio = SituacaoEnvio.Falha;
				response.Mensagem = string.Format("{0}\t{1}", ex.Message, ex.InnerException);
			}
			return response;
		}

		/// <summary>
		/// Cancels a pre-risk-management record by id; only Raster handles it. The record must
		/// exist, must carry a provider number and must not already be cancelled. Each check
		/// throws, and the catch turns the thrown text into the Falha message.
		/// </summary>
		public RetornoWSDrateVio CancelarPreGerenciamentoRisco(long pID)
		{
			var response = new RetornoWSDrateVio();
			try
			{

				var preGR = new GerarDocumentoAutomatico_PreGerenciamentoRisco(pelvivioConnection).Select(pID);
				if (preGR.id == 0)
				{
					throw new Exception("Pré-Gerenciamento de Risco não encontrado.");
				}
				// An empty or null NumeroPreGerenciamentoRisco is taken to mean the record was
				// never sent, so there is nothing to cancel at the provider.
				if (string.IsNullOrEmpty(preGR.NumeroPreGerenciamentoRisco)) { throw new Exception("Pré-Gerenciamento de Risco não foi enviado não é possível cancelar."); }
				if (preGR.DtCancelamento != null) { throw new Exception("Pré-Gerenciamento de Risco encontra-se em situação que não pode ser cancelado."); }
				var cfg = SolriRa.ObterConfiguracao(pelvivioConnection, preGR.Grupo, preGR.Empresa, preGR.idGerenciadoraRisco);
				if (cfg.GerenciadoraRisco == GerenciadoraRisco.Raster)
				{
					Raster raster = new Raster(pelvivioConnection);

					// The trailing 0 and false are fixed values passed on every cancellation made
					// from here.
					return raster.CancelarPreGerenciamentoRisco(cfg, pID, 0, false);
				}
				response.SituacaoEnvio = SituacaoEnvio.Falha;
				response.Mensagem = "Cancelamento não homologado para gerenciadora de risco.";
			}
			catch (Exception ex)
			{
				response.SituacaoEnvio = SituacaoEnvio.Falha;
				response.Mensagem = string.Format("{0}\t{1}", ex.Message, ex.InnerException);
			}
			return response;
		}

		/// <summary>
		/// Fetches the print of a risk record; only Raster handles it. Unlike sending and
		/// cancelling, no record state is checked, only the configuration read by sequence.
		/// </summary>
		public RetornoWSDocumento DownloadImpressaoGerenciamentoRisco(long pSequenciaGR)
		{
			var response = new RetornoWSDocumento();
			try
			{
				var cfg = SolriRa.ObterConfiguracao(pelvivioConnection, pSequenciaGR);
				if (cfg.GerenciadoraRisco == GerenciadoraRisco.Raster)
				{
					Raster raster = new Raster(pelvivioConnection);

					return raster.DownloadImpressaoGerenciamentoRisco(cfg, pSequenciaGR);
				}
				response.SituacaoEnvio = SituacaoEnvio.Falha;
				response.Mensagem = "Download impressão gerenciamento de risco não homologado para gerenciadora de risco.";
			}
			catch (Exception ex)
			{
				response.SituacaoEnvio = SituacaoEnvio.Falha;
				response.Mensagem = string.Format("{0}\t{1}", ex.Message, ex.InnerException);
			}
			return response;
		}

		/// <summary>
		/// Registers a driver, given by CNPJ/CPF or code, with the provider configured for the
		/// group, company and provider id. Apisul and AngelLira are refused by name. OpenTech,
		/// Raster, BrasilRisk, Monisat, AtlasConnect and Monytor are dispatched. Others such as
		/// InfoLog and Buonny fall to the failure at the end of the else block.
		/// </summary>
		public RetornoWSMotorista CadastrarMotorista(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pCnpjCpfCodigo, int pCodigoUsuario)
		{
			var response = new RetornoWSMotorista();
			try
			{
				var cfg = SolriRa.ObterConfiguracao(pelvivioConnection, pGrupo, pEmpresa, pIdGerenciadoraRisco);
				if (cfg.GerenciadoraRisco == GerenciadoraRisco.Apisul)
				{
					response.SituacaoEnvio = SituacaoEnvio.Falha;
					response.Mensagem = "Cadastro motorista não homologado para gerenciadora de risco.";
				}
				else if (cfg.GerenciadoraRisco == GerenciadoraRisco.AngelLira)
				{
					response.SituacaoEnvio = SituacaoEnvio.Falha;
					response.Mensagem = "Cadastro motorista não homologado para gerenciadora de risco.";
				}
				else
				{
					if (cfg.GerenciadoraRisco == GerenciadoraRisco.OpenTech)
					{
						OpenTech openTech = new OpenTech(pelvivioConnection);

						// Each provider call passes a fixed 0 between the provider id and the
						// document, and the configuration already resolved above.
						return openTech.CadastrarMotorista(cfg, pGrupo, pEmpresa, pIdGerenciadoraRisco, 0, pCnpjCpfCodigo, pCodigoUsuario);
					}
					else if (cfg.GerenciadoraRisco == GerenciadoraRisco.Raster)
					{
						Raster raster = new Raster(pelvivioConnection);

						// Raster's call takes two fixed zeros in that position where the others
						// take one.
						return raster.CadastrarMotorista(cfg, pGrupo, pEmpresa, pIdGerenciadoraRisco, 0, 0, pCnpjCpfCodigo, pCodigoUsuario);
					}
					else if (cfg.GerenciadoraRisco == GerenciadoraRisco.BrasilRisk)
					{
						BrasilRisk brasilRisk = new BrasilRisk(pelvivioConnection);

						return brasilRisk.CadastrarMotorista(cfg, pGrupo, pEmpresa, pIdGerenciadoraRisco, 0, pCnpjCpfCodigo, pCodigoUsuario);
					}
					else if (cfg.GerenciadoraRisco == GerenciadoraRisco.Monisat)
					{
						Monisat monisat = new Monisat(pelvivioConnection);

						return monisat.CadastrarMotorista(cfg, pGrupo, pEmpresa, pIdGerenciadoraRisco, 0, pCnpjCpfCodigo, pCodigoUsuario);
					}
					else if (cfg.GerenciadoraRisco == GerenciadoraRisco.AtlasConnect)
					{
						AtlasConnect clsAtlasConnect = new AtlasConnect(pelvivioConnection);

						return clsAtlasConnect.CadastrarMotorista(cfg, pGrupo, pEmpresa, pIdGerenciadoraRisco, 0, pCnpjCpfCodigo, pCodigoUsuario);
					}
					else if (cfg.GerenciadoraRisco == GerenciadoraRisco.Monytor)
					{
						Monytor monytor = new Monytor(pelvivioConnection);

						return monytor.CadastrarMotorista(cfg, pGrupo, pEmpresa, pIdGerenciadoraRisco, 0, pCnpjCpfCodigo, pCodigoUsuario);
					}
					response.SituacaoEnvio = SituacaoEnvio.Falha;
					response.Mensagem = "Cadastro motorista não homologado para gerenciadora de risco.";
				}
			}
			catch (Exception ex)
			{
				response.SituacaoEnvio = SituacaoEnvio.Falha;
				response.Mensagem = string.Format("{0}\t{1}", ex.Message, ex.InnerException);
			}
			return response;
		}

		/// <summary>
		/// Registers a vehicle by plate, following the same provider split as CadastrarMotorista.
		/// Apisul and AngelLira are refused by name, six providers are dispatched, and the rest
		/// reach the failure at the end.
		/// </summary>
		public RetornoWSVeiculo CadastrarVeiculo(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pPlaca, int pCodigoUsuario)
		{
			var response = new RetornoWSVeiculo();
			try
			{
				var cfg = SolriRa.ObterConfiguracao(pelvivioConnection, pGrupo, pEmpresa, pIdGerenciadoraRisco);
				// The Apisul and AngelLira checks come first, so those two never reach the
				// dispatch chain in the else block.
				if (cfg.GerenciadoraRisco == GerenciadoraRisco.Apisul)
				{
					response.SituacaoEnvio = SituacaoEnvio.Falha;
					response.Mensagem = "Cadastro de veículo não homologado para gerenciadora de risco.";
				}
				else if (cfg.GerenciadoraRisco == GerenciadoraRisco.AngelLira)
				{
					response.SituacaoEnvio = SituacaoEnvio.Falha;
					response.Mensagem = "Cadastro de veículo não homologado para gerenciadora de risco.";
				}
				else
				{
					if (cfg.GerenciadoraRisco == GerenciadoraRisco.OpenTech)
					{
						OpenTech openTech = new OpenTech(pelvivioConnection);

						return openTech.CadastrarVeiculo(cfg, pGrupo, pEmpresa, pIdGerenciadoraRisco, 0, pPlaca, pCodigoUsuario);
					}
					else if (cfg.GerenciadoraRisco == GerenciadoraRisco.Raster)
					{
						Raster raster = new Raster(pelvivioConnection);

						return raster.CadastrarVeiculo(cfg, pGrupo, pEmpresa, pIdGerenciadoraRisco, 0, 0, pPlaca, pCodigoUsuario);
					}
					else if (cfg.GerenciadoraRisco == GerenciadoraRisco.BrasilRisk)
					{
						BrasilRisk brasilRisk = new BrasilRisk(pelvivioConnection);

						return brasilRisk.CadastrarVeiculo(cfg, pGrupo, pEmpresa, pIdGerenciadoraRisco, 0, pPlaca, pCodigoUsuario);
					}
					else if (cfg.GerenciadoraRisco == GerenciadoraRisco.Monisat)
					{
						Monisat monisat = new Monisat(pelvivioConnection);

						return monisat.CadastrarVeiculo(cfg, pGrupo, pEmpresa, pIdGerenciadoraRisco, 0, pPlaca, pCodigoUsuario);
					}
					else if (cfg.GerenciadoraRisco == GerenciadoraRisco.AtlasConnect)
					{
						AtlasConnect clsAtlasConnect = new AtlasConnect(pelvivioConnection);

						return clsAtlasConnect.CadastrarVeiculo(cfg, pGrupo, pEmpresa, pIdGerenciadoraRisco, 0, pPlaca, pCodigoUsuario);
					}
					else if (cfg.GerenciadoraRisco == GerenciadoraRisco.Monytor)
					{
						Monytor monytor = new Monytor(pelvivioConnection);

						return monytor.CadastrarVeiculo(cfg, pGrupo, pEmpresa, pIdGerenciadoraRisco, 0, pPlaca, pCodigoUsuario);
					}
					response.SituacaoEnvio = SituacaoEnvio.Falha;
					response.Mensagem = "Cadastro de veículo não homologado para gerenciadora de risco.";
				}
			}
			catch (Exception ex)
			{
				response.SituacaoEnvio = SituacaoEnvio.Falha;
				response.Mensagem = string.Format("{0}\t{1}", ex.Message, ex.InnerException);
			}
			return response;
		}

		/// <summary>
		/// Requests a driver search; only OpenTech and Raster handle it, and any other provider
		/// gets Falha.
		/// </summary>
		public RetornoWSMotorista PesquisarMotorista(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pCnpjCpfCodigo, int pCodigoUsuario)
		{
			var response = new RetornoWSMotorista();
			try
			{
				var cfg = SolriRa.ObterConfiguracao(pelvivioConnection, pGrupo, pEmpresa, pIdGerenciadoraRisco);
				if (cfg.GerenciadoraRisco == GerenciadoraRisco.OpenTech)
				{
					OpenTech openTech = new OpenTech(pelvivioConnection);
					return openTech.PesquisaMotorista(cfg, pGrupo, pEmpresa, pIdGerenciadoraRisco, 0, pCnpjCpfCodigo, 0, pCodigoUsuario);
				}
				else if (cfg.GerenciadoraRisco == GerenciadoraRisco.Raster)
				{
					Raster raster = new Raster(pelvivioConnection);

					// Raster receives 0 where OpenTech receives pIdGerenciadoraRisco. The provider
					// is already fixed by the cfg passed alongside.
					return raster.PesquisaMotorista(cfg, pGrupo, pEmpresa, 0, 0, pCnpjCpfCodigo, pCodigoUsuario);
				}
				response.SituacaoEnvio = SituacaoEnvio.Falha;
				response.Mensagem = "Pesquisa de motorista não homologado para gerenciadora de risco.";
			}
			catch (Exception ex)
			{
				response.SituacaoEnvio = SituacaoEnvio.Falha;
				response.Mensagem = string.Format("{0}\t{1}", ex.Message, ex.InnerException);
			}
			return response;
		}

		/// <summary>
		/// Requests a vehicle search by plate, with the same two providers and argument layout as
		/// PesquisarMotorista.
		/// </summary>
		public RetornoWSVeiculo PesquisarVeiculo(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pPlaca, int pCodigoUsuario)
		{
			var response = new RetornoWSVeiculo();
			try
			{
				var cfg = SolriRa.ObterConfiguracao(pelvivioConnection, pGrupo, pEmpresa, pIdGerenciadoraRisco);
				if (cfg.GerenciadoraRisco == GerenciadoraRisco.OpenTech)
				{
					OpenTech openTech = new OpenTech(pelvivioConnection);
					return openTech.PesquisaVeiculo(cfg, pGrupo, pEmpresa, pIdGerenciadoraRisco, 0, pPlaca, 0, pCodigoUsuario);
				}
				else if (cfg.GerenciadoraRisco == GerenciadoraRisco.Raster)
				{
					Raster raster = new Raster(pelvivioConnection);

					return raster.PesquisaVeiculo(cfg, pGrupo, pEmpresa, 0, 0, pPlaca, pCodigoUsuario);
				}
				response.SituacaoEnvio = SituacaoEnvio.Falha;
				// This failure message names the driver search although this method searches
				// vehicles; callers matching on text should expect it.
				response.Mensagem = "Pesquisa motorista não homologado para gerenciadora de risco.";
			}
			catch (Exception ex)
			{
				response.SituacaoEnvio = SituacaoEnvio.Falha;
				response.Mensagem = string.Format("{0}\t{1}", ex.Message, ex.InnerException);
			}
			return response;
		}

		/// <summary>
		/// Reads back the result of a driver search; only Raster handles it. It is the Raster
		/// counterpart of PesquisarMotorista and takes the same group, company and document values.
		/// </summary>
		public RetornoWSMotorista ConsultarResultadoPesquisaMotorista(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pCnpjCpfCodigo, int pCodigoUsuario)
		{
			var response = new RetornoWSMotorista();
			try
			{
				var cfg = SolriRa.ObterConfiguracao(pelvivioConnection, pGrupo, pEmpresa, pIdGerenciadoraRisco);
				if (cfg.GerenciadoraRisco == GerenciadoraRisco.Raster)
				{
					Raster raster = new Raster(pelvivioConnection);

					return raster.ConsultarResultadoPesquisaMotorista(cfg, pGrupo, pEmpresa, 0, 0, pCnpjCpfCodigo, pCodigoUsuario);
				}
				response.SituacaoEnvio = SituacaoEnvio.Falha;
				response.Mensagem = "Consultar resultado pesquisa de motorista não homologado para gerenciadora de risco.";
			}
			catch (Exception ex)
			{
				response.SituacaoEnvio = SituacaoEnvio.Falha;
				response.Mensagem = string.Format("{0}\t{1}", ex.Message, ex.InnerException);
			}
			return response;
		}

		/// <summary>
		/// Reads back the result of a vehicle search by plate; only Raster handles it, and every
		/// other provider gets Falha.
		/// </summary>
		public RetornoWSVeiculo ConsultarResultadoPesquisaVeiculo(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pPlaca, int pCodigoUsuario)
		{
			var response = new RetornoWSVeiculo();
			try
			{
				var cfg = SolriRa.ObterConfiguracao(pelvivioConnection, pGrupo, pEmpresa, pIdGerenciadoraRisco);
				if (cfg.GerenciadoraRisco == GerenciadoraRisco.Raster)
				{
					Raster raster = new Raster(pelvivioConnection);

					return raster.ConsultarResultadoPesquisaVeiculo(cfg, pGrupo, pEmpresa, 0, 0, pPlaca, pCodigoUsuario);
				}
				response.SituacaoEnvio = SituacaoEnvio.Falha;
				response.Mensagem = "Consultar resultado pesquisa do motorista não homologado para gerenciadora de risco.";
			}
			catch (Exception ex)
			{
				response.SituacaoEnvio = SituacaoEnvio.Falha;
				response.Mensagem = string.Format("{0}\t{1}", ex.Message, ex.InnerException);
			}
			return response;
		}

		/// <summary>
		/// Downloads the document of a search identified by pCodigoPesquisaConsulta; only Raster
		/// handles it. The returned RetornoWSDocumento comes straight from Raster.
		/// </summary>
		public RetornoWSDocumento DownloadImpressaoDocumentoPesquisa(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pCodigoPesquisaConsulta, int pCodigoUsuario)
		{
			var response = new RetornoWSDocumento();
			try
			{
				var cfg = SolriRa.ObterConfiguracao(pelvivioConnection, pGrupo, pEmpresa, pIdGerenciadoraRisco);
				if (cfg.GerenciadoraRisco == GerenciadoraRisco.Raster)
				{
					Raster raster = new Raster(pelvivioConnection);

					return raster.RetornarDocumentoPesquisa(cfg, pGrupo, pEmpresa, 0, 0, pCodigoPesquisaConsulta, pCodigoUsuario);
				}
				response.SituacaoEnvio = SituacaoEnvio.Falha;
				response.Mensagem = "Consultar resultado pesquisa do motorista não homologado para gerenciadora de risco.";
			}
			catch (Exception ex)
			{
				response.SituacaoEnvio = SituacaoEnvio.Falha;
				response.Mensagem = string.Format("{0}\t{1}", ex.Message, ex.InnerException);
			}
			return response;
		}

		/// <summary>
		/// Registers the route for a trajeto; only Apisul handles it. Apisul goes through
		/// Apisul200IxlaNor whatever its VersaoLayout, with a fixed 2 as the last argument. Every
		/// other provider, whether named below or not, gets the same Falha message.
		/// </summary>
		public RetornoWSRota CadastrarRota(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, int pTrajeto, int pCodigoUsuario)
		{
			var response = new RetornoWSRota();
			try
			{
				var cfg = SolriRa.ObterConfiguracao(pelvivioConnection, pGrupo, pEmpresa, pIdGerenciadoraRisco);
				if (cfg.GerenciadoraRisco == GerenciadoraRisco.Apisul)
				{
					Apisul200IxlaNor clsApisul = new Apisul200IxlaNor(pelvivioConnection);

					return clsApisul.CadastrarRota(cfg, pGrupo, pEmpresa, pIdGerenciadoraRisco, 0, pTrajeto, pCodigoUsuario, 2);
				}
				else if (cfg.GerenciadoraRisco == GerenciadoraRisco.AngelLira)
				{
					response.SituacaoEnvio = SituacaoEnvio.Falha;
					response.Mensagem = "Cadastro de rota não homologado para gerenciadora de risco.";
				}
				else if (cfg.GerenciadoraRisco == GerenciadoraRisco.OpenTech)
				{
					response.SituacaoEnvio = SituacaoEnvio.Falha;
					response.Mensagem = "Cadastro de rota não homologado para gerenciadora de risco.";
				}
				else if (cfg.GerenciadoraRisco == GerenciadoraRisco.Raster)
				{
					response.SituacaoEnvio = SituacaoEnvio.Falha;
					response.Mensagem = "Cadastro de rota não homologado para gerenciadora de risco.";
				}
				else if (cfg.GerenciadoraRisco == GerenciadoraRisco.BrasilRisk)
				{
					response.SituacaoEnvio = SituacaoEnvio.Falha;
					response.Mensagem = "Cadastro de rota não homologado para gerenciadora de risco.";
				}
				else if (cfg.GerenciadoraRisco == GerenciadoraRisco.Monisat)
				{
					response.SituacaoEnvio = SituacaoEnvio.Falha;
					response.Mensagem = "Cadastro de rota não homologado para gerenciadora de risco.";
				}
				else
				{
					response.SituacaoEnvio = SituacaoEnvio.Falha;
					response.Mensagem = "Cadastro de rota não homologado para gerenciadora de risco.";
				}
			}
			catch (Exception ex)
			{
				response.SituacaoEnvio = SituacaoEnvio.Falha;
				response.Mensagem = string.Format("{0}\t{1}", ex.Message, ex.InnerException);
			}
			return response;
		}
	}
}
