/*
 * The stored record of an electronic freight payment, keyed by group, company and sequence, with
 * its status codes, the administrator's trip id, CIOT and protocol numbers, and the dates of
 * transmission, cancellation and closing.
 */
using System;

namespace DrateVio.Virtual.Types
{
	[Serializable]
	public class PagamentoEletronicoFrete : BaseTypes
	{
		public int Empresa { get; set; }
		public int Grupo { get; set; }
		public int Integracao { get; set; }
		/// <summary>
		/// A long, matching PEF.SequenciaPEF and RetornoWSDrateVio.SequenciaPEF.
		/// </summary>
		public long Sequencia { get; set; }
		public int SituacaoPEF { get; set; }
		public string NumeroProtocoloAbertura { get; set; }
		public string SituacaoAdministradora { get; set; }
		public int SituacaoInterno { get; set; }
		public string IDViagemAdministradora { get; set; }
		public string NumeroCIOT { get; set; }
		public string NumeroProtocoloCancelamento { get; set; }
		public string NumeroProtocoloEncerramento { get; set; }
		/// <summary>
		/// Installment data and trip data each have their own send status, so one can be sent while
		/// the other is not.
		/// </summary>
		public int SituacaoEnvioDadosParcelas { get; set; }
		public int SituacaoEnvioDadosViagem { get; set; }
		public int Viagem { get; set; }
		public int Situacao { get; set; }
		public string MotivoCancelamento { get; set; }
		/// <summary>
		/// Nullable dates stay null until that step happens.
		/// </summary>
		public DateTime? DtTransmissao { get; set; }
		public DateTime? DtCancelamento { get; set; }
		public DateTime? DtEncerramento { get; set; }
		public DateTime? DtAlt { get; set; }
		public int Filial { get; set; }
		public int Unidade { get; set; }
		/// <summary>
		/// Nullable, so a record can hold no user code.
		/// </summary>
		public int? CodigoUsuario { get; set; }
	}
}
