/*
 * Header row of a risk management query: trip dates, origin and destination, tractor and up to
 * three trailers, driver, carrier and shipper CNPJs, route and profile codes, goods totals and the
 * originating document. It holds no reference to the delivery, driver, vehicle, product or route
 * row types, so those travel separately.
 */
using System;

namespace DrateVio.Virtual.Types.SolriRa
{
	[Serializable]
	public class GerenciamentoRiscoSelectRetorno
	{
		public int AnoGerenciamentoRisco { get; set; }
		public bool AtualizarTrajetoIntegracao { get; set; }
		public string Carreta1 { get; set; }
		public string Carreta2 { get; set; }
		public string Carreta3 { get; set; }
		public string CnpjEmbarcador { get; set; }
		public string CnpjTransportadora { get; set; }
		public string CodigoExternoOrigemViagem { get; set; }
		public string CodigoExternoRota { get; set; }
		public string CodigoExternoUFOrigemViagem { get; set; }
		public string CodigoPerfil { get; set; }
		public string CodigoPreGerenciamentoRisco { get; set; }
		public string CodigoProcedimentoEmbarque { get; set; }
		/// <summary>
		/// DataFimViagem may be null, while DataInicioViagem always has a value, DateTime.MinValue
		/// if never set.
		/// </summary>
		public DateTime? DataFimViagem { get; set; }
		public DateTime DataInicioViagem { get; set; }
		public string DestinoViagem { get; set; }
		/// <summary>
		/// This and GrupoDocumentoOrigem and NumeroSequenciaDocumentoOrigem give only part of the
		/// originating document's key, without branch, unit or series.
		/// </summary>
		public int EmpresaDocumentoOrigem { get; set; }
		public bool Erro { get; set; }
		public int GrupoDocumentoOrigem { get; set; }
		public int IdGerenciadoraRisco { get; set; }
		public int IntegracaoTrajetoUtilizarRotograma { get; set; }
		public string MotoristaCpf { get; set; }
		public string MotoristaDddTelefone { get; set; }
		public string MotoristaNumeroCadastroContribuinteEstrangeiro { get; set; }
		public int MotoristaTipo { get; set; }
		public string NumeroControleInterno { get; set; }
		public string NumeroGerenciamentoRisco { get; set; }
		public string Observacao { get; set; }
		public string OrigemViagem { get; set; }
		public long Sequencia { get; set; }
		/// <summary>
		/// Situacao, SituacaoPreGerenciamentoRisco and IdGerenciadoraRisco are plain ints; reading
		/// them as the SolriRa enums takes an explicit cast.
		/// </summary>
		public int Situacao { get; set; }
		public int SituacaoPreGerenciamentoRisco { get; set; }
		public int Trajeto { get; set; }
		public int UsuarioCodigoInclusao { get; set; }
		public string Veiculo { get; set; }
		public string MotoristaTelefone { get; set; }
		public string CodigoExternoFilial { get; set; }
		/// <summary>
		/// The environment is a string here, while Configuracao keeps it as an Ambiente enum.
		/// </summary>
		public string AmbienteIntegracaoGerenciadoraRisco { get; set; }
		public string CnpjContrato { get; set; }
		public string CnpjCpfCodigoGerenciadoraRisco { get; set; }
		public string CodigoExternoTipoOperacao { get; set; }
		public int? CodigoIbgeOrigem { get; set; }
		public string Mensagem { get; set; }
		public string MotoristaNome { get; set; }
		public int NumeroSequenciaDocumentoOrigem { get; set; }
		public string PaisOrigem { get; set; }
		public string CidadeOrigem { get; set; }
		public decimal PesoTotalMercadoria { get; set; }
		public string UfOrigem { get; set; }
		public decimal ValorTotalMercadoria { get; set; }
	}
}
